/*
 * Creates scene objects for the scene builders. Obj makes a named object with an optional parent,
 * a local position and an active flag. Label, Picture and Press build on Obj and add their
 * component. Box adds a sized collider, and Canvas makes a camera and a canvas as two roots.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Example
{
    /// <summary>Lays out a scene's objects and inspector values as a Unity scene file would hold them.</summary>
    internal static class Ui
    {
        internal static GameObject Obj(string name, GameObject parent, float x = 0, float y = 0, bool active = true)
        {
            GameObject go = new GameObject(name);
            if (parent != null)
            {
                // worldPositionStays false keeps the new object's local values, so the position
                // set next is relative to the parent; with no parent it is a root at world x, y.
                go.transform.SetParent(parent.transform, false);
            }
            go.transform.localPosition = new Vector3(x, y, 0);
            if (!active)
            {
                // Deactivation comes last, and callers still add components and set fields on
                // inactive objects.
                go.SetActive(false);
            }
            return go;
        }

        internal static Text Label(GameObject parent, string name, string text, float x = 0, float y = 0, bool active = true)
        {
            Text label = Obj(name, parent, x, y, active).AddComponent<Text>();
            label.text = text;
            return label;
        }

        internal static Image Picture(GameObject parent, string name, float x = 0, float y = 0, bool active = true)
        {
            return Obj(name, parent, x, y, active).AddComponent<Image>();
        }

        internal static Button Press(GameObject parent, string name, UnityAction click, float x = 0, float y = 0, bool active = true)
        {
            GameObject go = Obj(name, parent, x, y, active);
            go.AddComponent<Image>();
            Button button = go.AddComponent<Button>();
            if (click != null)
            {
                // A null click leaves the button with no listener, and the caller can add
                // listeners later.
                button.onClick.AddListener(click);
            }
            return button;
        }

        internal static BoxCollider2D Box(GameObject go, float width, float height, bool trigger = true)
        {
            BoxCollider2D box = go.AddComponent<BoxCollider2D>();
            box.size = new Vector2(width, height);
            // Colliders are triggers unless the caller passes false.
            box.isTrigger = trigger;
            return box;
        }

        /// <summary>The scene's camera and its canvas "huabu", centred on a 720 x 1280 screen.</summary>
        internal static GameObject Canvas()
        {
            // The camera and the canvas are separate roots; only the canvas's worldCamera links
            // them.
            Camera camera = Obj("Main Camera", null).AddComponent<Camera>();
            GameObject huabu = Obj("huabu", null);
            huabu.AddComponent<Canvas>().worldCamera = camera;
            return huabu;
        }
    }
}
