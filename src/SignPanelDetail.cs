/*
 * Gathers the component references of a seven-slot sign-in panel: a title, a close button with an
 * extra BtnAnimationBase component, a continue button, seven Image and Button slots, and several
 * number and message labels. Each label pairs a Text with a Shadow and a ContentSizeFitter. Unity
 * keeps assignments under each field's name, so renaming a field clears its reference.
 */
using UnityEngine;
using System;
using UnityEngine.UI;


using DG.Tweening;

[Serializable]
public class SignPanelDetail{
	public UnityEngine.UI.Image bg_Image;
	public UnityEngine.UI.Image Titlebg_Image;
	public UnityEngine.UI.Image S_CloseButton_Image;
	public UnityEngine.UI.Button S_CloseButton_Button;
	/// <summary>
	/// The close button is also referenced as the project's BtnAnimationBase component, alongside
	/// its Button and Image.
	/// </summary>
	public BtnAnimationBase S_CloseButton_BtnAnimationBase;
	public UnityEngine.UI.Text Title_Text;
	public UnityEngine.UI.Shadow Title_Shadow;
	public UnityEngine.UI.ContentSizeFitter Title_ContentSizeFitter;
	public UnityEngine.UI.Image Continue_Button_Image;
	public UnityEngine.UI.Button Continue_Button_Button;
	public UnityEngine.UI.Text ContinueText_Text;
	public UnityEngine.UI.Shadow ContinueText_Shadow;
	public UnityEngine.UI.ContentSizeFitter ContinueText_ContentSizeFitter;
	/// <summary>
	/// btn1 through btn7 are each an Image and a Button. The label and image fields that follow
	/// btn1 are independent references; their position in the list does not tie them to it.
	/// </summary>
	public UnityEngine.UI.Image btn1_Image;
	public UnityEngine.UI.Button btn1_Button;
	public UnityEngine.UI.Text num_Text;
	public UnityEngine.UI.Shadow num_Shadow;
	public UnityEngine.UI.ContentSizeFitter num_ContentSizeFitter;
	public UnityEngine.UI.Image Image_Image;
	public UnityEngine.UI.Text ContinueText2_Text;
	public UnityEngine.UI.Shadow ContinueText2_Shadow;
	public UnityEngine.UI.ContentSizeFitter ContinueText2_ContentSizeFitter;
	public UnityEngine.UI.Image ok_Image;
	public UnityEngine.UI.Image Image1_Image;
	public UnityEngine.UI.Image light_Image;
	public UnityEngine.UI.Image btn2_Image;
	public UnityEngine.UI.Button btn2_Button;
	public UnityEngine.UI.Image btn3_Image;
	public UnityEngine.UI.Button btn3_Button;
	public UnityEngine.UI.Image btn4_Image;
	public UnityEngine.UI.Button btn4_Button;
	public UnityEngine.UI.Image btn5_Image;
	public UnityEngine.UI.Button btn5_Button;
	public UnityEngine.UI.Image btn6_Image;
	public UnityEngine.UI.Button btn6_Button;
	public UnityEngine.UI.Image btn7_Image;
	public UnityEngine.UI.Button btn7_Button;
	/// <summary>
	/// The login texts and the num, num1, num2 and num3 labels each size themselves with a
	/// ContentSizeFitter, so a longer string widens the label.
	/// </summary>
	public UnityEngine.UI.Text logintext1_Text;
	public UnityEngine.UI.Shadow logintext1_Shadow;
	public UnityEngine.UI.ContentSizeFitter logintext1_ContentSizeFitter;
	public UnityEngine.UI.Text logintext2_Text;
	public UnityEngine.UI.Shadow logintext2_Shadow;
	public UnityEngine.UI.ContentSizeFitter logintext2_ContentSizeFitter;
	public UnityEngine.UI.Text num2_Text;
	public UnityEngine.UI.Shadow num2_Shadow;
	public UnityEngine.UI.ContentSizeFitter num2_ContentSizeFitter;
	public UnityEngine.UI.Image Image2_Image;
	public UnityEngine.UI.Text num1_Text;
	public UnityEngine.UI.Shadow num1_Shadow;
	public UnityEngine.UI.ContentSizeFitter num1_ContentSizeFitter;
	public UnityEngine.UI.Text num3_Text;
	public UnityEngine.UI.Shadow num3_Shadow;
	public UnityEngine.UI.ContentSizeFitter num3_ContentSizeFitter;

	/// <summary>
	/// candy2 has an empty body.
	/// </summary>
	public void candy2(){
	}
}
