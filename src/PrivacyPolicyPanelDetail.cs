/*
 * Holds the references of a scrollable privacy-policy text panel with a title, a close button and
 * an OK button.
 */
using UnityEngine;

using UnityEngine.UI;
using System;

using DG.Tweening;

[Serializable]
public class PrivacyPolicyPanelDetail {
public UnityEngine.UI.Image BgImage_Image;
/// <summary>
/// The ScrollRect scrolls Content_Text inside a masked viewport. The ContentSizeFitter grows the
/// text to its preferred height, and that growth is what gives the view something to scroll.
/// </summary>
public UnityEngine.UI.ScrollRect ScrollView_ScrollRect;
public UnityEngine.UI.Image ScrollView_Image;
public UnityEngine.UI.Mask Viewport_Mask;
public UnityEngine.UI.Image Viewport_Image;
public UnityEngine.UI.Text Content_Text;
public UnityEngine.UI.ContentSizeFitter Content_ContentSizeFitter;
public UnityEngine.UI.Text Title_Text;
public UnityEngine.UI.Shadow[] Title_Shadows;
public UnityEngine.UI.Image S_CloseButton_Image;
public UnityEngine.UI.Button S_CloseButton_Button;
public UnityEngine.UI.Image OKButton_Image;
public UnityEngine.UI.Button OKButton_Button;
public UnityEngine.UI.Text OkText_Text;

/// <summary>
/// candy2 does nothing.
/// </summary>
public void candy2() {
}
}
