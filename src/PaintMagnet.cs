using UnityEngine;

public class PaintMagnet : MonoBehaviour
{
    [SerializeField]
    private LayerMask splatterLayer;
    [SerializeField]
    private Transform magnetPoint; // Assign the transform of the magnet object in the inspector
    [SerializeField]
    private float magnetForce = 10f;
    [SerializeField]
    private float pullInterval = 5f; // Time interval between each pull

    private void Start()
    {
        // The method is invoked by its name as a string, so renaming it stops the pulls. The first
        // pull comes after pullInterval seconds.
        InvokeRepeating("PullObjectTowardsEnemy", pullInterval, pullInterval);
    }

    private void PullObjectTowardsEnemy()
    {
        Debug.Log("begin pull");
        
        // An infinite radius makes every collider on splatterLayer a candidate, whatever its
        // distance.
        Collider[] splatterArr = Physics.OverlapSphere(transform.position, Mathf.Infinity, splatterLayer);
        // Check if any objects are detected
        if (splatterArr.Length != 0)
        {
            // Choose a random object from the list
            GameObject objectToPull = splatterArr[Random.Range(0, splatterArr.Length)].gameObject;
            objectToPull.name = "AH";
            // Each pulled object must carry a SpriteRenderer, or this line throws.
            objectToPull.GetComponent<SpriteRenderer>().enabled = false;
            // Calculate the direction from the chosen object to the magnet
            Vector3 pullDirection = (magnetPoint.position - objectToPull.transform.position).normalized;

            // Apply force towards the magnet on the chosen object
            Rigidbody objectRigidbody = objectToPull.GetComponent<Rigidbody>();
            // Without a Rigidbody the splat is only hidden and then destroyed two seconds later.
            if (objectRigidbody != null)
            {
                // Impulse divides by mass, so with magnetForce 10 a body of mass 2 gains 5 units
                // per second.
                objectRigidbody.AddForce(pullDirection * magnetForce, ForceMode.Impulse);
            }
            // Destroy the chosen object after a delay
            Destroy(objectToPull, 2);
        }
    }

}
