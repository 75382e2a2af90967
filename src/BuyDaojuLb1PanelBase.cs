/*
 * Start looks up S_CloseButton and PayButton among the panel's direct children, gives each a
 * BtnAnimationBase bound to its virtual handler, then calls InitUI. Any exception is caught and
 * logged, leaving the remaining steps undone.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// AssetPath: Assets/Resources/Art/UI/Prefab/BuyDaojuLb1Panel.prefab
/// </summary>
public class BuyDaojuLb1PanelBase : BasePanel
{
    public BuyDaojuLb1PanelDetail detail;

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

    public void SetAllMemberValue()
    {
        // Only the Button references are stored in detail; the BtnAnimationBase components stay in
        // locals.
        detail.S_CloseButton_Button = transform.Find("S_CloseButton").gameObject.GetComponent<Button>();
        detail.PayButton_Button = transform.Find("PayButton").gameObject.GetComponent<Button>();
        BtnAnimationBase anim_S_CloseButton = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        anim_S_CloseButton.SetType(BtnType.STATIC);
        anim_S_CloseButton.SetAction(OnS_CloseButton);
        BtnAnimationBase anim_PayButton = detail.PayButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        anim_PayButton.SetType(BtnType.NONE);
        anim_PayButton.SetAction(OnPayButton);
    }

    public virtual void InitUI()
    {
    }

    /// <summary>
    /// Closes through UI.Instance.ClosePanel unless a subclass overrides it; the close button is
    /// STATIC and shrinks while pressed.
    /// </summary>
    public virtual void OnS_CloseButton()
    {
        UI.Instance.ClosePanel(true, false);
    }

    public virtual void OnPayButton()
    {
    }
}
