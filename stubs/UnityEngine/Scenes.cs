// Stand-in for the Unity engine: scene loading and the yield instruction the scripts use.
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>Resumes the coroutine at the next frame.</summary>
    public sealed class WaitForEndOfFrame
    {
    }

    /// <summary>Progress is 0.9 at once; the scene switches at the next frame while activation is allowed.</summary>
    public sealed class AsyncOperation
    {
        internal AsyncOperation(string scene)
        {
            sceneName = scene;
        }

        internal readonly string sceneName;

        public float progress => 0.9f;

        public bool allowSceneActivation { get; set; } = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>An unknown scene is reported and gives null.</summary>
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            if (!Player.HasScene(sceneName))
            {
                Player.Print($"[scene] Scene '{sceneName}' couldn't be loaded because it has not been added to the build settings");
                return null;
            }
            AsyncOperation op = new AsyncOperation(sceneName);
            Player.loads.Add(op);
            return op;
        }
    }
}
