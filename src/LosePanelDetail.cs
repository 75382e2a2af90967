/*
 * Holds references for the lose panel: two star grids with seven star images between them, score
 * and level labels, two retry buttons, a Restre button, a close button, a MskBG image, and a Spine
 * finger animation. Spine.Unity is imported for the SkeletonGraphic field. Only fields are
 * defined, plus the empty candy2.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using Spine.Unity;

[Serializable]
public class LosePanelDetail
{
	// Generate class
	public Image bg_ft_Image;

	/// <summary>
	/// GridLayoutGroup lays out only active children, so deactivating one star image under this
	/// grid shifts the remaining stars into the freed cell.
	/// </summary>
	public GridLayoutGroup StarGrid_ft_GridLayoutGroup;

	public Image Star3_ft_Image;

	public Image Star4_ft_Image;

	public Image Star5_ft_Image;

	public Image Star6_ft_Image;

	public Image Star7_ft_Image;

	public Text WinNexTime_Text;

	public Image Retryt_Button_Image;

	public Button Retryt_Button_Button;

	public Text Fail_InterFace_Restart_ft_Text;

	public Shadow Fail_InterFace_Restart_ft_Shadow;

	public ContentSizeFitter Fail_InterFace_Restart_ft_ContentSizeFitter;

	public Image S_CloseButton_Image;

	public Button S_CloseButton_Button;

	public Text Score_ft_Text;

	public Shadow Score_ft_Shadow;

	public ContentSizeFitter Score_ft_ContentSizeFitter;

	public GridLayoutGroup StarGrid1_ft_GridLayoutGroup;

	public Image Star1_ft_Image;

	public Image Star2_ft_Image;

	public Image loveicon_ft_Image;

	public Text Level_Interface_LevelS_ft_Text;

	public Shadow Level_Interface_LevelS_ft_Shadow;

	public ContentSizeFitter Level_Interface_LevelS_ft_ContentSizeFitter;

	public Image center_Image;

	public Image Retryt_Button2_Image;

	public Button Retryt_Button2_Button;

	public Text Retryt_Button2text_Text;

	public Shadow Retryt_Button2text_Shadow;

	public ContentSizeFitter Retryt_Button2text_ContentSizeFitter;

	public Image MskBG_Image;

	public Image RestreBtn_Image;

	public Button RestreBtn_Button;

	public Text RestreText_Text;

	public Shadow RestreText_Shadow;

	public Image RestreImage_Image;

	/// <summary>
	/// SkeletonGraphic draws a Spine skeleton as a canvas Graphic, so it sorts and masks together
	/// with the UI images around it.
	/// </summary>
	public SkeletonGraphic finger_SkeletonGraphic;



// Add custom code here......
        
    #region 自定义方法

    public void candy2(){}
        
    #endregion
}
