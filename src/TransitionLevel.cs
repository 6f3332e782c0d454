/*
 * Publishes LevelCompleteEvent when an object named Player enters this trigger.
 */
using UnityEngine;

public class TransitionLevel : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        if (other.name == "Player")
        {
            EventBus.Publish<LevelCompleteEvent>(new LevelCompleteEvent());
        }
    }
}
