/*
 * Holds the references of a sale panel with a close button and a pay button whose label has a
 * shadow and fitter. The class declares no methods; it only carries references.
 */
using UnityEngine;
using System;
using DG.Tweening;
using LitJson;
using UnityEngine.UI;

[Serializable]
public class SaleChinaPanelDetail {
public UnityEngine.UI.Image bg_Image;
public UnityEngine.UI.Image S_CloseButton_Image;
public UnityEngine.UI.Button S_CloseButton_Button;
public UnityEngine.UI.Image pay_Image;
public UnityEngine.UI.Button pay_Button;
public UnityEngine.UI.Text ExitUIConBtn_Text;
public UnityEngine.UI.Shadow ExitUIConBtn_Shadow;
public UnityEngine.UI.ContentSizeFitter ExitUIConBtn_ContentSizeFitter;
}
