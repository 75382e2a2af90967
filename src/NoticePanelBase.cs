/*
 * Binds the notice panel's prefab children to detail and connects its OK and close buttons. Start
 * runs SetAllMemberValue and then InitUI, so an override can use the stored references. Closing is
 * the only behavior defined here.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

/// <summary>
/// 通知UI界面
/// </summary>
public class NoticePanelBase : BasePanel
{
    /// <summary>
    /// 组件集合
    /// </summary>
    public NoticePanelDetail detail;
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
    public void candy2()
    {
        
    }
    /// <summary>
    /// 组件属性赋值
    /// </summary>
    public void SetAllMemberValue()
    {
        detail.figure_Image = transform.Find("bg/figure").gameObject.GetComponent<Image>();
        detail.Title_Text = transform.Find("bg/Title").gameObject.GetComponent<Text>();
        // GetComponents returns every Shadow on Title as an array, which may be empty. Because
        // Outline derives from Shadow, any Outline components are included too.
        detail.Title_Shadows = transform.Find("bg/Title").gameObject.GetComponents<Shadow>();
        detail.bg1_Image = transform.Find("bg/bg1").gameObject.GetComponent<Image>();
        detail.OkText_Text = transform.Find("bg/OKButton/OkText").gameObject.GetComponent<Text>();
        detail.OKButton_Image = transform.Find("bg/OKButton").gameObject.GetComponent<Image>();
        detail.OKButton_Button = transform.Find("bg/OKButton").gameObject.GetComponent<Button>();
        detail.S_CloseButton_Image = transform.Find("bg/S_CloseButton").gameObject.GetComponent<Image>();
        detail.S_CloseButton_Button = transform.Find("bg/S_CloseButton").gameObject.GetComponent<Button>();
        detail.Explain_Text = transform.Find("bg/Explain").gameObject.GetComponent<Text>();
        detail.bg_Image = transform.Find("bg").gameObject.GetComponent<Image>();

        // Adding components here means this method must run once per instance. OK gets
        // BtnType.NONE and close gets BtnType.STATIC.
        BtnAnimationBase detail_OKButton_ButtonBaseCs = detail.OKButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        detail_OKButton_ButtonBaseCs.SetType(BtnType.NONE);
        detail_OKButton_ButtonBaseCs.SetAction(OnOKButton);
        BtnAnimationBase detail_S_CloseButton_ButtonBaseCs = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        detail_S_CloseButton_ButtonBaseCs.SetType(BtnType.STATIC);
        detail_S_CloseButton_ButtonBaseCs.SetAction(OnS_CloseButton);
    }
    public virtual void InitUI()
    {

    }
    /// <summary>
    /// Empty, so OK does nothing until a subclass overrides it. Close, below, has its own behavior.
    /// </summary>
    public virtual void OnOKButton()
    {

    }
    public virtual void OnS_CloseButton()
    {
        UI.Instance.ClosePanel(true);
    }
}
