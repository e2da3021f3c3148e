// Stand-in for the Unity engine: Component and MonoBehaviour, with the timers and coroutines that
// the player runs for a script.
using System.Collections;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public string tag
        {
            get => gameObject.tag;
            set => gameObject.tag = value;
        }

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken;
        internal bool started;

        /// <summary>Calls the named method of this script after time scaled seconds.</summary>
        public void Invoke(string methodName, float time) => Player.AddTimer(this, methodName, time, 0f);

        /// <summary>As in Unity, a repeat rate of 0 or less throws.</summary>
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            if (repeatRate <= 0.00001f)
            {
                throw new System.ArgumentException("Invoke repeat rate has to be larger than 0.00001F");
            }
            Player.AddTimer(this, methodName, time, repeatRate);
        }

        public void CancelInvoke(string methodName) => Player.CancelTimers(this, methodName);

        /// <summary>Runs the routine up to its first yield; each yield resumes at the next frame.</summary>
        public void StartCoroutine(IEnumerator routine) => Player.AddRoutine(this, routine);
    }
}
