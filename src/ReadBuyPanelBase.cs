/*
 * Binds this panel's widgets under Panel/bg into the detail holder and wires the S_Button and
 * close buttons to overridable handlers. Start runs SetAllMemberValue and then InitUI inside one
 * try block, so every lookup is done before InitUI and any failure is logged rather than thrown.
 * Both button handlers are empty here, so clicks have no effect until a subclass overrides them.
 * Unlike the close handlers of the sibling panels, Onclose does not close the panel on its own.
 */
using UnityEngine;
using System;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

public class ReadBuyPanelBase : BasePanel
{
    /// <summary>
    /// Filled entirely by SetAllMemberValue at start-up. Subclasses read the widgets from here
    /// instead of searching the hierarchy again.
    /// </summary>
    public ReadBuyPanelDetail detail;

    private void Start()
    {
        // One try covers both steps. An exception from any lookup skips the remaining lookups, the
        // button wiring and InitUI, and only the log line reports it.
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
    
    public void SetAllMemberValue()
    {
        // Text, Shadow and ContentSizeFitter come from the same child through three separate Find
        // calls. Each call walks the path again, and a missing component leaves its field null
        // without throwing.
        detail.Name_Text = transform.Find("Panel/bg/Name").gameObject.GetComponent<Text>();
        detail.Name_Shadow = transform.Find("Panel/bg/Name").gameObject.GetComponent<Shadow>();
        detail.Name_ContentSizeFitter = transform.Find("Panel/bg/Name").gameObject.GetComponent<ContentSizeFitter>();
        detail.Remark_Text = transform.Find("Panel/bg/Remark").gameObject.GetComponent<Text>();
        detail.Remark_Shadow = transform.Find("Panel/bg/Remark").gameObject.GetComponent<Shadow>();
        detail.Remark_ContentSizeFitter = transform.Find("Panel/bg/Remark").gameObject.GetComponent<ContentSizeFitter>();
        detail.m1Image_Image = transform.Find("Panel/bg/Image/m1Image").gameObject.GetComponent<Image>();
        // Child names with spaces and parentheses, such as Text (2), must match the hierarchy
        // exactly, while the field names drop those characters.
        detail.Text2_Text = transform.Find("Panel/bg/Image/Text (2)").gameObject.GetComponent<Text>();
        detail.Text2_Shadow = transform.Find("Panel/bg/Image/Text (2)").gameObject.GetComponent<Shadow>();
        detail.Text2_ContentSizeFitter = transform.Find("Panel/bg/Image/Text (2)").gameObject.GetComponent<ContentSizeFitter>();
        detail.Image_Image = transform.Find("Panel/bg/Image").gameObject.GetComponent<Image>();
        detail.Text1_Text = transform.Find("Panel/bg/Image (1)/Text (1)").gameObject.GetComponent<Text>();
        detail.Text1_Shadow = transform.Find("Panel/bg/Image (1)/Text (1)").gameObject.GetComponent<Shadow>();
        detail.Text1_ContentSizeFitter = transform.Find("Panel/bg/Image (1)/Text (1)").gameObject.GetComponent<ContentSizeFitter>();
        detail.Image1_Image = transform.Find("Panel/bg/Image (1)").gameObject.GetComponent<Image>();
        detail.gbText2_Text = transform.Find("Panel/bg/S_Button/gbText (2)").gameObject.GetComponent<Text>();
        detail.gbText2_Shadow = transform.Find("Panel/bg/S_Button/gbText (2)").gameObject.GetComponent<Shadow>();
        detail.gbText2_ContentSizeFitter = transform.Find("Panel/bg/S_Button/gbText (2)").gameObject.GetComponent<ContentSizeFitter>();
        detail.bsImage_Image = transform.Find("Panel/bg/S_Button/bsImage").gameObject.GetComponent<Image>();
        detail.S_Button_Image = transform.Find("Panel/bg/S_Button").gameObject.GetComponent<Image>();
        detail.S_Button_Button = transform.Find("Panel/bg/S_Button").gameObject.GetComponent<Button>();
        detail.close_Image = transform.Find("Panel/bg/close").gameObject.GetComponent<Image>();
        detail.close_Button = transform.Find("Panel/bg/close").gameObject.GetComponent<Button>();
        detail.bg_Image = transform.Find("Panel/bg").gameObject.GetComponent<Image>();
        detail.Panel_Image = transform.Find("Panel").gameObject.GetComponent<Image>();
        // Each button gets a fresh BtnAnimationBase at start-up, and its handler is handed to that
        // component through SetAction. The Button's own listeners are not touched here.
        BtnAnimationBase S_Button_Animation = detail.S_Button_Button.gameObject.AddComponent<BtnAnimationBase>();
        S_Button_Animation.SetType(BtnType.STATIC);
        S_Button_Animation.SetAction(OnS_Button);

        BtnAnimationBase close_Animation = detail.close_Button.gameObject.AddComponent<BtnAnimationBase>();
        close_Animation.SetType(BtnType.NONE);
        close_Animation.SetAction(Onclose);

    }

    #region 按钮方法
    public virtual void InitUI()
    {

    }
    public virtual void OnS_Button()
    {

    }
    /// <summary>
    /// Empty here, so any closing behaviour for this button has to come from an override.
    /// </summary>
    public virtual void Onclose()
    {

    }
    #endregion
    
}
