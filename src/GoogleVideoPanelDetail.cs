/*
 * Holds references for the GoogleVideo panel: a title bar with a level label, a retry button with
 * its label, a close button, and further labels and images. Only fields are defined, plus the
 * empty candy2.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

[Serializable]
public class GoogleVideoPanelDetail
{
	// Generate class
	public Image bg_Image;

	public Image Image1_Image;

	public Text Fail_InterFace_Restart2_Text;

	public Shadow Fail_InterFace_Restart2_Shadow;

	public ContentSizeFitter Fail_InterFace_Restart2_ContentSizeFitter;

	/// <summary>
	/// Textaad1_Text has neither a Shadow nor a ContentSizeFitter, unlike the other labels here, so
	/// its rectangle does not follow the length of its string.
	/// </summary>
	public Text Textaad1_Text;

	public Image Titlebg_Image;

	public Text Level_Interface_Level_S_Text;

	public Shadow Level_Interface_Level_S_Shadow;

	public ContentSizeFitter Level_Interface_Level_S_ContentSizeFitter;

	public Image Retryt_Button_Image;

	public Button Retryt_Button_Button;

	public Text Fail_InterFace_Restart_Text;

	public Shadow Fail_InterFace_Restart_Shadow;

	public ContentSizeFitter Fail_InterFace_Restart_ContentSizeFitter;

	public Image S_CloseButton_Image;

	public Button S_CloseButton_Button;



// Add custom code here......
        
    #region 自定义方法

    public void candy2(){}
        
    #endregion
}
