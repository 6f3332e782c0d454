using UnityEngine;

/// <summary>
/// Moves the object along world X, turning at initialPosition plus or minus maxDistance, at a
/// constant speed.
/// </summary>
public class BackAndForth : Movement
{
    [SerializeField]
    private float speed = 3f; // Speed at which the object moves back and forth
    [SerializeField]
    private float maxDistance = 10f; // Maximum distance from the starting point

    [SerializeField]
    private bool startLeft = false; // Whether to start moving to the left

    private bool movingLeft = false; // Flag to track the current movement direction
    private Vector3 initialPosition; // Initial position of the object
    private Vector3 targetPosition; // Target position to move towards

    private void Start()
    {
        initialPosition = transform.position;
        // Example: starting at x=2 with maxDistance 10 and startLeft off, the first target is x=12
        // and the far turn is at x=-8.
        targetPosition = (startLeft) ? initialPosition - (Vector3.right * maxDistance) : initialPosition + (Vector3.right * maxDistance); // Calculate target position based on maximum distance
        movingLeft = startLeft;
    }
    /// <summary>
    /// Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so speed stays in units per
    /// second.
    /// </summary>
    private void FixedUpdate()
    {
        // Move towards the target position
        transform.position = Vector3.MoveTowards(transform.position, targetPosition, speed * Time.deltaTime);

        // Check if the object has reached the target position
        if (Vector3.Distance(transform.position, targetPosition) < 0.001f)
        {
            // Switch the movement direction and update the target position
            if (movingLeft)
            {
                // Targets are always rebuilt from initialPosition, so the turning points never
                // drift.
                targetPosition = initialPosition + Vector3.right * maxDistance;
                movingLeft = false;
            }
            else
            {
                targetPosition = initialPosition - Vector3.right * maxDistance;
                movingLeft = true;
            }
        }
    }
}
