/*
 * Finds the UI components of a panel's child hierarchy, stores them in a shared detail object, and
 * connects seven of its buttons to overridable handlers. When Unity calls Start, SetAllMemberValue
 * fills detail from fixed child paths and wires the buttons, and only then does InitUI run, so a
 * derived class can use every cached reference in its InitUI override. Derived classes add
 * behaviour by overriding InitUI and the button handlers. Only the close handler has a body here.
 * A failed lookup stops the rest of the setup and is logged rather than rethrown.
 */
using UnityEngine;
using UnityEngine.UI;//UI
using System;
using LitJson;
using System.Net.Sockets;
using DG.Tweening;

/// <summary>
/// Derives from BasePanel, and the UI singleton closes the current panel from the close handler, so
/// this type serves as the base of a panel that singleton manages.
/// </summary>
public class BuyGoldPanelBase : BasePanel 
{
    /// <summary>
    /// Holds the references that SetAllMemberValue assigns, and is the state shared with derived
    /// classes. It must be usable before Start runs, because every assignment below writes into it.
    /// </summary>
    public	 BuyGoldPanelDetail detail;

    /// <summary>
    /// Unity calls Start once, before the first frame update of an enabled component, so lookups
    /// and button wiring happen after the whole child hierarchy exists.
    /// </summary>
    void Start()
    {
        // The try block covers both steps in order. An exception in SetAllMemberValue skips InitUI
        // entirely, leaving the panel without its derived setup.
        try
        {
            // This must come first. InitUI overrides read detail fields and expect the button
            // handlers to be hooked already.
            SetAllMemberValue();
            // Virtual, so a derived panel's InitUI runs here with all references in place.
            InitUI();
        }
        catch(Exception e)
        {
            // Only the exception is logged. Fields assigned before the failure keep their values,
            // and buttons wired before it stay wired.
            Debug.LogError("UI error :" + e);
        }
    }

    public void candy2()
    {
    }

