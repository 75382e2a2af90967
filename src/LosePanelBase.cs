/*
 * Finds the widgets of the level-failed panel, including star grids, score and level texts, four
 * buttons and a Spine skeleton graphic for a finger, and stores them in the detail object. Start
 * runs once, filling detail and wiring the buttons before InitUI, so overrides see complete
 * references. Every button routes to a virtual handler. Only the close handler has a body here,
 * asking the UI singleton to close the panel. The two retry handlers and the restore handler are
 * empty and left for subclasses.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;
using Spine.Unity;

public class LosePanelBase : BasePanel
{
	/// <summary>
	/// Every reference found by SetAllMemberValue is stored here and nowhere else.
	/// </summary>
	public LosePanelDetail detail;

    // Use this for initialization
    void Start()
	{
		// An exception in the lookups is logged, and the lookups after it and InitUI do not run.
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

    public void candy2()
    { 
    }

	public void SetAllMemberValue()
	{
		// Star3_ft through Star5_ft are first read from StarGrid_ft, then written again from
		// StarGrid (1)_ft further down. The later values stand, so after this method those three
		// fields point into the second grid. Star6_ft and Star7_ft stay on the first grid.
		detail.Star3_ft_Image = this.transform.Find("bg_ft/StarGrid_ft/Star (3)_ft").gameObject.GetComponent<Image>();
		detail.Star4_ft_Image = this.transform.Find("bg_ft/StarGrid_ft/Star (4)_ft").gameObject.GetComponent<Image>();
		detail.Star5_ft_Image = this.transform.Find("bg_ft/StarGrid_ft/Star (5)_ft").gameObject.GetComponent<Image>();
		detail.Star6_ft_Image = this.transform.Find("bg_ft/StarGrid_ft/Star (6)_ft").gameObject.GetComponent<Image>();
		detail.Star7_ft_Image = this.transform.Find("bg_ft/StarGrid_ft/Star (7)_ft").gameObject.GetComponent<Image>();
		detail.StarGrid_ft_GridLayoutGroup = this.transform.Find("bg_ft/StarGrid_ft").gameObject.GetComponent<GridLayoutGroup>();
		// WinNexTime only has its Text fetched, unlike most labels, which also fetch Shadow and
		// ContentSizeFitter.
		detail.WinNexTime_Text = this.transform.Find("bg_ft/WinNexTime").gameObject.GetComponent<Text>();
		detail.Fail_InterFace_Restart_ft_Text = this.transform.Find("bg_ft/Retryt_Button/Fail_InterFace_Restart_ft").gameObject.GetComponent<Text>();
		detail.Fail_InterFace_Restart_ft_Shadow = this.transform.Find("bg_ft/Retryt_Button/Fail_InterFace_Restart_ft").gameObject.GetComponent<Shadow>();
		detail.Fail_InterFace_Restart_ft_ContentSizeFitter = this.transform.Find("bg_ft/Retryt_Button/Fail_InterFace_Restart_ft").gameObject.GetComponent<ContentSizeFitter>();
		detail.Retryt_Button_Image = this.transform.Find("bg_ft/Retryt_Button").gameObject.GetComponent<Image>();
		detail.Retryt_Button_Button = this.transform.Find("bg_ft/Retryt_Button").gameObject.GetComponent<Button>();
		detail.S_CloseButton_Image = this.transform.Find("bg_ft/S_CloseButton").gameObject.GetComponent<Image>();
		detail.S_CloseButton_Button = this.transform.Find("bg_ft/S_CloseButton").gameObject.GetComponent<Button>();
		detail.Score_ft_Text = this.transform.Find("bg_ft/Score_ft").gameObject.GetComponent<Text>();
		detail.Score_ft_Shadow = this.transform.Find("bg_ft/Score_ft").gameObject.GetComponent<Shadow>();
		detail.Score_ft_ContentSizeFitter = this.transform.Find("bg_ft/Score_ft").gameObject.GetComponent<ContentSizeFitter>();
		detail.Star1_ft_Image = this.transform.Find("bg_ft/StarGrid (1)_ft/Star1_ft").gameObject.GetComponent<Image>();
		detail.Star2_ft_Image = this.transform.Find("bg_ft/StarGrid (1)_ft/Star2_ft").gameObject.GetComponent<Image>();
		detail.Star3_ft_Image = this.transform.Find("bg_ft/StarGrid (1)_ft/Star3_ft").gameObject.GetComponent<Image>();
		detail.Star4_ft_Image = this.transform.Find("bg_ft/StarGrid (1)_ft/Star4_ft").gameObject.GetComponent<Image>();
		// loveicon_ft is nested under Star5_ft, so the path must include the parent star.
		detail.loveicon_ft_Image = this.transform.Find("bg_ft/StarGrid (1)_ft/Star5_ft/loveicon_ft").gameObject.GetComponent<Image>();
		detail.Star5_ft_Image = this.transform.Find("bg_ft/StarGrid (1)_ft/Star5_ft").gameObject.GetComponent<Image>();
		detail.StarGrid1_ft_GridLayoutGroup = this.transform.Find("bg_ft/StarGrid (1)_ft").gameObject.GetComponent<GridLayoutGroup>();
		detail.Level_Interface_LevelS_ft_Text = this.transform.Find("bg_ft/Level_Interface_LevelS_ft").gameObject.GetComponent<Text>();
		detail.Level_Interface_LevelS_ft_Shadow = this.transform.Find("bg_ft/Level_Interface_LevelS_ft").gameObject.GetComponent<Shadow>();
		detail.Level_Interface_LevelS_ft_ContentSizeFitter = this.transform.Find("bg_ft/Level_Interface_LevelS_ft").gameObject.GetComponent<ContentSizeFitter>();
		detail.center_Image = this.transform.Find("bg_ft/center").gameObject.GetComponent<Image>();
		detail.Retryt_Button2text_Text = this.transform.Find("bg_ft/Retryt_Button2/Retryt_Button2text").gameObject.GetComponent<Text>();
		detail.Retryt_Button2text_Shadow = this.transform.Find("bg_ft/Retryt_Button2/Retryt_Button2text").gameObject.GetComponent<Shadow>();
		detail.Retryt_Button2text_ContentSizeFitter = this.transform.Find("bg_ft/Retryt_Button2/Retryt_Button2text").gameObject.GetComponent<ContentSizeFitter>();
		detail.Retryt_Button2_Image = this.transform.Find("bg_ft/Retryt_Button2").gameObject.GetComponent<Image>();
		detail.Retryt_Button2_Button = this.transform.Find("bg_ft/Retryt_Button2").gameObject.GetComponent<Button>();
		detail.MskBG_Image = this.transform.Find("bg_ft/MskBG").gameObject.GetComponent<Image>();
		detail.RestreText_Text = this.transform.Find("bg_ft/RestreBtn/RestreText").gameObject.GetComponent<Text>();
		detail.RestreText_Shadow = this.transform.Find("bg_ft/RestreBtn/RestreText").gameObject.GetComponent<Shadow>();
		detail.RestreImage_Image = this.transform.Find("bg_ft/RestreBtn/RestreImage").gameObject.GetComponent<Image>();
		// SkeletonGraphic is the Spine runtime's UI component, imported through Spine.Unity at the
		// top of the file.
		detail.finger_SkeletonGraphic = this.transform.Find("bg_ft/RestreBtn/finger").gameObject.GetComponent<SkeletonGraphic>();
		detail.RestreBtn_Image = this.transform.Find("bg_ft/RestreBtn").gameObject.GetComponent<Image>();
		detail.RestreBtn_Button = this.transform.Find("bg_ft/RestreBtn").gameObject.GetComponent<Button>();
		detail.bg_ft_Image = this.transform.Find("bg_ft").gameObject.GetComponent<Image>();
		// Four BtnAnimationBase components are added, one per button, and another set is added on
		// each repeated call. Handlers are virtual method groups, so overrides in a subclass are
		// the ones invoked.
		BtnAnimationBase retryButtonAnim = detail.Retryt_Button_Button.gameObject.AddComponent<BtnAnimationBase>();
		retryButtonAnim.SetType(BtnType.NONE);
		retryButtonAnim.SetAction(OnRetryt_Button);
		BtnAnimationBase closeButtonAnim = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
		// As in the other panels, the close button alone gets BtnType.STATIC, while the other
		// three get BtnType.NONE.
		closeButtonAnim.SetType(BtnType.STATIC);
		closeButtonAnim.SetAction(OnS_CloseButton);
		BtnAnimationBase retryButton2Anim = detail.Retryt_Button2_Button.gameObject.AddComponent<BtnAnimationBase>();
		retryButton2Anim.SetType(BtnType.NONE);
		retryButton2Anim.SetAction(OnRetryt_Button2);
		BtnAnimationBase restoreButtonAnim = detail.RestreBtn_Button.gameObject.AddComponent<BtnAnimationBase>();
		restoreButtonAnim.SetType(BtnType.NONE);
		restoreButtonAnim.SetAction(OnRestreBtn);
    }
	// Initialize UI componnets
	public virtual void InitUI()
	{
	}
	/// <summary>
	/// Empty hook for the first retry button, for a subclass to override.
	/// </summary>
	public virtual void OnRetryt_Button()
	{
    }
	public virtual void OnS_CloseButton()
	{
		// If an override skips base, this close request is not made.
		UI.Instance.ClosePanel(true,false);
    }
	/// <summary>
	/// Empty hook for the second retry button, a separate handler from the first.
	/// </summary>
	public virtual void OnRetryt_Button2()
	{
    }
	/// <summary>
	/// Empty hook for the restore button, for a subclass to override.
	/// </summary>
	public virtual void OnRestreBtn()
	{
    }
}
