/*
 * Holds the references of an award panel: an award image, a number label, OK and close buttons, a
 * title and an ad label.
 */
using UnityEngine;

using UnityEngine.UI;

using System;
using DG.Tweening;

[Serializable]
public class SpecialAwardsPanelDetail {
public UnityEngine.UI.Image BG_Image;
/// <summary>
/// Two close-style buttons are present: S_CloseButton with no label, and CloseButton labelled by
/// CloseText.
/// </summary>
public UnityEngine.UI.Image S_CloseButton_Image;
public UnityEngine.UI.Button S_CloseButton_Button;
public UnityEngine.UI.Image BG1_Image;
public UnityEngine.UI.Image AwardsImage_Image;
public UnityEngine.UI.Text NumberText_Text;
public UnityEngine.UI.Image OkButton_Image;
public UnityEngine.UI.Button OkButton_Button;
public UnityEngine.UI.Text OkText_Text;
public UnityEngine.UI.Image CloseButton_Image;
public UnityEngine.UI.Button CloseButton_Button;
public UnityEngine.UI.Text CloseText_Text;
public UnityEngine.UI.Text title_Text;
public UnityEngine.UI.Shadow title_Shadow;
public UnityEngine.UI.Text AdText_Text;

/// <summary>
/// Empty; calling it does nothing.
/// </summary>
public void candy2() {
}
}
