/*
 * A component whose Start and Update are empty, so it has no effect.
 */
using UnityEngine;

public class SplatterParticleSystem : MonoBehaviour
{
    private void Start()
    {
    }
    private void Update()
    {
    }
}
