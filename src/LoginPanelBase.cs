/*
 * Binds a panel holding two sub-panels under bg: SignInPanel with SignButton, chengjiuBtn and
 * paihangBtn, and SignOutPanel with chengjiuBtn1 and paihangBtn1. Start stores both sub-panels'
 * Image components and their buttons' Text, Image and Button components in detail. It then gives
 * all six buttons a BtnAnimationBase with BtnType.STATIC and one virtual handler each. This class
 * never toggles which sub-panel is visible, and every handler except the close one is empty.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class LoginPanelBase : BasePanel
{
    public LoginPanelDetail detail;
    private void Start()
    {
        // Errors from a missing child are logged, not rethrown. The bindings after the failing
        // lookup and InitUI are skipped.
        try
        {
            SetAllMemberValue();
            InitUI();

        }
        catch (Exception ex)
        {
            Debug.LogError("UI error :" + ex);
        }
    }
    public void candy2()
    {

    }
    public void SetAllMemberValue()
    {
        detail.S_CloseButton_Image = transform.Find("bg/S_CloseButton").gameObject.GetComponent<Image>();
        detail.S_CloseButton_Button = transform.Find("bg/S_CloseButton").gameObject.GetComponent<Button>();
        detail.tiltle_Text = transform.Find("bg/tiltle").gameObject.GetComponent<Text>();
        // Every path under SignInPanel and SignOutPanel must exist even when that sub-panel is
        // inactive. Transform.Find also finds inactive children, so a hidden sub-panel still
        // binds.
        detail.SignText_Text = transform.Find("bg/SignInPanel/SignButton/SignText").gameObject.GetComponent<Text>();
        detail.SignButton_Image = transform.Find("bg/SignInPanel/SignButton").gameObject.GetComponent<Image>();
        detail.SignButton_Button = transform.Find("bg/SignInPanel/SignButton").gameObject.GetComponent<Button>();
        detail.chengjiuText_Text = transform.Find("bg/SignInPanel/chengjiuBtn/chengjiuText").gameObject.GetComponent<Text>();
        detail.chengjiuBtn_Image = transform.Find("bg/SignInPanel/chengjiuBtn").gameObject.GetComponent<Image>();
        detail.chengjiuBtn_Button = transform.Find("bg/SignInPanel/chengjiuBtn").gameObject.GetComponent<Button>();
        detail.paihangText_Text = transform.Find("bg/SignInPanel/paihangBtn/paihangText").gameObject.GetComponent<Text>();
        detail.paihangBtn_Image = transform.Find("bg/SignInPanel/paihangBtn").gameObject.GetComponent<Image>();
        detail.paihangBtn_Button = transform.Find("bg/SignInPanel/paihangBtn").gameObject.GetComponent<Button>();
        detail.SignInPanel_Image = transform.Find("bg/SignInPanel").gameObject.GetComponent<Image>();
        // The SignOutPanel copies carry a 1 suffix on both the child names and the detail fields.
        // This keeps them apart from the SignInPanel buttons with the same base names.
        detail.chengjiuText1_Text = transform.Find("bg/SignOutPanel/chengjiuBtn1/chengjiuText1").gameObject.GetComponent<Text>();
        detail.chengjiuBtn1_Image = transform.Find("bg/SignOutPanel/chengjiuBtn1").gameObject.GetComponent<Image>();
        detail.chengjiuBtn1_Button = transform.Find("bg/SignOutPanel/chengjiuBtn1").gameObject.GetComponent<Button>();
        detail.paihangText1_Text = transform.Find("bg/SignOutPanel/paihangBtn1/paihangText1").gameObject.GetComponent<Text>();
        detail.paihangBtn1_Image = transform.Find("bg/SignOutPanel/paihangBtn1").gameObject.GetComponent<Image>();
        detail.paihangBtn1_Button = transform.Find("bg/SignOutPanel/paihangBtn1").gameObject.GetComponent<Button>();
        detail.SignOutPanel_Image = transform.Find("bg/SignOutPanel").gameObject.GetComponent<Image>();
        detail.bg_Image = transform.Find("bg").gameObject.GetComponent<Image>();
        BtnAnimationBase S_CloseButton_BtnAnimation = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        S_CloseButton_BtnAnimation.SetType(BtnType.STATIC);
        S_CloseButton_BtnAnimation.SetAction(OnS_CloseButton);
        
        // Unlike the other panels, every button here gets BtnType.STATIC, not only the close
        // button.
        BtnAnimationBase SignButton_BtnAnimation = detail.SignButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        SignButton_BtnAnimation.SetType(BtnType.STATIC);
        SignButton_BtnAnimation.SetAction(OnSignButton);
        
        BtnAnimationBase chengjiuBtn_BtnAnimation = detail.chengjiuBtn_Button.gameObject.AddComponent<BtnAnimationBase>();
        chengjiuBtn_BtnAnimation.SetType(BtnType.STATIC);
        chengjiuBtn_BtnAnimation.SetAction(OnchengjiuBtn);
        
        BtnAnimationBase paihangBtn_BtnAnimation = detail.paihangBtn_Button.gameObject.AddComponent<BtnAnimationBase>();
        paihangBtn_BtnAnimation.SetType(BtnType.STATIC);
        paihangBtn_BtnAnimation.SetAction(OnpaihangBtn);
        
        // The suffixed buttons get their own handlers, OnchengjiuBtn1 and OnpaihangBtn1, so an
        // override can treat the two sub-panels' buttons differently.
        BtnAnimationBase chengjiuBtn1_BtnAnimation = detail.chengjiuBtn1_Button.gameObject.AddComponent<BtnAnimationBase>();
        chengjiuBtn1_BtnAnimation.SetType(BtnType.STATIC);
        chengjiuBtn1_BtnAnimation.SetAction(OnchengjiuBtn1);
        
        BtnAnimationBase paihangBtn1_BtnAnimation = detail.paihangBtn1_Button.gameObject.AddComponent<BtnAnimationBase>();
        paihangBtn1_BtnAnimation.SetType(BtnType.STATIC);
        paihangBtn1_BtnAnimation.SetAction(OnpaihangBtn1);
        
    }
    public virtual void InitUI()
    {

    }
    public virtual void OnS_CloseButton()
    {
        

        
       // Closes through UI.Instance, the same call every panel base here makes from its close
       // handler.
       UI.Instance.ClosePanel(true, false);
    }
    /// <summary>
    /// Empty virtual hook, as are OnchengjiuBtn, OnpaihangBtn, OnchengjiuBtn1 and OnpaihangBtn1.
    /// Those five buttons do nothing from this class alone.
    /// </summary>
    public virtual void OnSignButton()
    {
        

        
       
    }
    public virtual void OnchengjiuBtn()
    {
        

        
       
    }
    public virtual void OnpaihangBtn()
    {
        

        
       
    }
    public virtual void OnchengjiuBtn1()
    {
        

        
       
    }
    public virtual void OnpaihangBtn1()
    {
        

        
       
    }
    
}
