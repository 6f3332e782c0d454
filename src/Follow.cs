using UnityEngine;

/// <summary>
/// Attach this script as a parent to the player's ship.
/// Place the object you want to follow the player as fields for this script.
/// The enemy ships will then know movements of the player.
/// </summary>
public class Follow : MonoBehaviour
{
    [SerializeField]
    private float followSpeed = 2f; // The speed at which the object will follow the player's ship
    [SerializeField]
    float yOffset = -1f; // My intended gameplay doesn't have the enemy come at the player head on,
    [SerializeField]
    private float zDistance = 7.9f;

    [SerializeField]
    private Transform target; // The player ship to be followed
    private Vector3 offset;

    void Start()
    {
        // The offset is read once here, so target must be assigned before Start.
        offset = transform.position - target.position; // Calculate the offset
    }

    void Update()
    {
        if (target)
        {
            Vector3 newPos = target.position + offset; //offsets direction desired of attached gameobject

            // Lerp clamps t to 0..1. At followSpeed 2 and 60 fps, t is about 0.033, which closes
            // roughly 3% of the gap each frame.
            transform.position = Vector3.Lerp(transform.position, newPos, followSpeed * Time.deltaTime);
        }
    }
}
