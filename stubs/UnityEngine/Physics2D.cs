// Stand-in for the Unity engine: 2D colliders. Box colliders that begin to overlap are reported
// by the player (Player.Contacts).
namespace UnityEngine
{
    public class Collider2D : Component
    {
        public bool isTrigger;
    }

    /// <summary>An axis-aligned box of size, centred on the transform and scaled with it.</summary>
    public sealed class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    /// <summary>Contacts of the colliders below it are also reported to this object's scripts.</summary>
    public sealed class Rigidbody2D : Component
    {
    }

    public sealed class Collision2D
    {
        internal Collision2D(Collider2D other)
        {
            collider = other;
        }

        public Collider2D collider { get; }

        public Transform transform => collider.transform;

        public GameObject gameObject => collider.gameObject;
    }
}
