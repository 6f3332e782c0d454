/*
 * Checks the paint chain: a shot that fires and splatters, the magnet pulling splatters, and the
 * spawner copying its prefab. Queries pick bodies out by layer mask, 8 for splatters and 9 for
 * shots. Prefabs are set inactive so that only their copies count.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class PaintTests : SceneTest
{
    [Fact]
    public void ShotFiresAndLeavesOneSplatterWhereItHits()
    {
        Sprite[] sprites = { new Sprite(), new Sprite() };
        GameObject splatter = Body("Splatter", 8, Vector3.zero);
        PlayerLoop.SetField(splatter.AddComponent<Splatter>(), "splats", sprites);
        splatter.SetActive(false);
        GameObject shot = new GameObject("Shot");
        Rigidbody body = shot.AddComponent<Rigidbody>();
        Paint paint = shot.AddComponent<Paint>();
        PlayerLoop.SetField(paint, "speed", 10f);
        PlayerLoop.SetField(shot.AddComponent<ExplodesPaint>(), "splatterPrefab", splatter);
        List<PaintLandedEvent> landed = Hear<PaintLandedEvent>();
        Run(1);
        body.velocity = new Vector3(0f, 2f, 0f);
        paint.Fire(new Vector3(1f, 0f, 0f));
        // Fire leaves the upward 2 untouched and adds only along x.
        Assert.Equal(new Vector3(15f, 2f, 0f), body.velocity);

        shot.SendMessage("OnCollisionEnter", new Collision(new Vector3(3f, -1f, 0f)));
        // The shot survives the contact itself and is gone after one frame, when its Destroy is
        // carried out.
        Assert.True(shot);
        Run(1);
        Assert.False(shot);
        Assert.Single(landed);
        // Only one splatter answers on layer 8, because the inactive prefab is skipped. The copy
        // stands at the contact point.
        Collider left = Assert.Single(Physics.OverlapSphere(Vector3.zero, Mathf.Infinity, 1 << 8));
        Assert.Equal(new Vector3(3f, -1f, 0f), left.transform.position);
        Assert.Contains(left.GetComponent<SpriteRenderer>().sprite, sprites);
    }

    [Fact]
    public void MagnetPullsOneSplatterEachIntervalAndDestroysItTwoSecondsLater()
    {
        PaintMagnet magnet = new GameObject("Magnet").AddComponent<PaintMagnet>();
        PlayerLoop.SetField(magnet, "splatterLayer", (LayerMask)(1 << 8));
        PlayerLoop.SetField(magnet, "magnetPoint", magnet.transform);
        PlayerLoop.SetField(magnet, "pullInterval", 3f);
        GameObject rock = Body("Rock", 0, Vector3.zero);
        // The pull at 3 s finds no splatter; the one at 6 s takes one of these two.
        Run(155);
        GameObject[] splats = { Body("A", 8, new Vector3(6f, 8f, 0f)), Body("B", 8, new Vector3(0f, 0f, 4f)) };
        Run(155);
        // The pulled splatter ends up named AH, while the other keeps its name.
        GameObject pulled = Assert.Single(splats, s => s.name == "AH");
        GameObject other = splats.Single(s => s != pulled);
        Assert.False(pulled.GetComponent<SpriteRenderer>().enabled);
        // An impulse of the default magnetForce 10 toward the magnet at the origin, on mass 2.
        Vector3 wanted = pulled.transform.position.normalized * -5f;
        Assert.Equal(0f, Vector3.Distance(wanted, pulled.GetComponent<Rigidbody>().velocity), 3);
        // The rock sits at the magnet point but on layer 0, outside the mask, so it stays
        // untouched.
        Assert.True(other.GetComponent<SpriteRenderer>().enabled && rock.name == "Rock");
        Assert.Equal(Vector3.zero, other.GetComponent<Rigidbody>().velocity);
        // The pulled splatter is destroyed two seconds after the pull: it is still alive after 90
        // more frames and gone after 20 more.
        Run(90);
        Assert.True(pulled);
        Run(20);
        Assert.False(pulled);
    }

    [Fact]
    public void SpawnerCopiesItsPrefabAndPlaysItsSoundEveryInterval()
    {
        GameObject prefab = Body("Shot", 9, Vector3.zero);
        prefab.SetActive(false);
        ProjectileSpawner spawner = new GameObject("Spawner").AddComponent<ProjectileSpawner>();
        spawner.transform.position = new Vector3(4f, 2f, 0f);
        AudioClip clip = new AudioClip();
        PlayerLoop.SetField(spawner, "projectilePrefab", prefab);
        PlayerLoop.SetField(spawner, "spawnRate", 1f);
        PlayerLoop.SetField(spawner, "spawnSoundEffect", clip);
        List<SoundEvent> sounds = Hear<SoundEvent>();
        // There is no sound after Run(45), and there are two after Run(60) more.
        Run(45);
        Assert.Empty(sounds);
        Run(60);
        Assert.Equal(2, sounds.Count(s => s.clip == clip));
        Collider[] copies = Physics.OverlapSphere(Vector3.zero, Mathf.Infinity, 1 << 9);
        // Both copies sit on the spawner, and the inactive prefab at the origin is not returned.
        Assert.Equal(2, copies.Count(c => c.transform.position == spawner.transform.position));
    }

    // A body of mass 2 with a sprite and a collider, on the given layer.
    private static GameObject Body(string name, int layer, Vector3 position)
    {
        GameObject body = new GameObject(name) { layer = layer };
        body.transform.position = position;
        body.AddComponent<SpriteRenderer>();
        body.AddComponent<BoxCollider>();
        // Mass 2 is what turns the magnet's impulse of 10 into speed 5.
        body.AddComponent<Rigidbody>().mass = 2f;
        return body;
    }
}
