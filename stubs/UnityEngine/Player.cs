// Stand-in for the Unity player: the scenes, the frame loop, the script messages (Awake, Start,
// Update, OnTriggerEnter2D, OnCollisionEnter2D), Invoke timers, coroutines, deferred destroys
// and 2D contacts. The host registers its scene builders and runs frames through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        /// <summary>Seconds of one frame.</summary>
        public const float FrameStep = 0.02f;

        private sealed class Timer
        {
            public MonoBehaviour target;
            public string method;
            public double due;
            public float repeat;
            public long order;
            public bool removed;
        }

        private sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public int frame;
        }

        private static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        internal static readonly List<GameObject> roots = new List<GameObject>();
        private static readonly List<Component> registry = new List<Component>();
        private static readonly List<Timer> timers = new List<Timer>();
        private static readonly List<Routine> routines = new List<Routine>();
        private static readonly List<(GameObject go, double due)> destroys = new List<(GameObject, double)>();
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        private static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        private static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        private static bool building;
        private static long order;

        public static string SceneName { get; private set; }

        /// <summary>The roots of the scene, those kept across loads included.</summary>
        public static IReadOnlyList<GameObject> Roots => roots;

        public static void AddScene(string name, Action build) => builders[name] = build;

        internal static bool HasScene(string name) => builders.ContainsKey(name);

        /// <summary>A prefab: kept out of every scene, it never awakes or updates; clones of it do.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false) { prefab = true };

        /// <summary>Drops everything, the ad SDK's shared video too, and loads the first scene.</summary>
        public static void Start(string firstScene)
        {
            foreach (GameObject root in roots.ToArray())
            {
                Kill(root);
            }
            roots.Clear();
            registry.Clear();
            timers.Clear();
            routines.Clear();
            destroys.Clear();
            loads.Clear();
            touching.Clear();
            Time.Reset();
            Input.held = false;
            GoogleMobileAds.Api.RewardBasedVideoAd.Restart();
            Load(firstScene);
        }

        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds / FrameStep);
            for (int i = 0; i < frames; i++)
            {
                Frame();
            }
        }

        /// <summary>A finger held at a screen point for that long.</summary>
        public static void Hold(Vector2 screenPoint, float seconds)
        {
            Input.mousePosition = screenPoint;
            Input.held = true;
            Run(seconds);
            Input.held = false;
        }

        /// <summary>
        /// Scripts here only ever get Awake, Start, Update and the two enter messages. Unity also
        /// sends FixedUpdate, LateUpdate, OnEnable, OnDisable and OnDestroy, and this player sends
        /// none of them.
        /// </summary>
        public static void Frame()
        {
            Time.Advance(FrameStep);
            if (loads.Count > 0 && loads[0].allowSceneActivation)
            {
                AsyncOperation op = loads[0];
                loads.RemoveAt(0);
                Load(op.sceneName);
            }
            foreach (MonoBehaviour b in Behaviours())
            {
                if (b.awoken && !b.started && b.gameObject.live)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            }
            if (Time.timeScale > 0)
            {
                Contacts();
            }
            foreach (MonoBehaviour b in Behaviours())
            {
                if (b.started && b.gameObject.live)
                {
                    Send(b, "Update");
                }
            }
            RunTimers();
            RunRoutines();
            EndFrame();
        }

        internal static void Print(string line) => Console.WriteLine(line);

        /// <summary>An exception in a script is printed and the game goes on, as in Unity's player.</summary>
        internal static void Guard(string where, Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Print($"[exception] {e.GetType().Name}: {e.Message} (in {where})");
            }
        }

        internal static void Register(Component c, bool awake)
        {
            if (c.gameObject.transform.root.gameObject.prefab)
            {
                return;
            }
            registry.Add(c);
            if (awake && c is MonoBehaviour b)
            {
                Wake(b);
            }
        }

        /// <summary>Awakes the scripts under an object that has just become active.</summary>
        internal static void AwakeTree(GameObject go)
        {
            if (!building && go.live)
            {
                Walk(go);
            }
        }

        private static void Walk(GameObject go)
        {
            if (!go.activeSelf)
            {
                return;
            }
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour b)
                {
                    Wake(b);
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                Walk(child.gameObject);
            }
        }

        private static void Wake(MonoBehaviour b)
        {
            if (!building && !b.awoken && !b.destroyed && b.gameObject.live)
            {
                b.awoken = true;
                Send(b, "Awake");
            }
        }

        internal static void AddTimer(MonoBehaviour target, string method, float delay, float repeat)
        {
            timers.Add(new Timer { target = target, method = method, due = Time.now + delay, repeat = repeat, order = ++order });
        }

        internal static void CancelTimers(MonoBehaviour target, string method)
        {
            foreach (Timer t in timers)
            {
                if (ReferenceEquals(t.target, target) && t.method == method)
                {
                    t.removed = true;
                }
            }
            timers.RemoveAll(t => t.removed);
        }

        internal static void AddRoutine(MonoBehaviour owner, IEnumerator steps)
        {
            if (Step(owner, steps))
            {
                routines.Add(new Routine { owner = owner, steps = steps, frame = Time.frameCount });
            }
        }

        internal static void DestroyLater(GameObject go, float delay) => destroys.Add((go, Time.now + delay));

        private static MonoBehaviour[] Behaviours() => registry.OfType<MonoBehaviour>().ToArray();

        private static MethodInfo Method(Type type, string name, int arguments)
        {
            if (!methods.TryGetValue((type, name, arguments), out MethodInfo found))
            {
                for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == arguments);
                }
                methods[(type, name, arguments)] = found;
            }
            return found;
        }

        private static void Send(MonoBehaviour b, string message, params object[] args)
        {
            MethodInfo m = Method(b.GetType(), message, args.Length);
            if (m != null)
            {
                Guard(b.GetType().Name + "." + message, () => m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null));
            }
        }

        private static void Load(string scene)
        {
            foreach (GameObject root in roots.ToArray())
            {
                if (!root.kept)
                {
                    Kill(root);
                }
            }
            registry.RemoveAll(c => c.destroyed);
            SceneName = scene;
            Print("[scene] " + scene);
            building = true;
            try
            {
                builders[scene]();
            }
            finally
            {
                building = false;
            }
            foreach (Component c in registry.ToArray())
            {
                if (c is Canvas canvas && canvas.home == null)
                {
                    canvas.home = canvas.transform.localPosition;
                }
                if (c is MonoBehaviour b)
                {
                    Wake(b);
                }
            }
        }

        private static void Kill(GameObject go)
        {
            if (go.destroyed)
            {
                return;
            }
            if (go.transform.parent != null)
            {
                go.transform.parent.children.Remove(go.transform);
            }
            roots.Remove(go);
            MarkDestroyed(go);
        }

        private static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            go.transform.destroyed = true;
            foreach (Component c in go.components)
            {
                c.destroyed = true;
            }
            foreach (Transform child in go.transform.children)
            {
                MarkDestroyed(child.gameObject);
            }
        }

        /// <summary>Box colliders that begin to overlap: a trigger on either side sends OnTriggerEnter2D, else OnCollisionEnter2D.</summary>
        private static void Contacts()
        {
            // Only box colliders take part, and any two that overlap report a contact even with no
            // Rigidbody2D. Unity reports 2D contacts only when a Rigidbody2D is involved, and it
            // also pushes colliding bodies apart, which this stub never does.
            BoxCollider2D[] cols = registry.OfType<BoxCollider2D>().Where(c => !c.destroyed && c.gameObject.live).ToArray();
            int n = cols.Length;
            float[] x = new float[n], y = new float[n], hx = new float[n], hy = new float[n];
            for (int i = 0; i < n; i++)
            {
                Vector3 p = cols[i].transform.position;
                Vector3 s = cols[i].transform.lossyScale;
                x[i] = p.x;
                y[i] = p.y;
                hx[i] = Math.Abs(cols[i].size.x * s.x) / 2;
                hy[i] = Math.Abs(cols[i].size.y * s.y) / 2;
            }
            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
            List<(Collider2D, Collider2D)> enters = new List<(Collider2D, Collider2D)>();
            for (int i = 0; i < n; i++)
            {
                for (int j = i + 1; j < n; j++)
                {
                    if (Math.Abs(x[i] - x[j]) < hx[i] + hx[j] && Math.Abs(y[i] - y[j]) < hy[i] + hy[j])
                    {
                        (Collider2D, Collider2D) pair = (cols[i], cols[j]);
                        now.Add(pair);
                        if (!touching.Contains(pair))
                        {
                            enters.Add(pair);
                        }
                    }
                }
            }
            touching = now;
            // Only the start of an overlap is reported. Unlike Unity, there is no OnTriggerStay2D,
            // OnTriggerExit2D, OnCollisionStay2D or OnCollisionExit2D.
            foreach ((Collider2D a, Collider2D b) in enters)
            {
                Touch(a, b);
                Touch(b, a);
            }
        }

        private static void Touch(Collider2D self, Collider2D other)
        {
            bool trigger = self.isTrigger || other.isTrigger;
            string message = trigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D";
            object arg = trigger ? other : new Collision2D(other);
            SendAll(self.gameObject, message, arg);
            for (Transform t = self.transform; t != null; t = t.parent)
            {
                if (t.gameObject.GetComponent<Rigidbody2D>() != null)
                {
                    if (t != self.transform)
                    {
                        SendAll(t.gameObject, message, arg);
                    }
                    break;
                }
            }
        }

        private static void SendAll(GameObject go, string message, object arg)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour b && b.awoken && !b.destroyed)
                {
                    Send(b, message, arg);
                }
            }
        }

        private static void RunTimers()
        {
            List<Timer> due = timers.Where(t => t.due <= Time.now).OrderBy(t => t.due).ThenBy(t => t.order).ToList();
            foreach (Timer t in due)
            {
                if (t.removed)
                {
                    continue;
                }
                if (t.target.destroyed)
                {
                    t.removed = true;
                    continue;
                }
                if (t.repeat > 0)
                {
                    t.due += t.repeat;
                    t.order = ++order;
                }
                else
                {
                    t.removed = true;
                }
                MethodInfo m = Method(t.target.GetType(), t.method, 0);
                if (m == null)
                {
                    Print($"[error] Trying to Invoke method: {t.target.GetType().Name}.{t.method} couldn't be called.");
                    continue;
                }
                MonoBehaviour target = t.target;
                Guard(target.GetType().Name + "." + t.method, () => m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null));
            }
            timers.RemoveAll(t => t.removed);
        }

        private static bool Step(MonoBehaviour owner, IEnumerator steps)
        {
            bool more = false;
            Guard(owner.GetType().Name + " coroutine", () => more = steps.MoveNext());
            return more;
        }

        private static void RunRoutines()
        {
            foreach (Routine r in routines.ToArray())
            {
                if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy)
                {
                    routines.Remove(r);
                }
                else if (r.frame != Time.frameCount)
                {
                    r.frame = Time.frameCount;
                    // The routine resumes on the next frame whatever it yields, a WaitForSeconds
                    // or another coroutine included. Unity waits for the yielded instruction
                    // instead.
                    if (!Step(r.owner, r.steps))
                    {
                        routines.Remove(r);
                    }
                }
            }
        }

        private static void EndFrame()
        {
            bool killed = false;
            for (int i = 0; i < destroys.Count;)
            {
                if (destroys[i].due <= Time.now)
                {
                    GameObject go = destroys[i].go;
                    destroys.RemoveAt(i);
                    Kill(go);
                    killed = true;
                }
                else
                {
                    i++;
                }
            }
            if (killed)
            {
                registry.RemoveAll(c => c.destroyed);
            }
            foreach (Component c in registry)
            {
                if (c is Canvas canvas && canvas.home != null)
                {
                    canvas.transform.localPosition = canvas.home.Value;
                }
            }
        }
    }
}
