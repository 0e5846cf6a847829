// Stand-in for the Unity engine's scene objects: Object, GameObject, Component, MonoBehaviour and
// Transform, with only what the scripts call. Engine.cs runs the scripts on them.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>
        /// Destruction here is immediate, unlike Unity, which delays it until after the current
        /// update loop.
        /// </summary>
        public static void Destroy(Object target)
        {
            if (target is GameObject gameObject)
            {
                gameObject.Remove();
            }
            else if (target is Component component)
            {
                component.gameObject.components.Remove(component);
                component.destroyed = true;
            }
        }

        // The object's root survives the next level loads, with all under it.
        public static void DontDestroyOnLoad(Object target)
        {
            Transform root = target is Component component ? component.transform : ((GameObject)target).transform;
            while (root.parent != null)
            {
                root = root.parent;
            }
            root.gameObject.kept = true;
        }

        /// <summary>
        /// Only this conversion treats a destroyed object as gone. Here "== null" stays false for a
        /// destroyed object, unlike Unity, whose == also treats it as null.
        /// </summary>
        public static implicit operator bool(Object target)
        {
            return target != null && !target.destroyed;
        }
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        private bool active = true;

        public string tag = "Untagged";
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

        // Only active objects are found.
        public static GameObject Find(string name)
        {
            return all.Find(o => o.name == name && o.activeInHierarchy);
        }

        public void SetActive(bool value)
        {
            active = value;
            if (value && !Engine.loading)
            {
                Wake();
            }
        }

        public T GetComponent<T>() where T : Component
        {
            return components.Find(c => c is T) as T;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour script && !Engine.loading && activeInHierarchy)
            {
                script.Awake();
            }
            return component;
        }

        // Calls the method, private ones too, on every script of the object.
        public void SendMessage(string methodName, object value = null)
        {
            // A message that no script has a method for is silently dropped here. Unity, by
            // default, logs an error for a message with no receiver.
            foreach (MonoBehaviour script in scripts)
            {
                script.Call(methodName, value);
            }
        }

        internal List<MonoBehaviour> scripts
        {
            get { return components.FindAll(c => c is MonoBehaviour).ConvertAll(c => (MonoBehaviour)c); }
        }

        // Awake, once, for every script that has become active.
        internal void Wake()
        {
            if (!activeInHierarchy)
            {
                return;
            }
            foreach (MonoBehaviour script in scripts)
            {
                script.Awake();
            }
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.Wake();
            }
        }

        /// <summary>
        /// Only the GameObject is marked destroyed here, not its components, so a script on it
        /// still converts to true. Unity destroys the components as well.
        /// </summary>
        internal void Remove()
        {
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.Remove();
            }
            transform.parent = null;
            destroyed = true;
            all.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public Rigidbody rigidbody { get { return gameObject.rigidbody; } }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        private bool awoken;
        internal bool started;

        internal void Awake()
        {
            if (!awoken)
            {
                awoken = true;
                Call("Awake", null);
            }
        }

        // An exception from a script is printed, and the frame goes on.
        internal void Call(string methodName, object value)
        {
            if (destroyed)
            {
                return;
            }
            MethodInfo method;
            if (!methods.TryGetValue((GetType(), methodName), out method))
            {
                method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                methods[(GetType(), methodName)] = method;
            }
            try
            {
                method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine("error: " + e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + GetType().Name + "." + methodName + ")");
            }
        }
    }

    public class Transform : Component
    {
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        /// <summary>
        /// Each transform keeps its own world position here, so moving a parent leaves its children
        /// where they were, unlike Unity.
        /// </summary>
        public Vector3 position;
        public Quaternion localRotation = Quaternion.identity;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Quaternion rotation
        {
            get { return parent == null ? localRotation : parent.rotation * localRotation; }
            set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }

        // Inactive children are found too.
        public Transform FindChild(string name)
        {
            return children.Find(c => c.name == name);
        }

        public void LookAt(Vector3 worldPosition)
        {
            rotation = Quaternion.LookRotation(worldPosition - position);
        }
    }
}
