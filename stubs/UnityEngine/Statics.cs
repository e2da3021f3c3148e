// Stand-in for the Unity engine: Time, Random, PlayerPrefs, Application and Input.
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace UnityEngine
{
    /// <summary>Fixed frame steps; scaled time halts at timeScale 0, unscaled time runs on.</summary>
    public static class Time
    {
        internal static double now;
        internal static double unscaledNow;

        public static float timeScale { get; set; } = 1f;

        public static float deltaTime { get; private set; }

        public static float unscaledTime => (float)unscaledNow;

        public static float time => (float)now;

        public static int frameCount { get; private set; }

        internal static void Advance(float step)
        {
            frameCount++;
            deltaTime = step * timeScale;
            now += deltaTime;
            unscaledNow += step;
        }

        internal static void Reset()
        {
            now = unscaledNow = 0;
            frameCount = 0;
            deltaTime = 0;
            timeScale = 1f;
        }
    }

    public static class Random
    {
        private static readonly System.Random source = new System.Random();

        /// <summary>The upper bound is excluded; max at or below min gives min.</summary>
        public static int Range(int min, int max) => max <= min ? min : source.Next(min, max);

        public static float value => (float)source.NextDouble();
    }

    /// <summary>Kept in memory for the run; a missing key reads 0.</summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out int v) ? v : 0;

        public static void SetInt(string key, int value) => ints[key] = value;

        public static void DeleteAll() => ints.Clear();
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork,
    }

    public static class Application
    {
        /// <summary>Read from the machine's network state at start; a test may set it.</summary>
        public static NetworkReachability internetReachability { get; set; } =
            NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
    }

    /// <summary>One finger, held through Player.Hold.</summary>
    public static class Input
    {
        internal static bool held;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButton(int button) => button == 0 && held;
    }
}
