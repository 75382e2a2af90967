/*
 * Base for the privacy policy panel: `Start` resolves the scroll view, title, close button and OK
 * button under fixed paths into `detail`, hooks the two buttons to virtual handlers, and then
 * calls the empty `InitUI` hook. Close has a default that closes the panel, while OK does nothing
 * until a derived panel overrides it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;
public class PrivacyPolicyPanelBase : BasePanel
{
	/// <summary>
	/// Filled by `SetAllMemberValue` before `InitUI` runs.
	/// </summary>
	public PrivacyPolicyPanelDetail detail;
	void Start ()
	{
		try{
			SetAllMemberValue();
			InitUI();
		}catch(Exception e)
		{
			// A missing path stops the remaining lookups and the button hookup, so neither button
			// responds after this is logged.
			Debug.LogError("UI error :" + e);
		}
	}
	public void candy2(){}
	
	public void SetAllMemberValue ()
	{
		detail.Content_Text = transform.Find("BgImage/ScrollView/Viewport/Content").gameObject.GetComponent<Text>();
		detail.Content_ContentSizeFitter = transform.Find("BgImage/ScrollView/Viewport/Content").gameObject.GetComponent<ContentSizeFitter>();
		detail.Viewport_Mask = transform.Find("BgImage/ScrollView/Viewport").gameObject.GetComponent<Mask>();
		detail.Viewport_Image = transform.Find("BgImage/ScrollView/Viewport").gameObject.GetComponent<Image>();
		detail.Title_Text = transform.Find("BgImage/ScrollView/Title").gameObject.GetComponent<Text>();
		// `GetComponents` returns every `Shadow` on the title, including `Outline` components
		// since `Outline` derives from `Shadow`, or an empty array when there are none.
		detail.Title_Shadows = transform.Find("BgImage/ScrollView/Title").gameObject.GetComponents<Shadow>();
		detail.ScrollView_ScrollRect = transform.Find("BgImage/ScrollView").gameObject.GetComponent<ScrollRect>();
		detail.ScrollView_Image = transform.Find("BgImage/ScrollView").gameObject.GetComponent<Image>();
		detail.S_CloseButton_Image = transform.Find("BgImage/S_CloseButton").gameObject.GetComponent<Image>();
		detail.S_CloseButton_Button = transform.Find("BgImage/S_CloseButton").gameObject.GetComponent<Button>();
		detail.BgImage_Image = transform.Find("BgImage").gameObject.GetComponent<Image>();
		detail.OkText_Text = transform.Find("OKButton/OkText").gameObject.GetComponent<Text>();
		detail.OKButton_Image = transform.Find("OKButton").gameObject.GetComponent<Image>();
		detail.OKButton_Button = transform.Find("OKButton").gameObject.GetComponent<Button>();
	
		BtnAnimationBase S_CloseButton_BtnAnimationBase = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
		S_CloseButton_BtnAnimationBase.SetType(BtnType.STATIC);
		S_CloseButton_BtnAnimationBase.SetAction (OnS_CloseButton);
		
		// The OK button gets `BtnType.NONE`, while the close button above gets `BtnType.STATIC`.
		BtnAnimationBase OKButton_BtnAnimationBase = detail.OKButton_Button.gameObject.AddComponent<BtnAnimationBase>();
		OKButton_BtnAnimationBase.SetType(BtnType.NONE);
		OKButton_BtnAnimationBase.SetAction (OnOKButton);
		
	}
	public virtual void InitUI ()
	{
		
	}
	public virtual void OnS_CloseButton ()
	{
		UI.Instance.ClosePanel(true, false);		
	}
	/// <summary>
	/// Empty by default, so pressing OK neither closes the panel nor records anything unless
	/// overridden.
	/// </summary>
	public virtual void OnOKButton ()
	{
		
	}
}
