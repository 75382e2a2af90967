/*
 * Serializable references for a panel with a claim button and its fitted, shadowed label. It also
 * holds a Spine SkeletonGraphic for UI rendering and the skill, light and dian images.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;

[Serializable]
public class UnlookPanelDetail
{
    public Image Panel_Image;

    public Image S_ClaimButton_Image;

    public Button S_ClaimButton_Button;

    public Text ClaimBtnText_Text;

    public Shadow ClaimBtnText_Shadow;

    public ContentSizeFitter ClaimBtnText_ContentSizeFitter;

    public SkeletonGraphic ui_box_panel_SkeletonGraphic;

    public Image SkillImg_Image;

    public Image light_Image;

    public Image dian_Image;

    public void candy2()
    {
    }
}
