/*
 * Finds this panel's child UI components by path, stores them on the detail object, and wires the
 * two buttons to overridable click handlers. Start calls SetAllMemberValue before InitUI, so a
 * subclass's InitUI can read every field filled in on detail. An exception from either step is
 * caught and logged, which can leave the panel partly bound. Click handlers are attached through a
 * BtnAnimationBase added at bind time, and the close handler by default closes the panel through
 * the UI singleton.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;

/// <summary>
/// AssetPath: Assets/Resources/Art/UI/Prefab/BuyLivesChinaPanel.prefab
/// 注意! 以下代码为工具自动生成,请不要试图修改此处代码,因为不起作用
/// </summary>
public class BuyLivesChinaPanelBase : BasePanel
{
    /// <summary>
    /// Must already exist before Start runs, for example by being assigned in the inspector.
    /// SetAllMemberValue writes into its fields and never creates it.
    /// </summary>
    public BuyLivesChinaPanelDetail detail;

    void Start()
    {
        // Because of this catch, a broken child path or an unassigned detail only logs an error.
        // InitUI is skipped if binding throws.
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
    public void SetAllMemberValue()
    {
        // Each path is resolved relative to this panel's transform. If a path does not match the
        // prefab, Find returns null and the .gameObject access throws, which ends binding at that
        // line. If the object exists but lacks the requested component type, GetComponent returns
        // null and binding carries on.
        detail.iGold2_Text = transform.Find("Panel/bg/center/iGold (2)").gameObject.GetComponent<Text>();
        detail.iGold2_Shadow = transform.Find("Panel/bg/center/iGold (2)").gameObject.GetComponent<Shadow>();
        detail.iGold2_ContentSizeFitter = transform.Find("Panel/bg/center/iGold (2)").gameObject.GetComponent<ContentSizeFitter>();
        detail.center_Image = transform.Find("Panel/bg/center").gameObject.GetComponent<Image>();
        detail.Full_Text = transform.Find("Panel/bg/Full").gameObject.GetComponent<Text>();
        detail.Full_Shadow = transform.Find("Panel/bg/Full").gameObject.GetComponent<Shadow>();
        detail.Full_ContentSizeFitter = transform.Find("Panel/bg/Full").gameObject.GetComponent<ContentSizeFitter>();
        detail.remark_Text = transform.Find("Panel/bg/TimeFull/remark").gameObject.GetComponent<Text>();
        detail.remark_Shadow = transform.Find("Panel/bg/TimeFull/remark").gameObject.GetComponent<Shadow>();
        detail.remark_ContentSizeFitter = transform.Find("Panel/bg/TimeFull/remark").gameObject.GetComponent<ContentSizeFitter>();
        detail.TimeFull_Text = transform.Find("Panel/bg/TimeFull").gameObject.GetComponent<Text>();
        detail.TimeFull_Shadow = transform.Find("Panel/bg/TimeFull").gameObject.GetComponent<Shadow>();
        detail.TimeFull_ContentSizeFitter = transform.Find("Panel/bg/TimeFull").gameObject.GetComponent<ContentSizeFitter>();
        detail.RetryText_Text = transform.Find("Panel/bg/RetrytBtn/RetryText").gameObject.GetComponent<Text>();
        detail.RetryText_Shadow = transform.Find("Panel/bg/RetrytBtn/RetryText").gameObject.GetComponent<Shadow>();
        detail.iGold_Text = transform.Find("Panel/bg/RetrytBtn/Image/iGold").gameObject.GetComponent<Text>();
        detail.iGold_Shadow = transform.Find("Panel/bg/RetrytBtn/Image/iGold").gameObject.GetComponent<Shadow>();
        detail.iGold_ContentSizeFitter = transform.Find("Panel/bg/RetrytBtn/Image/iGold").gameObject.GetComponent<ContentSizeFitter>();
        detail.RetryText2_Text = transform.Find("Panel/bg/RetrytBtn/Image/RetryText 2").gameObject.GetComponent<Text>();
        detail.Image_Image = transform.Find("Panel/bg/RetrytBtn/Image").gameObject.GetComponent<Image>();
        detail.RetryText3_Text = transform.Find("Panel/bg/RetrytBtn/Wuzhe/RetryText3").gameObject.GetComponent<Text>();
        detail.Wuzhe_Image = transform.Find("Panel/bg/RetrytBtn/Wuzhe").gameObject.GetComponent<Image>();
        detail.RetrytBtn_Image = transform.Find("Panel/bg/RetrytBtn").gameObject.GetComponent<Image>();
        detail.RetrytBtn_Button = transform.Find("Panel/bg/RetrytBtn").gameObject.GetComponent<Button>();
        detail.S_CloseButton_Image = transform.Find("Panel/bg/S_CloseButton").gameObject.GetComponent<Image>();
        detail.S_CloseButton_Button = transform.Find("Panel/bg/S_CloseButton").gameObject.GetComponent<Button>();
        detail.RetryText1_Text = transform.Find("Panel/bg/Image/RetryText (1)").gameObject.GetComponent<Text>();
        detail.RetryText1_Shadow = transform.Find("Panel/bg/Image/RetryText (1)").gameObject.GetComponent<Shadow>();
        detail.Image_Image = transform.Find("Panel/bg/Image").gameObject.GetComponent<Image>();
        detail.bg_Image = transform.Find("Panel/bg").gameObject.GetComponent<Image>();
        detail.Panel_Image = transform.Find("Panel").gameObject.GetComponent<Image>();
        // AddComponent runs on every call, so calling SetAllMemberValue a second time would add a
        // second BtnAnimationBase to the same button.
        BtnAnimationBase anim_RetrytBtn_Button = detail.RetrytBtn_Button.gameObject.AddComponent<BtnAnimationBase>();
        anim_RetrytBtn_Button.SetType(BtnType.NONE);
        // The virtual method is passed as a delegate, so a subclass override is the one run on
        // click.
        anim_RetrytBtn_Button.SetAction(OnRetrytBtn);
        BtnAnimationBase anim_S_CloseButton_Button = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        anim_S_CloseButton_Button.SetType(BtnType.STATIC);
        anim_S_CloseButton_Button.SetAction(OnS_CloseButton);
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
    public virtual void OnRetrytBtn()
    {
    }
    /// <summary>
    /// 按钮点击事件
    /// </summary>
    public virtual void OnS_CloseButton()
    {
        // A subclass that overrides this handler must close the panel itself if it still wants the
        // panel dismissed.
        UI.Instance.ClosePanel(true, false);
    }
    #endregion
}
