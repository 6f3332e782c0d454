/*
 * A paint projectile. Fire launches it along a direction. On its first collision it lets
 * ExplodesPaint splat if present, destroys itself and publishes PaintLandedEvent.
 */
using UnityEngine;

public class Paint : MonoBehaviour
{
    [SerializeField]
    private float speed;
    private float additionalForce = 5f;

    private Rigidbody rb;

    private void Awake()
    {
        rb = GetComponent<Rigidbody>();
    }

    public void Fire(Vector3 direction)
    {
        if (rb != null)
        {
            // VelocityChange ignores mass, so a unit direction with speed 10 adds 15 units per
            // second of velocity.
            rb.AddForce(direction * (speed + additionalForce), ForceMode.VelocityChange);
        }
        else
        {
            Debug.LogWarning("Bullet prefab does not have a Rigidbody2D component.");
        }
    }
    public void OnCollisionEnter(Collision col)
    {
        ExplodesPaint explodesP = GetComponent<ExplodesPaint>();
        if (explodesP)
        {
            explodesP.Splat(col);
        }

        Destroy(gameObject);
        EventBus.Publish<PaintLandedEvent>(new PaintLandedEvent());
    }
}
