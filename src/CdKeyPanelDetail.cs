/*
 * Holds public references to the Unity UI parts of one panel: background and decorative images, a
 * CdKeyButton, a close button, an input field, and text labels that mostly pair a Text with a
 * Shadow and a ContentSizeFitter. The class does no wiring or updating itself, and its only
 * method, candy2, has an empty body.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

/// <summary>
/// [Serializable] lets Unity store these public fields when the class is used as a serialized field
/// of a component. Unity matches stored data by field name, so renaming a field here drops whatever
/// reference was assigned to it.
/// </summary>
[Serializable]
public class CdKeyPanelDetail
{
	// Generate class
	public Image bg_ft_Image;

	public Image Image_ft_Image;

	public Text CdKeyText1_Text;

	public Shadow CdKeyText1_Shadow;

	/// <summary>
	/// ContentSizeFitter resizes its RectTransform to the layout size it is set for, so this
	/// label's box follows its text instead of keeping a fixed width.
	/// </summary>
	public ContentSizeFitter CdKeyText1_ContentSizeFitter;

	public Image CdKeyButton_Image;

	public Button CdKeyButton_Button;

	public Text CdKeyText_Text;

	public Shadow CdKeyText_Shadow;

	public ContentSizeFitter CdKeyText_ContentSizeFitter;

	public Image Image_Image;

	public Text CdKeyText2_Text;

	public Shadow CdKeyText2_Shadow;

	public ContentSizeFitter CdKeyText2_ContentSizeFitter;

	public Text CdKeyText3_Text;

	public Shadow CdKeyText3_Shadow;

	public ContentSizeFitter CdKeyText3_ContentSizeFitter;

	public Image Titlebg_ft_Image;

	public Image S_CloseButton_Image;

	public Button S_CloseButton_Button;

	public Text Title_ft_Text;

	public Shadow Title_ft_Shadow;

	public ContentSizeFitter Title_ft_ContentSizeFitter;

	public Image InputField_ft_Image;

	/// <summary>
	/// The typed value is held in this InputField's text property. The InputField component itself
	/// holds its own placeholder and text-component links, so these fields do not set them.
	/// </summary>
	public InputField InputField_ft_InputField;

	public Text Placeholder_ft_Text;

	public Text Text_ft_Text;

	public Image Image1_ft_Image;

	public Image Image2_ft_Image;

	public Text CdKeyText4_ft_Text;

	public Shadow CdKeyText4_ft_Shadow;

	public ContentSizeFitter CdKeyText4_ft_ContentSizeFitter;

	public Text CdKeyText5_ft_Text;

	public Shadow CdKeyText5_ft_Shadow;

	public ContentSizeFitter CdKeyText5_ft_ContentSizeFitter;

	public Text CdKeyText6_ft_Text;

	public Shadow CdKeyText6_ft_Shadow;

	public ContentSizeFitter CdKeyText6_ft_ContentSizeFitter;



// Add custom code here......
        
    #region 自定义方法

    public void candy2(){}
        
    #endregion
}
