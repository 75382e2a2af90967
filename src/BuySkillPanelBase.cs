/*
 * Binds a skill-purchase panel's UI elements to the fields of detail and wires its buy and close
 * buttons. When Unity calls Start, SetAllMemberValue finds each child by its path under this
 * transform and stores its Text, Image, Shadow, ContentSizeFitter or Button. It then attaches a
 * BtnAnimationBase to each button, with OnBuyButton or OnS_Close as its action. InitUI runs only
 * after binding, so subclasses overriding the virtual hooks see a filled detail.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class BuySkillPanelBase : BasePanel
{
    #region 模板方法

    public BuySkillPanelDetail detail;

    /// <summary>
    /// Any exception from binding or InitUI is logged instead of thrown. Find returns null for a
    /// missing path and the .gameObject access then throws, so binding stops at that field and
    /// InitUI is skipped.
    /// </summary>
    private void Start()
    {
        try
        {
            SetAllMemberValue();
            InitUI();
        }
        catch (Exception e)
        {
            Debug.LogError("UI error :" + e);
        }
    }

    public void candy2()
    {
    }


    public void SetAllMemberValue()
    {
        // Paths are relative to this panel's transform and must match child names exactly;
        // GetComponent gives null, without throwing, when the child lacks that component.
        detail.boosters_x1_Image =
            transform.Find("bg/Skillicon/boosters_x1").gameObject.GetComponent<Image>();

        detail.Skillicon_Image =
            transform.Find("bg/Skillicon").gameObject.GetComponent<Image>();

        detail.Image_Image =
            transform.Find("bg/Titlebg/Image").gameObject.GetComponent<Image>();

        detail.SKILLBUYTITLE_Text =
            transform.Find("bg/Titlebg/SKILLBUYTITLE").gameObject.GetComponent<Text>();

        detail.SKILLBUYTITLE_Shadow =
            transform.Find("bg/Titlebg/SKILLBUYTITLE").gameObject.GetComponent<Shadow>();

        detail.SKILLBUYTITLE_ContentSizeFitter =
            transform.Find("bg/Titlebg/SKILLBUYTITLE").gameObject.GetComponent<ContentSizeFitter>();

        detail.Titlebg_Image =
            transform.Find("bg/Titlebg").gameObject.GetComponent<Image>();

        detail.RetryText_Text =
            transform.Find("bg/BuyButton/RetryText").gameObject.GetComponent<Text>();

        // Image_Image was already set from the title's Image; this assignment replaces it, so the
        // field ends up holding the buy button's Image.
        detail.Image_Image =
            transform.Find("bg/BuyButton/Image").gameObject.GetComponent<Image>();

        detail.Gold_Text =
            transform.Find("bg/BuyButton/Gold").gameObject.GetComponent<Text>();

        detail.Gold_Shadow =
            transform.Find("bg/BuyButton/Gold").gameObject.GetComponent<Shadow>();

        detail.Gold_ContentSizeFitter =
            transform.Find("bg/BuyButton/Gold").gameObject.GetComponent<ContentSizeFitter>();

        detail.BuyButton_Image =
            transform.Find("bg/BuyButton").gameObject.GetComponent<Image>();

        detail.BuyButton_Button =
            transform.Find("bg/BuyButton").gameObject.GetComponent<Button>();

        detail.S_Close_Image =
            transform.Find("bg/S_Close").gameObject.GetComponent<Image>();

        detail.S_Close_Button =
            transform.Find("bg/S_Close").gameObject.GetComponent<Button>();

        detail.SKILLBUYREMARK_Text =
            transform.Find("bg/SKILLBUYREMARK").gameObject.GetComponent<Text>();

        detail.GoldIcon_Image =
            transform.Find("bg/GoldShow/GoldIcon").gameObject.GetComponent<Image>();

        detail.GoldText_Text =
            transform.Find("bg/GoldShow/GoldText").gameObject.GetComponent<Text>();

        detail.GoldText_Shadow =
            transform.Find("bg/GoldShow/GoldText").gameObject.GetComponent<Shadow>();

        detail.GoldShow_Image =
            transform.Find("bg/GoldShow").gameObject.GetComponent<Image>();

        detail.bg_Image =
            transform.Find("bg").gameObject.GetComponent<Image>();

        // AddComponent adds a new BtnAnimationBase on every call, so running SetAllMemberValue
        // twice leaves two on each button.
        BtnAnimationBase buybuttonBtn = detail.BuyButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        buybuttonBtn.SetType(BtnType.NONE);
        buybuttonBtn.SetAction(OnBuyButton);

        BtnAnimationBase bS_CloseBtn = detail.S_Close_Button.gameObject.AddComponent<BtnAnimationBase>();
        bS_CloseBtn.SetType(BtnType.STATIC);
        bS_CloseBtn.SetAction(OnS_Close);
    }

    #endregion

    #region ScriptGenerator

    /// <summary>
    /// Empty hooks for subclasses: InitUI runs once after binding, and the two handlers are the
    /// actions given to the buttons above.
    /// </summary>
    public virtual void InitUI()
    {
    }

    public virtual void OnBuyButton()
    {
    }

    public virtual void OnS_Close()
    {
    }

    #endregion
}
