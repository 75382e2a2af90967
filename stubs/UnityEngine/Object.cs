// Stand-in for Unity's UnityEngine.Object: names, fake-null after Destroy, Instantiate (hierarchy clone) and Destroy (engine is not available here).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        [NonSerialized] string _name = "";
        [NonSerialized] internal bool destroyed;

        public string name
        {
            get => this is Component c && c.go != null ? c.go.name : _name;
            set { if (this is Component c && c.go != null) c.go.name = value; else _name = value ?? ""; }
        }

        static bool Dead(Object o) => (object)o == null || o.destroyed;
        public static implicit operator bool(Object o) => !Dead(o);
        public static bool operator ==(Object a, Object b) => Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => ReferenceEquals(this, o) || (o == null && destroyed);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name + " (" + GetType().FullName + ")";

        // ---- Instantiate ----
        public static Object Instantiate(Object original) => Clone(original, null, false, null);
        public static Object Instantiate(Object original, Transform parent) => Clone(original, parent, false, null);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Clone(original, null, false, (position, rotation));
        public static T Instantiate<T>(T original) where T : Object => (T)Clone(original, null, false, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Clone(original, parent, false, null);
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object => (T)Clone(original, parent, worldPositionStays, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Clone(original, null, false, (position, rotation));
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => (T)Clone(original, parent, false, (position, rotation));

        static Object Clone(Object original, Transform parent, bool worldStays, (Vector3, Quaternion)? pose)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject ?? (original as Component)?.go;
            if (src == null)
            {
                // Assets other than GameObjects and Components get a shallow member copy in this
                // stub, so their reference fields are shared with the original, whereas Unity
                // duplicates the asset's serialized data.
                var asset = (Object)original.MemberwiseClone();
                asset._name = original.name + "(Clone)";
                return asset;
            }
            var map = new Dictionary<Object, Object>();
            GameObject root = CloneTree(src, map);
            root.name = src.name + "(Clone)";
            root.building = true;
            foreach (var pair in map)
                if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
            if (pose.HasValue) { root.tr.position = pose.Value.Item1; root.tr.rotation = pose.Value.Item2; }
            if (parent != null) root.tr.SetParent(parent, worldStays || pose.HasValue);
            root.building = false;
            if (root.activeInHierarchy) GameObject.Activate(root);
            return map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name, false) { tag = src.tag, placeholder = src.placeholder, fillDepth = src.fillDepth };
            go.activeSelfF = src.activeSelfF;
            map[src] = go; map[src.tr] = go.tr;
            var t = (RectTransform)go.tr; var s = (RectTransform)src.tr;
            t.lp = s.lp; t.lr = s.lr; t.ls = s.ls; t.sizeDelta = s.sizeDelta; t.pivot = s.pivot;
            foreach (var c in src.comps)
                if (!(c is Transform)) { var nc = (Component)Activator.CreateInstance(c.GetType(), true); go.Attach(nc); map[c] = nc; }
            foreach (var child in src.tr.children)
            {
                var cg = CloneTree(child.go, map);
                GameObject.roots.Remove(cg);
                cg.tr.parentT = go.tr; go.tr.children.Add(cg.tr);
            }
            return go;
        }

        // Copies the serialized fields (public or [SerializeField], not [NonSerialized]); references into the cloned tree go to the clones.
        // Fields of stand-in classes are copied when they hold values, strings or engine objects.
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            Assembly stubs = typeof(Object).Assembly;
            for (Type t = from.GetType(); t != null && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute)) || f.IsInitOnly) continue;
                    Type ft = f.FieldType;
                    bool own = t.Assembly == stubs;
                    if (own ? !(ft.IsValueType || ft == typeof(string) || typeof(Object).IsAssignableFrom(ft))
                            : !((f.IsPublic || f.IsDefined(typeof(SerializeField))) && Serializable(ft))) continue;
                    f.SetValue(to, CopyValue(f.GetValue(from), map));
                }
        }

        static bool Serializable(Type t) => t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.IsArray
            || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) || t.IsDefined(typeof(SerializableAttribute), false);

        static object CopyValue(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
            if (v is Array a)
            {
                var na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map), i);
                return na;
            }
            if (v is IList l && v.GetType().IsGenericType)
            {
                var nl = (IList)Activator.CreateInstance(v.GetType());
                foreach (var e in l) nl.Add(CopyValue(e, map));
                return nl;
            }
            if (v != null && !(v is string) && !v.GetType().IsValueType && v.GetType().IsDefined(typeof(SerializableAttribute), false))
            {
                var nv = Activator.CreateInstance(v.GetType());
                // Only public fields of a [Serializable] class are carried over in this stub,
                // unlike Unity, which also copies that class's private [SerializeField] fields.
                foreach (var f in v.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                    if (!f.IsDefined(typeof(NonSerializedAttribute))) f.SetValue(nv, CopyValue(f.GetValue(v), map));
                return nv;
            }
            return v;
        }

        // ---- Destroy ----
        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t)
        {
            if (!obj) return;
            EngineLoop.destroyQueue.Add((obj, Time.time + t));
        }
        [Obsolete] public static void DestroyObject(Object obj) => Destroy(obj, 0f);
        [Obsolete] public static void DestroyObject(Object obj, float t) => Destroy(obj, t);

        internal static void DestroyNow(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy) GameObject.Deactivate(go);
                go.tr.parentT?.children.Remove(go.tr);
                GameObject.roots.Remove(go);
                DestroyTree(go);
            }
            else if (obj is Component c)
            {
                if (c is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
                if (c is MonoBehaviour mb) { mb.Disable(); mb.Dispose(); }
                c.destroyed = true;
                c.go.comps.Remove(c);
            }
            else obj.destroyed = true;
        }

        static void DestroyTree(GameObject go)
        {
            foreach (var child in go.tr.children.ToArray()) DestroyTree(child.go);
            foreach (var c in go.comps.ToArray())
            {
                if (c is MonoBehaviour mb) mb.Dispose();
                c.destroyed = true;
            }
            go.destroyed = true;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.go;
            // For a child object this stub marks its topmost ancestor, unlike Unity, which applies
            // DontDestroyOnLoad only to root GameObjects and only logs a warning for a child.
            if (go != null) go.tr.root.go.dontDestroy = true;
        }
    }
}
