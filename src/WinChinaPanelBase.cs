/*
 * Binds the level-win panel's stars, score texts, bottom row and two buttons into detail, then
 * routes Next and Close to virtual handlers. Start runs SetAllMemberValue and then InitUI inside
 * one try, so a failed lookup is logged and InitUI does not run. By default Close shuts the panel
 * through the UI singleton, while Next does nothing unless a subclass overrides it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;

// Generate By Script, DO NOT modify -_-||

public class WinChinaPanelBase : BasePanel {
	/// <summary>
	/// Must be set before Start, because every assignment in SetAllMemberValue dereferences it.
	/// </summary>
	public WinChinaPanelDetail detail;
	void Start() {
		try {
			SetAllMemberValue();
			InitUI();
		} catch (System.Exception e) {
			Debug.LogError("UI error :" + e);
		}
	}

	#region UI脚本控制模块
	public void SetAllMemberValue() {
		// Each assignment looks up its child separately with transform.Find. An object with
		// several bound components, such as Level_Interface_Level_S below, is therefore looked up
		// once per component.
		detail.center_Image = transform.Find("Panel/bg/center").gameObject.GetComponent<Image>();
		detail.Level_Interface_Level_S_Text = transform.Find("Panel/bg/Titlebg/Level_Interface_Level_S").gameObject.GetComponent<Text>();
		detail.Level_Interface_Level_S_Shadow = transform.Find("Panel/bg/Titlebg/Level_Interface_Level_S").gameObject.GetComponent<Shadow>();
		detail.Level_Interface_Level_S_ContentSizeFitter = transform.Find("Panel/bg/Titlebg/Level_Interface_Level_S").gameObject.GetComponent<ContentSizeFitter>();
		detail.Titlebg_Image = transform.Find("Panel/bg/Titlebg").gameObject.GetComponent<Image>();
		// The six star images come in two sets, "starN" and "starN (1)", each bound to its own
		// field; the bracketed names must match the prefab exactly.
		detail.star31_Image = transform.Find("Panel/bg/star3 (1)").gameObject.GetComponent<Image>();
		detail.star21_Image = transform.Find("Panel/bg/star2 (1)").gameObject.GetComponent<Image>();
		detail.star11_Image = transform.Find("Panel/bg/star1 (1)").gameObject.GetComponent<Image>();
		detail.star1_Image = transform.Find("Panel/bg/star1").gameObject.GetComponent<Image>();
		detail.star2_Image = transform.Find("Panel/bg/star2").gameObject.GetComponent<Image>();
		detail.star3_Image = transform.Find("Panel/bg/star3").gameObject.GetComponent<Image>();
		detail.Image_Image = transform.Find("Panel/bg/Image/Image").gameObject.GetComponent<Image>();
		detail.ChinaAddText_Text = transform.Find("Panel/bg/Image/ChinaAddText").gameObject.GetComponent<Text>();
		detail.ChinaAddText_Shadow = transform.Find("Panel/bg/Image/ChinaAddText").gameObject.GetComponent<Shadow>();
		detail.ChinaAddText_ContentSizeFitter = transform.Find("Panel/bg/Image/ChinaAddText").gameObject.GetComponent<ContentSizeFitter>();
		detail.Image_Image = transform.Find("Panel/bg/Image/Image").gameObject.GetComponent<Image>();
		detail.ChinaAddText1_Text = transform.Find("Panel/bg/Image/ChinaAddText (1)").gameObject.GetComponent<Text>();
		detail.ChinaAddText1_Shadow = transform.Find("Panel/bg/Image/ChinaAddText (1)").gameObject.GetComponent<Shadow>();
		detail.ChinaAddText1_ContentSizeFitter = transform.Find("Panel/bg/Image/ChinaAddText (1)").gameObject.GetComponent<ContentSizeFitter>();
		detail.Image_Image = transform.Find("Panel/bg/Image").gameObject.GetComponent<Image>();
		// The Next label and its button are bound separately; only the button's Button component
		// gets the click animation and handler.
		detail.Win_InterFace_Next_Text = transform.Find("Panel/bg/NextBtn/Win_InterFace_Next").gameObject.GetComponent<Text>();
		detail.Win_InterFace_Next_Shadow = transform.Find("Panel/bg/NextBtn/Win_InterFace_Next").gameObject.GetComponent<Shadow>();
		detail.Win_InterFace_Next_ContentSizeFitter = transform.Find("Panel/bg/NextBtn/Win_InterFace_Next").gameObject.GetComponent<ContentSizeFitter>();
		detail.NextBtn_Image = transform.Find("Panel/bg/NextBtn").gameObject.GetComponent<Image>();
		detail.NextBtn_Button = transform.Find("Panel/bg/NextBtn").gameObject.GetComponent<Button>();
		detail.S_CloseButton_Image = transform.Find("Panel/bg/S_CloseButton").gameObject.GetComponent<Image>();
		detail.S_CloseButton_Button = transform.Find("Panel/bg/S_CloseButton").gameObject.GetComponent<Button>();
		// Score and Win_InterFace_Score are separate siblings under bg, each with its own Text,
		// Shadow and ContentSizeFitter.
		detail.Score_Text = transform.Find("Panel/bg/Score").gameObject.GetComponent<Text>();
		detail.Score_Shadow = transform.Find("Panel/bg/Score").gameObject.GetComponent<Shadow>();
		detail.Score_ContentSizeFitter = transform.Find("Panel/bg/Score").gameObject.GetComponent<ContentSizeFitter>();
		detail.Win_InterFace_Score_Text = transform.Find("Panel/bg/Win_InterFace_Score").gameObject.GetComponent<Text>();
		detail.Win_InterFace_Score_Shadow = transform.Find("Panel/bg/Win_InterFace_Score").gameObject.GetComponent<Shadow>();
		detail.Win_InterFace_Score_ContentSizeFitter = transform.Find("Panel/bg/Win_InterFace_Score").gameObject.GetComponent<ContentSizeFitter>();
		detail.Image_Image = transform.Find("Panel/bg/Down/line/Image").gameObject.GetComponent<Image>();
		detail.line_Image = transform.Find("Panel/bg/Down/line").gameObject.GetComponent<Image>();
		// "Score (1)" sits under Down/startbg, not directly under bg, so it is a different object
		// from the Score above.
		detail.Score1_Text = transform.Find("Panel/bg/Down/startbg/Score (1)").gameObject.GetComponent<Text>();
		detail.Score1_Shadow = transform.Find("Panel/bg/Down/startbg/Score (1)").gameObject.GetComponent<Shadow>();
		detail.Score1_ContentSizeFitter = transform.Find("Panel/bg/Down/startbg/Score (1)").gameObject.GetComponent<ContentSizeFitter>();
		detail.Image_Image = transform.Find("Panel/bg/Down/startbg/Image").gameObject.GetComponent<Image>();
		detail.startbg_Image = transform.Find("Panel/bg/Down/startbg").gameObject.GetComponent<Image>();
		detail.Image_Image = transform.Find("Panel/bg/Down/box/Image").gameObject.GetComponent<Image>();
		detail.box_Image = transform.Find("Panel/bg/Down/box").gameObject.GetComponent<Image>();
		detail.bg_Image = transform.Find("Panel/bg").gameObject.GetComponent<Image>();
		detail.Panel_Image = transform.Find("Panel").gameObject.GetComponent<Image>();
		// AddComponent adds a new BtnAnimationBase on each call, so running this method twice
		// would put two on each button.
		BtnAnimationBase NextBtn_Button = detail.NextBtn_Button.gameObject.AddComponent<BtnAnimationBase>();
		NextBtn_Button.SetType(BtnType.NONE);
		// Next uses BtnType.NONE and Close uses BtnType.STATIC, the same setup as the close
		// buttons in the other panels.
		NextBtn_Button.SetAction(OnNextBtn);
	
		BtnAnimationBase S_CloseButton_Button = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
		S_CloseButton_Button.SetType(BtnType.STATIC);
		S_CloseButton_Button.SetAction(OnS_CloseButton);
	
		
	}
	#endregion


    #region 按钮点击事件
	/// <summary>
	/// Called by Start only after binding has finished without an exception, so an override can
	/// read detail's fields.
	/// </summary>
	public virtual void InitUI() {

	}

	public virtual void OnNextBtn() {	}

	/// <summary>
	/// An override that does not call base drops this ClosePanel call, and the close button then no
	/// longer closes the panel.
	/// </summary>
	public virtual void OnS_CloseButton() {
		UI.Instance.ClosePanel(true, false);
	}

    #endregion

}
