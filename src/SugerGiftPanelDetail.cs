/*
 * Holds the references of a gift panel with a close button and a labelled buy button.
 */
using UnityEngine;

using UnityEngine.UI;

using DG.Tweening;
using System;

[Serializable]
public class SugerGiftPanelDetail {
public UnityEngine.UI.Image bgImage_Image;
public UnityEngine.UI.Image S_CloseButton_Image;
public UnityEngine.UI.Button S_CloseButton_Button;
public UnityEngine.UI.Image BuyButton_Image;
public UnityEngine.UI.Button BuyButton_Button;
public UnityEngine.UI.Text BuyText_Text;

/// <summary>
/// candy2 does nothing.
/// </summary>
public void candy2() {
}
}
