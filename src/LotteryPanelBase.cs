/*
 * Binds the lottery wheel panel's prefab children to the fields of detail and connects its five
 * buttons to overridable handlers. When Unity runs Start, SetAllMemberValue first looks up each
 * child by a fixed path under this transform and stores its Image, Button, Text, Shadow, layout
 * and Spine components. It then adds a BtnAnimationBase to each button and gives it a handler.
 * InitUI runs only after that, so an override can rely on detail being filled. Only the close
 * handler has behavior here; InitUI and the other handlers are empty hooks for a subclass.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

/// <summary>
/// 转盘UI界面
/// </summary>
public class LotteryPanelBase : BasePanel
{
    /// <summary>
    /// 组件集合
    /// </summary>
    public LotteryPanelDetail detail;
    void Start()
    {
        // An exception from any lookup is caught and logged, so it does not leave Start. For
        // example, a child path missing from the prefab makes transform.Find return null and then
        // throws on .gameObject. Everything after the failing line is skipped, including the
        // remaining fields, the button wiring and InitUI.
        try
        {
            SetAllMemberValue();
            // Runs after SetAllMemberValue because overrides of InitUI read the references it has
            // just stored in detail.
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
        // Each path is relative to this panel's transform and must match the prefab hierarchy
        // exactly, including the spaces and parentheses in names such as "salemoney (2)_ft".
        // Renaming a child breaks the lookup at runtime, not at compile time. GetComponent returns
        // null when the child exists but lacks that component.
        detail.S_CloseButton_Image = transform.Find("bg_ft/S_CloseButton").gameObject.GetComponent<Image>();
        detail.S_CloseButton_Button = transform.Find("bg_ft/S_CloseButton").gameObject.GetComponent<Button>();
        detail.salemoney2_ft_Text = transform.Find("bg_ft/salemoney (2)_ft").gameObject.GetComponent<Text>();
        detail.salemoney2_ft_Shadow = transform.Find("bg_ft/salemoney (2)_ft").gameObject.GetComponent<Shadow>();
        detail.salemoney2_ft_ContentSizeFitter = transform.Find("bg_ft/salemoney (2)_ft").gameObject.GetComponent<ContentSizeFitter>();
        detail.salemoney3_ft_Text = transform.Find("bg_ft/salemoney (3)_ft").gameObject.GetComponent<Text>();
        detail.salemoney3_ft_Shadow = transform.Find("bg_ft/salemoney (3)_ft").gameObject.GetComponent<Shadow>();
        detail.salemoney3_ft_ContentSizeFitter = transform.Find("bg_ft/salemoney (3)_ft").gameObject.GetComponent<ContentSizeFitter>();
        // Text1 to Text8 under Text_ft, R1 to R8 under R_ft and b1 to b8 under the inner bg_ft
        // give eight numbered entries of each kind. They are looked up in mixed order, so a
        // field's link to its child comes only from the number in its path.
        detail.Text2_Text = transform.Find("bg_ft/Image_ft/Text_ft/Text2").gameObject.GetComponent<Text>();
        detail.Text2_Shadow = transform.Find("bg_ft/Image_ft/Text_ft/Text2").gameObject.GetComponent<Shadow>();
        detail.Text1_Text = transform.Find("bg_ft/Image_ft/Text_ft/Text1").gameObject.GetComponent<Text>();
        detail.Text1_Shadow = transform.Find("bg_ft/Image_ft/Text_ft/Text1").gameObject.GetComponent<Shadow>();
        detail.Text8_Text = transform.Find("bg_ft/Image_ft/Text_ft/Text8").gameObject.GetComponent<Text>();
        detail.Text8_Shadow = transform.Find("bg_ft/Image_ft/Text_ft/Text8").gameObject.GetComponent<Shadow>();
        detail.Text7_Text = transform.Find("bg_ft/Image_ft/Text_ft/Text7").gameObject.GetComponent<Text>();
        detail.Text7_Shadow = transform.Find("bg_ft/Image_ft/Text_ft/Text7").gameObject.GetComponent<Shadow>();
        detail.Text6_Text = transform.Find("bg_ft/Image_ft/Text_ft/Text6").gameObject.GetComponent<Text>();
        detail.Text6_Shadow = transform.Find("bg_ft/Image_ft/Text_ft/Text6").gameObject.GetComponent<Shadow>();
        detail.Text5_Text = transform.Find("bg_ft/Image_ft/Text_ft/Text5").gameObject.GetComponent<Text>();
        detail.Text5_Shadow = transform.Find("bg_ft/Image_ft/Text_ft/Text5").gameObject.GetComponent<Shadow>();
        detail.Text4_Text = transform.Find("bg_ft/Image_ft/Text_ft/Text4").gameObject.GetComponent<Text>();
        detail.Text4_Shadow = transform.Find("bg_ft/Image_ft/Text_ft/Text4").gameObject.GetComponent<Shadow>();
        detail.Text3_Text = transform.Find("bg_ft/Image_ft/Text_ft/Text3").gameObject.GetComponent<Text>();
        detail.Text3_Shadow = transform.Find("bg_ft/Image_ft/Text_ft/Text3").gameObject.GetComponent<Shadow>();
        detail.R2_Image = transform.Find("bg_ft/Image_ft/R_ft/R2").gameObject.GetComponent<Image>();
        detail.R1_Image = transform.Find("bg_ft/Image_ft/R_ft/R1").gameObject.GetComponent<Image>();
        detail.R8_Image = transform.Find("bg_ft/Image_ft/R_ft/R8").gameObject.GetComponent<Image>();
        detail.R7_Image = transform.Find("bg_ft/Image_ft/R_ft/R7").gameObject.GetComponent<Image>();
        detail.R6_Image = transform.Find("bg_ft/Image_ft/R_ft/R6").gameObject.GetComponent<Image>();
        detail.R5_Image = transform.Find("bg_ft/Image_ft/R_ft/R5").gameObject.GetComponent<Image>();
        detail.R4_Image = transform.Find("bg_ft/Image_ft/R_ft/R4").gameObject.GetComponent<Image>();
        detail.R3_Image = transform.Find("bg_ft/Image_ft/R_ft/R3").gameObject.GetComponent<Image>();
        detail.b1_Image = transform.Find("bg_ft/Image_ft/bg_ft/b1").gameObject.GetComponent<Image>();
        detail.b2_Image = transform.Find("bg_ft/Image_ft/bg_ft/b2").gameObject.GetComponent<Image>();
        detail.b3_Image = transform.Find("bg_ft/Image_ft/bg_ft/b3").gameObject.GetComponent<Image>();
        detail.b4_Image = transform.Find("bg_ft/Image_ft/bg_ft/b4").gameObject.GetComponent<Image>();
        detail.b5_Image = transform.Find("bg_ft/Image_ft/bg_ft/b5").gameObject.GetComponent<Image>();
        detail.b6_Image = transform.Find("bg_ft/Image_ft/bg_ft/b6").gameObject.GetComponent<Image>();
        detail.b7_Image = transform.Find("bg_ft/Image_ft/bg_ft/b7").gameObject.GetComponent<Image>();
        detail.b8_Image = transform.Find("bg_ft/Image_ft/bg_ft/b8").gameObject.GetComponent<Image>();
        detail.Image_ft_Image = transform.Find("bg_ft/Image_ft").gameObject.GetComponent<Image>();
        detail.Image_ft_Image = transform.Find("bg_ft/Image_ft").gameObject.GetComponent<Image>();
        detail.Image1_ft_Image = transform.Find("bg_ft/Image (1)_ft").gameObject.GetComponent<Image>();
        // SkeletonAnimation comes from the Spine runtime for Unity. A null result here is not
        // detected until something uses the field.
        detail.finger_ft_SkeletonAnimation = transform.Find("bg_ft/finger_ft").gameObject.GetComponent<Spine.Unity.SkeletonAnimation>();
        detail.salemoney1_ft_Text = transform.Find("bg_ft/BtLayout/Stop_Button/salemoney (1)_ft").gameObject.GetComponent<Text>();
        detail.salemoney1_ft_Shadow = transform.Find("bg_ft/BtLayout/Stop_Button/salemoney (1)_ft").gameObject.GetComponent<Shadow>();
        detail.salemoney1_ft_ContentSizeFitter = transform.Find("bg_ft/BtLayout/Stop_Button/salemoney (1)_ft").gameObject.GetComponent<ContentSizeFitter>();
        detail.Stop_Button_Image = transform.Find("bg_ft/BtLayout/Stop_Button").gameObject.GetComponent<Image>();
        detail.Stop_Button_Button = transform.Find("bg_ft/BtLayout/Stop_Button").gameObject.GetComponent<Button>();
        detail.Free_Text = transform.Find("bg_ft/BtLayout/ViewAd_Button/Free").gameObject.GetComponent<Text>();
        detail.ViewAd_Button_Image = transform.Find("bg_ft/BtLayout/ViewAd_Button").gameObject.GetComponent<Image>();
        detail.ViewAd_Button_Button = transform.Find("bg_ft/BtLayout/ViewAd_Button").gameObject.GetComponent<Button>();
        detail.Free_Text = transform.Find("bg_ft/BtLayout/Free_Button/Free").gameObject.GetComponent<Text>();
        detail.Free_Button_Image = transform.Find("bg_ft/BtLayout/Free_Button").gameObject.GetComponent<Image>();
        detail.Free_Button_Button = transform.Find("bg_ft/BtLayout/Free_Button").gameObject.GetComponent<Button>();
        detail.Free_Text = transform.Find("bg_ft/BtLayout/pay_Button/Free").gameObject.GetComponent<Text>();
        detail.Imager_Image = transform.Find("bg_ft/BtLayout/pay_Button/Imager").gameObject.GetComponent<Image>();
        detail.pay_Button_Image = transform.Find("bg_ft/BtLayout/pay_Button").gameObject.GetComponent<Image>();
        detail.pay_Button_Button = transform.Find("bg_ft/BtLayout/pay_Button").gameObject.GetComponent<Button>();
        detail.BtLayout_Image = transform.Find("bg_ft/BtLayout").gameObject.GetComponent<Image>();
        detail.BtLayout_HorizontalLayoutGroup = transform.Find("bg_ft/BtLayout").gameObject.GetComponent<HorizontalLayoutGroup>();
        detail.bg_ft_Image = transform.Find("bg_ft").gameObject.GetComponent<Image>();

        // A new BtnAnimationBase is added to each button at runtime, so this method must run once
        // per panel instance; each extra call adds another one. The close button gets
        // BtnType.STATIC and the other four get BtnType.NONE.
        BtnAnimationBase detail_S_CloseButton_ButtonBaseCs = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        detail_S_CloseButton_ButtonBaseCs.SetType(BtnType.STATIC);
        // Passing the method group binds it to this instance, and because the handler is virtual,
        // a subclass override is the one that runs.
        detail_S_CloseButton_ButtonBaseCs.SetAction(OnS_CloseButton);
        BtnAnimationBase detail_Stop_Button_ButtonBaseCs = detail.Stop_Button_Button.gameObject.AddComponent<BtnAnimationBase>();
        detail_Stop_Button_ButtonBaseCs.SetType(BtnType.NONE);
        detail_Stop_Button_ButtonBaseCs.SetAction(OnStop_Button);
        BtnAnimationBase detail_ViewAd_Button_ButtonBaseCs = detail.ViewAd_Button_Button.gameObject.AddComponent<BtnAnimationBase>();
        detail_ViewAd_Button_ButtonBaseCs.SetType(BtnType.NONE);
        detail_ViewAd_Button_ButtonBaseCs.SetAction(OnViewAd_Button);
        BtnAnimationBase detail_Free_Button_ButtonBaseCs = detail.Free_Button_Button.gameObject.AddComponent<BtnAnimationBase>();
        detail_Free_Button_ButtonBaseCs.SetType(BtnType.NONE);
        detail_Free_Button_ButtonBaseCs.SetAction(OnFree_Button);
        BtnAnimationBase detail_pay_Button_ButtonBaseCs = detail.pay_Button_Button.gameObject.AddComponent<BtnAnimationBase>();
        detail_pay_Button_ButtonBaseCs.SetType(BtnType.NONE);
        detail_pay_Button_ButtonBaseCs.SetAction(Onpay_Button);
    }
    /// <summary>
    /// Empty hook that Start calls after every field and button is set. A subclass overrides it to
    /// set the panel's starting text, images or state.
    /// </summary>
    public virtual void InitUI()
    {

    }
    /// <summary>
    /// Closes through the shared UI singleton with the argument true. An override replaces this
    /// unless it calls base.
    /// </summary>
    public virtual void OnS_CloseButton()
    {
        UI.Instance.ClosePanel(true);
    }
    /// <summary>
    /// The stop, watch-ad, free and pay handlers are empty, so clicking those buttons does nothing
    /// until a subclass overrides them.
    /// </summary>
    public virtual void OnStop_Button()
    {

    }
    public virtual void OnViewAd_Button()
    {

    }
    public virtual void OnFree_Button()
    {

    }
    public virtual void Onpay_Button()
    {

    }
}
