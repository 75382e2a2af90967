/*
 * Binds this panel's child UI components by path into the detail object and hooks three buttons to
 * overridable click handlers. Start calls SetAllMemberValue and then InitUI, so subclass
 * initialisation can rely on the bound fields. Any exception from either call is caught and
 * logged. Each button gets a BtnAnimationBase added at bind time, and the close handler by default
 * asks the UI singleton to close the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;

/// <summary>
/// AssetPath: Assets/Resources/Art/UI/Prefab/BuyLivesPanel.prefab
/// 注意! 以下代码为工具自动生成,请不要试图修改此处代码,因为不起作用
/// </summary>
public class BuyLivesPanelBase : BasePanel
{
    /// <summary>
    /// Must be assigned before Start, since binding writes into its fields without creating it.
    /// </summary>
    public BuyLivesPanelDetail detail;

    void Start()
    {
        try
        {
            // Binding must come first because InitUI in subclasses reads detail. If binding
            // throws, InitUI is never reached.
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
        // Paths are relative to this panel's transform. A missing child makes Find return null,
        // and the .gameObject access throws, which stops binding at that point.
        detail.center2_Image = transform.Find("bg/center2").gameObject.GetComponent<Image>();
        detail.Image_Image = transform.Find("bg/Retryt_BUtton/iGold/Image").gameObject.GetComponent<Image>();
        detail.iGold_Text = transform.Find("bg/Retryt_BUtton/iGold").gameObject.GetComponent<Text>();
        detail.iGold_Shadow = transform.Find("bg/Retryt_BUtton/iGold").gameObject.GetComponent<Shadow>();
        detail.iGold_ContentSizeFitter = transform.Find("bg/Retryt_BUtton/iGold").gameObject.GetComponent<ContentSizeFitter>();
        detail.Retryt_BUtton_Image = transform.Find("bg/Retryt_BUtton").gameObject.GetComponent<Image>();
        detail.Retryt_BUtton_Button = transform.Find("bg/Retryt_BUtton").gameObject.GetComponent<Button>();
        detail.S_CloseButton_Image = transform.Find("bg/S_CloseButton").gameObject.GetComponent<Image>();
        detail.S_CloseButton_Button = transform.Find("bg/S_CloseButton").gameObject.GetComponent<Button>();
        detail.remark_Text = transform.Find("bg/remark").gameObject.GetComponent<Text>();
        detail.remark_Shadow = transform.Find("bg/remark").gameObject.GetComponent<Shadow>();
        detail.remark_ContentSizeFitter = transform.Find("bg/remark").gameObject.GetComponent<ContentSizeFitter>();
        detail.TimeFull_ContentSizeFitter = transform.Find("bg/TimeFull").gameObject.GetComponent<ContentSizeFitter>();
        detail.TimeFull_Text = transform.Find("bg/TimeFull").gameObject.GetComponent<Text>();
        detail.freeText_Text = transform.Find("bg/advertisingButton/freeText").gameObject.GetComponent<Text>();
        detail.advertisingButton_Image = transform.Find("bg/advertisingButton").gameObject.GetComponent<Image>();
        detail.advertisingButton_Button = transform.Find("bg/advertisingButton").gameObject.GetComponent<Button>();
        detail.BuyliveTitle_Text = transform.Find("bg/BuyliveTitle").gameObject.GetComponent<Text>();
        detail.BuyliveTitle_Shadow = transform.Find("bg/BuyliveTitle").gameObject.GetComponent<Shadow>();
        detail.bg_Image = transform.Find("bg").gameObject.GetComponent<Image>();
        // Each button receives a fresh BtnAnimationBase that carries its type and its click
        // action. A repeated call would add further components to the same button.
        BtnAnimationBase anim_Retryt_BUtton_Button = detail.Retryt_BUtton_Button.gameObject.AddComponent<BtnAnimationBase>();
        anim_Retryt_BUtton_Button.SetType(BtnType.NONE);
        anim_Retryt_BUtton_Button.SetAction(OnRetryt_BUtton);
        BtnAnimationBase anim_S_CloseButton_Button = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        anim_S_CloseButton_Button.SetType(BtnType.STATIC);
        anim_S_CloseButton_Button.SetAction(OnS_CloseButton);
        BtnAnimationBase anim_advertisingButton_Button = detail.advertisingButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        anim_advertisingButton_Button.SetType(BtnType.NONE);
        // The handler is a virtual method, so the subclass's override is the one invoked.
        anim_advertisingButton_Button.SetAction(OnadvertisingButton);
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
    public virtual void OnRetryt_BUtton()
    {
    }
    /// <summary>
    /// 按钮点击事件
    /// </summary>
    public virtual void OnS_CloseButton()
    {
        // An override replaces this call, so it must close the panel itself if dismissal is still
        // wanted.
        UI.Instance.ClosePanel(true, false);
    }
    /// <summary>
    /// 按钮点击事件
    /// </summary>
    public virtual void OnadvertisingButton()
    {
    }
    #endregion
}
