/*
 * Spawns a projectile at this object's position every spawnRate seconds and publishes a SoundEvent
 * with the spawn clip.
 */
using UnityEngine;

public class ProjectileSpawner : MonoBehaviour
{
    [SerializeField]
    private GameObject projectilePrefab;
    [SerializeField]
    private float spawnRate = 5f;
    [SerializeField]
    private AudioClip spawnSoundEffect;

    private float time;

    private void Update()
    {
        time += Time.deltaTime;
        if (time >= spawnRate)
        {
            Instantiate(projectilePrefab, transform.position, Quaternion.identity);
            // Reset to zero, which drops any overshoot past spawnRate.
            time = 0;
            EventBus.Publish<SoundEvent>(new SoundEvent(spawnSoundEffect));
        }
    }
}
