/*
 * Binds the reward panel's title, skill image, remark texts and two buttons into detail, then
 * routes both buttons to empty virtual handlers for a subclass to fill. Start calls
 * SetAllMemberValue before InitUI inside one try. An exception from a missing child or a null
 * detail is therefore logged, and InitUI is skipped.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;

// Generate By Script, DO NOT modify -_-||

public class VipRewardChinaPanelBase : BasePanel {
	public VipRewardChinaPanelDetail detail;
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
		// Each text label is bound as a trio of Text, Shadow and ContentSizeFitter. The field
		// names drop the space and brackets from the child name, so "Fail_InterFace_Restart (1)"
		// becomes Fail_InterFace_Restart1.
		detail.Fail_InterFace_Restart1_Text = transform.Find("Panel/bg/Image/SkillImg/Fail_InterFace_Restart (1)").gameObject.GetComponent<Text>();
		detail.Fail_InterFace_Restart1_Shadow = transform.Find("Panel/bg/Image/SkillImg/Fail_InterFace_Restart (1)").gameObject.GetComponent<Shadow>();
		detail.Fail_InterFace_Restart1_ContentSizeFitter = transform.Find("Panel/bg/Image/SkillImg/Fail_InterFace_Restart (1)").gameObject.GetComponent<ContentSizeFitter>();
		detail.SkillImg_Image = transform.Find("Panel/bg/Image/SkillImg").gameObject.GetComponent<Image>();
		detail.SkillRemark_Text = transform.Find("Panel/bg/Image/SkillRemark").gameObject.GetComponent<Text>();
		detail.SkillRemark_Shadow = transform.Find("Panel/bg/Image/SkillRemark").gameObject.GetComponent<Shadow>();
		detail.SkillRemark_ContentSizeFitter = transform.Find("Panel/bg/Image/SkillRemark").gameObject.GetComponent<ContentSizeFitter>();
		detail.Image_Image = transform.Find("Panel/bg/Image").gameObject.GetComponent<Image>();
		detail.Level_Interface_Level_S_Text = transform.Find("Panel/bg/Titlebg/Level_Interface_Level_S").gameObject.GetComponent<Text>();
		detail.Level_Interface_Level_S_Shadow = transform.Find("Panel/bg/Titlebg/Level_Interface_Level_S").gameObject.GetComponent<Shadow>();
		detail.Level_Interface_Level_S_ContentSizeFitter = transform.Find("Panel/bg/Titlebg/Level_Interface_Level_S").gameObject.GetComponent<ContentSizeFitter>();
		detail.Titlebg_Image = transform.Find("Panel/bg/Titlebg").gameObject.GetComponent<Image>();
		// This label sits under RetrytBtn, so its path must change along with the button if the
		// button is renamed or moved.
		detail.Fail_InterFace_Restart_Text = transform.Find("Panel/bg/RetrytBtn/Fail_InterFace_Restart").gameObject.GetComponent<Text>();
		detail.Fail_InterFace_Restart_Shadow = transform.Find("Panel/bg/RetrytBtn/Fail_InterFace_Restart").gameObject.GetComponent<Shadow>();
		detail.Fail_InterFace_Restart_ContentSizeFitter = transform.Find("Panel/bg/RetrytBtn/Fail_InterFace_Restart").gameObject.GetComponent<ContentSizeFitter>();
		detail.RetrytBtn_Image = transform.Find("Panel/bg/RetrytBtn").gameObject.GetComponent<Image>();
		detail.RetrytBtn_Button = transform.Find("Panel/bg/RetrytBtn").gameObject.GetComponent<Button>();
		detail.Button_Image = transform.Find("Panel/bg/Button").gameObject.GetComponent<Image>();
		detail.Button_Button = transform.Find("Panel/bg/Button").gameObject.GetComponent<Button>();
		detail.bg_Image = transform.Find("Panel/bg").gameObject.GetComponent<Image>();
		detail.Panel_Image = transform.Find("Panel").gameObject.GetComponent<Image>();
		// Both buttons here use BtnType.NONE, while every close button in these panels uses
		// STATIC.
		BtnAnimationBase RetrytBtn_Button = detail.RetrytBtn_Button.gameObject.AddComponent<BtnAnimationBase>();
		RetrytBtn_Button.SetType(BtnType.NONE);
		// OnRetrytBtn and OnButton are bound as delegates to virtual methods, so on click a
		// subclass override replaces the empty bodies below.
		RetrytBtn_Button.SetAction(OnRetrytBtn);
	
		BtnAnimationBase Button_Button = detail.Button_Button.gameObject.AddComponent<BtnAnimationBase>();
		Button_Button.SetType(BtnType.NONE);
		Button_Button.SetAction(OnButton);
	
		
	}
	#endregion


    #region 按钮点击事件
	/// <summary>
	/// Called by Start only after SetAllMemberValue has finished without an exception.
	/// </summary>
	public virtual void InitUI() {

	}

	public virtual void OnRetrytBtn() {	}

	public virtual void OnButton() {	}

    #endregion

}
