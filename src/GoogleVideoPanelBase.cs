/*
 * Binds a panel whose elements sit under bg. Start fetches the Text, Shadow, ContentSizeFitter,
 * Image and Button components of named children into detail. It then attaches a BtnAnimationBase
 * to Retryt_Button and S_CloseButton, passing OnRetryt_Button and OnS_CloseButton to SetAction.
 * The retry handler and InitUI are empty virtual methods, and the close handler calls
 * UI.Instance.ClosePanel. The lookups run before InitUI, so an override of InitUI finds detail
 * already filled.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class GoogleVideoPanelBase : BasePanel
{
    public GoogleVideoPanelDetail detail;
    private void Start()
    {
        // Exceptions are logged, not rethrown. A throw during the lookups leaves the later fields
        // and both button bindings unset, and InitUI never runs.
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
        // The child name contains a space and parentheses, "Fail_InterFace_Restart (2)", and Find
        // must match it exactly. The detail fields drop those characters and become
        // Fail_InterFace_Restart2.
        detail.Fail_InterFace_Restart2_Text = transform.Find("bg/Image/Image1/Fail_InterFace_Restart (2)").gameObject.GetComponent<Text>();
        detail.Fail_InterFace_Restart2_Shadow = transform.Find("bg/Image/Image1/Fail_InterFace_Restart (2)").gameObject.GetComponent<Shadow>();
        detail.Fail_InterFace_Restart2_ContentSizeFitter = transform.Find("bg/Image/Image1/Fail_InterFace_Restart (2)").gameObject.GetComponent<ContentSizeFitter>();
        detail.Textaad1_Text = transform.Find("bg/Image/Image1/Textaad1").gameObject.GetComponent<Text>();
        detail.Image1_Image = transform.Find("bg/Image/Image1").gameObject.GetComponent<Image>();
        detail.Level_Interface_Level_S_Text = transform.Find("bg/Titlebg/Level_Interface_Level_S").gameObject.GetComponent<Text>();
        detail.Level_Interface_Level_S_Shadow = transform.Find("bg/Titlebg/Level_Interface_Level_S").gameObject.GetComponent<Shadow>();
        detail.Level_Interface_Level_S_ContentSizeFitter = transform.Find("bg/Titlebg/Level_Interface_Level_S").gameObject.GetComponent<ContentSizeFitter>();
        detail.Titlebg_Image = transform.Find("bg/Titlebg").gameObject.GetComponent<Image>();
        // A second text element, Fail_InterFace_Restart with no suffix, lives under Retryt_Button
        // and is stored in its own set of fields. If this child is missing, the throw happens here
        // and the fields after it stay unset.
        detail.Fail_InterFace_Restart_Text = transform.Find("bg/Retryt_Button/Fail_InterFace_Restart").gameObject.GetComponent<Text>();
        detail.Fail_InterFace_Restart_Shadow = transform.Find("bg/Retryt_Button/Fail_InterFace_Restart").gameObject.GetComponent<Shadow>();
        detail.Fail_InterFace_Restart_ContentSizeFitter = transform.Find("bg/Retryt_Button/Fail_InterFace_Restart").gameObject.GetComponent<ContentSizeFitter>();
        detail.Retryt_Button_Image = transform.Find("bg/Retryt_Button").gameObject.GetComponent<Image>();
        detail.Retryt_Button_Button = transform.Find("bg/Retryt_Button").gameObject.GetComponent<Button>();
        detail.S_CloseButton_Image = transform.Find("bg/S_CloseButton").gameObject.GetComponent<Image>();
        detail.S_CloseButton_Button = transform.Find("bg/S_CloseButton").gameObject.GetComponent<Button>();
        detail.bg_Image = transform.Find("bg").gameObject.GetComponent<Image>();
        // Each button gets a fresh BtnAnimationBase from AddComponent. Running SetAllMemberValue
        // again would add a second one.
        BtnAnimationBase Retryt_Button_BtnAnimation = detail.Retryt_Button_Button.gameObject.AddComponent<BtnAnimationBase>();
        Retryt_Button_BtnAnimation.SetType(BtnType.NONE);
        Retryt_Button_BtnAnimation.SetAction(OnRetryt_Button);
        
        BtnAnimationBase S_CloseButton_BtnAnimation = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        S_CloseButton_BtnAnimation.SetType(BtnType.STATIC);
        S_CloseButton_BtnAnimation.SetAction(OnS_CloseButton);
        
    }
    public virtual void InitUI()
    {

    }
    public virtual void OnRetryt_Button()
    {
        

        
       
    }
    public virtual void OnS_CloseButton()
    {
        

        
       // Closes the panel through the shared UI singleton. It is the only handler here with a
       // body.
       UI.Instance.ClosePanel(true, false);
    }
    
}
