/*
 * Holds references for a lottery panel: eight numbered sets of shadowed Text1 to Text8 labels with
 * R1 to R8 and b1 to b8 images, sale-money labels, a Spine finger animation, and a button row with
 * Stop, ViewAd, Free and pay buttons. The numbered fields are separate members, not an array, so
 * any code that picks one by index has to map each number to its field. candy2 is empty.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using Spine.Unity;

[Serializable]
public class LotteryPanelDetail
{
	// Generate class
	public Image bg_ft_Image;

	public Image S_CloseButton_Image;

	public Button S_CloseButton_Button;

	public Text salemoney2_ft_Text;

	public Shadow salemoney2_ft_Shadow;

	public ContentSizeFitter salemoney2_ft_ContentSizeFitter;

	public Text salemoney3_ft_Text;

	public Shadow salemoney3_ft_Shadow;

	public ContentSizeFitter salemoney3_ft_ContentSizeFitter;

	public Image Image_ft_Image;

	public Text Text2_Text;

	public Shadow Text2_Shadow;

	public Text Text1_Text;

	public Shadow Text1_Shadow;

	public Text Text8_Text;

	public Shadow Text8_Shadow;

	public Text Text7_Text;

	public Shadow Text7_Shadow;

	public Text Text6_Text;

	public Shadow Text6_Shadow;

	public Text Text5_Text;

	public Shadow Text5_Shadow;

	public Text Text4_Text;

	public Shadow Text4_Shadow;

	public Text Text3_Text;

	public Shadow Text3_Shadow;

	public Image R2_Image;

	public Image R1_Image;

	public Image R8_Image;

	public Image R7_Image;

	public Image R6_Image;

	public Image R5_Image;

	public Image R4_Image;

	public Image R3_Image;

	public Image b1_Image;

	public Image b2_Image;

	public Image b3_Image;

	public Image b4_Image;

	public Image b5_Image;

	public Image b6_Image;

	public Image b7_Image;

	public Image b8_Image;

	public Image Image1_ft_Image;

	/// <summary>
	/// SkeletonAnimation draws through a MeshRenderer rather than the canvas, so its order against
	/// the UI images depends on canvas and renderer sorting settings, not on hierarchy order.
	/// </summary>
	public SkeletonAnimation finger_ft_SkeletonAnimation;

	public Image BtLayout_Image;

	/// <summary>
	/// HorizontalLayoutGroup spaces only active children, so hiding one of the buttons below closes
	/// the gap it would leave.
	/// </summary>
	public HorizontalLayoutGroup BtLayout_HorizontalLayoutGroup;

	public Image Stop_Button_Image;

	public Button Stop_Button_Button;

	public Text salemoney1_ft_Text;

	public Shadow salemoney1_ft_Shadow;

	public ContentSizeFitter salemoney1_ft_ContentSizeFitter;

	public Image ViewAd_Button_Image;

	public Button ViewAd_Button_Button;

	public Text Free_Text;

	public Image Free_Button_Image;

	public Button Free_Button_Button;

	public Image pay_Button_Image;

	public Button pay_Button_Button;

	public Image Imager_Image;



// Add custom code here......
        
    #region 自定义方法

    public void candy2(){}
        
    #endregion
}
