// Stand-in for the Unity engine: UnityEngine.Object, the base of every engine object.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>A destroyed object compares equal to null, as in Unity.</summary>
        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b))
            {
                return IsNull(a) && IsNull(b);
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);

        public override int GetHashCode() => base.GetHashCode();

        internal static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;

        /// <summary>Clones a GameObject's hierarchy; the clone awakes at once.</summary>
        public static T Instantiate<T>(T original) where T : Object => Instantiate(original, null);

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)(Object)Cloner.Clone((GameObject)(Object)original, parent);
        }

        /// <summary>Removes a GameObject and its children at the end of the frame, or t scaled seconds later.</summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            if (!IsNull(obj) && obj is GameObject go)
            {
                Player.DestroyLater(go, t);
            }
        }

        /// <summary>Keeps the object's root across scene loads.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            go.transform.root.gameObject.kept = true;
        }
    }
}
