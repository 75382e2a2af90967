// Stand-in for Unity's player loop: the host steps frames here (Start, Update, coroutines, LateUpdate, end of frame, destroys, scene loads) (engine is not available here).
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineLoop
    {
        public const float FrameTime = 1f / 30;
        public static Action<string> Log = Console.WriteLine;
        public static bool QuitRequested { get; private set; }

        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<(Object obj, float at)> destroyQueue = new List<(Object, float)>();
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        internal static string pendingScene;

        // One frame.
        public static void Step()
        {
            Time.frameCount++;
            Input.BeginFrame();
            LoadPendingScene();
            foreach (var op in loads.ToArray())
            {
                op.frames++;
                // A queued load reports 0.9 from its first frame and is loaded at the end of the
                // step in which it has counted at least two frames with activation allowed; in
                // Unity, progress and timing follow the real load.
                op.progress = Math.Max(op.progress, 0.9f);
                if (op.allowSceneActivation && op.frames >= 2) { loads.Remove(op); pendingScene = op.scene; pendingOp = op; }
            }
            for (bool again = true; again;)
            {
                again = false;
                foreach (var mb in behaviours.ToArray())
                    if (mb.live && !mb.started && !mb.destroyed) { mb.started = again = true; mb.Send("Start"); }
            }
            // FixedUpdate runs exactly once per frame here, whereas Unity runs it on its own fixed
            // timestep, zero or more times per frame.
            Each("FixedUpdate");
            MouseMessages();
            Each("Update");
            Resume(false);
            Each("LateUpdate");
            Resume(true);
            for (int guard = 0; guard < 10; guard++)
            {
                var due = destroyQueue.FindAll(d => d.at <= Time.time);
                if (due.Count == 0) break;
                destroyQueue.RemoveAll(d => d.at <= Time.time);
                foreach (var d in due) Object.DestroyNow(d.obj);
            }
            LoadPendingScene();
            // Every frame advances time by the constant FrameTime (scaled by timeScale for
            // Time.time), whereas Unity's frame time follows the real frame duration.
            Time.time += FrameTime * Time.timeScale;
            Time.unscaledTime += FrameTime;
        }

        // Steps seconds / FrameTime frames (unscaled), stopping early once the game has quit.
        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds / FrameTime); n > 0 && !QuitRequested; n--) Step();
        }

        static void Each(string message)
        {
            foreach (var mb in behaviours.ToArray())
                if (mb.live && mb.started && !mb.destroyed) mb.Send(message);
        }

        static void Resume(bool endOfFrame)
        {
            foreach (var c in coroutines.ToArray())
                if (c.Ready(endOfFrame)) c.Advance();
            coroutines.RemoveAll(c => c.done);
        }

        static AsyncOperation pendingOp;
        static GameObject mouseTarget;

        // OnMouseDown to the collider's object under a new press, OnMouseUp to the same object on release.
        static void MouseMessages()
        {
            if (Input.GetMouseButtonDown(0))
            {
                mouseTarget = Physics2D.OverlapPoint(Input.mousePosition)?.go;
                Message(mouseTarget, "OnMouseDown");
            }
            if (Input.GetMouseButtonUp(0)) { Message(mouseTarget, "OnMouseUp"); mouseTarget = null; }
        }

        static void Message(GameObject go, string name)
        {
            if (!go) return;
            foreach (var c in go.comps.ToArray())
                if (c is MonoBehaviour mb && mb.live && !mb.destroyed) mb.Send(name);
        }

        static void LoadPendingScene()
        {
            string name = pendingScene;
            if (name == null) return;
            pendingScene = null;
            var op = pendingOp;
            pendingOp = null;
            if (!SceneManager.Scenes.TryGetValue(name, out var build))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            foreach (var r in GameObject.roots.ToArray())
                if (!r.dontDestroy) Object.DestroyNow(r);
            SceneManager.ActiveSceneName = name;
            try { build(); }
            catch (Exception e) { Debug.LogException(e); }
            if (op != null) { op.progress = 1; op.isDone = true; }
        }

        // Sends OnApplicationQuit to the live behaviours; the host stops stepping once QuitRequested is set.
        internal static void Quit()
        {
            if (QuitRequested) return;
            QuitRequested = true;
            foreach (var mb in behaviours.ToArray())
                if (mb.live && !mb.destroyed) mb.Send("OnApplicationQuit");
        }

        public static void Pause(bool paused)
        {
            foreach (var mb in behaviours.ToArray())
                if (mb.live && !mb.destroyed) mb.Send("OnApplicationPause", paused);
        }

        public static IEnumerable<GameObject> Roots() => GameObject.roots.FindAll(r => !r.destroyed);

        // Builds a scene root object: inactive, with its components and blanks for their unset serialized fields, then activated.
        public static GameObject SceneObject(string name, params Type[] components) => SceneObject(name, null, components);

        // setup runs before the object wakes, with its fields filled: the values the missing scene file would have set.
        public static GameObject SceneObject(string name, Action<GameObject> setup, params Type[] components)
        {
            var go = new GameObject(name) { placeholder = true };
            go.activeSelfF = false;
            foreach (var t in components) go.AddComponent(t);
            var blanks = new List<GameObject>();
            foreach (var c in go.comps.ToArray())
                if (c is MonoBehaviour mb && !mb.filled) { mb.filled = true; blanks.AddRange(Placeholders.Fill(mb)); }
            foreach (var b in blanks) b.activeSelfF = true;
            if (setup != null) setup(go);
            go.SetActive(true);
            return go;
        }
    }
}
