/*
 * Base for a panel with two scrollable texts, two toggles and an OK button. `Start` resolves them
 * by path into `detail`, wires only the OK button through a `BtnAnimationBase`, and then calls
 * `InitUI`. Toggle changes are not hooked here, so a derived panel that needs them must read the
 * toggles or add listeners in `InitUI` or `OnOKButton`.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;
public class ProtocolPanelBase : BasePanel
{
	/// <summary>
	/// Filled by `SetAllMemberValue`. `InitUI` and `OnOKButton` overrides read their references
	/// from here.
	/// </summary>
	public ProtocolPanelDetail detail;
	void Start ()
	{
		try{
			SetAllMemberValue();
			InitUI();
		}catch(Exception e)
		{
			Debug.LogError("UI error :" + e);
		}
	}
	public void candy2(){}
	
	public void SetAllMemberValue ()
	{
		// "tiltle" must match the child's name in the hierarchy as spelled, or `Find` returns null
		// and the whole setup stops at this first lookup.
		detail.tiltle_Text = transform.Find("bgImage/tiltle").gameObject.GetComponent<Text>();
		detail.floorImage_Image = transform.Find("bgImage/floorImage").gameObject.GetComponent<Image>();
		detail.floorImage2_Image = transform.Find("bgImage/floorImage2").gameObject.GetComponent<Image>();
		// Both scroll views assign the same `Content_Text`, `Content_ContentSizeFitter`,
		// `Viewport_Mask` and `Viewport_Image` fields. The `Select2ScrollView` block comes second,
		// so those fields end up referring to its children, and only the `ScrollRect` and scroll
		// view `Image` fields stay separate per view.
		detail.Content_Text = transform.Find("bgImage/Select1ScrollView/Viewport/Content").gameObject.GetComponent<Text>();
		detail.Content_ContentSizeFitter = transform.Find("bgImage/Select1ScrollView/Viewport/Content").gameObject.GetComponent<ContentSizeFitter>();
		detail.Viewport_Mask = transform.Find("bgImage/Select1ScrollView/Viewport").gameObject.GetComponent<Mask>();
		detail.Viewport_Image = transform.Find("bgImage/Select1ScrollView/Viewport").gameObject.GetComponent<Image>();
		detail.Select1ScrollView_ScrollRect = transform.Find("bgImage/Select1ScrollView").gameObject.GetComponent<ScrollRect>();
		detail.Select1ScrollView_Image = transform.Find("bgImage/Select1ScrollView").gameObject.GetComponent<Image>();
		// These assignments replace the `Select1ScrollView` references stored just above.
		detail.Content_Text = transform.Find("bgImage/Select2ScrollView/Viewport/Content").gameObject.GetComponent<Text>();
		detail.Content_ContentSizeFitter = transform.Find("bgImage/Select2ScrollView/Viewport/Content").gameObject.GetComponent<ContentSizeFitter>();
		detail.Viewport_Mask = transform.Find("bgImage/Select2ScrollView/Viewport").gameObject.GetComponent<Mask>();
		detail.Viewport_Image = transform.Find("bgImage/Select2ScrollView/Viewport").gameObject.GetComponent<Image>();
		detail.Select2ScrollView_ScrollRect = transform.Find("bgImage/Select2ScrollView").gameObject.GetComponent<ScrollRect>();
		detail.Select2ScrollView_Image = transform.Find("bgImage/Select2ScrollView").gameObject.GetComponent<Image>();
		detail.bgImage_Image = transform.Find("bgImage").gameObject.GetComponent<Image>();
		// The toggle and checkmark references are stored, but no listener or `BtnAnimationBase` is
		// attached to the toggles in this method.
		detail.select1Checkmark_Image = transform.Find("select1Toggle/select1Background/select1Checkmark").gameObject.GetComponent<Image>();
		detail.select1Background_Image = transform.Find("select1Toggle/select1Background").gameObject.GetComponent<Image>();
		detail.select1Toggle_Toggle = transform.Find("select1Toggle").gameObject.GetComponent<Toggle>();
		detail.select2Checkmark_Image = transform.Find("select2Toggle/select2Background/select2Checkmark").gameObject.GetComponent<Image>();
		detail.select2Background_Image = transform.Find("select2Toggle/select2Background").gameObject.GetComponent<Image>();
		detail.select2Toggle_Toggle = transform.Find("select2Toggle").gameObject.GetComponent<Toggle>();
		detail.OKText_Text = transform.Find("OKButton/OKText").gameObject.GetComponent<Text>();
		detail.OKButton_Image = transform.Find("OKButton").gameObject.GetComponent<Image>();
		detail.OKButton_Button = transform.Find("OKButton").gameObject.GetComponent<Button>();
		detail.select1Text_Text = transform.Find("select1Text").gameObject.GetComponent<Text>();
		detail.select2Text_Text = transform.Find("select2Text").gameObject.GetComponent<Text>();
	
		// The OK button is the only control given a `BtnAnimationBase` and handler on this panel.
		BtnAnimationBase OKButton_BtnAnimationBase = detail.OKButton_Button.gameObject.AddComponent<BtnAnimationBase>();
		OKButton_BtnAnimationBase.SetType(BtnType.NONE);
		OKButton_BtnAnimationBase.SetAction (OnOKButton);
		
	}
	public virtual void InitUI ()
	{
		
	}
	/// <summary>
	/// Empty by default; the derived panel decides what OK does, for example based on the toggle
	/// states in `detail`.
	/// </summary>
	public virtual void OnOKButton ()
	{
		
	}
}
