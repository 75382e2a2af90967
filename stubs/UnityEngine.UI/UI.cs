// Stand-in for Unity's UnityEngine.UI components (engine is not available here): they hold their values and raise their events; layout, masks and effects do nothing.
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Graphic : UIBehaviour
    {
        internal static readonly List<Graphic> enabledGraphics = new List<Graphic>();
        public Color color = Color.white;
        protected override void OnEnable() { enabledGraphics.Remove(this); enabledGraphics.Add(this); }
        protected override void OnDisable() { enabledGraphics.Remove(this); }
    }

    public class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic
    {
        public string text = "";
    }

    public class Image : MaskableGraphic
    {
        public Sprite sprite;
        float m_FillAmount = 1f;
        public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = value < 0 ? 0 : value > 1 ? 1 : value; } }

        // Sizes the rect to the sprite's pixel size.
        public void SetNativeSize()
        {
            var rt = transform as RectTransform;
            if (sprite && rt) rt.sizeDelta = new Vector2(sprite.rect.width, sprite.rect.height);
        }
    }

    public class RawImage : MaskableGraphic { }

    public class Selectable : UIBehaviour
    {
        public bool interactable = true;
    }

    /// <summary>
    /// No onClick event and no click handler here, unlike Unity's Button, so clicking one does
    /// nothing.
    /// </summary>
    public class Button : Selectable { }

    public class Toggle : Selectable, IPointerClickHandler
    {
        public bool isOn;

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            // Only flips isOn; unlike Unity's Toggle there is no onValueChanged event and no
            // ToggleGroup is consulted.
            if (IsActive() && interactable) isOn = !isOn;
        }
    }

    public class ToggleGroup : UIBehaviour { }

    public class Scrollbar : Selectable
    {
        RectTransform m_HandleRect;
        // On a placeholder scrollbar (no prefab data), the handle is made where Unity's default scrollbar has it.
        public RectTransform handleRect
        {
            get
            {
                if (!m_HandleRect && gameObject.placeholder) m_HandleRect = transform.Find("Sliding Area/Handle") as RectTransform;
                return m_HandleRect;
            }
        }
        float m_Value;
        public float value
        {
            get { return m_Value; }
            set
            {
                // Only clamped here; Unity also moves the handle and raises onValueChanged.
                m_Value = value < 0 ? 0 : value > 1 ? 1 : value;
            }
        }
    }

    public class Dropdown : Selectable
    {
        public class OptionData
        {
            public string text;
            public OptionData() { }
            public OptionData(string text) { this.text = text; }
        }
        public class DropdownEvent : UnityEvent<int> { }
        public DropdownEvent onValueChanged = new DropdownEvent();
        public List<OptionData> options = new List<OptionData>();
        int m_Value;
        public int value
        {
            get { return m_Value; }
            set
            {
                int v = value > options.Count - 1 ? options.Count - 1 : value;
                if (v < 0) v = 0;
                if (v == m_Value) return;
                m_Value = v;
                onValueChanged.Invoke(v);
            }
        }
    }

    public class InputField : Selectable
    {
        public string text = "";
    }

    public class ScrollRect : UIBehaviour
    {
        public bool vertical = true;
    }

    public class Shadow : UIBehaviour
    {
        public Color effectColor = new Color(0f, 0f, 0f, 0.5f);
    }

    public class Outline : Shadow { }
    public class Mask : UIBehaviour { }
    public class RectMask2D : UIBehaviour { }
    public class ContentSizeFitter : UIBehaviour { }
    public class GridLayoutGroup : UIBehaviour { }
    public class HorizontalLayoutGroup : UIBehaviour { }
    public class VerticalLayoutGroup : UIBehaviour { }
}
