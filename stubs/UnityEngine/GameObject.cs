// Stand-in for the Unity engine: GameObject, a named node holding a transform and components.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        private bool active = true;
        internal bool kept;
        internal bool prefab;
        internal readonly List<Component> components = new List<Component>();

        /// <summary>
        /// Any string is accepted as a tag, while Unity throws when a tag is not defined in its tag
        /// list.
        /// </summary>
        public string tag = "Untagged";

        public Transform transform { get; }

        /// <summary>A new object is a root of the scene being built or played.</summary>
        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool root)
        {
            this.name = name;
            // Every object gets a RectTransform here, while in Unity a new GameObject has a plain
            // Transform.
            transform = new RectTransform { gameObject = this };
            if (root)
            {
                Player.roots.Add(this);
            }
        }

        public bool activeSelf => active;

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    if (!t.gameObject.active)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>True while the object is alive, active and part of a scene (not a prefab).</summary>
        internal bool live => !destroyed && activeInHierarchy && !transform.root.gameObject.prefab;

        public void SetActive(bool value)
        {
            if (active == value)
            {
                return;
            }
            active = value;
            if (value)
            {
                Player.AwakeTree(this);
            }
        }

        internal void SetActiveQuietly(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            Attach(c);
            Player.Register(c, true);
            return c;
        }

        internal void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T t)
                {
                    return t;
                }
            }
            return default;
        }
    }
}
