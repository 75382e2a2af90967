// Stand-in for Unity's Time, Debug, Screen, Input, Application, enums and attributes (engine is not available here).
using System;
using System.IO;

namespace UnityEngine
{
    // Time advances by EngineLoop.FrameTime each frame; realtimeSinceStartup is the unscaled frame time too, so runs repeat exactly.
    public static class Time
    {
        public static float time { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
        public static float deltaTime => EngineLoop.FrameTime * timeScale;
        public static float unscaledDeltaTime => EngineLoop.FrameTime;
        public static float fixedDeltaTime { get; set; } = EngineLoop.FrameTime;
        public static float realtimeSinceStartup => unscaledTime;
        public static int frameCount { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) => EngineLoop.Log(message?.ToString() ?? "Null");
        public static void Log(object message, Object context) => Log(message);
        public static void LogFormat(string format, params object[] args) => Log(string.Format(format, args));
        public static void LogWarning(object message) => EngineLoop.Log("WARNING: " + message);
        public static void LogError(object message) => EngineLoop.Log("ERROR: " + message);
        public static void LogError(object message, Object context) => LogError(message);
        public static void LogErrorFormat(string format, params object[] args) => LogError(string.Format(format, args));
        public static void LogException(Exception e) => EngineLoop.Log("ERROR: " + e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
    }

    public static class Screen
    {
        public static int width { get; set; } = 720;
        public static int height { get; set; } = 1280;
        public static float dpi => 320;
        public static bool fullScreen { get; set; } = true;
        public static int sleepTimeout { get; set; }
    }

    public enum KeyCode { None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z }

    public static class Input
    {
        static Vector3 mouse;
        static readonly System.Collections.Generic.Queue<bool> presses = new System.Collections.Generic.Queue<bool>();
        static bool heldAtFrame, prevAtFrame;
        static KeyCode pendingKey, frameKey;

        public static Vector3 mousePosition => mouse;
        public static bool GetMouseButton(int button) => button == 0 && heldAtFrame;
        public static bool GetMouseButtonDown(int button) => button == 0 && heldAtFrame && !prevAtFrame;
        public static bool GetMouseButtonUp(int button) => button == 0 && !heldAtFrame && prevAtFrame;
        public static bool GetKeyDown(KeyCode key) => key != KeyCode.None && frameKey == key;
        public static bool GetKey(KeyCode key) => GetKeyDown(key);
        public static bool GetKeyUp(KeyCode key) => false;
        public static int touchCount => heldAtFrame ? 1 : 0;

        // Host: the pointer is at screenPos, pressed or not, from the next frame on (a press and a release
        // given between two frames are seen on two successive frames, so a tap is never lost).
        public static void SimulateMouse(Vector3 screenPos, bool pressed) { mouse = screenPos; presses.Enqueue(pressed); }
        // Host: the key is down during the next frame only.
        public static void SimulateKey(KeyCode key) { pendingKey = key; }

        internal static void BeginFrame()
        {
            prevAtFrame = heldAtFrame;
            if (presses.Count > 0) heldAtFrame = presses.Dequeue();
            frameKey = pendingKey; pendingKey = KeyCode.None;
        }
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17 }

    public enum SystemLanguage { Chinese = 6, English = 10, French = 14, German = 15, Japanese = 22, Korean = 23, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42 }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        public static int targetFrameRate { get; set; } = -1;
        public static bool isPlaying => true;
        public static bool isEditor => false;
        public static string version { get; set; } = "1.0";
        public static NetworkReachability internetReachability => NetworkReachability.NotReachable;
        public static string dataPath => Folder("Data");
        public static string persistentDataPath => Folder("PersistentData");
        public static string streamingAssetsPath => Folder("StreamingAssets");
        static string Folder(string name) { string p = Path.Combine(Directory.GetCurrentDirectory(), name); Directory.CreateDirectory(p); return p; }

        [Obsolete] public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
        public static void OpenURL(string url) => Debug.Log("Application.OpenURL " + url);
        public static void Quit() => EngineLoop.Quit();
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }

    public interface ISerializationCallbackReceiver
    {
        void OnBeforeSerialize();
        void OnAfterDeserialize();
    }
}
