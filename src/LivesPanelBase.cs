/*
 * Binds a panel whose list area lies under lives_img_ask_2, an object carrying an Image,
 * ScrollRect and Mask, with a Livegrid GridLayoutGroup inside. No grid entry is looked up here, so
 * only the grid's layout component is stored. Start fills detail, then binds S_CloseButton,
 * Live_Button and SelectAll_Button through new BtnAnimationBase components. The close handler
 * calls UI.Instance.ClosePanel, while the other two handlers and InitUI are empty virtual methods.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class LivesPanelBase : BasePanel
{
    public LivesPanelDetail detail;
    private void Start()
    {
        // SetAllMemberValue runs first so detail and the button bindings exist before InitUI. An
        // exception from either call is logged and not rethrown.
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
        detail.Image_Image = transform.Find("bg/N_Title/Image").gameObject.GetComponent<Image>();
        detail.lives_img_ask_1_Image = transform.Find("bg/lives_img_ask_1").gameObject.GetComponent<Image>();
        // Only the GridLayoutGroup of Livegrid is stored. Children placed in the grid are not
        // looked up by this class.
        detail.Livegrid_GridLayoutGroup = transform.Find("bg/lives_img_ask_2/Livegrid").gameObject.GetComponent<GridLayoutGroup>();
        detail.Image_Image = transform.Find("bg/lives_img_ask_2/Image").gameObject.GetComponent<Image>();
        detail.lives_img_ask_2_Image = transform.Find("bg/lives_img_ask_2").gameObject.GetComponent<Image>();
        detail.lives_img_ask_2_ScrollRect = transform.Find("bg/lives_img_ask_2").gameObject.GetComponent<ScrollRect>();
        detail.lives_img_ask_2_Mask = transform.Find("bg/lives_img_ask_2").gameObject.GetComponent<Mask>();
        // LiveBtnText carries Text, Shadow and ContentSizeFitter, each fetched with its own Find
        // on the same path. A missing child throws on the first of the three.
        detail.LiveBtnText_Text = transform.Find("bg/Live_Button/LiveBtnText").gameObject.GetComponent<Text>();
        detail.LiveBtnText_Shadow = transform.Find("bg/Live_Button/LiveBtnText").gameObject.GetComponent<Shadow>();
        detail.LiveBtnText_ContentSizeFitter = transform.Find("bg/Live_Button/LiveBtnText").gameObject.GetComponent<ContentSizeFitter>();
        detail.Live_Button_Image = transform.Find("bg/Live_Button").gameObject.GetComponent<Image>();
        detail.Live_Button_Button = transform.Find("bg/Live_Button").gameObject.GetComponent<Button>();
        detail.SelectAllText_Text = transform.Find("bg/SelectAllText").gameObject.GetComponent<Text>();
        detail.Image_Image = transform.Find("bg/SelectAll_Button/Image").gameObject.GetComponent<Image>();
        detail.SelectAll_Button_Image = transform.Find("bg/SelectAll_Button").gameObject.GetComponent<Image>();
        detail.SelectAll_Button_Button = transform.Find("bg/SelectAll_Button").gameObject.GetComponent<Button>();
        detail.bg_Image = transform.Find("bg").gameObject.GetComponent<Image>();
        BtnAnimationBase S_CloseButton_BtnAnimation = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        S_CloseButton_BtnAnimation.SetType(BtnType.STATIC);
        S_CloseButton_BtnAnimation.SetAction(OnS_CloseButton);
        
        // Live_Button and SelectAll_Button get BtnType.NONE and the close button gets
        // BtnType.STATIC. The close button is STATIC in every panel here, and the other buttons
        // are NONE in all but the login panel.
        BtnAnimationBase Live_Button_BtnAnimation = detail.Live_Button_Button.gameObject.AddComponent<BtnAnimationBase>();
        Live_Button_BtnAnimation.SetType(BtnType.NONE);
        Live_Button_BtnAnimation.SetAction(OnLive_Button);
        
        BtnAnimationBase SelectAll_Button_BtnAnimation = detail.SelectAll_Button_Button.gameObject.AddComponent<BtnAnimationBase>();
        SelectAll_Button_BtnAnimation.SetType(BtnType.NONE);
        SelectAll_Button_BtnAnimation.SetAction(OnSelectAll_Button);
        
    }
    public virtual void InitUI()
    {

    }
    public virtual void OnS_CloseButton()
    {
        

        
       UI.Instance.ClosePanel(true, false);
    }
    /// <summary>
    /// Empty virtual hook, so Live_Button has no effect from this class alone.
    /// </summary>
    public virtual void OnLive_Button()
    {
        

        
       
    }
    /// <summary>
    /// Empty virtual hook for SelectAll_Button as well.
    /// </summary>
    public virtual void OnSelectAll_Button()
    {
        

        
       
    }
    
}
