/*
 * Holds references to the UI components of one message panel so that a single serializable field
 * can carry all of them. Unity serializes the public fields of a [Serializable] class when an
 * instance sits inside a serialized component. The class itself reads and writes none of these
 * references.
 */
using UnityEngine;

using UnityEngine.UI;
using DG.Tweening;
using LitJson;

[System.Serializable]
public class MessagePanelDetail {
public UnityEngine.UI.Image bg_Image;
public UnityEngine.UI.Image S_CloseButton_Image;
public UnityEngine.UI.Button S_CloseButton_Button;
public UnityEngine.UI.Image Image1_Image;
public UnityEngine.UI.Image Title_Image;
public UnityEngine.UI.Image Image_Image;
public UnityEngine.UI.Image messages_img_2_Image;
public UnityEngine.UI.Image messages_img_1_Image;
/// <summary>
/// ScrollRect, Mask and GridLayoutGroup together make a clipped, scrollable grid; the
/// GridLayoutGroup places its children in cells regardless of their own RectTransform positions.
/// </summary>
public UnityEngine.UI.ScrollRect messages_img_1_ScrollRect;
public UnityEngine.UI.Mask messages_img_1_Mask;
public UnityEngine.UI.GridLayoutGroup Messagegrid_GridLayoutGroup;
public UnityEngine.UI.Image FacebookLogin_Button_Image;
public UnityEngine.UI.Button FacebookLogin_Button_Button;
public UnityEngine.UI.Text Setting_Connect_Text;
public UnityEngine.UI.Shadow Setting_Connect_Shadow;
public UnityEngine.UI.ContentSizeFitter Setting_Connect_ContentSizeFitter;
public UnityEngine.UI.Text ConnectRemark_Text;
public UnityEngine.UI.Text MessageText_Text;

/// <summary>
/// candy2 has an empty body, so calling it changes nothing.
/// </summary>
public void candy2() {
}
}
