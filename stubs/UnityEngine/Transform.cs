// Stand-in for the Unity engine: Transform and RectTransform. A position is the parent's position
// plus the local position; scale and rotation are kept but move no children.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        internal Vector3 angles;

        public Vector3 localPosition { get; set; }

        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        public Transform parent => parentTransform;

        public Transform root => parentTransform == null ? this : parentTransform.root;

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        /// <summary>With worldPositionStays false the local position is kept, as Unity's UI does.</summary>
        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 world = position;
            if (parentTransform != null)
            {
                parentTransform.children.Remove(this);
            }
            else
            {
                Player.roots.Remove(gameObject);
            }
            parentTransform = newParent;
            if (newParent != null)
            {
                newParent.children.Add(this);
            }
            else
            {
                Player.roots.Add(gameObject);
            }
            if (worldPositionStays)
            {
                position = world;
            }
        }

        /// <summary>Finds a direct child by name, hidden ones too.</summary>
        public Transform Find(string n)
        {
            foreach (Transform child in children)
            {
                if (child.gameObject.name == n)
                {
                    return child;
                }
            }
            return null;
        }

        public void Rotate(Vector3 eulers) => angles += eulers;

        internal Vector3 lossyScale
        {
            get
            {
                Vector3 s = localScale;
                for (Transform t = parentTransform; t != null; t = t.parentTransform)
                {
                    s = new Vector3(s.x * t.localScale.x, s.y * t.localScale.y, s.z * t.localScale.z);
                }
                return s;
            }
        }
    }

    public sealed class RectTransform : Transform
    {
        /// <summary>Anchors and pivot sit at the centre, so this is the local position's x and y.</summary>
        public Vector2 anchoredPosition
        {
            get => localPosition;
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }
    }
}
