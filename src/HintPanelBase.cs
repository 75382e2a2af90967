/*
 * Binds a panel whose title sits in BGImage, while GuideText, S_CloseButton and OKButton hang
 * directly under the panel root. Start fills detail with the found components, attaches
 * BtnAnimationBase to the close and OK buttons, then calls the empty virtual InitUI. Closing goes
 * through UI.Instance.ClosePanel, and OnOKButton is an empty hook.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class HintPanelBase : BasePanel
{
    public HintPanelDetail detail;
    private void Start()
    {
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
        // The path uses the child name exactly as it stands, "tiltle". Find matches names
        // literally, so a child renamed in the scene alone would break this lookup.
        detail.tiltle_Text = transform.Find("BGImage/tiltle").gameObject.GetComponent<Text>();
        detail.BGImage_Image = transform.Find("BGImage").gameObject.GetComponent<Image>();
        detail.GuideText_Text = transform.Find("GuideText").gameObject.GetComponent<Text>();
        // Here S_CloseButton is found at the panel root, unlike the panels that nest it under a
        // background image.
        detail.S_CloseButton_Image = transform.Find("S_CloseButton").gameObject.GetComponent<Image>();
        detail.S_CloseButton_Button = transform.Find("S_CloseButton").gameObject.GetComponent<Button>();
        detail.OKText_Text = transform.Find("OKButton/OKText").gameObject.GetComponent<Text>();
        detail.OKButton_Image = transform.Find("OKButton").gameObject.GetComponent<Image>();
        detail.OKButton_Button = transform.Find("OKButton").gameObject.GetComponent<Button>();
        BtnAnimationBase S_CloseButton_BtnAnimation = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        S_CloseButton_BtnAnimation.SetType(BtnType.STATIC);
        S_CloseButton_BtnAnimation.SetAction(OnS_CloseButton);
        
        BtnAnimationBase OKButton_BtnAnimation = detail.OKButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        OKButton_BtnAnimation.SetType(BtnType.NONE);
        OKButton_BtnAnimation.SetAction(OnOKButton);
        
    }
    public virtual void InitUI()
    {

    }
    public virtual void OnS_CloseButton()
    {
        

        
       UI.Instance.ClosePanel(true, false);
    }
    /// <summary>
    /// Empty virtual hook, so the OK button does nothing from this class alone.
    /// </summary>
    public virtual void OnOKButton()
    {
        

        
       
    }
    
}
