/*
 * Holds the references of an agreement panel: two scroll views, two toggles with their labels, and
 * an OK button.
 */
using UnityEngine;

using UnityEngine.UI;
using System;

using DG.Tweening;

[Serializable]
public class ProtocolPanelDetail {
public UnityEngine.UI.Image bgImage_Image;
public UnityEngine.UI.Text tiltle_Text;
public UnityEngine.UI.Image floorImage_Image;
public UnityEngine.UI.Image floorImage2_Image;
/// <summary>
/// Only the first scroll view has its viewport and content listed; the second is held as a
/// ScrollRect and an Image only.
/// </summary>
public UnityEngine.UI.ScrollRect Select1ScrollView_ScrollRect;
public UnityEngine.UI.Image Select1ScrollView_Image;
public UnityEngine.UI.Mask Viewport_Mask;
public UnityEngine.UI.Image Viewport_Image;
public UnityEngine.UI.Text Content_Text;
public UnityEngine.UI.ContentSizeFitter Content_ContentSizeFitter;
public UnityEngine.UI.ScrollRect Select2ScrollView_ScrollRect;
public UnityEngine.UI.Image Select2ScrollView_Image;
/// <summary>
/// No ToggleGroup is referenced here, so select1 and select2 act independently unless their group
/// property is set elsewhere, and both can be on at once.
/// </summary>
public UnityEngine.UI.Toggle select1Toggle_Toggle;
public UnityEngine.UI.Image select1Background_Image;
public UnityEngine.UI.Image select1Checkmark_Image;
public UnityEngine.UI.Toggle select2Toggle_Toggle;
public UnityEngine.UI.Image select2Background_Image;
public UnityEngine.UI.Image select2Checkmark_Image;
public UnityEngine.UI.Image OKButton_Image;
public UnityEngine.UI.Button OKButton_Button;
public UnityEngine.UI.Text OKText_Text;
public UnityEngine.UI.Text select1Text_Text;
public UnityEngine.UI.Text select2Text_Text;

/// <summary>
/// candy2 has an empty body.
/// </summary>
public void candy2() {
}
}
