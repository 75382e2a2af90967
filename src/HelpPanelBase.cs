/*
 * Binds a panel with a close button and title inside BgImage, plus a NextButton that sits directly
 * under the panel root. Start stores the found components in detail, then hooks OnS_CloseButton
 * and OnNextButton to new BtnAnimationBase components. Only the close handler has a body, which
 * calls UI.Instance.ClosePanel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class HelpPanelBase : BasePanel
{
    public HelpPanelDetail detail;
    private void Start()
    {
        try
        {
            // Lookups and bindings come first so that InitUI sees a filled detail. Any exception
            // is only logged.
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
        detail.S_CloseButton_Image = transform.Find("BgImage/S_CloseButton").gameObject.GetComponent<Image>();
        detail.S_CloseButton_Button = transform.Find("BgImage/S_CloseButton").gameObject.GetComponent<Button>();
        detail.Title_Text = transform.Find("BgImage/Title").gameObject.GetComponent<Text>();
        detail.Title_Shadow = transform.Find("BgImage/Title").gameObject.GetComponent<Shadow>();
        detail.BgImage_Image = transform.Find("BgImage").gameObject.GetComponent<Image>();
        // NextButton's path starts at the panel root, not under BgImage. If it were moved inside
        // BgImage, this Find would return null and the lookup would throw.
        detail.NextText_Text = transform.Find("NextButton/NextText").gameObject.GetComponent<Text>();
        detail.NextButton_Image = transform.Find("NextButton").gameObject.GetComponent<Image>();
        detail.NextButton_Button = transform.Find("NextButton").gameObject.GetComponent<Button>();
        BtnAnimationBase S_CloseButton_BtnAnimation = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        S_CloseButton_BtnAnimation.SetType(BtnType.STATIC);
        S_CloseButton_BtnAnimation.SetAction(OnS_CloseButton);
        
        BtnAnimationBase NextButton_BtnAnimation = detail.NextButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        NextButton_BtnAnimation.SetType(BtnType.NONE);
        NextButton_BtnAnimation.SetAction(OnNextButton);
        
    }
    public virtual void InitUI()
    {

    }
    public virtual void OnS_CloseButton()
    {
        

        
       UI.Instance.ClosePanel(true, false);
    }
    /// <summary>
    /// Empty virtual hook, so pressing NextButton has no effect from this class alone.
    /// </summary>
    public virtual void OnNextButton()
    {
        

        
       
    }
    
}
