/*
 * Binds the love purchase panel's prefab children to detail and connects its continue and close
 * buttons. Start runs SetAllMemberValue, which looks up components by path under this transform
 * and adds a BtnAnimationBase with a handler to each button. It then runs the empty InitUI hook.
 * Only closing has behavior here.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

/// <summary>
/// 爱心购买UI界面
/// </summary>
public class LoveSalePanelBase : BasePanel
{
    /// <summary>
    /// 组件集合
    /// </summary>
    public LoveSalePanelDetail detail;
    void Start()
    {
        // A missing child path throws inside this block and is only logged, so any later field
        // assignments, button wiring and InitUI are skipped.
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
    /// <summary>
    /// 组件属性赋值
    /// </summary>
    public void SetAllMemberValue()
    {
        // Paths are relative to this panel and must match the prefab names exactly, such as "Image
        // (1)_ft". Unlike the other buttons, S_CloseButton sits directly under the panel root.
        detail.buyText_Text = transform.Find("Image_ft/buyText").gameObject.GetComponent<Text>();
        detail.UnlimitedText_Text = transform.Find("Image_ft/UnlimitedText").gameObject.GetComponent<Text>();
        detail.Image_ft_Image = transform.Find("Image_ft").gameObject.GetComponent<Image>();
        detail.Text_ft_Text = transform.Find("Continue_Button/Text_ft").gameObject.GetComponent<Text>();
        detail.Text_ft_Shadow = transform.Find("Continue_Button/Text_ft").gameObject.GetComponent<Shadow>();
        detail.Continue_Button_Image = transform.Find("Continue_Button").gameObject.GetComponent<Image>();
        detail.Continue_Button_Button = transform.Find("Continue_Button").gameObject.GetComponent<Button>();
        detail.S_CloseButton_Image = transform.Find("S_CloseButton").gameObject.GetComponent<Image>();
        detail.S_CloseButton_Button = transform.Find("S_CloseButton").gameObject.GetComponent<Button>();
        detail.Image1_ft_Image = transform.Find("Image (1)_ft").gameObject.GetComponent<Image>();
        detail.SKILLBUYTITLE_ft_Text = transform.Find("Titlebg_ft/SKILLBUYTITLE_ft").gameObject.GetComponent<Text>();
        detail.SKILLBUYTITLE_ft_Shadow = transform.Find("Titlebg_ft/SKILLBUYTITLE_ft").gameObject.GetComponent<Shadow>();
        detail.SKILLBUYTITLE_ft_ContentSizeFitter = transform.Find("Titlebg_ft/SKILLBUYTITLE_ft").gameObject.GetComponent<ContentSizeFitter>();
        detail.Titlebg_ft_Image = transform.Find("Titlebg_ft").gameObject.GetComponent<Image>();

        // Adding the component here means this method must run once per instance. Continue gets
        // BtnType.NONE and close gets BtnType.STATIC.
        BtnAnimationBase detail_Continue_Button_ButtonBaseCs = detail.Continue_Button_Button.gameObject.AddComponent<BtnAnimationBase>();
        detail_Continue_Button_ButtonBaseCs.SetType(BtnType.NONE);
        detail_Continue_Button_ButtonBaseCs.SetAction(OnContinue_Button);
        BtnAnimationBase detail_S_CloseButton_ButtonBaseCs = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        detail_S_CloseButton_ButtonBaseCs.SetType(BtnType.STATIC);
        detail_S_CloseButton_ButtonBaseCs.SetAction(OnS_CloseButton);
    }
    public virtual void InitUI()
    {

    }
    /// <summary>
    /// Empty, so Continue does nothing until a subclass overrides it.
    /// </summary>
    public virtual void OnContinue_Button()
    {

    }
    /// <summary>
    /// Closes through the UI singleton with true; an override replaces this unless it calls base.
    /// </summary>
    public virtual void OnS_CloseButton()
    {
        UI.Instance.ClosePanel(true);
    }
}
