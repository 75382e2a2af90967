/*
 * Holds the hint panel's background, title and guide texts, close button, and an OK button with
 * its label, all as plain references. The empty candy2 is its only method.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

[Serializable]
public class HintPanelDetail
{
	// Generate class
	public Image BGImage_Image;

	public Text tiltle_Text;

	public Text GuideText_Text;

	public Image S_CloseButton_Image;

	public Button S_CloseButton_Button;

	public Image OKButton_Image;

	public Button OKButton_Button;

	public Text OKText_Text;



// Add custom code here......
        
    #region 自定义方法

    public void candy2(){}
        
    #endregion
}
