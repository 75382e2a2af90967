// Stand-in for Unity's UnityEngine.SceneManagement.SceneManager: scenes are builders the host registers by name (engine is not available here).
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Filled by the host: a scene's name and the code that makes its root objects.
        public static Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static string ActiveSceneName { get; internal set; } = "";

        // The load happens at the end of the current frame (or at the start of the next one if called between frames).
        public static void LoadScene(string sceneName) => EngineLoop.pendingScene = sceneName;

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation { scene = sceneName };
            EngineLoop.loads.Add(op);
            return op;
        }
    }
}
