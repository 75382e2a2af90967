/*
 * Binds the code-entry panel's UI under Panel/bg to the fields of detail and wires its submit and
 * close buttons. Start calls SetAllMemberValue, which fills each field from the child at a fixed
 * path. It then hooks BtnAnimationBase actions to OnS_CdKeyButton and OnS_CloseButton. After that
 * Start calls InitUI, so overrides see a filled detail. Unlike the empty submit hook, the close
 * hook has a default body that asks the UI singleton to close a panel.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class CdKey2PanelBase : BasePanel
{
	#region 模板方法

	public CdKey2PanelDetail detail;

	/// <summary>
	/// Errors from binding or InitUI are caught and logged. A missing child path makes Find return
	/// null and .gameObject throw, which stops binding at that field and skips InitUI.
	/// </summary>
	private void Start() {
		try {
			SetAllMemberValue();
			InitUI();
		}
		catch(Exception e) {
			Debug.LogError("UI error :" + e);
		}
	}
	

	public void SetAllMemberValue() {
		// Child names such as "CdKeyText (1)" include the space and parentheses, and they must
		// match the hierarchy exactly.
		detail.CdKeyText1_Text = 
			transform.Find("Panel/bg/Image/CdKeyText (1)").gameObject.GetComponent<Text>();
			
		detail.CdKeyText1_Shadow = 
			transform.Find("Panel/bg/Image/CdKeyText (1)").gameObject.GetComponent<Shadow>();
			
		detail.CdKeyText1_ContentSizeFitter = 
			transform.Find("Panel/bg/Image/CdKeyText (1)").gameObject.GetComponent<ContentSizeFitter>();
			
		detail.CdKeyText_Text = 
			transform.Find("Panel/bg/Image/S_CdKeyButton/CdKeyText").gameObject.GetComponent<Text>();
			
		detail.CdKeyText_Shadow = 
			transform.Find("Panel/bg/Image/S_CdKeyButton/CdKeyText").gameObject.GetComponent<Shadow>();
			
		detail.CdKeyText_ContentSizeFitter = 
			transform.Find("Panel/bg/Image/S_CdKeyButton/CdKeyText").gameObject.GetComponent<ContentSizeFitter>();
			
		detail.S_CdKeyButton_Image = 
			transform.Find("Panel/bg/Image/S_CdKeyButton").gameObject.GetComponent<Image>();
			
		detail.S_CdKeyButton_Button = 
			transform.Find("Panel/bg/Image/S_CdKeyButton").gameObject.GetComponent<Button>();
			
		detail.Image_Image = 
			transform.Find("Panel/bg/Image/Image").gameObject.GetComponent<Image>();
			
		detail.CdKeyText2_Text = 
			transform.Find("Panel/bg/Image/CdKeyText (2)").gameObject.GetComponent<Text>();
			
		detail.CdKeyText2_Shadow = 
			transform.Find("Panel/bg/Image/CdKeyText (2)").gameObject.GetComponent<Shadow>();
			
		detail.CdKeyText2_ContentSizeFitter = 
			transform.Find("Panel/bg/Image/CdKeyText (2)").gameObject.GetComponent<ContentSizeFitter>();
			
		detail.CdKeyText3_Text = 
			transform.Find("Panel/bg/Image/CdKeyText (3)").gameObject.GetComponent<Text>();
			
		detail.CdKeyText3_Shadow = 
			transform.Find("Panel/bg/Image/CdKeyText (3)").gameObject.GetComponent<Shadow>();
			
		detail.CdKeyText3_ContentSizeFitter = 
			transform.Find("Panel/bg/Image/CdKeyText (3)").gameObject.GetComponent<ContentSizeFitter>();
			
		// This overwrites the Image_Image set from Panel/bg/Image/Image, so afterwards the field
		// refers to the Image on Panel/bg/Image itself.
		detail.Image_Image = 
			transform.Find("Panel/bg/Image").gameObject.GetComponent<Image>();
			
		detail.Titlebg_Image = 
			transform.Find("Panel/bg/Titlebg").gameObject.GetComponent<Image>();
			
		detail.S_CloseButton_Image = 
			transform.Find("Panel/bg/S_CloseButton").gameObject.GetComponent<Image>();
			
		detail.S_CloseButton_Button = 
			transform.Find("Panel/bg/S_CloseButton").gameObject.GetComponent<Button>();
			
		detail.Title_Text = 
			transform.Find("Panel/bg/Title").gameObject.GetComponent<Text>();
			
		detail.Title_Shadow = 
			transform.Find("Panel/bg/Title").gameObject.GetComponent<Shadow>();
			
		detail.Title_ContentSizeFitter = 
			transform.Find("Panel/bg/Title").gameObject.GetComponent<ContentSizeFitter>();
			
		// Placeholder and Text are children of the InputField; each is bound as its own Text
		// field, alongside the InputField component bound further down.
		detail.Placeholder_Text = 
			transform.Find("Panel/bg/InputField/Placeholder").gameObject.GetComponent<Text>();
			
		detail.Text_Text = 
			transform.Find("Panel/bg/InputField/Text").gameObject.GetComponent<Text>();
			
		detail.InputField_Image = 
			transform.Find("Panel/bg/InputField").gameObject.GetComponent<Image>();
			
		detail.InputField_InputField = 
			transform.Find("Panel/bg/InputField").gameObject.GetComponent<InputField>();
			
		detail.bg_Image = 
			transform.Find("Panel/bg").gameObject.GetComponent<Image>();
			
		detail.Panel_Image = 
			transform.Find("Panel").gameObject.GetComponent<Image>();
		
			
		
		// Both buttons get a new BtnAnimationBase each time this runs. The handlers passed are the
		// virtual methods below, so a subclass's overrides are what the buttons invoke.
		BtnAnimationBase s_CdKeyButtonBtn = detail.S_CdKeyButton_Button.gameObject.AddComponent<BtnAnimationBase>();
		s_CdKeyButtonBtn.SetType(BtnType.STATIC);
		s_CdKeyButtonBtn.SetAction(OnS_CdKeyButton);
		
		BtnAnimationBase s_CloseButtonBtn = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
		s_CloseButtonBtn.SetType(BtnType.STATIC);
		s_CloseButtonBtn.SetAction(OnS_CloseButton);
		
	}
	#endregion
	
	#region ScriptGenerator

	public virtual void InitUI() {
	}

	public virtual void OnS_CdKeyButton() {
	}

	/// <summary>
	/// Subclasses that override this replace the ClosePanel call unless they invoke
	/// base.OnS_CloseButton().
	/// </summary>
	public virtual void OnS_CloseButton() {
        UI.Instance.ClosePanel(true,false);
	}


	#endregion
}
