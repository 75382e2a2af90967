/*
 * Holds the references of a celebration panel: a mask image, a panel, a background and one label.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;

[Serializable]
public class ReadyWinPanelDetail {
/// <summary>
/// mask_Image is an Image like the others; nothing here makes it clip children.
/// </summary>
public UnityEngine.UI.Image mask_Image;
public UnityEngine.UI.Image Panel_Image;
public UnityEngine.UI.Image bg_Image;
public UnityEngine.UI.Text CELEBRATION_Text;
public UnityEngine.UI.Shadow CELEBRATION_Shadow;
public UnityEngine.UI.ContentSizeFitter CELEBRATION_ContentSizeFitter;

/// <summary>
/// Empty method.
/// </summary>
public void candy2() {
}
}
