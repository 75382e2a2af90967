/*
 * Finds the widgets of a loss panel with a score, a level title, a retry button and a close
 * button, and stores them in the detail object. Unity's single Start call looks up and wires
 * everything first and then calls InitUI, so overrides of InitUI and the handlers can rely on the
 * filled references. The retry handler is empty and left for subclasses. Close asks the UI
 * singleton to close the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;

public class LoseChinaPanelBase : BasePanel
{
	/// <summary>
	/// SetAllMemberValue writes every component reference into this object.
	/// </summary>
	public LoseChinaPanelDetail detail;

    // Use this for initialization
    void Start()
	{
		// A failed lookup is logged, and InitUI is then skipped for this panel.
		try
		{
			SetAllMemberValue();
			InitUI();
        }
		catch (System.Exception e)
		{
			Debug.LogError("UI error :" + e);
		}
	}

	public void SetAllMemberValue()
	{
		// Each path is relative to this panel. A missing child makes Find return null and the
		// .gameObject access throw, which stops the remaining lookups.
		detail.mask_Image = this.transform.Find("mask").gameObject.GetComponent<Image>();
		detail.Fail_InterFace_Restart1_Text = this.transform.Find("Panel/bg/Fail_InterFace_Restart (1)").gameObject.GetComponent<Text>();
		detail.Fail_InterFace_Restart1_Shadow = this.transform.Find("Panel/bg/Fail_InterFace_Restart (1)").gameObject.GetComponent<Shadow>();
		detail.Fail_InterFace_Restart1_ContentSizeFitter = this.transform.Find("Panel/bg/Fail_InterFace_Restart (1)").gameObject.GetComponent<ContentSizeFitter>();
		detail.Win_InterFace_Score_Text = this.transform.Find("Panel/bg/Image/Win_InterFace_Score").gameObject.GetComponent<Text>();
		detail.Win_InterFace_Score_Shadow = this.transform.Find("Panel/bg/Image/Win_InterFace_Score").gameObject.GetComponent<Shadow>();
		detail.Win_InterFace_Score_ContentSizeFitter = this.transform.Find("Panel/bg/Image/Win_InterFace_Score").gameObject.GetComponent<ContentSizeFitter>();
		detail.Score_Text = this.transform.Find("Panel/bg/Image/Score").gameObject.GetComponent<Text>();
		detail.Score_Shadow = this.transform.Find("Panel/bg/Image/Score").gameObject.GetComponent<Shadow>();
		detail.Score_ContentSizeFitter = this.transform.Find("Panel/bg/Image/Score").gameObject.GetComponent<ContentSizeFitter>();
		detail.Image_Image = this.transform.Find("Panel/bg/Image").gameObject.GetComponent<Image>();
		detail.center_Image = this.transform.Find("Panel/bg/center").gameObject.GetComponent<Image>();
		detail.Level_Interface_Level_S_Text = this.transform.Find("Panel/bg/Titlebg/Level_Interface_Level_S").gameObject.GetComponent<Text>();
		detail.Level_Interface_Level_S_Shadow = this.transform.Find("Panel/bg/Titlebg/Level_Interface_Level_S").gameObject.GetComponent<Shadow>();
		detail.Level_Interface_Level_S_ContentSizeFitter = this.transform.Find("Panel/bg/Titlebg/Level_Interface_Level_S").gameObject.GetComponent<ContentSizeFitter>();
		// Image_Image was already set from Panel/bg/Image, and this write replaces it, leaving the
		// field on the title background's image.
		detail.Image_Image = this.transform.Find("Panel/bg/Titlebg/Image").gameObject.GetComponent<Image>();
		detail.Titlebg_Image = this.transform.Find("Panel/bg/Titlebg").gameObject.GetComponent<Image>();
		detail.Fail_InterFace_Restart_Text = this.transform.Find("Panel/bg/RetrytBtn/Fail_InterFace_Restart").gameObject.GetComponent<Text>();
		detail.Fail_InterFace_Restart_Shadow = this.transform.Find("Panel/bg/RetrytBtn/Fail_InterFace_Restart").gameObject.GetComponent<Shadow>();
		detail.Fail_InterFace_Restart_ContentSizeFitter = this.transform.Find("Panel/bg/RetrytBtn/Fail_InterFace_Restart").gameObject.GetComponent<ContentSizeFitter>();
		detail.RetrytBtn_Image = this.transform.Find("Panel/bg/RetrytBtn").gameObject.GetComponent<Image>();
		detail.RetrytBtn_Button = this.transform.Find("Panel/bg/RetrytBtn").gameObject.GetComponent<Button>();
		detail.S_CloseButton_Image = this.transform.Find("Panel/bg/S_CloseButton").gameObject.GetComponent<Image>();
		detail.S_CloseButton_Button = this.transform.Find("Panel/bg/S_CloseButton").gameObject.GetComponent<Button>();
		detail.bg_Image = this.transform.Find("Panel/bg").gameObject.GetComponent<Image>();
		detail.Panel_Image = this.transform.Find("Panel").gameObject.GetComponent<Image>();
		// Each call adds a fresh BtnAnimationBase. The handler passed in is a virtual method
		// group, so a subclass override receives the click.
		BtnAnimationBase retryButtonAnim = detail.RetrytBtn_Button.gameObject.AddComponent<BtnAnimationBase>();
		retryButtonAnim.SetType(BtnType.NONE);
		retryButtonAnim.SetAction(OnRetrytBtn);
		BtnAnimationBase closeButtonAnim = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
		// Only the close button uses BtnType.STATIC here. Retry uses BtnType.NONE.
		closeButtonAnim.SetType(BtnType.STATIC);
		closeButtonAnim.SetAction(OnS_CloseButton);
    }
	// Initialize UI componnets
	public virtual void InitUI()
	{
	}
	/// <summary>
	/// Empty retry hook for a subclass to override.
	/// </summary>
	public virtual void OnRetrytBtn()
	{
    }
	public virtual void OnS_CloseButton()
	{
		// An override that skips base means this close request is never made.
		UI.Instance.ClosePanel(true,false);
    }
}
