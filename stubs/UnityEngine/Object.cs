// Stand-in for the Unity engine's API: objects, game objects, components, transforms and scripts.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;
        internal virtual bool alive => !destroyed;

        static bool gone(Object o) => o is null || !o.alive;
        public static bool operator ==(Object a, Object b) => gone(a) ? gone(b) : !gone(b) && ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override string ToString() => name;

        public static void Destroy(Object obj) => Destroy(obj, 0);
        public static void Destroy(Object obj, float t) => Host.Destroy(obj, t);

        public static T FindObjectOfType<T>() where T : Object => Host.Live<T>().FirstOrDefault();

        /// <summary>Clones the original's game object with its children and components, into the scene.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>();
            var clone = Copy(source, null, map);
            // Only fields that hold a single Object are remapped here, while Unity also remaps
            // references held in arrays and lists.
            foreach (var component in map.Values.OfType<MonoBehaviour>())
                for (var type = component.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (field.GetValue(component) is Object o && map.TryGetValue(o, out var counterpart))
                            field.SetValue(component, counterpart);
            clone.name = source.name + "(Clone)";
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            foreach (var script in map.Values.OfType<MonoBehaviour>().ToList())
                Host.Call(script, "Awake");
            return (T)map[original];
        }

        static GameObject Copy(GameObject source, GameObject parent, Dictionary<Object, Object> map)
        {
            var clone = new GameObject(source.name, parent, false) { tag = source.tag };
            map[source] = clone;
            map[source.transform] = clone.transform;
            clone.transform.localPosition = source.transform.localPosition;
            clone.transform.localRotation = source.transform.localRotation;
            clone.transform.localScale = source.transform.localScale;
            foreach (var component in source.components.Skip(1))
            {
                // A shallow copy, so arrays and lists are shared between the original and the
                // clone, while Unity's Instantiate gives the clone its own copies of serialized
                // ones.
                var copy = (Component)component.MemberwiseClone();
                copy.gameObject = clone;
                clone.components.Add(copy);
                map[component] = copy;
            }
            foreach (var child in source.transform.children)
                Copy(child.gameObject, clone, map);
            return clone;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        internal readonly List<Component> components = new List<Component>();
        internal readonly bool prefab;

        /// <summary>A new object in the scene, or in the prefab that its parent belongs to.</summary>
        public GameObject(string name, GameObject parent = null) : this(name, parent, parent is not null && parent.prefab) { }

        internal GameObject(string name, GameObject parent, bool prefab)
        {
            this.name = name;
            this.prefab = prefab;
            components.Add(new Transform { gameObject = this });
            if (parent is not null)
            {
                transform.parent = parent.transform;
                parent.transform.children.Add(transform);
            }
            if (!prefab) Host.objects.Add(this);
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() where T : class => components.OfType<T>().ToArray();

        /// <summary>Adds a script or part; a script added to a scene object wakes at once.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (!prefab && component is MonoBehaviour script) Host.Call(script, "Awake");
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        internal override bool alive => !destroyed && gameObject.alive;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    /// <summary>Position and rotation are kept relative to the parent, so children follow it.</summary>
    public class Transform : Component
    {
        internal Transform parent;
        internal readonly List<Transform> children = new List<Transform>();
        internal Vector3 localPosition;
        internal Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            // The parent's scale is left out here, while Unity's world position is also scaled by
            // it.
            get => parent is null ? localPosition : parent.position + parent.rotation * localPosition;
            set => localPosition = parent is null ? value : parent.rotation.inverse * (value - parent.position);
        }

        public Quaternion rotation
        {
            get => parent is null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent is null ? value : parent.rotation.inverse * value;
        }

        public Vector3 right => rotation * new Vector3(1, 0, 0);
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(string methodName) => Host.StartCoroutine(this, methodName);
        public static void print(object message) => Debug.Log(message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
