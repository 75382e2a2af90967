// Stand-in for TextMesh Pro (TMPro): text components that hold their text and style values; nothing is drawn (the package is not available here).
using UnityEngine;

namespace TMPro
{
    public class TMP_FontAsset : Object { }

    public static class ShaderUtilities
    {
        public static int ID_FaceDilate = "_FaceDilate".GetHashCode();
    }

    public class TMP_Text : MonoBehaviour
    {
        Material material;

        public string text { get; set; }
        public void SetText(string sourceText) { text = sourceText; }
        public TMP_FontAsset font { get; set; }
        public Color32 faceColor { get; set; }
        public Color32 outlineColor { get; set; }
        public float outlineWidth { get; set; }
        public float fontSize { get; set; }
        public float characterSpacing { get; set; }
        public float lineSpacing { get; set; }
        // An instance of the font material, made on first use, as TMP does.
        public Material fontMaterial => material ?? (material = new Material());
    }

    public class TextMeshProUGUI : TMP_Text { }
}
