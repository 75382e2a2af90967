// Stand-in for Unity's Transform and RectTransform: hierarchy, Find by path, local/world position and scale (rotation is kept but not applied to children) (engine is not available here).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space { World, Self }

    public class Transform : Component, IEnumerable
    {
        [NonSerialized] internal Transform parentT;
        [NonSerialized] internal readonly List<Transform> children = new List<Transform>();
        [NonSerialized] internal Vector3 lp, ls = Vector3.one;
        [NonSerialized] internal Quaternion lr = Quaternion.identity;

        internal Transform() { }

        public Vector3 localPosition { get => lp; set => lp = value; }
        public Vector3 localScale { get => ls; set => ls = value; }
        public Quaternion localRotation { get => lr; set => lr = value; }
        public Vector3 localEulerAngles { get => lr.eulerAngles; set => lr = Quaternion.Euler(value); }

        public Vector3 position
        {
            get => parentT == null ? lp : parentT.TransformPoint(lp);
            set => lp = parentT == null ? value : parentT.InverseTransformPoint(value);
        }
        /// <summary>
        /// This is a plain componentwise product of ancestor scales, while Unity's lossyScale also
        /// takes rotation into account, so a rotated parent with uneven scale gives other values.
        /// </summary>
        public Vector3 lossyScale => parentT == null ? ls : Vector3.Scale(parentT.lossyScale, ls);
        public Quaternion rotation
        {
            get => parentT == null ? lr : parentT.rotation * lr;
            set => lr = parentT == null ? value : Inverse(parentT.rotation) * value;
        }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

        static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);
        static float Div(float a, float b) => b == 0 ? 0 : a / b;
        static Vector3 Div(Vector3 a, Vector3 b) => new Vector3(Div(a.x, b.x), Div(a.y, b.y), Div(a.z, b.z));

        /// <summary>
        /// Rotation is left out here: the point is only scaled by lossyScale and moved by position,
        /// whereas Unity's TransformPoint also rotates it, so position and InverseTransformPoint
        /// here ignore every ancestor's rotation.
        /// </summary>
        public Vector3 TransformPoint(Vector3 p) => position + Vector3.Scale(lossyScale, p);
        public Vector3 InverseTransformPoint(Vector3 p) => Div(p - position, lossyScale);

        public void Rotate(Vector3 euler) => lr = lr * Quaternion.Euler(euler);
        public void Rotate(Vector3 euler, Space space) { if (space == Space.Self) Rotate(euler); else rotation = Quaternion.Euler(euler) * rotation; }
        public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));

        // ---- hierarchy ----
        public Transform parent { get => parentT; set => SetParent(value, true); }
        public Transform root { get { var t = this; while (t.parentT != null) t = t.parentT; return t; } }
        internal bool IsChildOf(Transform p) { for (var t = this; t != null; t = t.parentT) if (t == p) return true; return false; }

        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == parentT) return;
            if (p != null && p.IsChildOf(this)) { Debug.LogError("Cannot make a transform the parent of its own ancestor."); return; }
            bool was = go.activeInHierarchy;
            Vector3 wp = position, ws = lossyScale;
            Quaternion wr = rotation;
            if (parentT != null) parentT.children.Remove(this); else GameObject.roots.Remove(go);
            parentT = p;
            if (p != null) p.children.Add(this); else if (!go.destroyed) GameObject.roots.Add(go);
            if (worldPositionStays)
            {
                position = wp;
                rotation = wr;
                ls = p == null ? ws : Div(ws, p.lossyScale);
            }
            bool now = go.activeInHierarchy;
            if (was && !now) GameObject.Deactivate(go);
            else if (!was && now) GameObject.Activate(go);
        }

        // Finds a descendant by path ("a/b/c"). Under a placeholder, the missing children asked for are made.
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (var part in path.Split('/'))
            {
                if (part.Length == 0 || part == ".") continue;
                Transform next = part == ".." ? t.parentT : t.children.Find(c => c.go.name == part);
                if (next == null && t.go.placeholder)
                {
                    var child = new GameObject(part) { placeholder = true, fillDepth = t.go.fillDepth };
                    child.tr.SetParent(t, false);
                    next = child.tr;
                }
                if (next == null) return null;
                t = next;
            }
            return t;
        }
        internal Transform FindExisting(string path)
        {
            Transform t = this;
            foreach (var part in path.Split('/'))
                if ((t = t.children.Find(c => c.go.name == part)) == null) return null;
            return t;
        }

        // Walks the children by index, so a loop that reparents or destroys them does not throw.
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < children.Count; i++) yield return children[i];
        }
    }

    public sealed class RectTransform : Transform
    {
        [NonSerialized] public Vector2 sizeDelta = new Vector2(100, 100), pivot = new Vector2(0.5f, 0.5f);
        internal RectTransform() { }
        public Rect rect => new Rect(-sizeDelta.x * pivot.x, -sizeDelta.y * pivot.y, sizeDelta.x, sizeDelta.y);
    }
}
