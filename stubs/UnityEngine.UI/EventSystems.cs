// Stand-in for Unity's UnityEngine.EventSystems (EventSystem, pointer events, handler interfaces) (engine is not available here).
using System;
using System.Collections.Generic;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }

    public class PointerEventData
    {
        public Vector2 position;
        public GameObject pointerPress;
        public PointerEventData(EventSystem eventSystem) { }
    }

    public struct RaycastResult
    {
        public GameObject gameObject;
    }

    public class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive() { return enabled && gameObject.activeInHierarchy; }
        protected virtual void OnEnable() { }
        protected virtual void OnDisable() { }
    }

    public class EventSystem : UIBehaviour
    {
        static readonly List<EventSystem> enabledSystems = new List<EventSystem>();
        public int pixelDragThreshold = 10;

        // The last enabled EventSystem; one is made on a new "EventSystem" object when there is none.
        public static EventSystem current
        {
            get
            {
                enabledSystems.RemoveAll(e => !e);
                if (enabledSystems.Count == 0) return new GameObject("EventSystem").AddComponent<EventSystem>();
                return enabledSystems[enabledSystems.Count - 1];
            }
        }

        protected override void OnEnable() { enabledSystems.Remove(this); enabledSystems.Add(this); }
        protected override void OnDisable() { enabledSystems.Remove(this); }

        // Every active graphic whose rect (sizeDelta around its pivot, scaled by lossyScale) holds the point, last enabled first.
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            raycastResults.Clear();
            var all = Graphic.enabledGraphics;
            all.RemoveAll(g => !g);
            for (int i = all.Count - 1; i >= 0; i--)
            {
                var g = all[i];
                var rt = g.transform as RectTransform;
                if (!g.IsActive() || rt == null) continue;
                Vector3 s = rt.lossyScale;
                float w = rt.sizeDelta.x * s.x, h = rt.sizeDelta.y * s.y;
                Vector2 d = eventData.position - ScreenPoint(g.gameObject);
                float x = d.x + w * rt.pivot.x, y = d.y + h * rt.pivot.y;
                if (x >= Math.Min(0, w) && x <= Math.Max(0, w) && y >= Math.Min(0, h) && y <= Math.Max(0, h))
                    raycastResults.Add(new RaycastResult { gameObject = g.gameObject });
            }
        }

        // The camera maps world to screen one to one, so an object's screen point is its world position.
        static Vector2 ScreenPoint(GameObject go) { return go.transform.position; }

        // The handlers of kind T on one object (only enabled behaviours on an active object), called in component order.
        static bool Execute<T>(GameObject go, PointerEventData data, Action<T, PointerEventData> call) where T : class
        {
            bool any = false;
            foreach (var c in go.GetComponents<Component>())
            {
                if (!(c is T h) || !c) continue;
                if (c is Behaviour b && !(b.enabled && go.activeInHierarchy)) continue;
                // As in Unity, an exception in a handler is logged and the click goes on.
                try { call(h, data); } catch (Exception e) { Debug.LogException(e); }
                any = true;
            }
            return any;
        }

        // The object itself or its nearest ancestor that has an enabled handler of kind T.
        static GameObject HandlerOf<T>(GameObject go) where T : class
        {
            for (var t = go.transform; t; t = t.parent)
                foreach (var c in t.gameObject.GetComponents<Component>())
                    if (c is T && c && (!(c is Behaviour b) || (b.enabled && t.gameObject.activeInHierarchy))) return t.gameObject;
            return null;
        }

        // A tap on target, as Unity's input module delivers it: pointer down, pointer up, then click
        // (each to the nearest object in the parent chain that handles it). Nothing happens on an inactive object.
        public static void SimulateClick(GameObject target)
        {
            if (!target || !target.activeInHierarchy) return;
            var data = new PointerEventData(current) { position = ScreenPoint(target) };
            var down = HandlerOf<IPointerDownHandler>(target);
            if (down) Execute<IPointerDownHandler>(down, data, (h, d) => h.OnPointerDown(d));
            var click = HandlerOf<IPointerClickHandler>(target);
            data.pointerPress = down ? down : click;
            if (data.pointerPress) Execute<IPointerUpHandler>(data.pointerPress, data, (h, d) => h.OnPointerUp(d));
            if (click && click == data.pointerPress) Execute<IPointerClickHandler>(click, data, (h, d) => h.OnPointerClick(d));
        }
    }
}
