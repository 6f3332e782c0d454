// Stand-in for the Unity engine: objects, components and the player loop that runs them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        // Takes effect at the end of the frame once t seconds have passed.
        public static void Destroy(Object obj, float t = 0f)
        {
            PlayerLoop.pending.Add((obj, PlayerLoop.time + t));
        }

        // Copies a GameObject with its components and their field values, active, at position,
        // and sends Awake to the copy.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject;
            GameObject copy = new GameObject(source.name + "(Clone)") { layer = source.layer };
            copy.transform.position = position;
            foreach (Component component in source.components)
            {
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            foreach (MonoBehaviour behaviour in copy.components.OfType<MonoBehaviour>())
            {
                behaviour.invokes = new List<Invocation>();
                behaviour.started = false;
                PlayerLoop.Awaken(behaviour);
            }
            return copy as T;
        }

        public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        public int layer;

        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            PlayerLoop.objects.Add(this);
        }

        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // Calls methodName on each MonoBehaviour of this object: the way the host delivers contacts.
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                behaviour.Call(methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        // The components of type T on this object and its children.
        public T[] GetComponentsInChildren<T>()
        {
            return gameObject.components.OfType<T>().Concat(transform.children.SelectMany(c => c.GetComponentsInChildren<T>())).ToArray();
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 position;

        public void SetParent(Transform parent) => parent.children.Add(this);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    internal class Invocation
    {
        public string method;
        public double due;
        public float rate;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake;
        internal bool started;
        internal List<Invocation> invokes = new List<Invocation>();

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            invokes.Add(new Invocation { method = methodName, due = PlayerLoop.time + time, rate = repeatRate });
        }

        // Calls a method found by name, private or public, as Unity does; nothing if there is none.
        internal void Call(string methodName, params object[] args)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
        }
    }

    // The player loop, which Unity has no public member for, and the helper that sets a serialized
    // field as a scene or a prefab would. A prefab is a GameObject set inactive.
    public static class PlayerLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(Object target, double due)> pending = new List<(Object, double)>();
        internal static double time;

        // Runs one frame on active objects: Awake, Start, Update and FixedUpdate, then the
        // InvokeRepeating calls that fall due, then what Destroy marked.
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            ForEachBehaviour(b => !b.awake, Awaken);
            ForEachBehaviour(b => !b.started && b.enabled, b =>
            {
                b.started = true;
                b.Call("Start");
            });
            ForEachBehaviour(b => b.started && b.enabled, b =>
            {
                b.Call("Update");
                b.Call("FixedUpdate");
            });
            ForEachBehaviour(b => true, b =>
            {
                foreach (Invocation invocation in b.invokes.Where(i => i.due <= time).ToList())
                {
                    invocation.due += invocation.rate;
                    b.Call(invocation.method);
                }
            });
            foreach ((Object target, double due) marked in pending.Where(p => p.due <= time).ToList())
            {
                pending.Remove(marked);
                Kill(marked.target);
            }
        }

        public static void SetField(Object target, string fieldName, object value)
        {
            target.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
        }

        internal static void Awaken(MonoBehaviour behaviour)
        {
            behaviour.awake = true;
            behaviour.Call("Awake");
        }

        // Destroys a GameObject now, with its components and children; awake MonoBehaviours get
        // OnDestroy.
        internal static void Kill(Object target)
        {
            target.destroyed = true;
            if (target is GameObject gameObject && objects.Remove(gameObject))
            {
                gameObject.transform.destroyed = true;
                foreach (Component component in gameObject.components)
                {
                    component.destroyed = true;
                    if (component is MonoBehaviour behaviour && behaviour.awake)
                    {
                        behaviour.Call("OnDestroy");
                    }
                }
                foreach (Transform child in gameObject.transform.children)
                {
                    Kill(child.gameObject);
                }
            }
        }

        // Runs step on each live MonoBehaviour, of the objects active when the phase begins, for
        // which when holds.
        private static void ForEachBehaviour(Func<MonoBehaviour, bool> when, Action<MonoBehaviour> step)
        {
            foreach (MonoBehaviour behaviour in objects.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
            {
                if (behaviour && when(behaviour))
                {
                    step(behaviour);
                }
            }
        }
    }
}
