/*
 * References the LoseChina panel: a mask image, panel and background images, restart and score
 * labels, a Score value label, a title-bar level label, and retry and close buttons. Every label
 * carries both a Shadow and a ContentSizeFitter, and the class declares no methods.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

[Serializable]
public class LoseChinaPanelDetail
{
    // Generate class
    public Image mask_Image;

    public Image Panel_Image;

    public Image bg_Image;

    public Text Fail_InterFace_Restart1_Text;

    public Shadow Fail_InterFace_Restart1_Shadow;

    public ContentSizeFitter Fail_InterFace_Restart1_ContentSizeFitter;

    public Image Image_Image;

    public Text Win_InterFace_Score_Text;

    public Shadow Win_InterFace_Score_Shadow;

    public ContentSizeFitter Win_InterFace_Score_ContentSizeFitter;

    /// <summary>
    /// Win_InterFace_Score_Text and Score_Text are separate labels, so each has to be set on its
    /// own.
    /// </summary>
    public Text Score_Text;

    public Shadow Score_Shadow;

    public ContentSizeFitter Score_ContentSizeFitter;

    public Image center_Image;

    public Image Titlebg_Image;

    public Text Level_Interface_Level_S_Text;

    public Shadow Level_Interface_Level_S_Shadow;

    public ContentSizeFitter Level_Interface_Level_S_ContentSizeFitter;

    public Image RetrytBtn_Image;

    public Button RetrytBtn_Button;

    public Text Fail_InterFace_Restart_Text;

    public Shadow Fail_InterFace_Restart_Shadow;

    public ContentSizeFitter Fail_InterFace_Restart_ContentSizeFitter;

    public Image S_CloseButton_Image;

    public Button S_CloseButton_Button;


    // Add custom code here......
}
