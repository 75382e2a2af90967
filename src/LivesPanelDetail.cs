/*
 * Holds a lives panel's references: background, close button, a masked scroll area with a grid, a
 * Live button with a self-sizing label, and a select-all button with its text. Only fields are
 * defined; candy2 is empty.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

[Serializable]
public class LivesPanelDetail
{
	// Generate class
	public Image bg_Image;

	public Image S_CloseButton_Image;

	public Button S_CloseButton_Button;

	public Image Image_Image;

	public Image lives_img_ask_1_Image;

	public Image lives_img_ask_2_Image;

	public ScrollRect lives_img_ask_2_ScrollRect;

	public Mask lives_img_ask_2_Mask;

	public GridLayoutGroup Livegrid_GridLayoutGroup;

	public Image Live_Button_Image;

	public Button Live_Button_Button;

	public Text LiveBtnText_Text;

	public Shadow LiveBtnText_Shadow;

	public ContentSizeFitter LiveBtnText_ContentSizeFitter;

	/// <summary>
	/// SelectAllText_Text has no Shadow or ContentSizeFitter, unlike LiveBtnText, so its box keeps
	/// the size it was given in the layout.
	/// </summary>
	public Text SelectAllText_Text;

	public Image SelectAll_Button_Image;

	public Button SelectAll_Button_Button;



// Add custom code here......
        
    #region 自定义方法

    public void candy2(){}
        
    #endregion
}