    /// <summary>
    /// Each lookup uses transform.Find, which walks a slash-separated path relative to this panel
    /// and returns null when a name does not match. The following .gameObject access then throws,
    /// and Start catches it. GetComponent returns null instead of throwing when the object lacks
    /// that component, so a missing component shows up later, at first use. Renaming or moving any
    /// child in the hierarchy means editing the matching path string exactly, including spaces and
    /// parentheses.
    /// </summary>
    public void SetAllMemberValue()
    {
        // The title text and its shadow live on the same object, so both are found by the same
        // path.
        detail.tText_Text = transform.Find("BgImage/titleImage/tText").gameObject.GetComponent<Text>();
        detail.tText_Shadow = transform.Find("BgImage/titleImage/tText").gameObject.GetComponent<Shadow>();
        detail.rawImage_RawImage = transform.Find("BgImage/titleImage/rawImage").gameObject.GetComponent<RawImage>();
        detail.titleImage_Image = transform.Find("BgImage/titleImage").gameObject.GetComponent<Image>();
        // The close button's Button component is the one that later receives the animation
        // component and handler.
        detail.S_CloseButton_Image = transform.Find("BgImage/S_CloseButton").gameObject.GetComponent<Image>();
        detail.S_CloseButton_Button = transform.Find("BgImage/S_CloseButton").gameObject.GetComponent<Button>();
        detail.bg2Image2_Image = transform.Find("BgImage/bg2Image2").gameObject.GetComponent<Image>();
        detail.BgImage_Image = transform.Find("BgImage").gameObject.GetComponent<Image>();
        
        // The entries under Buygrld that follow are looked up in turn: LgoldFree, then Lgold, then
        // LgoldADFree. Lgold and LgoldFree write to the same set of detail fields. As a result,
        // those fields end up holding the objects from whichever of them is looked up last.
        detail.iconImage_Image = transform.Find("bg/goldbg11/goldbg12/Buygrld/LgoldFree/bgImage/iconImage").gameObject.GetComponent<Image>();
        detail.sRemark_Text = transform.Find("bg/goldbg11/goldbg12/Buygrld/LgoldFree/bgImage/sRemark").gameObject.GetComponent<Text>();
        
        // The timeText object sits under MMoney, so MMoney must keep this child for the path to
        // resolve.
        detail.timeText_Text = transform.Find("bg/goldbg11/goldbg12/Buygrld/LgoldFree/bgImage/N_FreeiMoneyBtn2/MMoney/timeText").gameObject.GetComponent<Text>();
        detail.MMoney_Text = transform.Find("bg/goldbg11/goldbg12/Buygrld/LgoldFree/bgImage/N_FreeiMoneyBtn2/MMoney").gameObject.GetComponent<Text>();
        detail.MMoney_Shadow = transform.Find("bg/goldbg11/goldbg12/Buygrld/LgoldFree/bgImage/N_FreeiMoneyBtn2/MMoney").gameObject.GetComponent<Shadow>();
        detail.MMoney_ContentSizeFitter = transform.Find("bg/goldbg11/goldbg12/Buygrld/LgoldFree/bgImage/N_FreeiMoneyBtn2/MMoney").gameObject.GetComponent<ContentSizeFitter>();
        detail.MMoney_Text = transform.Find("bg/goldbg11/goldbg12/Buygrld/LgoldFree/bgImage/N_FreeiMoneyBtn/MMoney").gameObject.GetComponent<Text>();
        detail.MMoney_Shadow = transform.Find("bg/goldbg11/goldbg12/Buygrld/LgoldFree/bgImage/N_FreeiMoneyBtn/MMoney").gameObject.GetComponent<Shadow>();
        detail.MMoney_ContentSizeFitter = transform.Find("bg/goldbg11/goldbg12/Buygrld/LgoldFree/bgImage/N_FreeiMoneyBtn/MMoney").gameObject.GetComponent<ContentSizeFitter>();
        detail.PayKeyText_Text = transform.Find("bg/goldbg11/goldbg12/Buygrld/LgoldFree/bgImage/PayKeyText").gameObject.GetComponent<Text>();
        detail.bgImage_Image = transform.Find("bg/goldbg11/goldbg12/Buygrld/LgoldFree/bgImage").gameObject.GetComponent<Image>();
        // The five energy images are found by the fixed names Image1 to Image5. Adding a sixth
        // needs a new field and lookup, not just a new child.
        detail.Image1_Image = transform.Find("bg/goldbg11/goldbg12/Buygrld/LgoldFree/energy/Image1").gameObject.GetComponent<Image>();
        detail.Image2_Image = transform.Find("bg/goldbg11/goldbg12/Buygrld/LgoldFree/energy/Image2").gameObject.GetComponent<Image>();
        detail.Image3_Image = transform.Find("bg/goldbg11/goldbg12/Buygrld/LgoldFree/energy/Image3").gameObject.GetComponent<Image>();
        detail.Image4_Image = transform.Find("bg/goldbg11/goldbg12/Buygrld/LgoldFree/energy/Image4").gameObject.GetComponent<Image>();
        detail.Image5_Image = transform.Find("bg/goldbg11/goldbg12/Buygrld/LgoldFree/energy/Image5").gameObject.GetComponent<Image>();
        detail.energy_Image = transform.Find("bg/goldbg11/goldbg12/Buygrld/LgoldFree/energy").gameObject.GetComponent<Image>();
        
        detail.iconImage_Image = transform.Find("bg/goldbg11/goldbg12/Buygrld/Lgold/bgImage/iconImage").gameObject.GetComponent<Image>();
        detail.sRemark_Text = transform.Find("bg/goldbg11/goldbg12/Buygrld/Lgold/bgImage/sRemark").gameObject.GetComponent<Text>();
        
        // The giveBg group holds two image-and-number pairs, each text sitting under its own
        // image.
        detail.GBnumberText_Text = transform.Find("bg/goldbg11/goldbg12/Buygrld/Lgold/bgImage/giveBg/giveGBImage/GBnumberText").gameObject.GetComponent<Text>();
        detail.giveGBImage_Image = transform.Find("bg/goldbg11/goldbg12/Buygrld/Lgold/bgImage/giveBg/giveGBImage").gameObject.GetComponent<Image>();
        detail.LivenumberText_Text = transform.Find("bg/goldbg11/goldbg12/Buygrld/Lgold/bgImage/giveBg/giveLiveImage/LivenumberText").gameObject.GetComponent<Text>();
        detail.giveLiveImage_Image = transform.Find("bg/goldbg11/goldbg12/Buygrld/Lgold/bgImage/giveBg/giveLiveImage").gameObject.GetComponent<Image>();
        detail.giveBg_Image = transform.Find("bg/goldbg11/goldbg12/Buygrld/Lgold/bgImage/giveBg").gameObject.GetComponent<Image>();
        
        detail.MMoney_Text = transform.Find("bg/goldbg11/goldbg12/Buygrld/Lgold/bgImage/N_iMoneyBtn/MMoney").gameObject.GetComponent<Text>();
        detail.MMoney_Shadow = transform.Find("bg/goldbg11/goldbg12/Buygrld/Lgold/bgImage/N_iMoneyBtn/MMoney").gameObject.GetComponent<Shadow>();
        detail.MMoney_ContentSizeFitter = transform.Find("bg/goldbg11/goldbg12/Buygrld/Lgold/bgImage/N_iMoneyBtn/MMoney").gameObject.GetComponent<ContentSizeFitter>();
        detail.saleBg_Image = transform.Find("bg/goldbg11/goldbg12/Buygrld/Lgold/bgImage/N_iMoneyBtn/saleBg").gameObject.GetComponent<Image>();
        detail.PayKeyText_Text = transform.Find("bg/goldbg11/goldbg12/Buygrld/Lgold/bgImage/PayKeyText").gameObject.GetComponent<Text>();
        detail.addImage_Image = transform.Find("bg/goldbg11/goldbg12/Buygrld/Lgold/bgImage/addImage").gameObject.GetComponent<Image>();
        detail.bgImage_Image = transform.Find("bg/goldbg11/goldbg12/Buygrld/Lgold/bgImage").gameObject.GetComponent<Image>();
        detail.Image1_Image = transform.Find("bg/goldbg11/goldbg12/Buygrld/Lgold/energy/Image1").gameObject.GetComponent<Image>();
        detail.Image2_Image = transform.Find("bg/goldbg11/goldbg12/Buygrld/Lgold/energy/Image2").gameObject.GetComponent<Image>();
        detail.Image3_Image = transform.Find("bg/goldbg11/goldbg12/Buygrld/Lgold/energy/Image3").gameObject.GetComponent<Image>();
        detail.Image4_Image = transform.Find("bg/goldbg11/goldbg12/Buygrld/Lgold/energy/Image4").gameObject.GetComponent<Image>();
        detail.Image5_Image = transform.Find("bg/goldbg11/goldbg12/Buygrld/Lgold/energy/Image5").gameObject.GetComponent<Image>();
        detail.energy_Image = transform.Find("bg/goldbg11/goldbg12/Buygrld/Lgold/energy").gameObject.GetComponent<Image>();
        // BuyGoldeUI_Lgold is a project component on the Lgold entry. GetComponent leaves this
        // field null if the entry lacks it.
        detail.Lgold_BuyGoldeUI_Lgold = transform.Find("bg/goldbg11/goldbg12/Buygrld/Lgold").gameObject.GetComponent<BuyGoldeUI_Lgold>();
        
        // The LgoldADFree entry uses its own AD-prefixed fields, so its objects do not share
        // fields with the two entries above.
        detail.ADiconImage_Image = transform.Find("bg/goldbg11/goldbg12/Buygrld/LgoldADFree/bgImage/ADiconImage").gameObject.GetComponent<Image>();
        detail.ADsRemark_Text = transform.Find("bg/goldbg11/goldbg12/Buygrld/LgoldADFree/bgImage/ADsRemark").gameObject.GetComponent<Text>();
        detail.ADMMoney_Text = transform.Find("bg/goldbg11/goldbg12/Buygrld/LgoldADFree/bgImage/N_ADFreeiMoneyBtn/ADMMoney").gameObject.GetComponent<Text>();
        detail.ADMMoney_Shadow = transform.Find("bg/goldbg11/goldbg12/Buygrld/LgoldADFree/bgImage/N_ADFreeiMoneyBtn/ADMMoney").gameObject.GetComponent<Shadow>();
        detail.ADMMoney_ContentSizeFitter = transform.Find("bg/goldbg11/goldbg12/Buygrld/LgoldADFree/bgImage/N_ADFreeiMoneyBtn/ADMMoney").gameObject.GetComponent<ContentSizeFitter>();
        detail.ADPayKeyText_Text = transform.Find("bg/goldbg11/goldbg12/Buygrld/LgoldADFree/bgImage/ADPayKeyText").gameObject.GetComponent<Text>();
        detail.bgImage_Image = transform.Find("bg/goldbg11/goldbg12/Buygrld/LgoldADFree/bgImage").gameObject.GetComponent<Image>();
        // Buygrld carries both a GridLayoutGroup and a ContentSizeFitter, and goldbg12 above it
        // carries the ScrollRect. The same pattern repeats for the libao and daoju groups.
        detail.Buygrld_GridLayoutGroup = transform.Find("bg/goldbg11/goldbg12/Buygrld").gameObject.GetComponent<GridLayoutGroup>();
        detail.Buygrld_ContentSizeFitter = transform.Find("bg/goldbg11/goldbg12/Buygrld").gameObject.GetComponent<ContentSizeFitter>();
        detail.goldbg12_ScrollRect = transform.Find("bg/goldbg11/goldbg12").gameObject.GetComponent<ScrollRect>();
        detail.goldbg11_Image = transform.Find("bg/goldbg11").gameObject.GetComponent<Image>();
        detail.goldbg11_RectMask2D = transform.Find("bg/goldbg11").gameObject.GetComponent<RectMask2D>();
        detail.bg_Image = transform.Find("bg").gameObject.GetComponent<Image>();
        // Image_Image and Buygrld11_GridLayoutGroup are assigned here from libao and again further
        // down from daoju. After this method, they refer to the daoju objects.
        detail.Image_Image = transform.Find("libao/goldbg13/Buygrld11/S_lbButton/Image").gameObject.GetComponent<Image>();
        detail.SL1Text_Text = transform.Find("libao/goldbg13/Buygrld11/S_lbButton/SL1Text").gameObject.GetComponent<Text>();
        detail.S_lbButton_Image = transform.Find("libao/goldbg13/Buygrld11/S_lbButton").gameObject.GetComponent<Image>();
        detail.S_lbButton_Button = transform.Find("libao/goldbg13/Buygrld11/S_lbButton").gameObject.GetComponent<Button>();
        detail.SL2Text_Text = transform.Find("libao/goldbg13/Buygrld11/S_lbButton2/SL2Text").gameObject.GetComponent<Text>();
        detail.S_lbButton2_Image = transform.Find("libao/goldbg13/Buygrld11/S_lbButton2").gameObject.GetComponent<Image>();
        detail.S_lbButton2_Button = transform.Find("libao/goldbg13/Buygrld11/S_lbButton2").gameObject.GetComponent<Button>();
        detail.SL3Text_Text = transform.Find("libao/goldbg13/Buygrld11/S_lbButton3/SL3Text").gameObject.GetComponent<Text>();
        detail.S_lbButton3_Image = transform.Find("libao/goldbg13/Buygrld11/S_lbButton3").gameObject.GetComponent<Image>();
        detail.S_lbButton3_Button = transform.Find("libao/goldbg13/Buygrld11/S_lbButton3").gameObject.GetComponent<Button>();
        detail.Buygrld11_GridLayoutGroup = transform.Find("libao/goldbg13/Buygrld11").gameObject.GetComponent<GridLayoutGroup>();
        detail.goldbg13_Image = transform.Find("libao/goldbg13").gameObject.GetComponent<Image>();
        detail.goldbg13_ScrollRect = transform.Find("libao/goldbg13").gameObject.GetComponent<ScrollRect>();
        detail.goldbg13_RectMask2D = transform.Find("libao/goldbg13").gameObject.GetComponent<RectMask2D>();
        detail.libao_Image = transform.Find("libao").gameObject.GetComponent<Image>();
        detail.libao_RectMask2D = transform.Find("libao").gameObject.GetComponent<RectMask2D>();
        // Title12 fields are set here from daoju and again under S_GameObject. The later
        // S_TButton1 lookup is what they hold at the end.
        detail.Title12_Text = transform.Find("daoju/goldbg/Buygrld11/N_Button/Title12").gameObject.GetComponent<Text>();
        detail.Title12_Shadow = transform.Find("daoju/goldbg/Buygrld11/N_Button/Title12").gameObject.GetComponent<Shadow>();
        detail.Title12_ContentSizeFitter = transform.Find("daoju/goldbg/Buygrld11/N_Button/Title12").gameObject.GetComponent<ContentSizeFitter>();
        // Child names such as "Title (4)" contain a space and parentheses, and Find needs them
        // spelled exactly so.
        detail.Image_Image = transform.Find("daoju/goldbg/Buygrld11/N_Button/Title (4)/Image").gameObject.GetComponent<Image>();
        detail.Title4_Text = transform.Find("daoju/goldbg/Buygrld11/N_Button/Title (4)").gameObject.GetComponent<Text>();
        detail.Title4_Shadow = transform.Find("daoju/goldbg/Buygrld11/N_Button/Title (4)").gameObject.GetComponent<Shadow>();
        detail.Title4_ContentSizeFitter = transform.Find("daoju/goldbg/Buygrld11/N_Button/Title (4)").gameObject.GetComponent<ContentSizeFitter>();
        detail.Image_Image = transform.Find("daoju/goldbg/Buygrld11/N_Button/Image").gameObject.GetComponent<Image>();
        detail.Title5_Text = transform.Find("daoju/goldbg/Buygrld11/N_Button/Title (5)").gameObject.GetComponent<Text>();
        detail.Title5_Shadow = transform.Find("daoju/goldbg/Buygrld11/N_Button/Title (5)").gameObject.GetComponent<Shadow>();
        detail.Title5_ContentSizeFitter = transform.Find("daoju/goldbg/Buygrld11/N_Button/Title (5)").gameObject.GetComponent<ContentSizeFitter>();
        detail.Image1_Image = transform.Find("daoju/goldbg/Buygrld11/N_Button/Image (1)").gameObject.GetComponent<Image>();
        detail.gbtext_Text = transform.Find("daoju/goldbg/Buygrld11/N_Button/gbtext").gameObject.GetComponent<Text>();
        detail.gbtext_Shadow = transform.Find("daoju/goldbg/Buygrld11/N_Button/gbtext").gameObject.GetComponent<Shadow>();
        detail.gbtext_ContentSizeFitter = transform.Find("daoju/goldbg/Buygrld11/N_Button/gbtext").gameObject.GetComponent<ContentSizeFitter>();
        detail.Buygrld11_GridLayoutGroup = transform.Find("daoju/goldbg/Buygrld11").gameObject.GetComponent<GridLayoutGroup>();
        detail.goldbg_Image = transform.Find("daoju/goldbg").gameObject.GetComponent<Image>();
        detail.goldbg_ScrollRect = transform.Find("daoju/goldbg").gameObject.GetComponent<ScrollRect>();
        detail.goldbg_RectMask2D = transform.Find("daoju/goldbg").gameObject.GetComponent<RectMask2D>();
        detail.daoju_Image = transform.Find("daoju").gameObject.GetComponent<Image>();
        detail.daoju_RectMask2D = transform.Find("daoju").gameObject.GetComponent<RectMask2D>();
        // Only layout, icon and background references are taken from Right. None of its objects
        // are wired to handlers here.
        detail.GoldGame_GridLayoutGroup = transform.Find("Right/GoldGame").gameObject.GetComponent<GridLayoutGroup>();
        detail.GoldIcon_Image = transform.Find("Right/GoldIcon").gameObject.GetComponent<Image>();
        detail.Right_Image = transform.Find("Right").gameObject.GetComponent<Image>();
        // Under S_GameObject, each of the three S_TButton objects has one title text with a shadow
        // and a size fitter.
        detail.Title11_Text = transform.Find("S_GameObject/S_TButton/Title11").gameObject.GetComponent<Text>();
        detail.Title11_Shadow = transform.Find("S_GameObject/S_TButton/Title11").gameObject.GetComponent<Shadow>();
        detail.Title11_ContentSizeFitter = transform.Find("S_GameObject/S_TButton/Title11").gameObject.GetComponent<ContentSizeFitter>();
        detail.S_TButton_Image = transform.Find("S_GameObject/S_TButton").gameObject.GetComponent<Image>();
        detail.S_TButton_Button = transform.Find("S_GameObject/S_TButton").gameObject.GetComponent<Button>();
        detail.Title12_Text = transform.Find("S_GameObject/S_TButton1/Title12").gameObject.GetComponent<Text>();
        detail.Title12_Shadow = transform.Find("S_GameObject/S_TButton1/Title12").gameObject.GetComponent<Shadow>();
        detail.Title12_ContentSizeFitter = transform.Find("S_GameObject/S_TButton1/Title12").gameObject.GetComponent<ContentSizeFitter>();
        detail.S_TButton1_Image = transform.Find("S_GameObject/S_TButton1").gameObject.GetComponent<Image>();
        detail.S_TButton1_Button = transform.Find("S_GameObject/S_TButton1").gameObject.GetComponent<Button>();
        detail.Title13_Text = transform.Find("S_GameObject/S_TButton2/Title13").gameObject.GetComponent<Text>();
        detail.Title13_Shadow = transform.Find("S_GameObject/S_TButton2/Title13").gameObject.GetComponent<Shadow>();
        detail.Title13_ContentSizeFitter = transform.Find("S_GameObject/S_TButton2/Title13").gameObject.GetComponent<ContentSizeFitter>();
        detail.S_TButton2_Image = transform.Find("S_GameObject/S_TButton2").gameObject.GetComponent<Image>();
        detail.S_TButton2_Button = transform.Find("S_GameObject/S_TButton2").gameObject.GetComponent<Button>();
        
        // Adding a component at runtime means each call to SetAllMemberValue adds another
        // BtnAnimationBase to the button. The method is meant to run once, from Start.
        var S_CloseButton = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        S_CloseButton.SetType(BtnType.STATIC);
        // The handler is passed as a method group of a virtual method, so an override in a derived
        // panel runs when the button fires.
        S_CloseButton.SetAction(OnS_CloseButton);

        // Only the three S_ buttons in libao are wired here. The N_ buttons found above get no
        // handler from this class.
        var S_lbButton = detail.S_lbButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        S_lbButton.SetType(BtnType.STATIC);
        S_lbButton.SetAction(OnS_lbButton);

        var S_lbButton2 = detail.S_lbButton2_Button.gameObject.AddComponent<BtnAnimationBase>();
        S_lbButton2.SetType(BtnType.STATIC);
        S_lbButton2.SetAction(OnS_lbButton2);

        var S_lbButton3 = detail.S_lbButton3_Button.gameObject.AddComponent<BtnAnimationBase>();
        S_lbButton3.SetType(BtnType.STATIC);
        S_lbButton3.SetAction(OnS_lbButton3);

        // The three S_TButton objects get separate handlers, so a derived class can tell which one
        // was pressed without checking the sender.
        var S_TButton = detail.S_TButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        S_TButton.SetType(BtnType.STATIC);
        S_TButton.SetAction(OnS_TButton);

        var S_TButton1 = detail.S_TButton1_Button.gameObject.AddComponent<BtnAnimationBase>();
        S_TButton1.SetType(BtnType.STATIC);
        S_TButton1.SetAction(OnS_TButton1);

        var S_TButton2 = detail.S_TButton2_Button.gameObject.AddComponent<BtnAnimationBase>();
        S_TButton2.SetType(BtnType.STATIC);
        S_TButton2.SetAction(OnS_TButton2);

    }

    /// <summary>
    /// Empty in this class. A derived panel puts its content setup here and can use every detail
    /// field and the wired buttons.
    /// </summary>
    public virtual void InitUI()
    {
    }

    /// <summary>
    /// The default close behaviour. An override that still wants the panel to close must call this
    /// base method or repeat the call.
    /// </summary>
    public virtual void OnS_CloseButton()
    {
        // Delegates closing to the UI singleton with fixed arguments. The panel does not destroy
        // or hide itself.
        UI.Instance.ClosePanel(true, false);
    }

    /// <summary>
    /// Does nothing unless overridden. Pressing the button still goes through BtnAnimationBase, but
    /// no panel logic runs.
    /// </summary>
    public virtual void OnS_lbButton()
    {
    }

    public virtual void OnS_lbButton2()
    {
    }

    public virtual void OnS_lbButton3()
    {
    }

    /// <summary>
    /// Like the other empty handlers, this exists so the button wiring in SetAllMemberValue has a
    /// virtual target for a derived class to replace.
    /// </summary>
    public virtual void OnS_TButton()
    {
    }

    public virtual void OnS_TButton1()
    {
    }

    public virtual void OnS_TButton2()
    {
    }
}
