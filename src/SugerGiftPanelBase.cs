/*
 * Finds a background image, a close button and a buy button directly under this panel and stores
 * them in detail. It then adds a BtnAnimationBase to each button. Start runs this and then InitUI,
 * logging any exception. Closing uses UI.Instance, and the buy action is left to subclasses.
 */
using UnityEngine;



public class SugerGiftPanelBase : BasePanel
{
    public SugerGiftPanelDetail detail;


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
    /// The paths here sit directly under the panel root, with no bg or BG parent.
    /// </summary>
    public void SetAllMemberValue()
    {
        detail.bgImage_Image = transform.Find("bgImage").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.S_CloseButton_Image = transform.Find("S_CloseButton").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.S_CloseButton_Button = transform.Find("S_CloseButton").gameObject.GetComponent<UnityEngine.UI.Button>();
        detail.BuyText_Text = transform.Find("BuyButton/BuyText").gameObject.GetComponent<UnityEngine.UI.Text>();
        detail.BuyButton_Image = transform.Find("BuyButton").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.BuyButton_Button = transform.Find("BuyButton").gameObject.GetComponent<UnityEngine.UI.Button>();



        BtnAnimationBase S_CloseButton_BtnAnimationBase = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        S_CloseButton_BtnAnimationBase.SetType(BtnType.STATIC);
        S_CloseButton_BtnAnimationBase.SetAction(OnS_CloseButton);
        BtnAnimationBase BuyButton_BtnAnimationBase = detail.BuyButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        BuyButton_BtnAnimationBase.SetType(BtnType.NONE);
        BuyButton_BtnAnimationBase.SetAction(OnBuyButton);
    }

    public virtual void InitUI()
    {

    }
    public virtual void OnS_CloseButton()
    {
        UI.Instance.ClosePanel(true, false);

    }
    /// <summary>
    /// Empty until a subclass overrides it; wired to BuyButton with BtnType.NONE.
    /// </summary>
    public virtual void OnBuyButton()
    {

    }


}
