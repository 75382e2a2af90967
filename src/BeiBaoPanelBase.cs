/*
 * Finds the panel's controls by fixed child paths, stores them in the detail object, and wires two
 * buttons: UseBtn to OnUseBtn and S_CloseButton to OnS_CloseButton. Start fills the fields before
 * calling InitUI, and any exception is logged instead of propagating. N_Button1 inside the grid
 * group is a single entry located by path, alongside the name, remark and image under N_Button.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class BeiBaoPanelBase : BasePanel {
	/// <summary>
	/// Holds the components found by SetAllMemberValue. Subclasses read controls through it once
	/// Start has run.
	/// </summary>
	public BeiBaoPanelDetail detail;
    /// <summary>
    /// Runs once before the first frame. Setting the fields first lets InitUI overrides use them.
    /// </summary>
    void Start() {

        try
        {
            SetAllMemberValue();//给控件赋值
            InitUI();
        }
        catch (System.Exception e)
        {
            // An exception here means the remaining lookups and InitUI were skipped, while the
            // panel stays open.
            Debug.LogError("UI error :" + e);
        }

    }

    /// <summary>
    /// Paths are relative to this transform and pass through several nested nodes named bg, so each
    /// string must match the hierarchy exactly. A missing node throws when .gameObject is read,
    /// while a missing component only leaves the field null.
    /// </summary>
    public void SetAllMemberValue()
    {
		detail.SaleTitle1_Text = transform.Find("Panel/bg/TitleBg/SaleTitle (1)").gameObject.GetComponent<Text>();
		detail.SaleTitle1_Shadow = transform.Find("Panel/bg/TitleBg/SaleTitle (1)").gameObject.GetComponent<Shadow>();
		detail.TitleBg_Image = transform.Find("Panel/bg/TitleBg").gameObject.GetComponent<Image>();
		detail.Image_Image = transform.Find("Panel/bg/bg/bg (1)/group/N_Button1/Image").gameObject.GetComponent<Image>();
		detail.Count_Text = transform.Find("Panel/bg/bg/bg (1)/group/N_Button1/Count").gameObject.GetComponent<Text>();
		detail.Count_Shadow = transform.Find("Panel/bg/bg/bg (1)/group/N_Button1/Count").gameObject.GetComponent<Shadow>();
		detail.Count2_Text = transform.Find("Panel/bg/bg/bg (1)/group/N_Button1/Time/Count (2)").gameObject.GetComponent<Text>();
		detail.Count2_Shadow = transform.Find("Panel/bg/bg/bg (1)/group/N_Button1/Time/Count (2)").gameObject.GetComponent<Shadow>();
		detail.Time_Text = transform.Find("Panel/bg/bg/bg (1)/group/N_Button1/Time").gameObject.GetComponent<Text>();
		detail.Time_Shadow = transform.Find("Panel/bg/bg/bg (1)/group/N_Button1/Time").gameObject.GetComponent<Shadow>();
		// The GridLayoutGroup arranges the children of group. The bg (1) node carries the
		// ScrollRect and the Mask that scroll and clip that content.
		detail.group_GridLayoutGroup = transform.Find("Panel/bg/bg/bg (1)/group").gameObject.GetComponent<GridLayoutGroup>();
		detail.bg1_Image = transform.Find("Panel/bg/bg/bg (1)").gameObject.GetComponent<Image>();
		detail.bg1_ScrollRect = transform.Find("Panel/bg/bg/bg (1)").gameObject.GetComponent<ScrollRect>();
		detail.bg1_Mask = transform.Find("Panel/bg/bg/bg (1)").gameObject.GetComponent<Mask>();
		detail.bg_Image = transform.Find("Panel/bg/bg").gameObject.GetComponent<Image>();
		detail.Name_Text = transform.Find("Panel/bg/N_Button/Name").gameObject.GetComponent<Text>();
		detail.Name_Shadow = transform.Find("Panel/bg/N_Button/Name").gameObject.GetComponent<Shadow>();
		detail.Name_ContentSizeFitter = transform.Find("Panel/bg/N_Button/Name").gameObject.GetComponent<ContentSizeFitter>();
		detail.Remark_Text = transform.Find("Panel/bg/N_Button/Remark").gameObject.GetComponent<Text>();
		detail.Remark_Shadow = transform.Find("Panel/bg/N_Button/Remark").gameObject.GetComponent<Shadow>();
		detail.Remark_ContentSizeFitter = transform.Find("Panel/bg/N_Button/Remark").gameObject.GetComponent<ContentSizeFitter>();
		detail.Image_Image = transform.Find("Panel/bg/N_Button/Image").gameObject.GetComponent<Image>();
		detail.Name1_Text = transform.Find("Panel/bg/UseBtn/Name (1)").gameObject.GetComponent<Text>();
		detail.Name1_Shadow = transform.Find("Panel/bg/UseBtn/Name (1)").gameObject.GetComponent<Shadow>();
		detail.Name1_ContentSizeFitter = transform.Find("Panel/bg/UseBtn/Name (1)").gameObject.GetComponent<ContentSizeFitter>();
		detail.UseBtn_Image = transform.Find("Panel/bg/UseBtn").gameObject.GetComponent<Image>();
		detail.UseBtn_Button = transform.Find("Panel/bg/UseBtn").gameObject.GetComponent<Button>();
		detail.S_CloseButton_Image = transform.Find("Panel/bg/S_CloseButton").gameObject.GetComponent<Image>();
		detail.S_CloseButton_Button = transform.Find("Panel/bg/S_CloseButton").gameObject.GetComponent<Button>();
		detail.bg_Image = transform.Find("Panel/bg").gameObject.GetComponent<Image>();
		detail.Panel_Image = transform.Find("Panel").gameObject.GetComponent<Image>();
		
		 // UseBtn gets the NONE type and close gets STATIC. Both actions are virtual methods, so
		 // subclass overrides run on click.
		 BtnAnimationBase baUseBtnButton = detail.UseBtn_Button.gameObject.AddComponent<BtnAnimationBase>();
		 baUseBtnButton.SetType(BtnType.NONE);
		 baUseBtnButton.SetAction(OnUseBtn);
		 BtnAnimationBase baS_CloseButtonButton = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
		 baS_CloseButtonButton.SetType(BtnType.STATIC);
		 baS_CloseButtonButton.SetAction(OnS_CloseButton);
    }
#region 按钮方法
	public virtual void InitUI()
    {
        
    }
	/// <summary>
	/// Empty by default; a subclass supplies what pressing UseBtn does.
	/// </summary>
	public virtual void OnUseBtn()
	{
		
	}
	/// <summary>
	/// Default close handler, reached through the BtnAnimationBase action set above rather than
	/// through the Button's own onClick.
	/// </summary>
	public virtual void OnS_CloseButton()
	{
		UI.Instance.ClosePanel(true);
	}
#endregion
}
