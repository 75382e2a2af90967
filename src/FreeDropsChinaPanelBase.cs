/// <summary>
/// 绑定变量生成器生成的代码模板,直接生成代码,无需再次绑定
/// </summary>

using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
#pragma warning disable 0109 //屏蔽panel同名隐藏警告

/// <summary>
/// Binds the texts, images and a retry button found under a root child named Panel into detail on
/// Start, then calls InitUI. The button calls the virtual OnRetrytBtn through an added
/// BtnAnimationBase.
/// </summary>
public class FreeDropsChinaPanelBase : BasePanel
{
    /// <summary>
    /// Must be non-null before Start. Otherwise the first assignment throws and the error is only
    /// logged.
    /// </summary>
    public FreeDropsChinaPanelDetail detail;



    /// <summary>
    /// Lookups run before InitUI, so an InitUI override sees the detail fields filled.
    /// </summary>
    void Start()
    {
        // A missing path aborts everything after it, including the retry-button wiring and InitUI,
        // and leaves only a logged error.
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

    /// <summary>
    /// Every path starts with "Panel/", so the bound objects live under that child, not directly
    /// under this transform.
    /// </summary>
    public void SetAllMemberValue()
    {
        //非脚本组件类型字段

        detail.Level_Interface_Level_S_Text = this.transform.Find("Panel/bg/Titlebg/Level_Interface_Level_S").gameObject.GetComponent<Text>();

        detail.Level_Interface_Level_S_Shadow = this.transform.Find("Panel/bg/Titlebg/Level_Interface_Level_S").gameObject.GetComponent<Shadow>();

        detail.Level_Interface_Level_S_ContentSizeFitter = this.transform.Find("Panel/bg/Titlebg/Level_Interface_Level_S").gameObject.GetComponent<ContentSizeFitter>();

        detail.Titlebg_Image = this.transform.Find("Panel/bg/Titlebg").gameObject.GetComponent<Image>();

        detail.Fail_InterFace_Restart_Text = this.transform.Find("Panel/bg/RetrytBtn/Fail_InterFace_Restart").gameObject.GetComponent<Text>();

        detail.Fail_InterFace_Restart_Shadow = this.transform.Find("Panel/bg/RetrytBtn/Fail_InterFace_Restart").gameObject.GetComponent<Shadow>();

        detail.Fail_InterFace_Restart_ContentSizeFitter = this.transform.Find("Panel/bg/RetrytBtn/Fail_InterFace_Restart").gameObject.GetComponent<ContentSizeFitter>();

        detail.RetrytBtn_Image = this.transform.Find("Panel/bg/RetrytBtn").gameObject.GetComponent<Image>();

        // The Button is used only as the object to which BtnAnimationBase is added below.
        detail.RetrytBtn_Button = this.transform.Find("Panel/bg/RetrytBtn").gameObject.GetComponent<Button>();

        detail.Fail_InterFace_Restart1_Text = this.transform.Find("Panel/bg/Image/Image/Fail_InterFace_Restart (1)").gameObject.GetComponent<Text>();

        detail.Fail_InterFace_Restart1_Shadow = this.transform.Find("Panel/bg/Image/Image/Fail_InterFace_Restart (1)").gameObject.GetComponent<Shadow>();

        detail.Fail_InterFace_Restart1_ContentSizeFitter = this.transform.Find("Panel/bg/Image/Image/Fail_InterFace_Restart (1)").gameObject.GetComponent<ContentSizeFitter>();

        // Find walks the path one name at a time, so "Image/Image" means the child named Image
        // inside the object named Image.
        detail.Image_Image = this.transform.Find("Panel/bg/Image/Image").gameObject.GetComponent<Image>();

        detail.Image_Image = this.transform.Find("Panel/bg/Image").gameObject.GetComponent<Image>();

        detail.bg_Image = this.transform.Find("Panel/bg").gameObject.GetComponent<Image>();

        detail.Panel_Image = this.transform.Find("Panel").gameObject.GetComponent<Image>();

        //按钮类型字段
        //RetrytBtn_Image    

        BtnAnimationBase RetrytBtn_ImageBtnBase = detail.RetrytBtn_Button.gameObject.AddComponent<BtnAnimationBase>();
        RetrytBtn_ImageBtnBase.SetType(BtnType.NONE);
        // OnRetrytBtn is virtual, so an override runs on click with no further wiring.
        RetrytBtn_ImageBtnBase.SetAction(OnRetrytBtn);

    }

    /// <summary>
    /// Empty hook for subclasses, called once after all lookups have succeeded.
    /// </summary>
    public virtual void InitUI()
    {

    }
    #region 控件事件

    /// <summary>
    /// Empty by default, so the retry button does nothing until a subclass overrides this handler.
    /// </summary>
    public virtual void OnRetrytBtn()
    {

    }

    #endregion

}
