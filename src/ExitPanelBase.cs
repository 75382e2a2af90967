/// <summary>
/// 绑定变量生成器生成的代码模板,直接生成代码,无需再次绑定
/// </summary>

using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
#pragma warning disable 0109 //屏蔽panel同名隐藏警告

/// <summary>
/// Binds a title, a close button, Continue and Sure buttons and two text areas from fixed child
/// paths into detail on Start, then calls InitUI. Each of the three buttons gets a BtnAnimationBase
/// that calls its own virtual handler.
/// </summary>
public class ExitPanelBase : BasePanel
{
    /// <summary>
    /// Must be assigned before Start. If it is null, the first lookup throws and Start logs the
    /// error.
    /// </summary>
    public ExitPanelDetail detail;



    /// <summary>
    /// Lookups and button wiring run before InitUI, so an InitUI override can use every detail
    /// field.
    /// </summary>
    void Start()
    {
        // If any Find fails, all later steps are skipped. Buttons wired after the failure point
        // get no handler, and InitUI does not run.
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

    public void candy2()
    {

    }

    /// <summary>
    /// Apart from bg_ft, the paths start at direct children of this transform (Continue_Button,
    /// Sure_Button, Image_ft and "Image (1)_ft"), so these objects are siblings of bg_ft, not
    /// inside it.
    /// </summary>
    public void SetAllMemberValue()
    {
        //非脚本组件类型字段

        detail.Titlebg_ft_Image = this.transform.Find("bg_ft/Titlebg_ft").gameObject.GetComponent<Image>();

        detail.S_Close_Button_Image = this.transform.Find("bg_ft/S_Close_Button").gameObject.GetComponent<Image>();

        detail.S_Close_Button_Button = this.transform.Find("bg_ft/S_Close_Button").gameObject.GetComponent<Button>();

        detail.Title_ft_Text = this.transform.Find("bg_ft/Title_ft").gameObject.GetComponent<Text>();

        detail.Title_ft_Shadow = this.transform.Find("bg_ft/Title_ft").gameObject.GetComponent<Shadow>();

        detail.Title_ft_ContentSizeFitter = this.transform.Find("bg_ft/Title_ft").gameObject.GetComponent<ContentSizeFitter>();

        detail.bg_ft_Image = this.transform.Find("bg_ft").gameObject.GetComponent<Image>();

        detail.ExitUIConBtn_ft_Text = this.transform.Find("Continue_Button/ExitUIConBtn_ft").gameObject.GetComponent<Text>();

        detail.ExitUIConBtn_ft_Shadow = this.transform.Find("Continue_Button/ExitUIConBtn_ft").gameObject.GetComponent<Shadow>();

        detail.ExitUIConBtn_ft_ContentSizeFitter = this.transform.Find("Continue_Button/ExitUIConBtn_ft").gameObject.GetComponent<ContentSizeFitter>();

        detail.Continue_Button_Image = this.transform.Find("Continue_Button").gameObject.GetComponent<Image>();

        detail.Continue_Button_Button = this.transform.Find("Continue_Button").gameObject.GetComponent<Button>();

        detail.ExitUISureBtn_ft_Text = this.transform.Find("Sure_Button/ExitUISureBtn_ft").gameObject.GetComponent<Text>();

        detail.ExitUISureBtn_ft_Shadow = this.transform.Find("Sure_Button/ExitUISureBtn_ft").gameObject.GetComponent<Shadow>();

        detail.ExitUISureBtn_ft_ContentSizeFitter = this.transform.Find("Sure_Button/ExitUISureBtn_ft").gameObject.GetComponent<ContentSizeFitter>();

        detail.Sure_Button_Image = this.transform.Find("Sure_Button").gameObject.GetComponent<Image>();

        detail.Sure_Button_Button = this.transform.Find("Sure_Button").gameObject.GetComponent<Button>();

        // "Image (1)_ft" is one object name, space and parentheses included.
        detail.consumeText_ft_Text = this.transform.Find("Image (1)_ft/consumeText_ft").gameObject.GetComponent<Text>();

        detail.Image1_ft_Image = this.transform.Find("Image (1)_ft").gameObject.GetComponent<Image>();

        detail.ExitUIRemark_ft_Text = this.transform.Find("Image_ft/ExitUIRemark_ft").gameObject.GetComponent<Text>();

        detail.ExitUIRemark_ft_Shadow = this.transform.Find("Image_ft/ExitUIRemark_ft").gameObject.GetComponent<Shadow>();

        detail.ExitUIRemark_ft_ContentSizeFitter = this.transform.Find("Image_ft/ExitUIRemark_ft").gameObject.GetComponent<ContentSizeFitter>();

        detail.Image_ft_Image = this.transform.Find("Image_ft").gameObject.GetComponent<Image>();

        //按钮类型字段
        //S_Close_Button_Image    

        BtnAnimationBase S_Close_Button_ImageBtnBase = detail.S_Close_Button_Button.gameObject.AddComponent<BtnAnimationBase>();
        // The close button is given STATIC, while Continue and Sure below are given NONE.
        S_Close_Button_ImageBtnBase.SetType(BtnType.STATIC);
        S_Close_Button_ImageBtnBase.SetAction(OnS_Close_Button);

        // Each button receives its own BtnAnimationBase, so the type and action set on one do not
        // affect the others.
        BtnAnimationBase Continue_Button_ImageBtnBase = detail.Continue_Button_Button.gameObject.AddComponent<BtnAnimationBase>();
        Continue_Button_ImageBtnBase.SetType(BtnType.NONE);
        Continue_Button_ImageBtnBase.SetAction(OnContinue_Button);

        BtnAnimationBase Sure_Button_ImageBtnBase = detail.Sure_Button_Button.gameObject.AddComponent<BtnAnimationBase>();
        Sure_Button_ImageBtnBase.SetType(BtnType.NONE);
        Sure_Button_ImageBtnBase.SetAction(OnSure_Button);

    }

    public virtual void InitUI()
    {

    }
    #region 控件事件

    /// <summary>
    /// All three handlers are empty here, so the buttons do nothing until a subclass overrides
    /// them. SetAction was given the virtual methods, so the overrides are what run on click.
    /// </summary>
    public virtual void OnS_Close_Button()
    {

    }

    public virtual void OnContinue_Button()
    {

    }

    public virtual void OnSure_Button()
    {

    }

    #endregion

}
