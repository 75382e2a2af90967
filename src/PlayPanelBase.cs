/*
 * Builds the base for a level start panel: once Unity starts the component, it looks up the
 * panel's child UI components by hierarchy path, stores them in `detail`, attaches a
 * `BtnAnimationBase` to each clickable button, and then runs the `InitUI` hook. Each button is
 * routed to a virtual `On...` handler. Every handler except close is empty, so a derived panel
 * supplies the behaviour by overriding `InitUI` and the handlers it needs. The lookups must finish
 * before `InitUI` runs, because overrides read the references that `SetAllMemberValue` just filled
 * in.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;
public class PlayPanelBase : BasePanel
{
	/// <summary>
	/// Receives every component reference found by `SetAllMemberValue`. If this is a reference type
	/// left null, the first assignment throws and `Start` only logs the error.
	/// </summary>
	public PlayPanelDetail detail;
	/// <summary>
	/// Unity calls `Start` once, before the component's first frame update. The lookups run first
	/// so that `InitUI` overrides see populated fields. A throw in either step skips everything
	/// after it.
	/// </summary>
	void Start ()
	{
		try{
			SetAllMemberValue();
			InitUI();
		}catch(Exception e)
		{
			// Lookups already made stay assigned, but later ones, the button wiring and `InitUI`
			// do not run, so the panel can end up partly set up with only this log line as a sign.
			Debug.LogError("UI error :" + e);
		}
	}
	public void candy2(){}
	
	/// <summary>
	/// Every path is relative to this panel's transform and must match the hierarchy names exactly.
	/// `Transform.Find` returns null for a missing path, so the `.gameObject` access then throws. A
	/// missing component makes `GetComponent` return null without throwing, and the failure only
	/// appears when that field is used.
	/// </summary>
	public void SetAllMemberValue ()
	{
		detail.Level_Interface_Level_S_Text = transform.Find("bg/Titlebg/Level_Interface_Level_S").gameObject.GetComponent<Text>();
		detail.Level_Interface_Level_S_ContentSizeFitter = transform.Find("bg/Titlebg/Level_Interface_Level_S").gameObject.GetComponent<ContentSizeFitter>();
		detail.Level_Interface_Level_S_Shadow = transform.Find("bg/Titlebg/Level_Interface_Level_S").gameObject.GetComponent<Shadow>();
		detail.t23Image_Image = transform.Find("bg/Titlebg/t23Image").gameObject.GetComponent<Image>();
		detail.Titlebg_Image = transform.Find("bg/Titlebg").gameObject.GetComponent<Image>();
		detail.TextRemark_Text = transform.Find("bg/TextRemark").gameObject.GetComponent<Text>();
		detail.TextRemark_Shadow = transform.Find("bg/TextRemark").gameObject.GetComponent<Shadow>();
		detail.TextRemark_ContentSizeFitter = transform.Find("bg/TextRemark").gameObject.GetComponent<ContentSizeFitter>();
		// Names such as "star3 (1)" include the space and parentheses that the hierarchy gives to
		// duplicated objects, so renaming those objects breaks these paths.
		detail.star31_Image = transform.Find("bg/star3 (1)").gameObject.GetComponent<Image>();
		detail.star11_Image = transform.Find("bg/star1 (1)").gameObject.GetComponent<Image>();
		detail.star21_Image = transform.Find("bg/star2 (1)").gameObject.GetComponent<Image>();
		detail.star1_Image = transform.Find("bg/star1").gameObject.GetComponent<Image>();
		detail.star2_Image = transform.Find("bg/star2").gameObject.GetComponent<Image>();
		detail.star3_Image = transform.Find("bg/star3").gameObject.GetComponent<Image>();
		detail.Common_Start_Text = transform.Find("bg/StartButton/Common_Start").gameObject.GetComponent<Text>();
		detail.Common_Start_Shadow = transform.Find("bg/StartButton/Common_Start").gameObject.GetComponent<Shadow>();
		detail.Common_Start_ContentSizeFitter = transform.Find("bg/StartButton/Common_Start").gameObject.GetComponent<ContentSizeFitter>();
		detail.StartButton_Image = transform.Find("bg/StartButton").gameObject.GetComponent<Image>();
		detail.StartButton_Button = transform.Find("bg/StartButton").gameObject.GetComponent<Button>();
		// The three skill buttons share field names such as `Count_Text`, `SelectImg_Image`,
		// `RDImage_Image`, `Icon_Image`, `xianshi_Image`, `addimage_Image` and the `openRemark`
		// fields. Each later block overwrites the same fields, so only the per-button fields
		// (`S_SkillPlayButtonN_*` and `Image_Image`/`Image1_Image`/`Image2_Image`) keep one
		// reference per button.
		detail.Image_Image = transform.Find("bg/SkillFather/S_SkillPlayButton1/Image").gameObject.GetComponent<Image>();
		detail.Count_Text = transform.Find("bg/SkillFather/S_SkillPlayButton1/Icon/RDImage/Count").gameObject.GetComponent<Text>();
		detail.Count_Shadow = transform.Find("bg/SkillFather/S_SkillPlayButton1/Icon/RDImage/Count").gameObject.GetComponent<Shadow>();
		detail.Count_ContentSizeFitter = transform.Find("bg/SkillFather/S_SkillPlayButton1/Icon/RDImage/Count").gameObject.GetComponent<ContentSizeFitter>();
		detail.SelectImg_Image = transform.Find("bg/SkillFather/S_SkillPlayButton1/Icon/RDImage/SelectImg").gameObject.GetComponent<Image>();
		detail.addimage_Image = transform.Find("bg/SkillFather/S_SkillPlayButton1/Icon/RDImage/addimage").gameObject.GetComponent<Image>();
		detail.RDImage_Image = transform.Find("bg/SkillFather/S_SkillPlayButton1/Icon/RDImage").gameObject.GetComponent<Image>();
		detail.xianshi_Image = transform.Find("bg/SkillFather/S_SkillPlayButton1/Icon/xianshi").gameObject.GetComponent<Image>();
		detail.Icon_Image = transform.Find("bg/SkillFather/S_SkillPlayButton1/Icon").gameObject.GetComponent<Image>();
		detail.openRemark_Text = transform.Find("bg/SkillFather/S_SkillPlayButton1/openRemark").gameObject.GetComponent<Text>();
		detail.openRemark_Shadow = transform.Find("bg/SkillFather/S_SkillPlayButton1/openRemark").gameObject.GetComponent<Shadow>();
		detail.openRemark_ContentSizeFitter = transform.Find("bg/SkillFather/S_SkillPlayButton1/openRemark").gameObject.GetComponent<ContentSizeFitter>();
		detail.S_SkillPlayButton1_Button = transform.Find("bg/SkillFather/S_SkillPlayButton1").gameObject.GetComponent<Button>();
		detail.S_SkillPlayButton1_SkillPlayBtn = transform.Find("bg/SkillFather/S_SkillPlayButton1").gameObject.GetComponent<SkillPlayBtn>();
		detail.S_SkillPlayButton1_Image = transform.Find("bg/SkillFather/S_SkillPlayButton1").gameObject.GetComponent<Image>();
		// Second skill button. The shared fields assigned here replace button 1's references until
		// the next block replaces them again.
		detail.Image1_Image = transform.Find("bg/SkillFather/S_SkillPlayButton2/Image (1)").gameObject.GetComponent<Image>();
		detail.openRemark_Text = transform.Find("bg/SkillFather/S_SkillPlayButton2/openRemark").gameObject.GetComponent<Text>();
		detail.openRemark_Shadow = transform.Find("bg/SkillFather/S_SkillPlayButton2/openRemark").gameObject.GetComponent<Shadow>();
		detail.openRemark_ContentSizeFitter = transform.Find("bg/SkillFather/S_SkillPlayButton2/openRemark").gameObject.GetComponent<ContentSizeFitter>();
		detail.xianshi_Image = transform.Find("bg/SkillFather/S_SkillPlayButton2/Icon/xianshi").gameObject.GetComponent<Image>();
		detail.Count_Text = transform.Find("bg/SkillFather/S_SkillPlayButton2/Icon/RDImage/Count").gameObject.GetComponent<Text>();
		detail.Count_Shadow = transform.Find("bg/SkillFather/S_SkillPlayButton2/Icon/RDImage/Count").gameObject.GetComponent<Shadow>();
		detail.Count_ContentSizeFitter = transform.Find("bg/SkillFather/S_SkillPlayButton2/Icon/RDImage/Count").gameObject.GetComponent<ContentSizeFitter>();
		detail.SelectImg_Image = transform.Find("bg/SkillFather/S_SkillPlayButton2/Icon/RDImage/SelectImg").gameObject.GetComponent<Image>();
		detail.addimage_Image = transform.Find("bg/SkillFather/S_SkillPlayButton2/Icon/RDImage/addimage").gameObject.GetComponent<Image>();
		detail.RDImage_Image = transform.Find("bg/SkillFather/S_SkillPlayButton2/Icon/RDImage").gameObject.GetComponent<Image>();
		detail.Icon_Image = transform.Find("bg/SkillFather/S_SkillPlayButton2/Icon").gameObject.GetComponent<Image>();
		detail.S_SkillPlayButton2_Button = transform.Find("bg/SkillFather/S_SkillPlayButton2").gameObject.GetComponent<Button>();
		detail.S_SkillPlayButton2_SkillPlayBtn = transform.Find("bg/SkillFather/S_SkillPlayButton2").gameObject.GetComponent<SkillPlayBtn>();
		detail.S_SkillPlayButton2_Image = transform.Find("bg/SkillFather/S_SkillPlayButton2").gameObject.GetComponent<Image>();
		// Third skill button. These are the assignments that remain, so after this method the
		// shared `Count`, `SelectImg`, `addimage`, `RDImage`, `xianshi`, `Icon` and `openRemark`
		// fields refer to `S_SkillPlayButton3`'s children.
		detail.Image2_Image = transform.Find("bg/SkillFather/S_SkillPlayButton3/Image (2)").gameObject.GetComponent<Image>();
		detail.xianshi_Image = transform.Find("bg/SkillFather/S_SkillPlayButton3/Icon/xianshi").gameObject.GetComponent<Image>();
		detail.Count_Text = transform.Find("bg/SkillFather/S_SkillPlayButton3/Icon/RDImage/Count").gameObject.GetComponent<Text>();
		detail.Count_Shadow = transform.Find("bg/SkillFather/S_SkillPlayButton3/Icon/RDImage/Count").gameObject.GetComponent<Shadow>();
		detail.Count_ContentSizeFitter = transform.Find("bg/SkillFather/S_SkillPlayButton3/Icon/RDImage/Count").gameObject.GetComponent<ContentSizeFitter>();
		detail.SelectImg_Image = transform.Find("bg/SkillFather/S_SkillPlayButton3/Icon/RDImage/SelectImg").gameObject.GetComponent<Image>();
		detail.addimage_Image = transform.Find("bg/SkillFather/S_SkillPlayButton3/Icon/RDImage/addimage").gameObject.GetComponent<Image>();
		detail.RDImage_Image = transform.Find("bg/SkillFather/S_SkillPlayButton3/Icon/RDImage").gameObject.GetComponent<Image>();
		detail.Icon_Image = transform.Find("bg/SkillFather/S_SkillPlayButton3/Icon").gameObject.GetComponent<Image>();
		detail.openRemark_Text = transform.Find("bg/SkillFather/S_SkillPlayButton3/openRemark").gameObject.GetComponent<Text>();
		detail.openRemark_Shadow = transform.Find("bg/SkillFather/S_SkillPlayButton3/openRemark").gameObject.GetComponent<Shadow>();
		detail.openRemark_ContentSizeFitter = transform.Find("bg/SkillFather/S_SkillPlayButton3/openRemark").gameObject.GetComponent<ContentSizeFitter>();
		detail.S_SkillPlayButton3_Button = transform.Find("bg/SkillFather/S_SkillPlayButton3").gameObject.GetComponent<Button>();
		detail.S_SkillPlayButton3_SkillPlayBtn = transform.Find("bg/SkillFather/S_SkillPlayButton3").gameObject.GetComponent<SkillPlayBtn>();
		detail.S_SkillPlayButton3_Image = transform.Find("bg/SkillFather/S_SkillPlayButton3").gameObject.GetComponent<Image>();
		// The grid layout that arranges the three skill buttons.
		detail.SkillFather_GridLayoutGroup = transform.Find("bg/SkillFather").gameObject.GetComponent<GridLayoutGroup>();
		detail.S_CloseButton_Image = transform.Find("bg/S_CloseButton").gameObject.GetComponent<Image>();
		detail.S_CloseButton_Button = transform.Find("bg/S_CloseButton").gameObject.GetComponent<Button>();
		// `HasVideoBtn` holds a second start button and a free power button, each wired to its own
		// handler below.
		detail.Common_Start1_Text = transform.Find("bg/HasVideoBtn/StartButton1/Common_Start1").gameObject.GetComponent<Text>();
		detail.Common_Start1_Shadow = transform.Find("bg/HasVideoBtn/StartButton1/Common_Start1").gameObject.GetComponent<Shadow>();
		detail.Common_Start1_ContentSizeFitter = transform.Find("bg/HasVideoBtn/StartButton1/Common_Start1").gameObject.GetComponent<ContentSizeFitter>();
		detail.StartButton1_Image = transform.Find("bg/HasVideoBtn/StartButton1").gameObject.GetComponent<Image>();
		detail.StartButton1_Button = transform.Find("bg/HasVideoBtn/StartButton1").gameObject.GetComponent<Button>();
		detail.FreePowerText_Text = transform.Find("bg/HasVideoBtn/FreePowerBtn/FreePowerText").gameObject.GetComponent<Text>();
		detail.FreePowerText_Shadow = transform.Find("bg/HasVideoBtn/FreePowerBtn/FreePowerText").gameObject.GetComponent<Shadow>();
		detail.FreePowerText_ContentSizeFitter = transform.Find("bg/HasVideoBtn/FreePowerBtn/FreePowerText").gameObject.GetComponent<ContentSizeFitter>();
		detail.FreePowerBtn_Image = transform.Find("bg/HasVideoBtn/FreePowerBtn").gameObject.GetComponent<Image>();
		detail.FreePowerBtn_Button = transform.Find("bg/HasVideoBtn/FreePowerBtn").gameObject.GetComponent<Button>();
		detail.HasVideoBtn_Image = transform.Find("bg/HasVideoBtn").gameObject.GetComponent<Image>();
		detail.bg_Image = transform.Find("bg").gameObject.GetComponent<Image>();
	
		// `AddComponent` attaches a new `BtnAnimationBase` on every call, so running this method
		// twice leaves two on each button, each registering its handler. `StartButton`,
		// `StartButton1` and `FreePowerBtn` get `BtnType.NONE`, while the skill and close buttons
		// get `BtnType.STATIC`.
		BtnAnimationBase StartButton_BtnAnimationBase = detail.StartButton_Button.gameObject.AddComponent<BtnAnimationBase>();
		StartButton_BtnAnimationBase.SetType(BtnType.NONE);
		StartButton_BtnAnimationBase.SetAction (OnStartButton);
		
		// Each skill button gets its own handler, so a subclass can tell which of the three was
		// pressed without inspecting the sender.
		BtnAnimationBase S_SkillPlayButton1_BtnAnimationBase = detail.S_SkillPlayButton1_Button.gameObject.AddComponent<BtnAnimationBase>();
		S_SkillPlayButton1_BtnAnimationBase.SetType(BtnType.STATIC);
		S_SkillPlayButton1_BtnAnimationBase.SetAction (OnS_SkillPlayButton1);
		
		BtnAnimationBase S_SkillPlayButton2_BtnAnimationBase = detail.S_SkillPlayButton2_Button.gameObject.AddComponent<BtnAnimationBase>();
		S_SkillPlayButton2_BtnAnimationBase.SetType(BtnType.STATIC);
		S_SkillPlayButton2_BtnAnimationBase.SetAction (OnS_SkillPlayButton2);
		
		BtnAnimationBase S_SkillPlayButton3_BtnAnimationBase = detail.S_SkillPlayButton3_Button.gameObject.AddComponent<BtnAnimationBase>();
		S_SkillPlayButton3_BtnAnimationBase.SetType(BtnType.STATIC);
		S_SkillPlayButton3_BtnAnimationBase.SetAction (OnS_SkillPlayButton3);
		
		// The close button is the one button whose handler has a base implementation.
		BtnAnimationBase S_CloseButton_BtnAnimationBase = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
		S_CloseButton_BtnAnimationBase.SetType(BtnType.STATIC);
		S_CloseButton_BtnAnimationBase.SetAction (OnS_CloseButton);
		
		BtnAnimationBase StartButton1_BtnAnimationBase = detail.StartButton1_Button.gameObject.AddComponent<BtnAnimationBase>();
		StartButton1_BtnAnimationBase.SetType(BtnType.NONE);
		StartButton1_BtnAnimationBase.SetAction (OnStartButton1);
		
		BtnAnimationBase FreePowerBtn_BtnAnimationBase = detail.FreePowerBtn_Button.gameObject.AddComponent<BtnAnimationBase>();
		FreePowerBtn_BtnAnimationBase.SetType(BtnType.NONE);
		FreePowerBtn_BtnAnimationBase.SetAction (OnFreePowerBtn);
		
	}
	/// <summary>
	/// Runs after every lookup and button hookup succeeds; empty here so that derived panels can
	/// fill in text, stars and skill state.
	/// </summary>
	public virtual void InitUI ()
	{
		
	}
	/// <summary>
	/// Empty by default, so the main start button does nothing unless a derived panel overrides
	/// this.
	/// </summary>
	public virtual void OnStartButton ()
	{
		
	}
	public virtual void OnS_SkillPlayButton1 ()
	{
		
	}
	public virtual void OnS_SkillPlayButton2 ()
	{
		
	}
	public virtual void OnS_SkillPlayButton3 ()
	{
		
	}
	/// <summary>
	/// Closes the panel through the `UI` singleton; overrides that still want the panel closed need
	/// to call this base version or `ClosePanel` themselves.
	/// </summary>
	public virtual void OnS_CloseButton ()
	{
		UI.Instance.ClosePanel(true, false);		
	}
	/// <summary>
	/// Handler for the start button inside `HasVideoBtn`; empty until overridden.
	/// </summary>
	public virtual void OnStartButton1 ()
	{
		
	}
	/// <summary>
	/// Handler for the free power button; empty until overridden.
	/// </summary>
	public virtual void OnFreePowerBtn ()
	{
		
	}
}
