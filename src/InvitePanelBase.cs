/*
 * Binds a panel built around a scrollable grid. lives_img_ask_2 carries the ScrollRect and Mask,
 * and its Livegrid child holds a GridLayoutGroup with one LLives entry containing a people icon,
 * text and SelectBtn. Start copies these components, plus those of the title, Continue_Button,
 * S_CloseButton and SelectAllBtn, into detail. It then gives four buttons a BtnAnimationBase bound
 * to OnSelectBtn, OnContinue_Button, OnS_CloseButton and OnSelectAllBtn. Only the close handler
 * has a body, while InitUI and the other three handlers are empty virtual methods.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class InvitePanelBase : BasePanel
{
    public InvitePanelDetail detail;
    private void Start()
    {
        // A throw from any lookup below is logged, not rethrown. It leaves all four button
        // bindings unmade and InitUI uncalled.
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
        detail.center_Image = transform.Find("bg/center").gameObject.GetComponent<Image>();
        detail.Image_Image = transform.Find("bg/Image").gameObject.GetComponent<Image>();
        detail.Image_Image = transform.Find("bg/lives_img_ask_2/Livegrid/LLives/PeopleIcon/Image").gameObject.GetComponent<Image>();
        // These paths reach one LLives entry inside Livegrid by name. Only that entry's icon, text
        // and SelectBtn are stored here.
        detail.PeopleIcon_Image = transform.Find("bg/lives_img_ask_2/Livegrid/LLives/PeopleIcon").gameObject.GetComponent<Image>();
        detail.Text_Text = transform.Find("bg/lives_img_ask_2/Livegrid/LLives/Text").gameObject.GetComponent<Text>();
        detail.Image_Image = transform.Find("bg/lives_img_ask_2/Livegrid/LLives/SelectBtn/Image").gameObject.GetComponent<Image>();
        detail.SelectBtn_Image = transform.Find("bg/lives_img_ask_2/Livegrid/LLives/SelectBtn").gameObject.GetComponent<Image>();
        detail.SelectBtn_Button = transform.Find("bg/lives_img_ask_2/Livegrid/LLives/SelectBtn").gameObject.GetComponent<Button>();
        detail.Image_Image = transform.Find("bg/lives_img_ask_2/Livegrid/LLives/Image").gameObject.GetComponent<Image>();
        // LLives is a project component fetched like the UI ones. GetComponent returns null
        // instead of throwing when it is absent, so a missing LLives component shows up only where
        // the field is later used.
        detail.LLives_LLives = transform.Find("bg/lives_img_ask_2/Livegrid/LLives").gameObject.GetComponent<LLives>();
        detail.Livegrid_GridLayoutGroup = transform.Find("bg/lives_img_ask_2/Livegrid").gameObject.GetComponent<GridLayoutGroup>();
        detail.lives_img_ask_3_Image = transform.Find("bg/lives_img_ask_2/lives_img_ask_3").gameObject.GetComponent<Image>();
        detail.lives_img_ask_2_Image = transform.Find("bg/lives_img_ask_2").gameObject.GetComponent<Image>();
        // Image, ScrollRect and Mask all come from the same lives_img_ask_2 object, each through
        // its own Find call on the same path.
        detail.lives_img_ask_2_ScrollRect = transform.Find("bg/lives_img_ask_2").gameObject.GetComponent<ScrollRect>();
        detail.lives_img_ask_2_Mask = transform.Find("bg/lives_img_ask_2").gameObject.GetComponent<Mask>();
        detail.SKILLBUYTITLE_Text = transform.Find("bg/Titlebg/SKILLBUYTITLE").gameObject.GetComponent<Text>();
        detail.SKILLBUYTITLE_Shadow = transform.Find("bg/Titlebg/SKILLBUYTITLE").gameObject.GetComponent<Shadow>();
        detail.SKILLBUYTITLE_ContentSizeFitter = transform.Find("bg/Titlebg/SKILLBUYTITLE").gameObject.GetComponent<ContentSizeFitter>();
        detail.Titlebg_Image = transform.Find("bg/Titlebg").gameObject.GetComponent<Image>();
        detail.text_Text = transform.Find("bg/Continue_Button/text").gameObject.GetComponent<Text>();
        detail.text_Shadow = transform.Find("bg/Continue_Button/text").gameObject.GetComponent<Shadow>();
        detail.text_ContentSizeFitter = transform.Find("bg/Continue_Button/text").gameObject.GetComponent<ContentSizeFitter>();
        detail.Continue_Button_Image = transform.Find("bg/Continue_Button").gameObject.GetComponent<Image>();
        detail.Continue_Button_Button = transform.Find("bg/Continue_Button").gameObject.GetComponent<Button>();
        detail.S_CloseButton_Image = transform.Find("bg/S_CloseButton").gameObject.GetComponent<Image>();
        detail.S_CloseButton_Button = transform.Find("bg/S_CloseButton").gameObject.GetComponent<Button>();
        detail.SelectAllText_Text = transform.Find("bg/SelectAllText").gameObject.GetComponent<Text>();
        detail.Image_Image = transform.Find("bg/SelectAllBtn/Image").gameObject.GetComponent<Image>();
        detail.SelectAllBtn_Image = transform.Find("bg/SelectAllBtn").gameObject.GetComponent<Image>();
        detail.SelectAllBtn_Button = transform.Find("bg/SelectAllBtn").gameObject.GetComponent<Button>();
        detail.bg_Image = transform.Find("bg").gameObject.GetComponent<Image>();
        // SelectBtn belongs to the LLives entry in the grid. If that entry is missing, Find has
        // already thrown above, and none of these four bindings is made.
        BtnAnimationBase SelectBtn_BtnAnimation = detail.SelectBtn_Button.gameObject.AddComponent<BtnAnimationBase>();
        SelectBtn_BtnAnimation.SetType(BtnType.NONE);
        SelectBtn_BtnAnimation.SetAction(OnSelectBtn);
        
        BtnAnimationBase Continue_Button_BtnAnimation = detail.Continue_Button_Button.gameObject.AddComponent<BtnAnimationBase>();
        Continue_Button_BtnAnimation.SetType(BtnType.NONE);
        Continue_Button_BtnAnimation.SetAction(OnContinue_Button);
        
        BtnAnimationBase S_CloseButton_BtnAnimation = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        S_CloseButton_BtnAnimation.SetType(BtnType.STATIC);
        S_CloseButton_BtnAnimation.SetAction(OnS_CloseButton);
        
        BtnAnimationBase SelectAllBtn_BtnAnimation = detail.SelectAllBtn_Button.gameObject.AddComponent<BtnAnimationBase>();
        SelectAllBtn_BtnAnimation.SetType(BtnType.NONE);
        SelectAllBtn_BtnAnimation.SetAction(OnSelectAllBtn);
        
    }
    public virtual void InitUI()
    {

    }
    /// <summary>
    /// Empty virtual hook for the SelectBtn of the one LLives entry bound above.
    /// </summary>
    public virtual void OnSelectBtn()
    {
        

        
       
    }
    public virtual void OnContinue_Button()
    {
        

        
       
    }
    public virtual void OnS_CloseButton()
    {
        

        
       // Closes through UI.Instance with the same arguments the other panels use.
       UI.Instance.ClosePanel(true, false);
    }
    /// <summary>
    /// Empty virtual hook, so SelectAllBtn does nothing from this class alone.
    /// </summary>
    public virtual void OnSelectAllBtn()
    {
        

        
       
    }
    
}
