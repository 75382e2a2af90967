/*
 * Binds the panel's background, close button and pay button into detail and routes their clicks to
 * overridable handlers. Start performs the lookups before InitUI inside one try block, so a
 * missing child is logged and InitUI does not run. Closing goes through the UI singleton by
 * default, while the pay handler is empty until a subclass overrides it.
 */
using UnityEngine;
using System;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

public class SaleChinaPanelBase : BasePanel
{
    public SaleChinaPanelDetail detail;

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
	
    public void SetAllMemberValue()
    {
        detail.bg_Image = transform.Find("Panel/bg").gameObject.GetComponent<Image>();
        detail.S_CloseButton_Image = transform.Find("Panel/S_CloseButton").gameObject.GetComponent<Image>();
        detail.S_CloseButton_Button = transform.Find("Panel/S_CloseButton").gameObject.GetComponent<Button>();
        // ExitUIConBtn is read only for its Text, Shadow and ContentSizeFitter. Clicks are taken
        // from its parent, pay.
        detail.ExitUIConBtn_Text = transform.Find("Panel/pay/ExitUIConBtn").gameObject.GetComponent<Text>();
        detail.ExitUIConBtn_Shadow = transform.Find("Panel/pay/ExitUIConBtn").gameObject.GetComponent<Shadow>();
        detail.ExitUIConBtn_ContentSizeFitter = transform.Find("Panel/pay/ExitUIConBtn").gameObject.GetComponent<ContentSizeFitter>();
        detail.pay_Image = transform.Find("Panel/pay").gameObject.GetComponent<Image>();
        detail.pay_Button = transform.Find("Panel/pay").gameObject.GetComponent<Button>();
        // The handlers are virtual, so the delegate passed to SetAction dispatches to whichever
        // override the runtime type provides.
        BtnAnimationBase S_CloseButton_Animation = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        S_CloseButton_Animation.SetType(BtnType.STATIC);
        S_CloseButton_Animation.SetAction(OnS_CloseButton);

        BtnAnimationBase pay_Animation = detail.pay_Button.gameObject.AddComponent<BtnAnimationBase>();
        pay_Animation.SetType(BtnType.NONE);
        pay_Animation.SetAction(Onpay);

    }

    #region 按钮方法
    public virtual void InitUI()
    {

    }
    public virtual void OnS_CloseButton()
    {
        UI.Instance.ClosePanel(true, false);
    }
    public virtual void Onpay()
    {

    }
    #endregion
    
}
