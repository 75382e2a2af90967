/*
 * Looks up the parts of an awards panel into detail and adds a BtnAnimationBase to its three
 * buttons. Start runs the lookup and then InitUI inside one try block, so a missing child is
 * logged and stops the rest. Both close buttons close the panel through UI.Instance by default.
 * The OK button is left for subclasses to handle.
 */
using UnityEngine;



public class SpecialAwardsPanelBase : BasePanel
{
    public SpecialAwardsPanelDetail detail;


    void Start()
    {
        try
        {


            SetAllMemberValue();
            InitUI();
        }catch(System.Exception e)
        {
            Debug.LogError("UI error :" + e);

        }
    }
    public void candy2() { }

    /// <summary>
    /// Unlike the sign panel, no BtnAnimationBase is fetched into detail here; the only ones are
    /// those added below.
    /// </summary>
    public void SetAllMemberValue()
    {
        detail.S_CloseButton_Image = transform.Find("BG/S_CloseButton").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.S_CloseButton_Button = transform.Find("BG/S_CloseButton").gameObject.GetComponent<UnityEngine.UI.Button>();
        detail.NumberText_Text = transform.Find("BG/BG1/AwardsImage/NumberText").gameObject.GetComponent<UnityEngine.UI.Text>();
        detail.AwardsImage_Image = transform.Find("BG/BG1/AwardsImage").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.BG1_Image = transform.Find("BG/BG1").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.OkText_Text = transform.Find("BG/OkButton/OkText").gameObject.GetComponent<UnityEngine.UI.Text>();
        detail.OkButton_Image = transform.Find("BG/OkButton").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.OkButton_Button = transform.Find("BG/OkButton").gameObject.GetComponent<UnityEngine.UI.Button>();
        detail.CloseText_Text = transform.Find("BG/CloseButton/CloseText").gameObject.GetComponent<UnityEngine.UI.Text>();
        detail.CloseButton_Image = transform.Find("BG/CloseButton").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.CloseButton_Button = transform.Find("BG/CloseButton").gameObject.GetComponent<UnityEngine.UI.Button>();
        detail.title_Text = transform.Find("BG/title").gameObject.GetComponent<UnityEngine.UI.Text>();
        detail.title_Shadow = transform.Find("BG/title").gameObject.GetComponent<UnityEngine.UI.Shadow>();
        detail.AdText_Text = transform.Find("BG/AdText").gameObject.GetComponent<UnityEngine.UI.Text>();
        detail.BG_Image = transform.Find("BG").gameObject.GetComponent<UnityEngine.UI.Image>();



        // The small close button gets BtnType.STATIC, and OkButton and CloseButton get NONE.
        BtnAnimationBase S_CloseButton_BtnAnimationBase = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        S_CloseButton_BtnAnimationBase.SetType(BtnType.STATIC);
        S_CloseButton_BtnAnimationBase.SetAction(OnS_CloseButton);
        BtnAnimationBase OkButton_BtnAnimationBase = detail.OkButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        OkButton_BtnAnimationBase.SetType(BtnType.NONE);
        OkButton_BtnAnimationBase.SetAction(OnOkButton);
        BtnAnimationBase CloseButton_BtnAnimationBase = detail.CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        CloseButton_BtnAnimationBase.SetType(BtnType.NONE);
        CloseButton_BtnAnimationBase.SetAction(OnCloseButton);
    }

    public virtual void InitUI()
    {

    }
    public virtual void OnS_CloseButton()
    {
        UI.Instance.ClosePanel(true, false);

    }
    /// <summary>
    /// Empty until a subclass overrides it; wired to OkButton.
    /// </summary>
    public virtual void OnOkButton()
    {

    }
    /// <summary>
    /// Gives the same result as OnS_CloseButton, so either button closes the panel unless one
    /// handler is overridden.
    /// </summary>
    public virtual void OnCloseButton()
    {
        UI.Instance.ClosePanel(true, false);

    }


}
