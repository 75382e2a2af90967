/// <summary>
/// 绑定变量生成器生成的代码模板,直接生成代码,无需再次绑定
/// </summary>

using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
#pragma warning disable 0109 //屏蔽panel同名隐藏警告

/// <summary>
/// Binds the texts, images and a retry button found under the child bg into detail on Start, then
/// calls InitUI. The button is routed to the virtual OnRetryt_Button through an added
/// BtnAnimationBase.
/// </summary>
public class FreeDropsPanelBase : BasePanel
{
    /// <summary>
    /// Must reference an object before Start, or the first lookup throws and is only logged.
    /// </summary>
    public FreeDropsPanelDetail detail;



    /// <summary>
    /// Lookups first, then InitUI, so overrides of InitUI can use the bound fields.
    /// </summary>
    void Start()
    {
        // If any path is missing, the following .gameObject throws. The rest of the binding, the
        // button wiring and InitUI are all skipped.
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
    /// Paths are resolved from this transform and must match the child names exactly, "(1)"
    /// suffixes included.
    /// </summary>
    public void SetAllMemberValue()
    {
        //非脚本组件类型字段

        detail.Fail_InterFace_Restart_Text = this.transform.Find("bg/Retryt_Button/Fail_InterFace_Restart").gameObject.GetComponent<Text>();

        detail.Fail_InterFace_Restart_Shadow = this.transform.Find("bg/Retryt_Button/Fail_InterFace_Restart").gameObject.GetComponent<Shadow>();

        detail.Fail_InterFace_Restart_ContentSizeFitter = this.transform.Find("bg/Retryt_Button/Fail_InterFace_Restart").gameObject.GetComponent<ContentSizeFitter>();

        detail.Retryt_Button_Image = this.transform.Find("bg/Retryt_Button").gameObject.GetComponent<Image>();

        // The Button is fetched only so a BtnAnimationBase can be added to its GameObject.
        detail.Retryt_Button_Button = this.transform.Find("bg/Retryt_Button").gameObject.GetComponent<Button>();

        detail.Fail_InterFace_Restart1_Text = this.transform.Find("bg/Image/Image/Fail_InterFace_Restart (1)").gameObject.GetComponent<Text>();

        detail.Fail_InterFace_Restart1_Shadow = this.transform.Find("bg/Image/Image/Fail_InterFace_Restart (1)").gameObject.GetComponent<Shadow>();

        detail.Fail_InterFace_Restart1_ContentSizeFitter = this.transform.Find("bg/Image/Image/Fail_InterFace_Restart (1)").gameObject.GetComponent<ContentSizeFitter>();

        // Nested same-name objects: "bg/Image/Image" is the Image child of bg's Image child.
        detail.Image_Image = this.transform.Find("bg/Image/Image").gameObject.GetComponent<Image>();

        detail.Image_Image = this.transform.Find("bg/Image").gameObject.GetComponent<Image>();

        detail.Level_Interface_Level_S_Text = this.transform.Find("bg/Titlebg/Level_Interface_Level_S").gameObject.GetComponent<Text>();

        detail.Level_Interface_Level_S_Shadow = this.transform.Find("bg/Titlebg/Level_Interface_Level_S").gameObject.GetComponent<Shadow>();

        detail.Level_Interface_Level_S_ContentSizeFitter = this.transform.Find("bg/Titlebg/Level_Interface_Level_S").gameObject.GetComponent<ContentSizeFitter>();

        detail.Titlebg_Image = this.transform.Find("bg/Titlebg").gameObject.GetComponent<Image>();

        detail.bg_Image = this.transform.Find("bg").gameObject.GetComponent<Image>();

        //按钮类型字段
        //Retryt_Button_Image    

        BtnAnimationBase Retryt_Button_ImageBtnBase = detail.Retryt_Button_Button.gameObject.AddComponent<BtnAnimationBase>();
        Retryt_Button_ImageBtnBase.SetType(BtnType.NONE);
        // The delegate targets the virtual handler, so a subclass override is what runs on click.
        Retryt_Button_ImageBtnBase.SetAction(OnRetryt_Button);

    }

    public virtual void InitUI()
    {

    }
    #region 控件事件

    /// <summary>
    /// Empty here, so clicking the button has no effect unless a subclass overrides this handler.
    /// </summary>
    public virtual void OnRetryt_Button()
    {

    }

    #endregion

}
