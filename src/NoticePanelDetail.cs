/*
 * Groups the component references of a notice panel into one serializable object.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[Serializable]
public class NoticePanelDetail {
public UnityEngine.UI.Image bg_Image;
public UnityEngine.UI.Image figure_Image;
public UnityEngine.UI.Text Title_Text;
/// <summary>
/// An array, so the title can take any number of Shadow effects, including Outline, which derives
/// from Shadow.
/// </summary>
public UnityEngine.UI.Shadow[] Title_Shadows;
public UnityEngine.UI.Image bg1_Image;
public UnityEngine.UI.Image OKButton_Image;
public UnityEngine.UI.Button OKButton_Button;
public UnityEngine.UI.Text OkText_Text;
public UnityEngine.UI.Image S_CloseButton_Image;
public UnityEngine.UI.Button S_CloseButton_Button;
public UnityEngine.UI.Text Explain_Text;

public void candy2() {
}
}
