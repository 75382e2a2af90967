/*
 * Holds serialized references to a panel's UI components. It centres on an InputField with its
 * Image, plus an S_CdKeyButton button, a close button and four CdKeyText labels, each with a
 * Shadow and a ContentSizeFitter. No method is declared, so the fields are only stored.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class CdKey2PanelDetail {
    public UnityEngine.UI.Image Panel_Image;
    public UnityEngine.UI.Image bg_Image;
    public UnityEngine.UI.Image Image_Image;
    public UnityEngine.UI.Text CdKeyText1_Text;
    public UnityEngine.UI.Shadow CdKeyText1_Shadow;
    public UnityEngine.UI.ContentSizeFitter CdKeyText1_ContentSizeFitter;
    public UnityEngine.UI.Image S_CdKeyButton_Image;
    public UnityEngine.UI.Button S_CdKeyButton_Button;
    public UnityEngine.UI.Text CdKeyText_Text;
    public UnityEngine.UI.Shadow CdKeyText_Shadow;
    public UnityEngine.UI.ContentSizeFitter CdKeyText_ContentSizeFitter;
    public UnityEngine.UI.Text CdKeyText2_Text;
    public UnityEngine.UI.Shadow CdKeyText2_Shadow;
    public UnityEngine.UI.ContentSizeFitter CdKeyText2_ContentSizeFitter;
    public UnityEngine.UI.Text CdKeyText3_Text;
    public UnityEngine.UI.Shadow CdKeyText3_Shadow;
    public UnityEngine.UI.ContentSizeFitter CdKeyText3_ContentSizeFitter;
    public UnityEngine.UI.Image Titlebg_Image;
    public UnityEngine.UI.Image S_CloseButton_Image;
    public UnityEngine.UI.Button S_CloseButton_Button;
    public UnityEngine.UI.Text Title_Text;
    public UnityEngine.UI.Shadow Title_Shadow;
    public UnityEngine.UI.ContentSizeFitter Title_ContentSizeFitter;
    public UnityEngine.UI.Image InputField_Image;
    /// <summary>
    /// InputField_InputField exposes the typed string through its text property and raises
    /// onValueChanged and onEndEdit. Text_Text and Placeholder_Text are separate references to Text
    /// components.
    /// </summary>
    public UnityEngine.UI.InputField InputField_InputField;
    public UnityEngine.UI.Text Placeholder_Text;
    public UnityEngine.UI.Text Text_Text;
}
