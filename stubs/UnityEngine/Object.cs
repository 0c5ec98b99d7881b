// Stand-in for the Unity engine (the host, not rebuilt): scene objects, components and their
// hierarchy, with only the members the game's scripts call. No rendering, input or physics.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>As in Unity, a destroyed object compares equal to null.</summary>
        public static bool operator ==(Object a, Object b)
        {
            return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        private static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.destroyed;
        }

        /// <summary>
        /// Destroy takes effect at once and sends no OnDisable or OnDestroy, unlike Unity, which
        /// destroys after the current frame's update and sends both.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj)
            {
                obj.MarkDestroyed();
            }
        }

        internal virtual void MarkDestroyed()
        {
            destroyed = true;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
        }

        public Transform transform { get; }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            PlayerLoop.HierarchyChanged(this, was);
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        /// <summary>On an active object the new component wakes at once, as in Unity.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            if (component is MonoBehaviour behaviour && activeInHierarchy)
            {
                PlayerLoop.Activate(behaviour);
            }
            return component;
        }

        private void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                PlayerLoop.behaviours.Add(behaviour);
            }
        }

        internal override void MarkDestroyed()
        {
            base.MarkDestroyed();
            if (!ReferenceEquals(transform.parent, null))
            {
                transform.parent.children.Remove(transform);
            }
            foreach (Component component in components)
            {
                component.MarkDestroyed();
            }
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.MarkDestroyed();
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Setting enabled here only stores the flag and sends no OnEnable or OnDisable, unlike
        /// Unity.
        /// </summary>
        public bool enabled { get; set; } = true;
    }

    /// <summary>
    /// Awake, OnEnable, OnDisable, Start and Update are found by name and called even when private,
    /// as Unity does; PlayerLoop runs them.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            PlayerLoop.Invoke(this, methodName, time);
        }

        public bool IsInvoking()
        {
            return PlayerLoop.IsInvoking(this);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return PlayerLoop.StartCoroutine(this, routine);
        }

        public void StopAllCoroutines()
        {
            PlayerLoop.StopCoroutines(this);
        }

        public static void print(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    /// <summary>A translation-only hierarchy: a child's position is its parent's plus its own.</summary>
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        public Vector3 localPosition { get; set; }

        /// <summary>
        /// rotation and localScale are plain values here, not combined with the parent's and with
        /// no effect on position, unlike Unity, where rotation is the world rotation and a parent's
        /// rotation and scale move its children.
        /// </summary>
        public Quaternion rotation { get; set; } = Quaternion.identity;

        public Vector3 localScale { get; set; } = Vector3.one;

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>Keeps the world position, as Unity does.</summary>
        public void SetParent(Transform newParent)
        {
            bool was = gameObject.activeInHierarchy;
            Vector3 world = position;
            if (parent != null)
            {
                parent.children.Remove(this);
            }
            parent = newParent;
            if (newParent != null)
            {
                newParent.children.Add(this);
            }
            position = world;
            PlayerLoop.HierarchyChanged(gameObject, was);
        }
    }
}
