/*
 * Holds the references of a sign-in panel: title, close and continue buttons, number labels, and
 * two grid containers for sign-in entries and rewards. Texts carry a Shadow and a
 * ContentSizeFitter so each label sizes to its string. The class has no methods.
 */
using UnityEngine;
using DG.Tweening;
using LitJson;
using System;
using UnityEngine.UI;

[Serializable]
public class SignChinaPanelDetail {
public UnityEngine.UI.Image bg_Image;
public UnityEngine.UI.Image titleImage_Image;
public UnityEngine.UI.Text Title_Text;
public UnityEngine.UI.Shadow Title_Shadow;
public UnityEngine.UI.ContentSizeFitter Title_ContentSizeFitter;
public UnityEngine.UI.Image S_CloseButton_Image;
public UnityEngine.UI.Button S_CloseButton_Button;
public UnityEngine.UI.Image Continue_Image;
public UnityEngine.UI.Button Continue_Button;
public UnityEngine.UI.Text ContinueText_Text;
public UnityEngine.UI.Shadow ContinueText_Shadow;
public UnityEngine.UI.ContentSizeFitter ContinueText_ContentSizeFitter;
/// <summary>
/// GridLayoutGroup positions the children of its object in cells, so entries created under it are
/// placed by the grid, not by their own RectTransforms.
/// </summary>
public UnityEngine.UI.GridLayoutGroup SignObj_GridLayoutGroup;
public UnityEngine.UI.Text Num_Text;
public UnityEngine.UI.Shadow Num_Shadow;
public UnityEngine.UI.ContentSizeFitter Num_ContentSizeFitter;
public UnityEngine.UI.Text Num1_Text;
public UnityEngine.UI.Shadow Num1_Shadow;
public UnityEngine.UI.ContentSizeFitter Num1_ContentSizeFitter;
/// <summary>
/// okNumber is an Image, while OkNumber and OkNumber1 are Texts.
/// </summary>
public UnityEngine.UI.Image okNumber_Image;
public UnityEngine.UI.Text OkNumber1_Text;
public UnityEngine.UI.Shadow OkNumber1_Shadow;
public UnityEngine.UI.ContentSizeFitter OkNumber1_ContentSizeFitter;
public UnityEngine.UI.Text OkNumber_Text;
public UnityEngine.UI.Shadow OkNumber_Shadow;
public UnityEngine.UI.ContentSizeFitter OkNumber_ContentSizeFitter;
/// <summary>
/// The reward grid follows the same rule as the sign grid.
/// </summary>
public UnityEngine.UI.GridLayoutGroup RewardObj_GridLayoutGroup;
/// <summary>
/// Rewardobj_Image differs from RewardObj only in case; the two are separate fields.
/// </summary>
public UnityEngine.UI.Image Rewardobj_Image;
public UnityEngine.UI.Image right1_Image;
/// <summary>
/// right1 and right2 are plain Images.
/// </summary>
public UnityEngine.UI.Image right2_Image;
}
