// Stand-in for Unity's UnityEngine.GameObject: components, active state, tag, lookup by name/path/tag (engine is not available here).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal readonly List<Component> comps = new List<Component>();
        internal readonly Transform tr;
        internal bool activeSelfF = true, isAsset, building, dontDestroy, placeholder;
        internal int fillDepth;

        public string tag = "Untagged";

        public GameObject(string name) : this(name, false) { }
        public GameObject(string name, params Type[] components) : this(name, false)
        {
            foreach (var t in components) AddComponent(t);
        }
        internal GameObject(string name, bool asset)
        {
            this.name = name;
            isAsset = asset;
            // Every object gets a RectTransform here, while Unity gives ordinary objects a plain
            // Transform and a RectTransform only to UI objects.
            tr = new RectTransform();
            Attach(tr);
            if (!asset) roots.Add(this);
        }

        public GameObject gameObject => this;
        public Transform transform => tr;
        public bool activeSelf => activeSelfF;
        public bool activeInHierarchy => activeSelfF && !destroyed && (tr.parentT != null ? tr.parentT.go.activeInHierarchy : !isAsset && !building);
        [Obsolete] public bool active { get => activeInHierarchy; set => SetActive(value); }

        public void SetActive(bool value)
        {
            if (value == activeSelfF) return;
            bool was = activeInHierarchy;
            activeSelfF = value;
            bool now = activeInHierarchy;
            if (was && !now) Deactivate(this);
            else if (!was && now) Activate(this);
        }

        // Awake/OnEnable for the tree that just became active in hierarchy, parent first.
        internal static void Activate(GameObject go)
        {
            foreach (var c in go.comps.ToArray())
            {
                if (!go.activeInHierarchy) return;
                if (c is MonoBehaviour mb && !c.destroyed) mb.Wake();
            }
            foreach (var child in go.tr.children.ToArray())
                if (go.activeInHierarchy && child.go.activeSelfF && child.parentT == go.tr) Activate(child.go);
        }

        internal static void Deactivate(GameObject go)
        {
            foreach (var c in go.comps.ToArray())
                if (c is MonoBehaviour mb) { mb.StopAllCoroutines(); mb.Disable(); }
            foreach (var child in go.tr.children.ToArray())
                if (child.go.activeSelfF) Deactivate(child.go);
        }

        internal void Attach(Component c)
        {
            c.go = this;
            comps.Add(c);
            if (c is MonoBehaviour mb) EngineLoop.behaviours.Add(mb);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type)) return tr;
            var c = (Component)Activator.CreateInstance(type, true);
            Placeholders.NewSerializable(c);
            Attach(c);
            // On a placeholder the missing prefab's data is there from the start: the blanks are made now, woken with the script.
            if (placeholder && c is MonoBehaviour pm)
            {
                pm.filled = true;
                pm.blanks = Placeholders.Fill(pm);
                if (!activeInHierarchy) { foreach (var b in pm.blanks) b.activeSelfF = true; pm.blanks = null; }
            }
            if (c is MonoBehaviour mb && activeInHierarchy) mb.Wake();
            return c;
        }

        // Types a placeholder may create when asked for them: concrete component classes.
        internal static bool Creatable(Type t) => typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters
            && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour);

        public Component GetComponent(Type type)
        {
            foreach (var c in comps) if (type.IsInstanceOfType(c)) return c;
            // On a placeholder object, a missing concrete component is created and returned, where
            // Unity's GetComponent would return null.
            return placeholder && Creatable(type) ? AddComponent(type) : null;
        }
        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public T[] GetComponents<T>()
        {
            var list = new List<T>();
            foreach (var c in comps) if (c is T t) list.Add(t);
            return list.ToArray();
        }

        Component Search(Type type, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return null;
            foreach (var c in comps) if (type.IsInstanceOfType(c)) return c;
            foreach (var child in tr.children)
            {
                var found = child.go.Search(type, includeInactive);
                if (found != null) return found;
            }
            return null;
        }
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            var found = Search(type, includeInactive);
            if (found != null || !placeholder) return found;
            // On a placeholder object, the search falls back to inactive children and then to
            // creating the component on this object, where Unity would return null.
            return Search(type, true) ?? (Creatable(type) ? AddComponent(type) : null);
        }
        public T GetComponentInChildren<T>() => (T)(object)GetComponentInChildren(typeof(T), false);
        public T GetComponentInChildren<T>(bool includeInactive) => (T)(object)GetComponentInChildren(typeof(T), includeInactive);

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<T>();
            Collect(list, includeInactive);
            return list.ToArray();
        }
        void Collect<T>(List<T> list, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return;
            foreach (var c in comps) if (c is T t) list.Add(t);
            foreach (var child in tr.children) child.go.Collect(list, includeInactive);
        }

        // Calls the method on every MonoBehaviour of this object that has it.
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool any = false;
            foreach (var c in comps.ToArray())
            {
                if (!(c is MonoBehaviour mb)) continue;
                foreach (var m in c.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
                {
                    int n = m.GetParameters().Length;
                    if (m.Name != methodName || n > 1) continue;
                    any = true;
                    try { m.Invoke(mb, n == 0 ? null : new[] { value }); }
                    catch (System.Reflection.TargetInvocationException e) { Debug.LogException(e.InnerException); }
                    break;
                }
            }
            if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        // All live objects, depth first, scene and DontDestroyOnLoad roots alike.
        internal static IEnumerable<GameObject> All()
        {
            var stack = new Stack<Transform>();
            for (int i = roots.Count - 1; i >= 0; i--) stack.Push(roots[i].tr);
            while (stack.Count > 0)
            {
                var t = stack.Pop();
                yield return t.go;
                for (int i = t.children.Count - 1; i >= 0; i--) stack.Push(t.children[i]);
            }
        }

        // A name, or a path ("Canvas/Panel/Button"; from a root when it starts with '/'); active objects only.
        public static GameObject Find(string name)
        {
            string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
            foreach (var go in name.StartsWith("/") ? roots.ToArray() : All())
            {
                if (go.name != parts[0] || !go.activeInHierarchy) continue;
                var t = parts.Length == 1 ? go.tr : go.tr.FindExisting(parts[1]);
                if (t != null && t.go.activeInHierarchy) return t.go;
            }
            return null;
        }
        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that is not defined gives null here, unlike Unity, which throws.
            foreach (var go in All()) if (go.tag == tag && go.activeInHierarchy) return go;
            return null;
        }
    }
}
