/*
 * Binds this panel's child components into the detail object and connects its close and pay
 * buttons to overridable click handlers. Start calls SetAllMemberValue before InitUI so that
 * subclass initialisation sees the bound fields. Failures in either call are caught and logged.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;

/// <summary>
/// AssetPath: Assets/Resources/Art/UI/Prefab/BuyOneHLibaoPanel.prefab
/// 注意! 以下代码为工具自动生成,请不要试图修改此处代码,因为不起作用
/// </summary>
public class BuyOneHLibaoPanelBase : BasePanel
{
    /// <summary>
    /// Must be set before Start, since binding assigns into it directly.
    /// </summary>
    public BuyOneHLibaoPanelDetail detail;

    void Start()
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

    /// <summary>
    /// 自动生成, 请勿重写
    /// </summary>
    public void candy2()
    {

    }
    public void SetAllMemberValue()
    {
        // Paths here are resolved from this panel's own transform. A missing child throws at its
        // .gameObject access and ends binding there.
        detail.Image_Image = transform.Find("Image").gameObject.GetComponent<Image>();
        detail.S_CloseButton_Image = transform.Find("S_CloseButton").gameObject.GetComponent<Image>();
        detail.S_CloseButton_Button = transform.Find("S_CloseButton").gameObject.GetComponent<Button>();
        detail.Text_Text = transform.Find("PayButton/Text").gameObject.GetComponent<Text>();
        detail.Text_Shadow = transform.Find("PayButton/Text").gameObject.GetComponent<Shadow>();
        detail.SaleText_Text = transform.Find("PayButton/Image (2)/SaleText").gameObject.GetComponent<Text>();
        detail.Image2_Image = transform.Find("PayButton/Image (2)").gameObject.GetComponent<Image>();
        detail.PayButton_Image = transform.Find("PayButton").gameObject.GetComponent<Image>();
        detail.PayButton_Button = transform.Find("PayButton").gameObject.GetComponent<Button>();
        detail.Image2_Image = transform.Find("Image2").gameObject.GetComponent<Image>();
        detail.SaleTitle_Text = transform.Find("Titlebg/SaleTitle").gameObject.GetComponent<Text>();
        detail.SaleTitle_Shadow = transform.Find("Titlebg/SaleTitle").gameObject.GetComponent<Shadow>();
        detail.Titlebg_Image = transform.Find("Titlebg").gameObject.GetComponent<Image>();
        detail.SaleText_Text = transform.Find("SaleText").gameObject.GetComponent<Text>();
        BtnAnimationBase anim_S_CloseButton_Button = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        anim_S_CloseButton_Button.SetType(BtnType.STATIC);
        anim_S_CloseButton_Button.SetAction(OnS_CloseButton);
        // The added BtnAnimationBase carries the click action. Passing the virtual OnPayButton
        // means a subclass override handles the click.
        BtnAnimationBase anim_PayButton_Button = detail.PayButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        anim_PayButton_Button.SetType(BtnType.NONE);
        anim_PayButton_Button.SetAction(OnPayButton);
    }

    #region 不要直接修改这里的代码
    /// <summary>
    /// 覆盖这个方法实现UI的初始化动作（页面加载出来之后，构建界面时调用）
    /// 注意:调用这一段代码时部分组件的数据还没有生成,需要使用到那些组件的绑定数据，需要重新定义一个方法OnSecondInit（）延迟初始化,
    /// </summary>
    public virtual void InitUI()
    {
    }

    /// <summary>
    /// 按钮点击事件
    /// </summary>
    public virtual void OnS_CloseButton()
    {
        // Overriding this handler drops the default close, so an override must close the panel
        // itself if needed.
        UI.Instance.ClosePanel(true, false);
    }
    /// <summary>
    /// 按钮点击事件
    /// </summary>
    public virtual void OnPayButton()
    {
    }
    #endregion
}
