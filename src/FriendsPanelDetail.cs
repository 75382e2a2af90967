/*
 * Holds references for a friends panel: a Connect button, a close button, a title bar with a
 * shadowed, self-sizing label, and three further images. No logic is defined and candy2 is empty.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

[Serializable]
public class FriendsPanelDetail
{
	// Generate class
	public Image Image_Image;

	public Image Connect_Button_Image;

	public Button Connect_Button_Button;

	public Image S_CloseButton_Image;

	public Button S_CloseButton_Button;

	public Image Image1_Image;

	public Image Titlebg_Image;

	public Text playwithfirends_Text;

	public Shadow playwithfirends_Shadow;

	public ContentSizeFitter playwithfirends_ContentSizeFitter;

	public Image Image2_Image;



// Add custom code here......
        
    #region 自定义方法

    public void candy2(){}
        
    #endregion
}
