// Stand-in for Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour and
// Transform, with only the members the scripts call. Leaves out parents and children, layers,
// active flags and serialization; a destroyed object equals null, as in Unity.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver,
        DontRequireReceiver
    }

    public class Object
    {
        public string name;
        internal bool destroyed;

        internal virtual bool IsGone => destroyed;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            return original.Clone(position, rotation);
        }

        public static void Destroy(Object obj)
        {
            Engine.Destroy(obj);
        }

        static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.IsGone;
        }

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
            return other is Object o && this == o;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            this.inScene = inScene;
            AddComponent<Transform>();
            if (inScene)
                Engine.objects.Add(this);
        }

        public GameObject gameObject => this;

        public Transform transform => GetComponent<Transform>();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // Tags are compared as plain strings, so an undefined tag gives an empty array here,
            // unlike Unity, which throws for a tag that is not defined.
            return Engine.objects.Where(o => o.tag == tag).ToArray();
        }

        public void SendMessage(string methodName, object value)
        {
            SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!Engine.Send(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
                Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (inScene)
                Engine.Awake(component);
        }

        internal GameObject Clone(Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(name + "(Clone)", false) { tag = tag };
            copy.components.Clear();
            foreach (Component component in components)
            {
                // Each component is copied with MemberwiseClone, so a reference field in the copy
                // still points where the original's did, unlike Unity's Instantiate, which remaps
                // references inside the cloned object to the clone.
                Component field = component.Copy();
                field.gameObject = copy;
                copy.components.Add(field);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.inScene = true;
            Engine.objects.Add(copy);
            foreach (Component component in copy.components.ToArray())
                Engine.Awake(component);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        internal override bool IsGone => destroyed || gameObject.destroyed;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual void OnAwake()
        {
        }

        internal Component Copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(string methodName)
        {
            Engine.StartCoroutine(this, methodName);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 localPosition
        {
            get => position;
            set => position = value;
        }
    }
}
