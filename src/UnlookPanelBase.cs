/*
 * Binds the unlock panel's claim button and its label, a Spine SkeletonGraphic and the layered
 * skill images into detail. It then routes the claim button to a handler that subclasses can
 * override. As in the sibling panels, Start binds before InitUI and logs a lookup failure instead
 * of rethrowing it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;

// Generate By Script, DO NOT modify -_-||

public class UnlookPanelBase : BasePanel {
	public UnlookPanelDetail detail;
	void Start() {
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
		detail.ClaimBtnText_Text = transform.Find("Panel/S_ClaimButton/ClaimBtnText").gameObject.GetComponent<Text>();
		detail.ClaimBtnText_Shadow = transform.Find("Panel/S_ClaimButton/ClaimBtnText").gameObject.GetComponent<Shadow>();
		detail.ClaimBtnText_ContentSizeFitter = transform.Find("Panel/S_ClaimButton/ClaimBtnText").gameObject.GetComponent<ContentSizeFitter>();
		detail.S_ClaimButton_Image = transform.Find("Panel/S_ClaimButton").gameObject.GetComponent<Image>();
		detail.S_ClaimButton_Button = transform.Find("Panel/S_ClaimButton").gameObject.GetComponent<Button>();
		// SkeletonGraphic is Spine's canvas-rendered component, so this animation is drawn inside
		// the UI hierarchy under Panel/prop.
		detail.ui_box_panel_SkeletonGraphic = transform.Find("Panel/prop/ui_box_panel").gameObject.GetComponent<Spine.Unity.SkeletonGraphic>();
		// dian sits three levels below SkillImg, so moving or renaming prop_light or light in the
		// prefab breaks this path.
		detail.dian_Image = transform.Find("Panel/SkillImg/prop_light/light/dian").gameObject.GetComponent<Image>();
		detail.light_Image = transform.Find("Panel/SkillImg/prop_light/light").gameObject.GetComponent<Image>();
		detail.SkillImg_Image = transform.Find("Panel/SkillImg").gameObject.GetComponent<Image>();
		detail.Panel_Image = transform.Find("Panel").gameObject.GetComponent<Image>();
		BtnAnimationBase S_ClaimButton_Button = detail.S_ClaimButton_Button.gameObject.AddComponent<BtnAnimationBase>();
		S_ClaimButton_Button.SetType(BtnType.STATIC);
		// Clicking does nothing in this base class; a subclass must override OnS_ClaimButton for
		// it to act.
		S_ClaimButton_Button.SetAction(OnS_ClaimButton);
	
		
	}
	#endregion


    #region 按钮点击事件
	public virtual void InitUI() {

	}

	public virtual void OnS_ClaimButton() {	}

    #endregion

}
