/*
 * References the LoveSale panel's UI: buy and UnlimitedText labels, a Continue button with
 * shadowed text, a close button, decorative images, and a title bar whose label is shadowed and
 * self-sizing. The only method is the empty candy2.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

[Serializable]
public class LoveSalePanelDetail
{
	// Generate class
	public Image Image_ft_Image;

	public Text buyText_Text;

	public Text UnlimitedText_Text;

	public Image Continue_Button_Image;

	public Button Continue_Button_Button;

	public Text Text_ft_Text;

	public Shadow Text_ft_Shadow;

	public Image S_CloseButton_Image;

	public Button S_CloseButton_Button;

	public Image Image1_ft_Image;

	public Image Titlebg_ft_Image;

	public Text SKILLBUYTITLE_ft_Text;

	public Shadow SKILLBUYTITLE_ft_Shadow;

	public ContentSizeFitter SKILLBUYTITLE_ft_ContentSizeFitter;



// Add custom code here......
        
    #region 自定义方法

    public void candy2(){}
        
    #endregion
}
