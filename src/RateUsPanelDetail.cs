/*
 * Holds the references of a small panel with a title, a retry button and a close button.
 */
using UnityEngine;

using UnityEngine.UI;

using DG.Tweening;
using System;

[Serializable]
public class RateUsPanelDetail{
	public UnityEngine.UI.Image bg_ft_Image;
	public UnityEngine.UI.Image center_ft_Image;
	public UnityEngine.UI.Image Titlebg_ft_Image;
	public UnityEngine.UI.Text Level_Interface_Level_S_ft_Text;
	public UnityEngine.UI.Shadow Level_Interface_Level_S_ft_Shadow;
	public UnityEngine.UI.ContentSizeFitter Level_Interface_Level_S_ft_ContentSizeFitter;
	/// <summary>
	/// The field names must stay spelled exactly as declared, RetrytButton included, or Unity loses
	/// the references it has stored for them.
	/// </summary>
	public UnityEngine.UI.Image RetrytButton_Image;
	public UnityEngine.UI.Button RetrytButton_Button;
	public UnityEngine.UI.Text Fail_InterFace_Restart_ft_Text;
	public UnityEngine.UI.Shadow Fail_InterFace_Restart_ft_Shadow;
	public UnityEngine.UI.ContentSizeFitter Fail_InterFace_Restart_ft_ContentSizeFitter;
	public UnityEngine.UI.Image S_CloseButton_Image;
	public UnityEngine.UI.Button S_CloseButton_Button;
	/// <summary>
	/// Despite its name, this field is an Image reference.
	/// </summary>
	public UnityEngine.UI.Image Win_InterFace_Score_ft_Image;

	/// <summary>
	/// candy2 has an empty body and does nothing when called.
	/// </summary>
	public void candy2(){
	}
}
