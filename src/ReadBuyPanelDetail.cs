/*
 * Holds the references of a purchase-style panel: name and remark texts, two image-and-text rows,
 * a main button and a close control. Every text comes with a Shadow and a ContentSizeFitter that
 * sizes it to its content.
 */
using UnityEngine;

using UnityEngine.UI;

using DG.Tweening;

using System;

[Serializable]
public class ReadBuyPanelDetail{
	/// <summary>
	/// Panel_Image and bg_Image are separate Image references; nothing here sets their layering.
	/// </summary>
	public UnityEngine.UI.Image Panel_Image;
	public UnityEngine.UI.Image bg_Image;
	public UnityEngine.UI.Text Name_Text;
	public UnityEngine.UI.Shadow Name_Shadow;
	public UnityEngine.UI.ContentSizeFitter Name_ContentSizeFitter;
	public UnityEngine.UI.Text Remark_Text;
	public UnityEngine.UI.Shadow Remark_Shadow;
	public UnityEngine.UI.ContentSizeFitter Remark_ContentSizeFitter;
	public UnityEngine.UI.Image Image_Image;
	public UnityEngine.UI.Image m1Image_Image;
	public UnityEngine.UI.Text Text2_Text;
	public UnityEngine.UI.Shadow Text2_Shadow;
	public UnityEngine.UI.ContentSizeFitter Text2_ContentSizeFitter;
	public UnityEngine.UI.Image Image1_Image;
	public UnityEngine.UI.Text Text1_Text;
	public UnityEngine.UI.Shadow Text1_Shadow;
	public UnityEngine.UI.ContentSizeFitter Text1_ContentSizeFitter;
	/// <summary>
	/// S_Button is the only button with a label, gbText2.
	/// </summary>
	public UnityEngine.UI.Image S_Button_Image;
	public UnityEngine.UI.Button S_Button_Button;
	public UnityEngine.UI.Text gbText2_Text;
	public UnityEngine.UI.Shadow gbText2_Shadow;
	public UnityEngine.UI.ContentSizeFitter gbText2_ContentSizeFitter;
	public UnityEngine.UI.Image bsImage_Image;
	/// <summary>
	/// The close control is a plain Image and Button pair with no text.
	/// </summary>
	public UnityEngine.UI.Image close_Image;
	public UnityEngine.UI.Button close_Button;

	/// <summary>
	/// Empty method; calling it has no effect.
	/// </summary>
	public void candy2(){
	}
}
