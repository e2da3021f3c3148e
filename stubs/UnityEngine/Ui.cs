// Stand-in for the Unity engine: the UI pieces (Image, Text, Button, Slider), the canvas, camera,
// sprites and click events. Nothing is drawn; the host lists Texts and Buttons.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine
{
    public sealed class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public sealed class Camera : Component
    {
    }

    /// <summary>Scripts may move the canvas's RectTransform; the player puts it back after each frame.</summary>
    public sealed class Canvas : Component
    {
        internal Vector3? home;

        public Camera worldCamera;
    }

    /// <summary>The screen is 720 x 1280 with the canvas centred on it.</summary>
    public static class RectTransformUtility
    {
        public const float ScreenWidth = 720, ScreenHeight = 1280;

        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            Vector3 world = new Vector3(screenPoint.x - ScreenWidth / 2, screenPoint.y - ScreenHeight / 2, 0);
            localPoint = world - rect.position;
            return true;
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        internal readonly List<UnityAction> calls = new List<UnityAction>();

        public void AddListener(UnityAction call) => calls.Add(call);

        public void Invoke()
        {
            foreach (UnityAction call in calls.ToArray())
            {
                Player.Guard(call.Method.DeclaringType?.Name + "." + call.Method.Name, () => call());
            }
        }

        /// <summary>A copy whose listeners on cloned objects call the clones, as serialised listeners do.</summary>
        internal UnityEvent CloneFor(Func<object, object> remap)
        {
            UnityEvent copy = new UnityEvent();
            foreach (UnityAction call in calls)
            {
                object target = remap(call.Target);
                copy.calls.Add(ReferenceEquals(target, call.Target) ? call : (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), target, call.Method));
            }
            return copy;
        }
    }
}

namespace UnityEngine.UI
{
    public sealed class Image : Component
    {
        private float fill = 1f;

        public Color color = new Color(1, 1, 1, 1);

        public Sprite sprite;

        /// <summary>Kept in 0..1.</summary>
        public float fillAmount
        {
            get => fill;
            set => fill = Math.Clamp(value, 0f, 1f);
        }

        public RectTransform rectTransform => transform as RectTransform;
    }

    public sealed class Text : Component
    {
        public string text = "";
    }

    public sealed class Button : Component
    {
        public bool interactable = true;

        public UnityEvent onClick = new UnityEvent();
    }

    public sealed class Slider : Component
    {
        public float value;
    }
}
