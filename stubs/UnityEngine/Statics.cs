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
        public static float realtimeSinceStartup => unscaledTime;
        public static int frameCount { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) => EngineLoop.Log(message?.ToString() ?? "Null");
        public static void LogError(object message) => EngineLoop.Log("ERROR: " + message);
        public static void LogException(Exception e) => EngineLoop.Log("ERROR: " + e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        // The host runs as a release player.
        public static bool isDebugBuild => false;
    }

    public static class Screen
    {
        public static int width { get; set; } = 720;
        public static int height { get; set; } = 1280;
        public static float dpi => 320;
        public static bool fullScreen { get; set; } = true;
    }

    public enum KeyCode { None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z }

    public static class Input
    {
        static readonly System.Collections.Generic.Queue<(Vector3, bool)> pointer = new System.Collections.Generic.Queue<(Vector3, bool)>();
        static Vector3 mouse;
        static bool held, wasHeld;
        static KeyCode pendingKey, frameKey;

        public static Vector3 mousePosition => mouse;
        public static bool GetMouseButton(int button) => button == 0 && held;
        public static bool GetMouseButtonDown(int button) => button == 0 && held && !wasHeld;
        public static bool GetMouseButtonUp(int button) => button == 0 && !held && wasHeld;
        public static bool GetKeyDown(KeyCode key) => key != KeyCode.None && frameKey == key;

        // Host: the pointer is at screenPos, pressed or not, from the next frame on. Each call is one frame's state,
        // so a press and a release given between two frames are seen on two successive frames and a tap is never lost.
        public static void SimulateMouse(Vector3 screenPos, bool pressed) => pointer.Enqueue((screenPos, pressed));
        // Host: the key is down during the next frame only.
        public static void SimulateKey(KeyCode key) { pendingKey = key; }

        internal static void BeginFrame()
        {
            wasHeld = held;
            if (pointer.Count > 0) (mouse, held) = pointer.Dequeue();
            frameKey = pendingKey; pendingKey = KeyCode.None;
        }
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17 }

    public enum SystemLanguage { Chinese = 6, English = 10, French = 14, German = 15, Japanese = 22, Korean = 23, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42 }

    public static class Application
    {
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        public static int targetFrameRate { get; set; } = -1;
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
