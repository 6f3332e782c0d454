/*
 * Keeps a 0–100 ammo count for the paint gun gauge. Shots overwrite it with the shooter's
 * remaining count, refills add to it, and each change updates the Slider.
 */
using UnityEngine;
using UnityEngine.UI;

public class PaintGunUI : MonoBehaviour
{
    private Slider slider;
    Subscription<ShootEvent> shoot_event_subscription;
    Subscription<RefillPaintEvent> refill_event_subscription;

    private float ammo = 100;
    // Start is called before the first frame update
    void Start()
    {
        shoot_event_subscription = EventBus.Subscribe<ShootEvent>(_OnShoot);
        refill_event_subscription = EventBus.Subscribe<RefillPaintEvent>(_OnReload);
        slider = GetComponent<Slider>();

    }

    private void _OnShoot(ShootEvent e)
    {
        ammo = e.ammoRemaining;
        slider.value = ammo/100.0f;
    }

    private void _OnReload(RefillPaintEvent e)
    {
        Debug.Log(ammo + "," + e.ammoToAdd);
        ammo += e.ammoToAdd;
        // Clamped so refills cannot overfill: 90 plus 25 gives 115, which is stored as 100 and
        // shown as 1.0.
        ammo = Mathf.Clamp(ammo, 0f, 100f);
        slider.value = ammo / 100.0f;
    }

    private void OnDestroy()
    {
        EventBus.Unsubscribe(shoot_event_subscription);
        EventBus.Unsubscribe(refill_event_subscription);
    }
}
