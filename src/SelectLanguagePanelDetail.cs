/*
 * Holds the references of a language picker: a ToggleGroup on the background, seven toggles and a
 * close button.
 */
using UnityEngine;

using UnityEngine.UI;

using DG.Tweening;
using System;

[Serializable]
public class SelectLanguagePanelDetail {
public UnityEngine.UI.Image BgImage_Image;
/// <summary>
/// A ToggleGroup keeps at most one member on. Toggles join it only through their own group
/// property; these fields do not link them.
/// </summary>
public UnityEngine.UI.ToggleGroup BgImage_ToggleGroup;
public UnityEngine.UI.Image S_CloseButton_Image;
public UnityEngine.UI.Button S_CloseButton_Button;
/// <summary>
/// Only Toggle1 has its background, checkmark and label listed; Toggle2 to Toggle7 are held as
/// Toggle alone.
/// </summary>
public UnityEngine.UI.Toggle Toggle1_Toggle;
public UnityEngine.UI.Image Background_Image;
public UnityEngine.UI.Image Checkmark_Image;
public UnityEngine.UI.Text Label_Text;
public UnityEngine.UI.Toggle Toggle2_Toggle;
public UnityEngine.UI.Toggle Toggle3_Toggle;
public UnityEngine.UI.Toggle Toggle4_Toggle;
public UnityEngine.UI.Toggle Toggle5_Toggle;
public UnityEngine.UI.Toggle Toggle6_Toggle;
public UnityEngine.UI.Toggle Toggle7_Toggle;
public UnityEngine.UI.Text Text_Text;
public UnityEngine.UI.Shadow Text_Shadow;

/// <summary>
/// candy2 has an empty body.
/// </summary>
public void candy2() {
}
}
