/*
 * References a panel image, background, title-bar level label, retry button and two restart
 * labels, each label carrying a Shadow and a ContentSizeFitter. Unlike most panel detail classes
 * here, it declares no methods at all.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

[Serializable]
public class FreeDropsChinaPanelDetail
{
    // Generate class
    public Image Panel_Image;

    public Image bg_Image;

    public Image Titlebg_Image;

    public Text Level_Interface_Level_S_Text;

    /// <summary>
    /// Shadow adds an offset copy of the text's mesh, so the shadow follows any change to the
    /// label's string.
    /// </summary>
    public Shadow Level_Interface_Level_S_Shadow;

    public ContentSizeFitter Level_Interface_Level_S_ContentSizeFitter;

    public Image RetrytBtn_Image;

    public Button RetrytBtn_Button;

    public Text Fail_InterFace_Restart_Text;

    public Shadow Fail_InterFace_Restart_Shadow;

    public ContentSizeFitter Fail_InterFace_Restart_ContentSizeFitter;

    public Image Image_Image;

    public Text Fail_InterFace_Restart1_Text;

    public Shadow Fail_InterFace_Restart1_Shadow;

    public ContentSizeFitter Fail_InterFace_Restart1_ContentSizeFitter;


    // Add custom code here......
}
