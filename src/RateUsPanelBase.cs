/*
 * Binds the panel's child widgets to the detail holder and hooks its two buttons to overridable
 * handlers. When Unity calls Start, SetAllMemberValue looks up each child by a path relative to
 * this transform, and then InitUI runs, so a subclass's InitUI can rely on the detail fields being
 * filled. An exception in either step is logged instead of propagating, and InitUI is skipped when
 * the binding fails.
 */
using UnityEngine;
using System;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

public class RateUsPanelBase : BasePanel
{
    /// <summary>
    /// Holds the widget references. SetAllMemberValue fills it, and the button handlers and
    /// subclass code read from it afterwards.
    /// </summary>
    public RateUsPanelDetail detail;

    /// <summary>
    /// A missing path makes Find return null and the following .gameObject access throw, which
    /// lands in the catch below. Fields after the failing line are not assigned by this call.
    /// </summary>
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
    /// The paths are fixed strings that mirror the prefab hierarchy, so renaming or moving a child
    /// means editing the matching string here.
    /// </summary>
    public void SetAllMemberValue()
    {
        detail.center_ft_Image = transform.Find("bg_ft/center_ft").gameObject.GetComponent<Image>();
        detail.Level_Interface_Level_S_ft_Text = transform.Find("bg_ft/Titlebg_ft/Level_Interface_Level_S_ft").gameObject.GetComponent<Text>();
        detail.Level_Interface_Level_S_ft_Shadow = transform.Find("bg_ft/Titlebg_ft/Level_Interface_Level_S_ft").gameObject.GetComponent<Shadow>();
        detail.Level_Interface_Level_S_ft_ContentSizeFitter = transform.Find("bg_ft/Titlebg_ft/Level_Interface_Level_S_ft").gameObject.GetComponent<ContentSizeFitter>();
        detail.Titlebg_ft_Image = transform.Find("bg_ft/Titlebg_ft").gameObject.GetComponent<Image>();
        detail.Fail_InterFace_Restart_ft_Text = transform.Find("bg_ft/RetrytButton/Fail_InterFace_Restart_ft").gameObject.GetComponent<Text>();
        detail.Fail_InterFace_Restart_ft_Shadow = transform.Find("bg_ft/RetrytButton/Fail_InterFace_Restart_ft").gameObject.GetComponent<Shadow>();
        detail.Fail_InterFace_Restart_ft_ContentSizeFitter = transform.Find("bg_ft/RetrytButton/Fail_InterFace_Restart_ft").gameObject.GetComponent<ContentSizeFitter>();
        detail.RetrytButton_Image = transform.Find("bg_ft/RetrytButton").gameObject.GetComponent<Image>();
        detail.RetrytButton_Button = transform.Find("bg_ft/RetrytButton").gameObject.GetComponent<Button>();
        detail.S_CloseButton_Image = transform.Find("bg_ft/S_CloseButton").gameObject.GetComponent<Image>();
        detail.S_CloseButton_Button = transform.Find("bg_ft/S_CloseButton").gameObject.GetComponent<Button>();
        detail.bg_ft_Image = transform.Find("bg_ft").gameObject.GetComponent<Image>();
        detail.Win_InterFace_Score_ft_Image = transform.Find("Win_InterFace_Score_ft").gameObject.GetComponent<Image>();
        // The BtnAnimationBase is added at runtime rather than expected on the prefab. The
        // RetrytButton lookup above must have found a Button, or this line throws before anything
        // is wired.
        BtnAnimationBase RetrytButton_Animation = detail.RetrytButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        RetrytButton_Animation.SetType(BtnType.NONE);
        RetrytButton_Animation.SetAction(OnRetrytButton);

        BtnAnimationBase S_CloseButton_Animation = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        S_CloseButton_Animation.SetType(BtnType.STATIC);
        S_CloseButton_Animation.SetAction(OnS_CloseButton);

    }

    #region 按钮方法
    public virtual void InitUI()
    {

    }
    public virtual void OnRetrytButton()
    {

    }
    /// <summary>
    /// This is the default close behaviour. An override that still wants the panel closed has to
    /// call the base method.
    /// </summary>
    public virtual void OnS_CloseButton()
    {
        UI.Instance.ClosePanel(true, false);
    }
    #endregion
    
}
