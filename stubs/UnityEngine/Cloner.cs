// Stand-in for the Unity engine: Instantiate's copy of a hierarchy. Public script fields and the
// engine components' state are copied, references into the copied hierarchy point at the
// copies, other script fields start fresh, and the copy awakes at once.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    internal static class Cloner
    {
        internal static GameObject Clone(GameObject original, Transform parent)
        {
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            List<(Component from, Component to)> pairs = new List<(Component, Component)>();
            GameObject copy = Copy(original, map, pairs);
            copy.name = original.name + "(Clone)";
            foreach ((Component from, Component to) in pairs)
            {
                CopyFields(from, to, map);
            }
            if (parent != null)
            {
                copy.transform.SetParent(parent, false);
            }
            else
            {
                Player.roots.Add(copy);
                copy.transform.localPosition = original.transform.position;
            }
            foreach ((Component _, Component to) in pairs)
            {
                Player.Register(to, false);
            }
            Player.AwakeTree(copy);
            return copy;
        }

        private static GameObject Copy(GameObject go, Dictionary<object, object> map, List<(Component, Component)> pairs)
        {
            GameObject copy = new GameObject(go.name, false) { tag = go.tag };
            copy.SetActiveQuietly(go.activeSelf);
            map[go] = copy;
            map[go.transform] = copy.transform;
            copy.transform.localPosition = go.transform.localPosition;
            copy.transform.localScale = go.transform.localScale;
            copy.transform.angles = go.transform.angles;
            foreach (Component c in go.components)
            {
                Component n = (Component)Activator.CreateInstance(c.GetType());
                copy.Attach(n);
                map[c] = n;
                pairs.Add((c, n));
            }
            foreach (Transform child in go.transform.children)
            {
                Copy(child.gameObject, map, pairs).transform.SetParent(copy.transform, false);
            }
            return copy;
        }

        private static void CopyFields(Component from, Component to, Dictionary<object, object> map)
        {
            bool script = from is MonoBehaviour;
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Only a script's public fields are copied here. Unity copies a script's
                    // serialized fields instead, so it also copies a private [SerializeField]
                    // field and skips a public [NonSerialized] one.
                    if (f.IsPublic || !script)
                    {
                        f.SetValue(to, Remap(f.GetValue(from), map));
                    }
                }
            }
        }

        private static object Remap(object value, Dictionary<object, object> map)
        {
            if (value == null)
            {
                return null;
            }
            if (map.TryGetValue(value, out object copy))
            {
                return copy;
            }
            if (value is UnityEvent e)
            {
                return e.CloneFor(o => o != null && map.TryGetValue(o, out object c) ? c : o);
            }
            if (value is Array a)
            {
                Array arr = (Array)a.Clone();
                for (int i = 0; i < arr.Length; i++)
                {
                    arr.SetValue(Remap(arr.GetValue(i), map), i);
                }
                return arr;
            }
            // Any other reference, a List<T> included, is shared with the original. Unity gives
            // the copy its own copy of a serialized list.
            return value;
        }
    }
}
