// Stand-in for Unity's GameObject: name, layer, transform, activation, components (with RequireComponent), SendMessage, Find.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true;
        internal bool keepOnLoad;

        public int layer { get; set; }
        public Transform transform { get; private set; }

        /// <summary>A typeof(RectTransform) among the types makes the transform a RectTransform.</summary>
        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            Host.objects.Add(this);
            bool rect = Array.IndexOf(types, typeof(RectTransform)) >= 0;
            transform = (Transform)Attach(rect ? new RectTransform() : new Transform());
            foreach (Type t in types)
                if (!typeof(Transform).IsAssignableFrom(t)) AddComponent(t);
        }

        public bool activeSelf { get { return activeSelfValue; } }
        public bool activeInHierarchy
        {
            get { return !destroyed && activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (activeSelfValue == value) return;
            activeSelfValue = value;
            Host.Refresh(this);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T) return (T)(object)c;
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type req in r.types)
                    if (req != null && GetComponent(req) == null) AddComponent(req);
            Component c = Attach((Component)Activator.CreateInstance(type, true));
            Serializer.FillDefaults(c);
            if (c is MonoBehaviour) Host.UpdateState((MonoBehaviour)c);
            return c;
        }

        internal Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            Host.components.Add(c);
            return c;
        }

        /// <summary>Calls the method of that name, at any access level, on every script of this object.</summary>
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour && !c.destroyed) received |= Host.Call(c, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
        }

        /// <summary>An active object of that name.</summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Host.objects)
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        [SerializeField]
        bool _enabled = true;

        public bool enabled
        {
            get { return _enabled; }
            set { _enabled = value; if (this is MonoBehaviour) Host.UpdateState((MonoBehaviour)this); }
        }
    }

    /// <summary>
    /// Scripts. The host calls Awake, OnEnable, OnDisable, Start, FixedUpdate, Update, OnDestroy and
    /// the physics messages by name at any access level.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, onEnabled, started;

        public Coroutine StartCoroutine(System.Collections.IEnumerator routine) { return Host.StartCoroutine(this, routine); }
    }
}
