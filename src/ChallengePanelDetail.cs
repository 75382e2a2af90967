/*
 * Groups public references for a challenge panel: a masked, scrolling area laid out by a grid, a
 * ChallengeObj reference, title, reward, unlock and time widgets, and a title bar with a close
 * button. No behaviour is defined; the empty candy2 is its only method.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

[Serializable]
public class ChallengePanelDetail
{
	// Generate class
	public Image bg_Image;

	public Image Image1_Image;

	/// <summary>
	/// Mask clips its children through the stencil buffer using the shape of a Graphic on the same
	/// object, such as this Image, so the clipping depends on that Image staying present and
	/// enabled.
	/// </summary>
	public Mask Image1_Mask;

	public Image Image222_Image;

	/// <summary>
	/// ScrollRect moves its content within the viewport. The RectMask2D of the same name clips
	/// children to a rectangle without the stencil buffer and without needing a graphic.
	/// </summary>
	public ScrollRect Image222_ScrollRect;

	public RectMask2D Image222_RectMask2D;

	public GridLayoutGroup bg2_GridLayoutGroup;

	public ChallengeObj ChallengeObj_ChallengeObj;

	public Image objbg_Image;

	public Image Image_Image;

	public Image TbgImage_Image;

	public Text objTitle_Text;

	public Shadow objTitle_Shadow;

	public ContentSizeFitter objTitle_ContentSizeFitter;

	public Text objTitle2_Text;

	public Shadow objTitle2_Shadow;

	public ContentSizeFitter objTitle2_ContentSizeFitter;

	public Image objImg_Image;

	public Image imgline_Image;

	public Text imglineText_Text;

	public Text btn1text_Text;

	public Shadow btn1text_Shadow;

	public ContentSizeFitter btn1text_ContentSizeFitter;

	public Text Title1_Text;

	public Shadow Title1_Shadow;

	public ContentSizeFitter Title1_ContentSizeFitter;

	public Text Title2_Text;

	public Shadow Title2_Shadow;

	public ContentSizeFitter Title2_ContentSizeFitter;

	public Image reward1_Image;

	public Text Text_Text;

	public Shadow Text_Shadow;

	public Image reward2_Image;

	public Image reward3_Image;

	public Image Unlock_Image;

	public Text Unlockin_Text;

	public Text Time_Text;

	public Image Titlebg_Image;

	public Image S_CloseButton_Image;

	public Button S_CloseButton_Button;

	public Text Title_Text;

	public Shadow Title_Shadow;

	public ContentSizeFitter Title_ContentSizeFitter;



// Add custom code here......
        
    #region 自定义方法

    public void candy2(){}
        
    #endregion
}
