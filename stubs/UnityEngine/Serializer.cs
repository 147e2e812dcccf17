// The stand-in's Instantiate: clones a GameObject with its children and scripts, copying what Unity
// serializes (public and [SerializeField] fields of serializable types) with references inside the
// clone pointing at the clone's own objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    static class Serializer
    {
        internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
        {
            var map = new Dictionary<Object, Object>();
            GameObject source = original is GameObject ? (GameObject)original : ((Component)original).gameObject;
            GameObject clone;
            var pending = new List<Component>();
            Host.suspended++;
            try
            {
                clone = CloneTree(source, null, map, pending);
                clone.name = source.name + "(Clone)";
                foreach (Component c in pending) CopyFields(c, (Component)map[c], map);
                if (position.HasValue) clone.transform.position = position.Value;
                if (rotation.HasValue) clone.transform.rotation = rotation.Value;
            }
            finally { Host.suspended--; }
            Host.Refresh(clone);
            return map[original];
        }

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map, List<Component> pending)
        {
            var srcTr = source.transform;
            var go = srcTr is RectTransform ? new GameObject(source.name, typeof(RectTransform)) : new GameObject(source.name);
            go.layer = source.layer;
            go.activeSelfValue = source.activeSelfValue;
            var tr = go.transform;
            tr.SetParentRaw(parent);
            tr.localPosition = srcTr.localPosition;
            tr.localRotation = srcTr.localRotation;
            tr.localScale = srcTr.localScale;
            if (srcTr is RectTransform) ((RectTransform)tr).sizeDelta = ((RectTransform)srcTr).sizeDelta;
            map[source] = go;
            map[srcTr] = tr;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                map[c] = go.Attach((Component)Activator.CreateInstance(c.GetType(), true));
                pending.Add(c);
            }
            foreach (Transform child in srcTr.children) CloneTree(child.gameObject, tr, map, pending);
            return go;
        }

        /// <summary>
        /// What Unity's serializer gives a new script: empty strings, arrays and lists, and new
        /// [Serializable] objects in place of nulls.
        /// </summary>
        internal static void FillDefaults(object target, int depth = 0)
        {
            for (Type t = target.GetType(); t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    Type ft = f.FieldType;
                    if (!IsSerialized(f) || f.GetValue(target) != null || typeof(Object).IsAssignableFrom(ft) || ft.IsValueType) continue;
                    if (ft == typeof(string)) f.SetValue(target, string.Empty);
                    else if (ft.IsArray) f.SetValue(target, Array.CreateInstance(ft.GetElementType(), 0));
                    else if (depth < 7)
                    {
                        object value = Activator.CreateInstance(ft, true);
                        if (!ft.IsGenericType) FillDefaults(value, depth + 1);
                        f.SetValue(target, value);
                    }
                }
        }

        static void CopyFields(object source, object target, Dictionary<Object, Object> map)
        {
            for (Type t = source.GetType(); t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (IsSerialized(f)) f.SetValue(target, Copy(f.GetValue(source), f.FieldType, map));
        }

        static bool IsSerialized(FieldInfo f)
        {
            return !f.IsNotSerialized && !f.IsInitOnly && (f.IsPublic || f.IsDefined(typeof(SerializeField), false))
                && IsSerializable(f.FieldType);
        }

        static bool IsSerializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            // Nested arrays or lists pass here, since each level is checked on its own, so this
            // stub copies them. Unity's serializer skips nested collections.
            if (t.IsArray) return t.GetArrayRank() == 1 && IsSerializable(t.GetElementType());
            if (t.IsGenericType) return t.GetGenericTypeDefinition() == typeof(List<>) && IsSerializable(t.GetGenericArguments()[0]);
            if (t.IsValueType && t.Assembly == typeof(Object).Assembly) return true;
            return t.IsSerializable && !t.IsAbstract && !t.IsInterface && !typeof(Delegate).IsAssignableFrom(t);
        }

        static object Copy(object value, Type type, Dictionary<Object, Object> map)
        {
            // A null serialized string, array or plain class stays null in the clone here. Unity's
            // serializer gives the clone an empty string, an empty array or a new object instead.
            if (value == null) return null;
            var obj = value as Object;
            if (obj != null) { Object mapped; return map.TryGetValue(obj, out mapped) ? mapped : obj; }
            if (type.IsPrimitive || type.IsEnum || type == typeof(string)) return value;
            if (type.IsArray)
            {
                var src = (Array)value;
                var arr = Array.CreateInstance(type.GetElementType(), src.Length);
                for (int i = 0; i < src.Length; ++i) arr.SetValue(Copy(src.GetValue(i), type.GetElementType(), map), i);
                return arr;
            }
            if (type.IsGenericType)
            {
                var list = (IList)Activator.CreateInstance(type);
                foreach (object o in (IList)value) list.Add(Copy(o, type.GetGenericArguments()[0], map));
                return list;
            }
            if (type.IsValueType && type.Assembly == typeof(Object).Assembly) return value;
            // The copy takes the value's runtime type and fields, so a subclass held in a
            // base-typed field stays a subclass. Unity's default serializer stores the declared
            // type and drops the extra fields.
            object copy = Activator.CreateInstance(value.GetType(), true);
            CopyFields(value, copy, map);
            return copy;
        }
    }
}
