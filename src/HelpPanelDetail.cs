/*
 * References a help panel's background, its close button, a shadowed title, and a Next button with
 * its label. No logic is defined, and candy2 is empty.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

[Serializable]
public class HelpPanelDetail
{
	// Generate class
	public Image BgImage_Image;

	public Image S_CloseButton_Image;

	public Button S_CloseButton_Button;

	public Text Title_Text;

	public Shadow Title_Shadow;

	public Image NextButton_Image;

	public Button NextButton_Button;

	public Text NextText_Text;



// Add custom code here......
        
    #region 自定义方法

    public void candy2(){}
        
    #endregion
}
