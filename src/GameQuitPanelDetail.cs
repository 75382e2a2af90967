/*
 * References a quit dialog: title and centre texts, and Quit, keep and close buttons with their
 * images and labels. No label has a ContentSizeFitter, so each keeps its set size; candy2 is
 * empty.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

[Serializable]
public class GameQuitPanelDetail
{
	// Generate class
	public Image bgImage_Image;

	public Text titleText_Text;

	public Shadow titleText_Shadow;

	public Text CenterText_Text;

	public Image QuitButton_Image;

	public Button QuitButton_Button;

	public Text QuitText_Text;

	public Image keepButton_Image;

	public Button keepButton_Button;

	public Text keepText_Text;

	public Image S_CloseButton_Image;

	public Button S_CloseButton_Button;



// Add custom code here......
        
    #region 自定义方法

    public void candy2(){}
        
    #endregion
}
