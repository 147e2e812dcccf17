// Stand-in for Unity's UnityEngine.Object and the plain assets (ScriptableObject, Sprite, AudioClip):
// names, Unity's "destroyed equals null" rule, Destroy, Instantiate and FindObjectsOfType.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string _name = string.Empty;
        internal bool destroyed;

        public virtual string name { get { return _name; } set { _name = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = IsNull(a), bNull = IsNull(b);
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object o) { return o is Object ? this == (Object)o : o == null && destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        /// <summary>Destroys the object at the end of the frame.</summary>
        public static void Destroy(Object obj) { Host.DestroyLater(obj); }

        /// <summary>The root object of target is kept when another scene loads.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            var go = target is Component ? ((Component)target).gameObject : (GameObject)target;
            go.transform.root.gameObject.keepOnLoad = true;
        }

        public static Object Instantiate(Object original) { return Serializer.Instantiate(original, null, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        { return Serializer.Instantiate(original, position, rotation); }

        /// <summary>The components of type T on active objects.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var ret = new List<T>();
            foreach (Component c in Host.components.ToArray())
                if (c is T && c.gameObject.activeInHierarchy) ret.Add((T)(Object)c);
            return ret.ToArray();
        }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            var inst = (T)Activator.CreateInstance(typeof(T), true);
            inst.name = typeof(T).Name;
            return inst;
        }
    }

    /// <summary>Blank named placeholder for a sprite.</summary>
    public class Sprite : Object { }

    /// <summary>Blank named placeholder for a sound.</summary>
    public class AudioClip : Object { }
}
