// Stand-in for Unity's Resources (text files read from disk; absent prefabs and art become named placeholders) and the placeholder rules for missing scene/prefab data (engine is not available here).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Resources
    {
        public static string Root = Path.Combine(AppContext.BaseDirectory, "Resources");
        static readonly Dictionary<(string, Type), Object> cache = new Dictionary<(string, Type), Object>();

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;

        // TextAsset: the file <path>.<any extension> under the run's Resources folder or <Root>, or null. GameObject: a placeholder prefab.
        // Other assets (Sprite, Texture2D, AudioClip, ...): a blank named asset, as the art is absent.
        public static Object Load(string path, Type type)
        {
            if (cache.TryGetValue((path, type), out var hit) && hit) return hit;
            string name = path.Substring(path.LastIndexOf('/') + 1);
            string file = FindFile(path);
            Object r = null;
            if (type == typeof(TextAsset) || (type == typeof(Object) && file != null))
            {
                if (file != null) r = new TextAsset(File.ReadAllBytes(file)) { name = name };
            }
            else if (type == typeof(GameObject) || type == typeof(Object)) r = Placeholders.Prefab(name);
            else if (typeof(Component).IsAssignableFrom(type)) r = ((GameObject)Load(path, typeof(GameObject))).GetComponent(type);
            else if (typeof(Object).IsAssignableFrom(type) && !type.IsAbstract) r = Placeholders.Asset(type, name);
            if (r != null && !(r is TextAsset)) cache[(path, type)] = r;
            return r;
        }

        // The run's own Resources folder (under Application.dataPath, where the engine's editor saves assets) comes before
        // the shipped one; text is read afresh on each load, so what was saved there is what is loaded next.
        static string FindFile(string path)
        {
            foreach (string root in new[] { Path.Combine(Application.dataPath, "Resources"), Root })
            {
                string full = Path.Combine(root, path);
                string dir = Path.GetDirectoryName(full), name = Path.GetFileName(full);
                if (!Directory.Exists(dir)) continue;
                foreach (var f in Directory.GetFiles(dir, name + ".*"))
                    if (Path.GetFileNameWithoutExtension(f) == name && !f.EndsWith(".meta")) return f;
            }
            return null;
        }
    }

    // The only leniency: blanks where Unity would have deserialized a missing prefab, scene object or asset.
    public static class Placeholders
    {
        // Length of the arrays and lists made for unset serialized array/List fields.
        public const int PlaceholderArrayLength = 16;
        // Blanks made for fields are themselves filled down to this depth (a scene/prefab object is depth 0).
        const int MaxFillDepth = 3;

        static readonly Dictionary<string, Type> scripts = new Dictionary<string, Type>();

        // An inactive template named after the prefab, carrying the game's MonoBehaviour of that name if there is one.
        internal static GameObject Prefab(string name)
        {
            var go = new GameObject(name, true) { placeholder = true };
            var script = Script(name);
            if (script != null) go.AddComponent(script);
            return go;
        }

        internal static Object Asset(Type type, string name)
        {
            try
            {
                var a = (Object)Activator.CreateInstance(type, true);
                a.name = name;
                return a;
            }
            catch (MissingMethodException) { return null; }
        }

        static Type Script(string name)
        {
            if (scripts.TryGetValue(name, out var t)) return t;
            Assembly stubs = typeof(Object).Assembly;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = asm.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (var x in types)
                    if (x != null && x.Name == name && typeof(MonoBehaviour).IsAssignableFrom(x) && !x.IsAbstract && !x.ContainsGenericParameters
                        && (t == null || t.Assembly == stubs)) t = x;
            }
            return scripts[name] = t;
        }

        // Fills the unset serialized fields (public or [SerializeField]; of an engine object type, an array or a List of one)
        // declared by the game's classes. Returns the blank children made, inactive: the caller activates them.
        // As Unity's serializer does for a new component: a serialized field of a [Serializable] class of the game's gets an instance.
        internal static void NewSerializable(Component c)
        {
            Assembly stubs = typeof(Object).Assembly;
            for (Type t = c.GetType(); t != null && t.Assembly != stubs; t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    Type ft = f.FieldType;
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsDefined(typeof(NonSerializedAttribute)) && ft.IsClass && ft != typeof(string)
                        && !typeof(Object).IsAssignableFrom(ft) && ft.Assembly != stubs && ft.IsDefined(typeof(SerializableAttribute), false)
                        && ft.GetConstructor(Type.EmptyTypes) != null && f.GetValue(c) == null)
                        f.SetValue(c, Activator.CreateInstance(ft));
                }
        }

        internal static List<GameObject> Fill(MonoBehaviour mb)
        {
            var made = new List<GameObject>();
            if (mb.go.fillDepth >= MaxFillDepth) return made;
            Assembly stubs = typeof(Object).Assembly;
            for (Type t = mb.GetType(); t != null && t.Assembly != stubs; t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || f.IsDefined(typeof(NonSerializedAttribute)) || f.IsInitOnly || f.GetValue(mb) != null) continue;
                    Type ft = f.FieldType;
                    if (ft.IsArray && ft.GetArrayRank() > 1) continue;
                    bool list = ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>);
                    Type elem = ft.IsArray ? ft.GetElementType() : list ? ft.GetGenericArguments()[0] : ft;
                    if (!typeof(Object).IsAssignableFrom(elem) || elem.IsAbstract || elem == typeof(Object)
                        || (typeof(Component).IsAssignableFrom(elem) && !GameObject.Creatable(elem) && !typeof(Transform).IsAssignableFrom(elem))) continue;
                    if (elem == ft) { f.SetValue(mb, Blank(elem, f.Name, mb.go, made)); continue; }
                    IList items = ft.IsArray ? Array.CreateInstance(elem, PlaceholderArrayLength) : (IList)Activator.CreateInstance(ft);
                    for (int i = 0; i < PlaceholderArrayLength; i++)
                    {
                        var b = Blank(elem, f.Name + i, mb.go, made);
                        if (ft.IsArray) items[i] = b; else items.Add(b);
                    }
                    f.SetValue(mb, items);
                }
            return made;
        }

        static Object Blank(Type type, string name, GameObject owner, List<GameObject> made)
        {
            if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type)) return Asset(type, name);
            // A game script the owner itself holds (e.g. a field of the owner's own type) is that script, as a prefab would wire it.
            if (type.Assembly != typeof(Object).Assembly && owner.comps.Exists(c => type.IsInstanceOfType(c)))
                return owner.comps.Find(c => type.IsInstanceOfType(c));
            var child = new GameObject(name) { placeholder = true, fillDepth = owner.fillDepth + 1 };
            child.activeSelfF = false;
            child.tr.SetParent(owner.tr, false);
            made.Add(child);
            if (type == typeof(GameObject)) return child;
            return typeof(Transform).IsAssignableFrom(type) ? child.tr : child.AddComponent(type);
        }
    }
}
