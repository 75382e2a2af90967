/*
 * Finds the child widgets of the panel shown when buying more steps after a loss, stores them in
 * the detail object, and wires three buttons to overridable handlers. Unity calls Start once,
 * which runs SetAllMemberValue and then InitUI, so InitUI and every click handler see an already
 * filled detail. Components are found by fixed hierarchy paths under this transform, so renaming
 * or moving a child in the prefab breaks the lookup. Of the three handlers, only close does
 * anything here, by asking the UI singleton to close the panel. Subclasses fill in the buy and
 * free actions and any setup in InitUI.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;

public class LoseBuyStepPanelBase : BasePanel
{
	/// <summary>
	/// Receives every component looked up by SetAllMemberValue, and nothing else is stored on the
	/// panel, so subclass code reaches the widgets through this object.
	/// </summary>
	public LoseBuyStepPanelDetail detail;

    // Use this for initialization
    void Start()
	{
		// If any lookup throws, the exception is logged, the rest of the assignments are skipped
		// and InitUI never runs, so the panel stays only partly wired.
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
		// Transform.Find resolves these slash paths relative to this panel and returns null for a
		// missing child, so the .gameObject access throws and ends the method. GetComponent
		// returns null when a component is absent, and that null is stored without error.
		detail.bgImage_Image = this.transform.Find("bgImage").gameObject.GetComponent<Image>();
		detail.bitImage_Image = this.transform.Find("bg/Lose2/bitImage").gameObject.GetComponent<Image>();
		detail.tText_Text = this.transform.Find("bg/Lose2/titleImage/tText").gameObject.GetComponent<Text>();
		detail.tText_Shadow = this.transform.Find("bg/Lose2/titleImage/tText").gameObject.GetComponent<Shadow>();
		detail.titleImage_Image = this.transform.Find("bg/Lose2/titleImage").gameObject.GetComponent<Image>();
		detail.BuyTitle1_Text = this.transform.Find("bg/Lose2/BuyTitle (1)").gameObject.GetComponent<Text>();
		detail.BuyTitle1_Shadow = this.transform.Find("bg/Lose2/BuyTitle (1)").gameObject.GetComponent<Shadow>();
		detail.BuyTitle1_ContentSizeFitter = this.transform.Find("bg/Lose2/BuyTitle (1)").gameObject.GetComponent<ContentSizeFitter>();
		detail.Count1_Text = this.transform.Find("bg/Lose2/Image/Count1").gameObject.GetComponent<Text>();
		detail.Count1_Shadow = this.transform.Find("bg/Lose2/Image/Count1").gameObject.GetComponent<Shadow>();
		detail.Count1_ContentSizeFitter = this.transform.Find("bg/Lose2/Image/Count1").gameObject.GetComponent<ContentSizeFitter>();
		// Image_Image is written three times in this method. The later writes from bg/Image
		// replace this one, so when the method ends the field holds bg/Image and not
		// bg/Lose2/Image.
		detail.Image_Image = this.transform.Find("bg/Lose2/Image").gameObject.GetComponent<Image>();
		detail.bitmap_Image = this.transform.Find("bg/Lose2/bitmap").gameObject.GetComponent<Image>();
		detail.BuyTitle2_Text = this.transform.Find("bg/Lose2/BuyTitle2").gameObject.GetComponent<Text>();
		detail.BuyTitle2_Shadow = this.transform.Find("bg/Lose2/BuyTitle2").gameObject.GetComponent<Shadow>();
		detail.BuyTitle2_ContentSizeFitter = this.transform.Find("bg/Lose2/BuyTitle2").gameObject.GetComponent<ContentSizeFitter>();
		detail.BuyTitle3_Text = this.transform.Find("bg/Lose2/BuyTitle3").gameObject.GetComponent<Text>();
		detail.BuyTitle3_Shadow = this.transform.Find("bg/Lose2/BuyTitle3").gameObject.GetComponent<Shadow>();
		detail.BuyTitle3_ContentSizeFitter = this.transform.Find("bg/Lose2/BuyTitle3").gameObject.GetComponent<ContentSizeFitter>();
		detail.Lose2_Image = this.transform.Find("bg/Lose2").gameObject.GetComponent<Image>();
		detail.Text_Text = this.transform.Find("bg/Lose1/Text").gameObject.GetComponent<Text>();
		detail.Text_Shadow = this.transform.Find("bg/Lose1/Text").gameObject.GetComponent<Shadow>();
		detail.Image1_Image = this.transform.Find("bg/Lose1/Image (1)").gameObject.GetComponent<Image>();
		detail.moneyico_Image = this.transform.Find("bg/Buy_Button/moneyico").gameObject.GetComponent<Image>();
		detail.iGold_Text = this.transform.Find("bg/Buy_Button/iGold").gameObject.GetComponent<Text>();
		detail.iGold_Shadow = this.transform.Find("bg/Buy_Button/iGold").gameObject.GetComponent<Shadow>();
		detail.iGold_ContentSizeFitter = this.transform.Find("bg/Buy_Button/iGold").gameObject.GetComponent<ContentSizeFitter>();
		detail.Buy_Button_Image = this.transform.Find("bg/Buy_Button").gameObject.GetComponent<Image>();
		detail.Buy_Button_Button = this.transform.Find("bg/Buy_Button").gameObject.GetComponent<Button>();
		detail.S_CloseButton_Image = this.transform.Find("bg/S_CloseButton").gameObject.GetComponent<Image>();
		detail.S_CloseButton_Button = this.transform.Find("bg/S_CloseButton").gameObject.GetComponent<Button>();
		detail.BuyTitle_Text = this.transform.Find("bg/Image (3)/BuyTitle").gameObject.GetComponent<Text>();
		detail.BuyTitle_Shadow = this.transform.Find("bg/Image (3)/BuyTitle").gameObject.GetComponent<Shadow>();
		detail.BuyTitle_ContentSizeFitter = this.transform.Find("bg/Image (3)/BuyTitle").gameObject.GetComponent<ContentSizeFitter>();
		detail.Image3_Image = this.transform.Find("bg/Image (3)").gameObject.GetComponent<Image>();
		detail.CloseTime_Text = this.transform.Find("bg/Image/CloseTime").gameObject.GetComponent<Text>();
		detail.CloseTime_Shadow = this.transform.Find("bg/Image/CloseTime").gameObject.GetComponent<Shadow>();
		detail.CloseTime_ContentSizeFitter = this.transform.Find("bg/Image/CloseTime").gameObject.GetComponent<ContentSizeFitter>();
		detail.Image_Image = this.transform.Find("bg/Image").gameObject.GetComponent<Image>();
		detail.free_Text = this.transform.Find("bg/FreeBtn/free").gameObject.GetComponent<Text>();
		detail.free_Shadow = this.transform.Find("bg/FreeBtn/free").gameObject.GetComponent<Shadow>();
		detail.free_ContentSizeFitter = this.transform.Find("bg/FreeBtn/free").gameObject.GetComponent<ContentSizeFitter>();
		detail.FreeBtn_Image = this.transform.Find("bg/FreeBtn").gameObject.GetComponent<Image>();
		detail.FreeBtn_Button = this.transform.Find("bg/FreeBtn").gameObject.GetComponent<Button>();
		detail.GuLi_Text = this.transform.Find("bg/GuLi").gameObject.GetComponent<Text>();
		detail.GuLi_Shadow = this.transform.Find("bg/GuLi").gameObject.GetComponent<Shadow>();
		detail.Image_Image = this.transform.Find("bg/Image").gameObject.GetComponent<Image>();
		detail.GoldIcon_Image = this.transform.Find("GoldShow/GoldIcon").gameObject.GetComponent<Image>();
		detail.GoldText_Text = this.transform.Find("GoldShow/GoldText").gameObject.GetComponent<Text>();
		detail.GoldText_Shadow = this.transform.Find("GoldShow/GoldText").gameObject.GetComponent<Shadow>();
		detail.GoldShow_Image = this.transform.Find("GoldShow").gameObject.GetComponent<Image>();
		// AddComponent attaches a new BtnAnimationBase each time this runs, so calling
		// SetAllMemberValue a second time stacks another one on every button.
		BtnAnimationBase buyButtonAnim = detail.Buy_Button_Button.gameObject.AddComponent<BtnAnimationBase>();
		buyButtonAnim.SetType(BtnType.NONE);
		// The method group binds through virtual dispatch, so a subclass override of OnBuy_Button
		// is what runs on click, even though the binding is made in the base class.
		buyButtonAnim.SetAction(OnBuy_Button);
		BtnAnimationBase closeButtonAnim = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
		// The close button gets BtnType.STATIC, while the buy and free buttons both get
		// BtnType.NONE.
		closeButtonAnim.SetType(BtnType.STATIC);
		closeButtonAnim.SetAction(OnS_CloseButton);
		BtnAnimationBase freeButtonAnim = detail.FreeBtn_Button.gameObject.AddComponent<BtnAnimationBase>();
		freeButtonAnim.SetType(BtnType.NONE);
		freeButtonAnim.SetAction(OnFreeBtn);
    }
	// Initialize UI componnets
	public virtual void InitUI()
	{
	}
	/// <summary>
	/// Empty hook for the buy button, for a subclass to override.
	/// </summary>
	public virtual void OnBuy_Button()
	{
    }
	public virtual void OnS_CloseButton()
	{
		// An override that does not call base replaces this close request entirely.
		UI.Instance.ClosePanel(true,false);
    }
	/// <summary>
	/// Empty hook for the free button, for a subclass to override.
	/// </summary>
	public virtual void OnFreeBtn()
	{
    }
}
