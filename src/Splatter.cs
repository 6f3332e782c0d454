/*
 * Gives each splatter a random sprite from splats when it is created; the Rigidbody is cached, and
 * the trigger handler does nothing.
 */
using UnityEngine;

public class Splatter : MonoBehaviour
{
    private SpriteRenderer spriteRenderer;
    [SerializeField]
    private LayerMask terrain;
    [SerializeField]
    private Sprite[] splats;

    private Rigidbody rb;

    private void Awake()
    {
        rb = GetComponent<Rigidbody>();
        spriteRenderer = GetComponent<SpriteRenderer>();
        // Integer Random.Range excludes the maximum, so indices run from 0 to Length-1.
        int randomIdx = Random.Range(0, splats.Length);
        spriteRenderer.sprite = splats[randomIdx];
    }

    private void OnTriggerEnter(Collider collision)
    {

    }

    
}
