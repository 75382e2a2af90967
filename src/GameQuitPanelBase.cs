/*
 * Binds a panel's UI to code. Start looks up each element by its path under bgImage and stores its
 * Text, Shadow, Image and Button components in detail. It then gives the quit, keep and close
 * buttons a BtnAnimationBase, each bound to one virtual handler. Only the close handler has a
 * body. InitUI and the other handlers are empty virtual methods, and InitUI runs only after detail
 * is filled.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class GameQuitPanelBase : BasePanel
{
    public GameQuitPanelDetail detail;
    private void Start()
    {
        // Any exception from either call is caught and logged with the prefix "UI error :" rather
        // than rethrown. If SetAllMemberValue throws, every later field, every button binding and
        // InitUI are skipped.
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
        // transform.Find resolves each path relative to this panel, so child names must match
        // exactly. A missing child makes Find return null, and the .gameObject access then throws,
        // which Start catches.
        detail.titleText_Text = transform.Find("bgImage/titleText").gameObject.GetComponent<Text>();
        detail.titleText_Shadow = transform.Find("bgImage/titleText").gameObject.GetComponent<Shadow>();
        detail.CenterText_Text = transform.Find("bgImage/CenterText").gameObject.GetComponent<Text>();
        detail.QuitText_Text = transform.Find("bgImage/QuitButton/QuitText").gameObject.GetComponent<Text>();
        detail.QuitButton_Image = transform.Find("bgImage/QuitButton").gameObject.GetComponent<Image>();
        detail.QuitButton_Button = transform.Find("bgImage/QuitButton").gameObject.GetComponent<Button>();
        detail.keepText_Text = transform.Find("bgImage/keepButton/keepText").gameObject.GetComponent<Text>();
        detail.keepButton_Image = transform.Find("bgImage/keepButton").gameObject.GetComponent<Image>();
        detail.keepButton_Button = transform.Find("bgImage/keepButton").gameObject.GetComponent<Button>();
        detail.S_CloseButton_Image = transform.Find("bgImage/S_CloseButton").gameObject.GetComponent<Image>();
        detail.S_CloseButton_Button = transform.Find("bgImage/S_CloseButton").gameObject.GetComponent<Button>();
        detail.bgImage_Image = transform.Find("bgImage").gameObject.GetComponent<Image>();
        // AddComponent adds a new BtnAnimationBase on every call, so calling SetAllMemberValue a
        // second time would put another one on each button. Start calls it once.
        BtnAnimationBase QuitButton_BtnAnimation = detail.QuitButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        QuitButton_BtnAnimation.SetType(BtnType.NONE);
        QuitButton_BtnAnimation.SetAction(OnQuitButton);
        
        BtnAnimationBase keepButton_BtnAnimation = detail.keepButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        keepButton_BtnAnimation.SetType(BtnType.NONE);
        keepButton_BtnAnimation.SetAction(OnkeepButton);
        
        BtnAnimationBase S_CloseButton_BtnAnimation = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        S_CloseButton_BtnAnimation.SetType(BtnType.STATIC);
        S_CloseButton_BtnAnimation.SetAction(OnS_CloseButton);
        
    }
    public virtual void InitUI()
    {

    }
    public virtual void OnQuitButton()
    {
        

        
       
    }
    public virtual void OnkeepButton()
    {
        

        
       
    }
    public virtual void OnS_CloseButton()
    {
        

        
       // Passes the same two arguments, true and false, that every panel base in these files
       // passes to ClosePanel.
       UI.Instance.ClosePanel(true, false);
    }
    
}
