/*
 * Binds the sale panel's child UI components into the detail holder by fixed hierarchy paths, then
 * wires its close and pay buttons to handlers that subclasses can override. Unity's Start calls
 * SetAllMemberValue first and InitUI second, so a subclass's InitUI can read the filled detail
 * fields. If a path no longer matches the prefab, Find returns null and the following .gameObject
 * throws. The catch logs that exception, and InitUI does not run.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;

// Generate By Script, DO NOT modify -_-||

public class SuperSalePanelBase : BasePanel {
	/// <summary>
	/// detail must already hold an object before Start runs, because SetAllMemberValue writes
	/// straight into its fields.
	/// </summary>
	public SuperSalePanelDetail detail;
	void Start() {
		// Wrapping both calls keeps a broken binding from escaping Start: the panel stays open,
		// but without InitUI's setup.
		try {
			SetAllMemberValue();
			InitUI();
		} catch (System.Exception e) {
			Debug.LogError("UI error :" + e);
		}
	}

	public void candy2() {

	}
	
	#region UI脚本控制模块
	public void SetAllMemberValue() {
		// Find reads its argument as a path relative to this panel's transform and searches only
		// below it, not the whole scene.
		detail.bgImage_ft_Image = transform.Find("bgImage_ft").gameObject.GetComponent<Image>();
		detail.Image_ft_Image = transform.Find("Image_ft").gameObject.GetComponent<Image>();
		detail.Text_ft_Text = transform.Find("titleImage_ft/Text_ft").gameObject.GetComponent<Text>();
		detail.Text_ft_Shadow = transform.Find("titleImage_ft/Text_ft").gameObject.GetComponent<Shadow>();
		detail.titleImage_ft_Image = transform.Find("titleImage_ft").gameObject.GetComponent<Image>();
		detail.ReText_ft_Text = transform.Find("ReText_ft").gameObject.GetComponent<Text>();
		detail.ReText_ft_Shadow = transform.Find("ReText_ft").gameObject.GetComponent<Shadow>();
		detail.S_CloseButton_ft_Image = transform.Find("S_CloseButton_ft").gameObject.GetComponent<Image>();
		detail.S_CloseButton_ft_Button = transform.Find("S_CloseButton_ft").gameObject.GetComponent<Button>();
		detail.Image1_ft_Image = transform.Find("Image1_ft").gameObject.GetComponent<Image>();
		detail.Image2_ft_Image = transform.Find("Image2_ft").gameObject.GetComponent<Image>();
		detail.Image3_ft_Image = transform.Find("Image3_ft").gameObject.GetComponent<Image>();
		detail.Text_ft_Text = transform.Find("PayButton/Text_ft").gameObject.GetComponent<Text>();
		detail.Text_ft_Shadow = transform.Find("PayButton/Text_ft").gameObject.GetComponent<Shadow>();
		// Each path segment must match the child's name exactly, spaces and brackets included, as
		// in "Image (2)_ft".
		detail.SaleText_ft_Text = transform.Find("PayButton/Image (2)_ft/SaleText_ft").gameObject.GetComponent<Text>();
		detail.Image2_ft_Image = transform.Find("PayButton/Image (2)_ft").gameObject.GetComponent<Image>();
		detail.PayButton_Image = transform.Find("PayButton").gameObject.GetComponent<Image>();
		detail.PayButton_Button = transform.Find("PayButton").gameObject.GetComponent<Button>();
		detail.fly_Image1_ft_Image = transform.Find("fly_Image1_ft").gameObject.GetComponent<Image>();
		detail.fly_Image2_ft_Image = transform.Find("fly_Image2_ft").gameObject.GetComponent<Image>();
		detail.fly_Image3_ft_Image = transform.Find("fly_Image3_ft").gameObject.GetComponent<Image>();
		// AddComponent adds a new BtnAnimationBase on every call, so this method is meant to run
		// once per panel instance.
		BtnAnimationBase S_CloseButton_ft_Button = detail.S_CloseButton_ft_Button.gameObject.AddComponent<BtnAnimationBase>();
		S_CloseButton_ft_Button.SetType(BtnType.STATIC);
		// The handler is bound as a delegate to a virtual method, so a click runs the subclass's
		// override of OnS_CloseButton_ft.
		S_CloseButton_ft_Button.SetAction(OnS_CloseButton_ft);
	
		BtnAnimationBase PayButton_Button = detail.PayButton_Button.gameObject.AddComponent<BtnAnimationBase>();
		PayButton_Button.SetType(BtnType.NONE);
		PayButton_Button.SetAction(OnPayButton);
	
		
	}
	#endregion


    #region 按钮点击事件
	/// <summary>
	/// Runs only after SetAllMemberValue has finished without throwing, so overrides can rely on
	/// the bindings having been attempted.
	/// </summary>
	public virtual void InitUI() {

	}

	/// <summary>
	/// This base version is empty, so closing and paying only do something through subclass
	/// overrides.
	/// </summary>
	public virtual void OnS_CloseButton_ft() {	}

	public virtual void OnPayButton() {	}

    #endregion

}
