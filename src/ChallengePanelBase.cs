/// <summary>
/// 绑定变量生成器生成的代码模板,直接生成代码,无需再次绑定
/// </summary>

using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
#pragma warning disable 0109 //屏蔽panel同名隐藏警告

/// <summary>
/// Base for a challenge panel. On Start it finds UI components under fixed child paths of this
/// object and stores them in detail, then calls the overridable InitUI. It also wires the close
/// button through a BtnAnimationBase to OnS_CloseButton. Subclasses change behaviour by overriding
/// InitUI and the click handler.
/// </summary>
public class ChallengePanelBase : BasePanel
{
    /// <summary>
    /// Every lookup below writes into this holder. It must reference an object before Start runs;
    /// otherwise the first assignment throws a NullReferenceException, which the catch in Start
    /// only logs.
    /// </summary>
    public ChallengePanelDetail detail;



    /// <summary>
    /// Unity calls Start once, before the first frame update of an enabled component. The lookups
    /// run first, so an InitUI override can read detail fields that are already filled.
    /// </summary>
    void Start()
    {
        // A wrong child path makes Transform.Find return null, and the following .gameObject
        // access throws. Every step after the failing lookup is then skipped, including the button
        // wiring and InitUI.
        try
        {
            SetAllMemberValue();
            // Reached only when every lookup and the close-button setup completed without an
            // exception.
            InitUI();

        }
        catch (Exception e)
        {
            // The exception is logged and not rethrown, so the panel stays active but is only
            // partly bound.
            Debug.LogError("UI error :" + e);
        }

    }

    public void candy2()
    {

    }

