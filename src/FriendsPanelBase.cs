/// <summary>
/// 绑定变量生成器生成的代码模板,直接生成代码,无需再次绑定
/// </summary>

using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
#pragma warning disable 0109 //屏蔽panel同名隐藏警告

/// <summary>
/// Binds a few images, a title text, a Connect button and a close button from direct child paths
/// into detail on Start, then calls InitUI. Connect calls a virtual handler that is empty here,
/// while close calls the UI singleton's ClosePanel.
/// </summary>
public class FriendsPanelBase : BasePanel
{
    public FriendsPanelDetail detail;



    /// <summary>
    /// Lookups run before InitUI, so an override can rely on the detail fields being filled.
    /// </summary>
    void Start()
    {
        // A failed Find throws at .gameObject. Later lookups, both button wirings and InitUI are
        // skipped, and the error is only logged.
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
    /// Each path is matched name by name from this transform, so it must mirror the hierarchy
    /// exactly.
    /// </summary>
    public void SetAllMemberValue()
    {
        //非脚本组件类型字段

        detail.Image_Image = this.transform.Find("Image").gameObject.GetComponent<Image>();

        detail.Connect_Button_Image = this.transform.Find("Connect_Button").gameObject.GetComponent<Image>();

        detail.Connect_Button_Button = this.transform.Find("Connect_Button").gameObject.GetComponent<Button>();

        detail.S_CloseButton_Image = this.transform.Find("S_CloseButton").gameObject.GetComponent<Image>();

        detail.S_CloseButton_Button = this.transform.Find("S_CloseButton").gameObject.GetComponent<Button>();

        detail.Image_Image = this.transform.Find("Image (1)/Image").gameObject.GetComponent<Image>();

        detail.Image1_Image = this.transform.Find("Image (1)").gameObject.GetComponent<Image>();

        // The child is named "Titlebg " with a trailing space, and Find needs that space to match.
        detail.playwithfirends_Text = this.transform.Find("Titlebg /playwithfirends").gameObject.GetComponent<Text>();

        detail.playwithfirends_Shadow = this.transform.Find("Titlebg /playwithfirends").gameObject.GetComponent<Shadow>();

        detail.playwithfirends_ContentSizeFitter = this.transform.Find("Titlebg /playwithfirends").gameObject.GetComponent<ContentSizeFitter>();

        detail.Titlebg_Image = this.transform.Find("Titlebg ").gameObject.GetComponent<Image>();

        detail.Image_Image = this.transform.Find("Image1/Image").gameObject.GetComponent<Image>();

        detail.Image1_Image = this.transform.Find("Image1").gameObject.GetComponent<Image>();

        detail.Image_Image = this.transform.Find("Image2/Image").gameObject.GetComponent<Image>();

        detail.Image2_Image = this.transform.Find("Image2").gameObject.GetComponent<Image>();

        //按钮类型字段
        //Connect_Button_Image    

        BtnAnimationBase Connect_Button_ImageBtnBase = detail.Connect_Button_Button.gameObject.AddComponent<BtnAnimationBase>();
        // Connect is given BtnType.NONE, while the close button below is given STATIC.
        Connect_Button_ImageBtnBase.SetType(BtnType.NONE);
        Connect_Button_ImageBtnBase.SetAction(OnConnect_Button);

        //S_CloseButton_Image    

        BtnAnimationBase S_CloseButton_ImageBtnBase = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        // Each button gets a separate BtnAnimationBase instance with its own type and action.
        S_CloseButton_ImageBtnBase.SetType(BtnType.STATIC);
        S_CloseButton_ImageBtnBase.SetAction(OnS_CloseButton);

    }

    public virtual void InitUI()
    {

    }
    #region 控件事件

    public virtual void OnConnect_Button()
    {

    }

    public virtual void OnS_CloseButton()
    {
        // Default close through the shared UI singleton. A subclass override replaces this call
        // unless it invokes the base method.
        UI.Instance.ClosePanel(true, false);
    }


    #endregion

}
