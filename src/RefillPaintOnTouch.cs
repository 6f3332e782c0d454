/*
 * A pickup that, when an object named Player enters its trigger, publishes a RefillPaintEvent with
 * ammoToAdd and destroys itself.
 */
using UnityEngine;

public class RefillPaintOnTouch : MonoBehaviour
{
    [SerializeField]
    private int ammoToAdd = 25;

    private void OnTriggerEnter(Collider other)
    {
        if (other.name == "Player")
        {
            EventBus.Publish<RefillPaintEvent>(new RefillPaintEvent(ammoToAdd));
            Destroy(gameObject);
        }
    }

}
