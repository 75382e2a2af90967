// Stand-in for Unity's Component, Behaviour and MonoBehaviour: lifecycle messages found by reflection, coroutines (engine is not available here).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        [NonSerialized] internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go.tr;
        public string tag { get => go.tag; set => go.tag = value; }
        public Component GetComponent(Type type) => go.GetComponent(type);
        public T GetComponent<T>() => go.GetComponent<T>();
        public T[] GetComponents<T>() => go.GetComponents<T>();
        public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
        public T GetComponentInChildren<T>(bool includeInactive) => go.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>(bool includeInactive) => go.GetComponentsInChildren<T>(includeInactive);
    }

    public class Behaviour : Component
    {
        bool en = true;
        public bool enabled
        {
            get => en;
            set { if (en == value) return; en = value; (this as MonoBehaviour)?.EnabledChanged(); }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, started, live, filled;
        [NonSerialized] internal List<GameObject> blanks;
        [NonSerialized] internal readonly List<Coroutine> routines = new List<Coroutine>();

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>
        /// Only OnApplicationPause may take a parameter here, so other messages are found only when
        /// declared without parameters; Unity also calls message methods that take their argument,
        /// such as OnCollisionEnter2D(Collision2D) or OnApplicationFocus(bool), which this stub
        /// never finds.
        /// </summary>
        internal static MethodInfo Find(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var m)) return m;
            // A message method may be declared with the message's parameter or without it.
            for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (mi.Name == name && mi.GetParameters().Length <= (name == "OnApplicationPause" ? 1 : 0) && !mi.ContainsGenericParameters) { m = mi; break; }
            return methods[(type, name)] = m;
        }

        // Sends a message if the class has it; an exception is logged and the loop goes on, as in Unity.
        internal bool Send(string name, params object[] args)
        {
            var m = Find(GetType(), name);
            if (m == null) return false;
            try
            {
                var r = m.Invoke(this, m.GetParameters().Length == 0 ? null : args);
                if (r is IEnumerator e && go.activeInHierarchy) StartCoroutine(e);
            }
            catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); }
            return true;
        }

        internal void Wake()
        {
            if (!awoken)
            {
                awoken = true;
                var blanks = go.placeholder && !filled ? Placeholders.Fill(this) : this.blanks;
                filled = true;
                this.blanks = null;
                Send("Awake");
                if (blanks != null) foreach (var b in blanks) b.SetActive(true);
                if (destroyed || !go.activeInHierarchy) return;
            }
            if (enabled && !live) { live = true; Send("OnEnable"); }
        }

        internal void Disable()
        {
            if (!live) return;
            live = false;
            Send("OnDisable");
        }

        internal void EnabledChanged()
        {
            if (!awoken || destroyed || !go.activeInHierarchy) return;
            if (enabled && !live) { live = true; Send("OnEnable"); }
            else if (!enabled) Disable();
        }

        internal void Dispose()
        {
            if (destroyed) return;
            StopAllCoroutines();
            if (awoken) Send("OnDestroy");
            EngineLoop.behaviours.Remove(this);
        }

        // ---- coroutines ----
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (!go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            var c = new Coroutine(this, routine);
            routines.Add(c);
            EngineLoop.coroutines.Add(c);
            c.Advance();
            return c;
        }

        public void StopCoroutine(Coroutine routine) { routine?.Stop(); }
        public void StopCoroutine(IEnumerator routine)
        {
            foreach (var c in routines.ToArray()) if (c.root == routine) c.Stop();
        }
        public void StopAllCoroutines()
        {
            foreach (var c in routines.ToArray()) c.Stop();
        }
    }
}
