/*
 * Hides this object's sprites and its BoxCollider at start, then counts KeyCollected events and
 * shows both once the count reaches keysInLevel.
 */
using UnityEngine;

public class RevealWithKey : MonoBehaviour
{
    [SerializeField]
    private int keysInLevel = 1;

    private int keysGot = 0;

    private SpriteRenderer[] rends;
    private BoxCollider collider;

    private Subscription<KeyCollected> key_collect_subscription;

    private void Start()
    {
        key_collect_subscription = EventBus.Subscribe<KeyCollected>(_OnKeyCollect);
        // GetComponentsInChildren also returns a renderer on this object itself.
        rends = GetComponentsInChildren<SpriteRenderer>();
        collider = GetComponent<BoxCollider>();
        Debug.Log(rends);
        foreach (SpriteRenderer rend in rends)
        {
            rend.enabled = false;
        }
        collider.enabled = false;
    }

    private void _OnKeyCollect(KeyCollected e)
    {
        keysGot++;
        // Equality rather than >= means the reveal runs once: with keysInLevel 2 the second key
        // reveals, and a third does nothing new.
        if (keysGot == keysInLevel)
        {
            foreach (SpriteRenderer rend in rends)
            {
                rend.enabled = true;
            }
            collider.enabled = true;
        }
    }
}
