/*
 * Mirrors the player's health on a Slider by listening for HealthChangeEvent and ignoring events
 * for any object not named Player.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthBarUI : MonoBehaviour
{
    private Slider slider;
    Subscription<HealthChangeEvent> health_event_subscription;
    // Start is called before the first frame update
    void Start()
    {
        health_event_subscription = EventBus.Subscribe<HealthChangeEvent>(_OnAlterHealth);
        slider = GetComponent<Slider>();

    }

    private void _OnAlterHealth(HealthChangeEvent e)
    {
        if (e.recipient.name == "Player")
        {
            // Health is read on a 0–100 scale, so 75 sets the slider to 0.75.
            slider.value = e.health / 100.0f;
        }

    }

    private void OnDestroy()
    {
        EventBus.Unsubscribe(health_event_subscription);
    }


}
