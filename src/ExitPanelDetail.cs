/*
 * References an exit dialog's UI: a title bar with a close button, Continue and Sure buttons with
 * shadowed, self-sizing labels, a consumeText label and a remark label. Only fields are defined,
 * plus the empty candy2.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

[Serializable]
public class ExitPanelDetail
{
	// Generate class
	public Image bg_ft_Image;

	public Image Titlebg_ft_Image;

	public Image S_Close_Button_Image;

	public Button S_Close_Button_Button;

	public Text Title_ft_Text;

	public Shadow Title_ft_Shadow;

	public ContentSizeFitter Title_ft_ContentSizeFitter;

	public Image Continue_Button_Image;

	/// <summary>
	/// Continue_Button_Button and Sure_Button_Button are separate Button components, so each one
	/// needs its own onClick listener.
	/// </summary>
	public Button Continue_Button_Button;

	public Text ExitUIConBtn_ft_Text;

	public Shadow ExitUIConBtn_ft_Shadow;

	public ContentSizeFitter ExitUIConBtn_ft_ContentSizeFitter;

	public Image Sure_Button_Image;

	public Button Sure_Button_Button;

	public Text ExitUISureBtn_ft_Text;

	public Shadow ExitUISureBtn_ft_Shadow;

	public ContentSizeFitter ExitUISureBtn_ft_ContentSizeFitter;

	public Image Image1_ft_Image;

	public Text consumeText_ft_Text;

	public Image Image_ft_Image;

	public Text ExitUIRemark_ft_Text;

	public Shadow ExitUIRemark_ft_Shadow;

	public ContentSizeFitter ExitUIRemark_ft_ContentSizeFitter;



// Add custom code here......
        
    #region 自定义方法

    public void candy2(){}
        
    #endregion
}