    /// <summary>
    /// Each line resolves a slash-separated path from this transform with Transform.Find, whose
    /// names must match the hierarchy exactly, including spaces and "(1)" suffixes. GetComponent
    /// then returns the component of that type on the found object, or a value that compares equal
    /// to null if there is none. Renaming or moving a child in the prefab means editing the
    /// matching string here.
    /// </summary>
    public void SetAllMemberValue()
    {
        //非脚本组件类型字段
        //ChallengeObj Eg:

        detail.Image_Image = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/Image").gameObject.GetComponent<Image>();

        detail.TbgImage_Image = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/TbgImage").gameObject.GetComponent<Image>();

        // One GameObject can carry several components, so the same path is looked up once per
        // type: here Text, Shadow and ContentSizeFitter on objTitle.
        detail.objTitle_Text = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/objTitle").gameObject.GetComponent<Text>();

        detail.objTitle_Shadow = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/objTitle").gameObject.GetComponent<Shadow>();

        detail.objTitle_ContentSizeFitter = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/objTitle").gameObject.GetComponent<ContentSizeFitter>();

        detail.objTitle2_Text = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/objTitle2").gameObject.GetComponent<Text>();

        detail.objTitle2_Shadow = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/objTitle2").gameObject.GetComponent<Shadow>();

        detail.objTitle2_ContentSizeFitter = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/objTitle2").gameObject.GetComponent<ContentSizeFitter>();

        detail.objImg_Image = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/objImg").gameObject.GetComponent<Image>();

        // Every path is resolved from the panel root, not from the previously found object, so
        // nested items such as imglineText need the full chain of names.
        detail.imglineText_Text = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/Image (1)/imgline/imglineText").gameObject.GetComponent<Text>();

        detail.imgline_Image = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/Image (1)/imgline").gameObject.GetComponent<Image>();

        detail.Image1_Image = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/Image (1)").gameObject.GetComponent<Image>();

        detail.btn1text_Text = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/N_ClaimButton/btn1text").gameObject.GetComponent<Text>();

        detail.btn1text_Shadow = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/N_ClaimButton/btn1text").gameObject.GetComponent<Shadow>();

        detail.btn1text_ContentSizeFitter = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/N_ClaimButton/btn1text").gameObject.GetComponent<ContentSizeFitter>();

        detail.Title1_Text = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/N_SkipButton/Title (1)").gameObject.GetComponent<Text>();

        detail.Title1_Shadow = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/N_SkipButton/Title (1)").gameObject.GetComponent<Shadow>();

        detail.Title1_ContentSizeFitter = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/N_SkipButton/Title (1)").gameObject.GetComponent<ContentSizeFitter>();

        detail.Title2_Text = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/N_SkipButton/Title (2)").gameObject.GetComponent<Text>();

        detail.Title2_Shadow = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/N_SkipButton/Title (2)").gameObject.GetComponent<Shadow>();

        detail.Title2_ContentSizeFitter = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/N_SkipButton/Title (2)").gameObject.GetComponent<ContentSizeFitter>();

        detail.Image_Image = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/N_SkipButton/Image").gameObject.GetComponent<Image>();

        detail.Text_Text = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/reward/reward1/Text").gameObject.GetComponent<Text>();

        detail.Text_Shadow = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/reward/reward1/Text").gameObject.GetComponent<Shadow>();

        detail.reward1_Image = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/reward/reward1").gameObject.GetComponent<Image>();

        detail.Text_Text = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/reward/reward2/Text").gameObject.GetComponent<Text>();

        detail.Text_Shadow = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/reward/reward2/Text").gameObject.GetComponent<Shadow>();

        detail.reward2_Image = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/reward/reward2").gameObject.GetComponent<Image>();

        detail.Text_Text = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/reward/reward3/Text").gameObject.GetComponent<Text>();

        detail.Text_Shadow = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/reward/reward3/Text").gameObject.GetComponent<Shadow>();

        detail.reward3_Image = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/reward/reward3").gameObject.GetComponent<Image>();

        detail.Image_Image = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/Unlock/Image").gameObject.GetComponent<Image>();

        detail.Image1_Image = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/Unlock/Image (1)").gameObject.GetComponent<Image>();

        detail.Unlockin_Text = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/Unlock/Unlock in").gameObject.GetComponent<Text>();

        detail.Time_Text = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/Unlock/Time").gameObject.GetComponent<Text>();

        detail.Unlock_Image = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg/Unlock").gameObject.GetComponent<Image>();

        detail.objbg_Image = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj/objbg").gameObject.GetComponent<Image>();

        // ChallengeObj is a project script on the list item object. It is fetched the same way as
        // the built-in UI components.
        detail.ChallengeObj_ChallengeObj = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObj").gameObject.GetComponent<ChallengeObj>();
        //ChallengeObjNull Eg:

        detail.objTitle_Text = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObjNull/objbg/objTitle").gameObject.GetComponent<Text>();

        // These lookups use the same child names as above, but under the sibling object
        // ChallengeObjNull instead of ChallengeObj.
        detail.objTitle_Shadow = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObjNull/objbg/objTitle").gameObject.GetComponent<Shadow>();

        detail.objTitle_ContentSizeFitter = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObjNull/objbg/objTitle").gameObject.GetComponent<ContentSizeFitter>();

        detail.objbg_Image = this.transform.Find("bg/Image (1)/Image222/bg2/ChallengeObjNull/objbg").gameObject.GetComponent<Image>();

        // A GridLayoutGroup positions its children, so ChallengeObj and ChallengeObjNull are laid
        // out by bg2. Image222 above it holds a ScrollRect and a RectMask2D, which clips what it
        // contains.
        detail.bg2_GridLayoutGroup = this.transform.Find("bg/Image (1)/Image222/bg2").gameObject.GetComponent<GridLayoutGroup>();

        detail.Image222_Image = this.transform.Find("bg/Image (1)/Image222").gameObject.GetComponent<Image>();

        detail.Image222_ScrollRect = this.transform.Find("bg/Image (1)/Image222").gameObject.GetComponent<ScrollRect>();

        detail.Image222_RectMask2D = this.transform.Find("bg/Image (1)/Image222").gameObject.GetComponent<RectMask2D>();

        // "Image (1)" is a single object name, space and parentheses included.
        detail.Image1_Image = this.transform.Find("bg/Image (1)").gameObject.GetComponent<Image>();

        detail.Image1_Mask = this.transform.Find("bg/Image (1)").gameObject.GetComponent<Mask>();

        detail.Titlebg_Image = this.transform.Find("bg/Titlebg").gameObject.GetComponent<Image>();

        detail.S_CloseButton_Image = this.transform.Find("bg/S_CloseButton").gameObject.GetComponent<Image>();

        // The Button is used only to reach its GameObject. The click action is attached through
        // the BtnAnimationBase added below.
        detail.S_CloseButton_Button = this.transform.Find("bg/S_CloseButton").gameObject.GetComponent<Button>();

        detail.Title_Text = this.transform.Find("bg/Title").gameObject.GetComponent<Text>();

        detail.Title_Shadow = this.transform.Find("bg/Title").gameObject.GetComponent<Shadow>();

        detail.Title_ContentSizeFitter = this.transform.Find("bg/Title").gameObject.GetComponent<ContentSizeFitter>();

        detail.bg_Image = this.transform.Find("bg").gameObject.GetComponent<Image>();

        //按钮类型字段
        BtnAnimationBase Image_ImageBtnBase = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        // The close button gets BtnType.STATIC. What the value does is defined inside
        // BtnAnimationBase.
        Image_ImageBtnBase.SetType(BtnType.STATIC);
        // OnS_CloseButton is virtual, so this delegate binds to the most-derived override on this
        // instance. A subclass override therefore runs on click without being wired again.
        Image_ImageBtnBase.SetAction(OnS_CloseButton);

    }

    /// <summary>
    /// Empty hook called from Start after every lookup has succeeded. Override it to fill texts or
    /// the list; by the time it runs, all detail fields have been assigned.
    /// </summary>
    public virtual void InitUI()
    {

    }
    #region 控件事件

    /// <summary>
    /// Default close action. An override replaces it completely unless it calls
    /// base.OnS_CloseButton.
    /// </summary>
    public virtual void OnS_CloseButton()
    {
        // Closes through the shared UI singleton. The meaning of the two flags is defined by
        // ClosePanel.
        UI.Instance.ClosePanel(true, false);
    }


    #endregion

}
