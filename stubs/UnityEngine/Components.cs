// Stand-in for the Unity engine: physics queries and bodies, sprites, sound clips and the animator.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Physics
    {
        // The enabled colliders of active, live objects whose layer is in layerMask, within radius.
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
        {
            return PlayerLoop.objects
                .Where(o => o.active && (layerMask & (1 << o.layer)) != 0)
                .SelectMany(o => o.components.OfType<Collider>())
                .Where(c => c.enabled && Vector3.Distance(c.transform.position, position) <= radius)
                .ToArray();
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
    }

    public enum ForceMode
    {
        Impulse = 1,
        VelocityChange = 2
    }

    // Bodies don't move by themselves: forces only change the velocity.
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1f;

        public void AddForce(Vector3 force, ForceMode mode)
        {
            velocity += mode == ForceMode.Impulse ? force / mass : force;
        }
    }

    public struct ContactPoint
    {
        public Vector3 point;
    }

    // A contact that the host delivers, with the points where the two bodies touched.
    public class Collision
    {
        private readonly ContactPoint[] contacts;

        public Collision(params Vector3[] points)
        {
            contacts = points.Select(p => new ContactPoint { point = p }).ToArray();
        }

        public ContactPoint GetContact(int index) => contacts[index];
    }

    public class SpriteRenderer : Component
    {
        public bool enabled = true;
        public bool flipX;
        public Sprite sprite;
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    // Holds bool and trigger parameters; a trigger reads true until it is reset.
    public class Animator : Behaviour
    {
        private readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out bool value) && value;
        public void SetTrigger(string name) => parameters[name] = true;
        public void ResetTrigger(string name) => parameters[name] = false;
    }
}
