/*
 * Binds the terms-of-service panel's scrolling text, frame and two buttons into detail, then hooks
 * the buttons to handlers. Start runs the binding before InitUI and logs any exception instead of
 * rethrowing it. By default the close handler shuts the panel through the UI singleton, while OK
 * does nothing unless a subclass overrides it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;

// Generate By Script, DO NOT modify -_-||

public class TermsOfServicePanelBase : BasePanel {
	public TermsOfServicePanelDetail detail;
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
		// Content carries both a Text and a ContentSizeFitter, so the text's size sets the
		// scrollable area under the masked Viewport.
		detail.Content_Text = transform.Find("BgImage/Scroll View/Viewport/Content").gameObject.GetComponent<Text>();
		detail.Content_ContentSizeFitter = transform.Find("BgImage/Scroll View/Viewport/Content").gameObject.GetComponent<ContentSizeFitter>();
		detail.Viewport_Mask = transform.Find("BgImage/Scroll View/Viewport").gameObject.GetComponent<Mask>();
		detail.Viewport_Image = transform.Find("BgImage/Scroll View/Viewport").gameObject.GetComponent<Image>();
		detail.Title_Text = transform.Find("BgImage/Scroll View/Title").gameObject.GetComponent<Text>();
		// GetComponents returns every Shadow on Title as an array. In Unity UI this also includes
		// Outline components, since Outline derives from Shadow. If there are none, the array is
		// empty.
		detail.Title_Shadows = transform.Find("BgImage/Scroll View/Title").gameObject.GetComponents<Shadow>();
		detail.ScrollView_ScrollRect = transform.Find("BgImage/Scroll View").gameObject.GetComponent<ScrollRect>();
		detail.ScrollView_Image = transform.Find("BgImage/Scroll View").gameObject.GetComponent<Image>();
		detail.S_CloseButton_Image = transform.Find("BgImage/S_CloseButton").gameObject.GetComponent<Image>();
		detail.S_CloseButton_Button = transform.Find("BgImage/S_CloseButton").gameObject.GetComponent<Button>();
		detail.BgImage_Image = transform.Find("BgImage").gameObject.GetComponent<Image>();
		detail.OkText_Text = transform.Find("OKButton/OkText").gameObject.GetComponent<Text>();
		detail.OKButton_Image = transform.Find("OKButton").gameObject.GetComponent<Image>();
		detail.OKButton_Button = transform.Find("OKButton").gameObject.GetComponent<Button>();
		// As in the other panels, this adds a new BtnAnimationBase, so binding twice would stack
		// two on one button.
		BtnAnimationBase S_CloseButton_Button = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
		S_CloseButton_Button.SetType(BtnType.STATIC);
		S_CloseButton_Button.SetAction(OnS_CloseButton);
	
		BtnAnimationBase OKButton_Button = detail.OKButton_Button.gameObject.AddComponent<BtnAnimationBase>();
		OKButton_Button.SetType(BtnType.NONE);
		OKButton_Button.SetAction(OnOKButton);
	
		
	}
	#endregion


    #region 按钮点击事件
	public virtual void InitUI() {

	}

	public virtual void OnS_CloseButton() {
		// An override that does not call base.OnS_CloseButton drops this close call.
		UI.Instance.ClosePanel(true, false);
	}

	public virtual void OnOKButton() {	}

    #endregion

}
