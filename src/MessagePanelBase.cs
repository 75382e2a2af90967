/*
 * Binds the message popup's prefab children to detail and connects its close and Facebook login
 * buttons. Start runs SetAllMemberValue, which looks up each component by path under this
 * transform and wires each button through an added BtnAnimationBase. It then runs InitUI, an empty
 * hook for a subclass. Closing is the only behavior defined here.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

/// <summary>
/// 弹出界面UI界面
/// </summary>
public class MessagePanelBase : BasePanel
{
    /// <summary>
    /// 组件集合
    /// </summary>
    public MessagePanelDetail detail;
    void Start()
    {
        // Any exception from a failed lookup is logged here instead of being thrown. Lines after
        // the failure are skipped, so the buttons may stay unwired.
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
    /// 组件属性赋值
    /// </summary>
    public void SetAllMemberValue()
    {
        detail.S_CloseButton_Image = transform.Find("bg/S_CloseButton").gameObject.GetComponent<Image>();
        detail.S_CloseButton_Button = transform.Find("bg/S_CloseButton").gameObject.GetComponent<Button>();
        detail.Image1_Image = transform.Find("bg/Image (1)").gameObject.GetComponent<Image>();
        detail.Image_Image = transform.Find("bg/Title/Image").gameObject.GetComponent<Image>();
        detail.Title_Image = transform.Find("bg/Title").gameObject.GetComponent<Image>();
        detail.messages_img_2_Image = transform.Find("bg/messages_img_2").gameObject.GetComponent<Image>();
        // The messages_img_1 node carries the Image, ScrollRect and Mask stored below. Its
        // Messagegrid child holds the GridLayoutGroup that arranges entries inside the scrolled
        // area.
        detail.Messagegrid_GridLayoutGroup = transform.Find("bg/messages_img_1/Messagegrid").gameObject.GetComponent<GridLayoutGroup>();
        // The login button and its label sit under NoFaceBookLogin inside the scrolled area. Their
        // paths must include that parent, or Find returns null.
        detail.Setting_Connect_Text = transform.Find("bg/messages_img_1/NoFaceBookLogin/FacebookLogin_Button/Setting_Connect").gameObject.GetComponent<Text>();
        detail.Setting_Connect_Shadow = transform.Find("bg/messages_img_1/NoFaceBookLogin/FacebookLogin_Button/Setting_Connect").gameObject.GetComponent<Shadow>();
        detail.Setting_Connect_ContentSizeFitter = transform.Find("bg/messages_img_1/NoFaceBookLogin/FacebookLogin_Button/Setting_Connect").gameObject.GetComponent<ContentSizeFitter>();
        detail.FacebookLogin_Button_Image = transform.Find("bg/messages_img_1/NoFaceBookLogin/FacebookLogin_Button").gameObject.GetComponent<Image>();
        detail.FacebookLogin_Button_Button = transform.Find("bg/messages_img_1/NoFaceBookLogin/FacebookLogin_Button").gameObject.GetComponent<Button>();
        detail.ConnectRemark_Text = transform.Find("bg/messages_img_1/NoFaceBookLogin/ConnectRemark").gameObject.GetComponent<Text>();
        detail.messages_img_1_Image = transform.Find("bg/messages_img_1").gameObject.GetComponent<Image>();
        detail.messages_img_1_ScrollRect = transform.Find("bg/messages_img_1").gameObject.GetComponent<ScrollRect>();
        detail.messages_img_1_Mask = transform.Find("bg/messages_img_1").gameObject.GetComponent<Mask>();
        detail.MessageText_Text = transform.Find("bg/MessageText").gameObject.GetComponent<Text>();
        detail.bg_Image = transform.Find("bg").gameObject.GetComponent<Image>();

        // Each button gets a newly added BtnAnimationBase, so this must run once per instance.
        // Close gets BtnType.STATIC and login gets BtnType.NONE.
        BtnAnimationBase detail_S_CloseButton_ButtonBaseCs = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        detail_S_CloseButton_ButtonBaseCs.SetType(BtnType.STATIC);
        detail_S_CloseButton_ButtonBaseCs.SetAction(OnS_CloseButton);
        BtnAnimationBase detail_FacebookLogin_Button_ButtonBaseCs = detail.FacebookLogin_Button_Button.gameObject.AddComponent<BtnAnimationBase>();
        detail_FacebookLogin_Button_ButtonBaseCs.SetType(BtnType.NONE);
        detail_FacebookLogin_Button_ButtonBaseCs.SetAction(OnFacebookLogin_Button);
    }
    /// <summary>
    /// Empty hook called after the fields are filled; a subclass sets the popup's content here.
    /// </summary>
    public virtual void InitUI()
    {

    }
    public virtual void OnS_CloseButton()
    {
        UI.Instance.ClosePanel(true);
    }
    /// <summary>
    /// Empty, so the login button does nothing until a subclass overrides this.
    /// </summary>
    public virtual void OnFacebookLogin_Button()
    {

    }
}
