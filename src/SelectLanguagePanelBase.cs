/*
 * Binds the close button, seven toggles, a text element and the background with its ToggleGroup
 * into detail, and wires the close button to a handler that closes the panel through the UI
 * singleton. Start performs every lookup before calling the overridable InitUI, so an override can
 * attach toggle listeners knowing the Toggle fields are set. No toggle listener is registered
 * here, so reacting to a choice is left to subclasses. A failure anywhere is logged and the
 * remaining steps are skipped.
 */
using UnityEngine;
using System;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

public class SelectLanguagePanelBase : BasePanel
{
    /// <summary>
    /// Written only by SetAllMemberValue. A subclass reads the toggles and the close button from
    /// here rather than searching the hierarchy.
    /// </summary>
    public SelectLanguagePanelDetail detail;

    private void Start()
    {
        try
        {
            SetAllMemberValue();
            InitUI();
        }
        catch(Exception e)
        {
            Debug.LogError("UI error :"+e);
        }
    }

    #region Insert Code for ShaderVariant
    public void candy2() {

    }
    #endregion
    
    /// <summary>
    /// Every path starts at BgImage, so moving the toggles or the close button under another parent
    /// means editing each string below. A Find that returns null throws at .gameObject and ends the
    /// method early.
    /// </summary>
    public void SetAllMemberValue()
    {
        detail.S_CloseButton_Image = transform.Find("BgImage/S_CloseButton").gameObject.GetComponent<Image>();
        detail.S_CloseButton_Button = transform.Find("BgImage/S_CloseButton").gameObject.GetComponent<Button>();
        detail.Checkmark_Image = transform.Find("BgImage/Toggle1/Background/Checkmark").gameObject.GetComponent<Image>();
        detail.Background_Image = transform.Find("BgImage/Toggle1/Background").gameObject.GetComponent<Image>();
        detail.Label_Text = transform.Find("BgImage/Toggle1/Label").gameObject.GetComponent<Text>();
        // Each toggle has its own field, from Toggle1_Toggle through Toggle7_Toggle. Code that
        // picks an entry by index must map the index onto these names.
        detail.Toggle1_Toggle = transform.Find("BgImage/Toggle1").gameObject.GetComponent<Toggle>();
        detail.Checkmark_Image = transform.Find("BgImage/Toggle2/Background/Checkmark").gameObject.GetComponent<Image>();
        detail.Background_Image = transform.Find("BgImage/Toggle2/Background").gameObject.GetComponent<Image>();
        detail.Label_Text = transform.Find("BgImage/Toggle2/Label").gameObject.GetComponent<Text>();
        detail.Toggle2_Toggle = transform.Find("BgImage/Toggle2").gameObject.GetComponent<Toggle>();
        detail.Checkmark_Image = transform.Find("BgImage/Toggle3/Background/Checkmark").gameObject.GetComponent<Image>();
        detail.Background_Image = transform.Find("BgImage/Toggle3/Background").gameObject.GetComponent<Image>();
        detail.Label_Text = transform.Find("BgImage/Toggle3/Label").gameObject.GetComponent<Text>();
        detail.Toggle3_Toggle = transform.Find("BgImage/Toggle3").gameObject.GetComponent<Toggle>();
        detail.Checkmark_Image = transform.Find("BgImage/Toggle4/Background/Checkmark").gameObject.GetComponent<Image>();
        detail.Background_Image = transform.Find("BgImage/Toggle4/Background").gameObject.GetComponent<Image>();
        detail.Label_Text = transform.Find("BgImage/Toggle4/Label").gameObject.GetComponent<Text>();
        detail.Toggle4_Toggle = transform.Find("BgImage/Toggle4").gameObject.GetComponent<Toggle>();
        detail.Checkmark_Image = transform.Find("BgImage/Toggle5/Background/Checkmark").gameObject.GetComponent<Image>();
        detail.Background_Image = transform.Find("BgImage/Toggle5/Background").gameObject.GetComponent<Image>();
        detail.Label_Text = transform.Find("BgImage/Toggle5/Label").gameObject.GetComponent<Text>();
        detail.Toggle5_Toggle = transform.Find("BgImage/Toggle5").gameObject.GetComponent<Toggle>();
        detail.Checkmark_Image = transform.Find("BgImage/Toggle6/Background/Checkmark").gameObject.GetComponent<Image>();
        detail.Background_Image = transform.Find("BgImage/Toggle6/Background").gameObject.GetComponent<Image>();
        detail.Label_Text = transform.Find("BgImage/Toggle6/Label").gameObject.GetComponent<Text>();
        detail.Toggle6_Toggle = transform.Find("BgImage/Toggle6").gameObject.GetComponent<Toggle>();
        detail.Checkmark_Image = transform.Find("BgImage/Toggle7/Background/Checkmark").gameObject.GetComponent<Image>();
        detail.Background_Image = transform.Find("BgImage/Toggle7/Background").gameObject.GetComponent<Image>();
        detail.Label_Text = transform.Find("BgImage/Toggle7/Label").gameObject.GetComponent<Text>();
        detail.Toggle7_Toggle = transform.Find("BgImage/Toggle7").gameObject.GetComponent<Toggle>();
        // This Text sits directly under BgImage beside the toggles. It is read with its Shadow but
        // without a ContentSizeFitter.
        detail.Text_Text = transform.Find("BgImage/Text").gameObject.GetComponent<Text>();
        detail.Text_Shadow = transform.Find("BgImage/Text").gameObject.GetComponent<Shadow>();
        detail.BgImage_Image = transform.Find("BgImage").gameObject.GetComponent<Image>();
        // The ToggleGroup is on the same BgImage object that supplies the background Image, so
        // both come from one Find path.
        detail.BgImage_ToggleGroup = transform.Find("BgImage").gameObject.GetComponent<ToggleGroup>();
        // Only the close button gets a BtnAnimationBase and an action. The toggles are left as
        // found in the prefab.
        BtnAnimationBase S_CloseButton_Animation = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        S_CloseButton_Animation.SetType(BtnType.STATIC);
        S_CloseButton_Animation.SetAction(OnS_CloseButton);

    }

    #region 按钮方法
    public virtual void InitUI()
    {

    }
    /// <summary>
    /// Override to add work before or after closing. Calling the base method keeps the close
    /// through UI.Instance.
    /// </summary>
    public virtual void OnS_CloseButton()
    {
        UI.Instance.ClosePanel(true, false);
    }
    #endregion
    
}
