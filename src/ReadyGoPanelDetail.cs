/*
 * Holds the references of a short intro panel: background images and a single label.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using DG.Tweening;


[System.Serializable]
public class ReadyGoPanelDetail {
public UnityEngine.UI.Image bg_ft_Image;
public UnityEngine.UI.Image bg_people_Image;
public UnityEngine.UI.Image bg1Image_ft_Image;
/// <summary>
/// Despite the field name, this is a UnityEngine.UI.Text.
/// </summary>
public UnityEngine.UI.Text TextMeshProUGUI_ft_Text;
public UnityEngine.UI.Shadow TextMeshProUGUI_ft_Shadow;
public UnityEngine.UI.ContentSizeFitter TextMeshProUGUI_ft_ContentSizeFitter;

/// <summary>
/// candy2 does nothing.
/// </summary>
public void candy2() {
}
}
