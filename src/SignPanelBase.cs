/*
 * Builds a panel with a close button, a continue button and seven numbered buttons. Each visual
 * part is looked up under fixed child paths and stored in the shared detail object. A
 * BtnAnimationBase is then added to each of the nine buttons and its action is sent to a virtual
 * handler. Start runs the lookup and then InitUI once, inside one try block, so a missing child
 * stops everything after it and is only logged. Subclasses fill in InitUI and the handlers. Only
 * the close handler does anything by default: it closes the panel through UI.Instance.
 */
using UnityEngine;



public class SignPanelBase : BasePanel
{
    /// <summary>
    /// Receives every component reference found by SetAllMemberValue, so InitUI and the handlers
    /// can read from it instead of searching the hierarchy again.
    /// </summary>
    public SignPanelDetail detail;


    /// <summary>
    /// Unity calls Start once, before the object's first frame update. InitUI runs after
    /// SetAllMemberValue, so an override can rely on detail already being filled and the buttons
    /// already wired.
    /// </summary>
    void Start()
    {
        // If transform.Find returns null for a renamed or missing child, the following .gameObject
        // throws and control jumps to the catch. The remaining lookups, all button wiring and
        // InitUI are then skipped. The exception is logged and not rethrown, so the panel stays on
        // screen only partly wired.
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
    /// Each line resolves a path relative to this panel's transform and then takes one component
    /// from that object. The paths must match the child names exactly, including spaces and
    /// suffixes such as " (2)". A child without the requested component gives a null field rather
    /// than an error.
    /// </summary>
    public void SetAllMemberValue()
    {
        detail.Titlebg_Image = transform.Find("bg/Titlebg").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.S_CloseButton_Image = transform.Find("bg/S_CloseButton").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.S_CloseButton_Button = transform.Find("bg/S_CloseButton").gameObject.GetComponent<UnityEngine.UI.Button>();
        // This reference comes from GetComponent on the existing object. It is not the
        // BtnAnimationBase added later in this method, which is kept only in a local variable.
        detail.S_CloseButton_BtnAnimationBase = transform.Find("bg/S_CloseButton").gameObject.GetComponent<BtnAnimationBase>();
        detail.Title_Text = transform.Find("bg/Title").gameObject.GetComponent<UnityEngine.UI.Text>();
        detail.Title_Shadow = transform.Find("bg/Title").gameObject.GetComponent<UnityEngine.UI.Shadow>();
        detail.Title_ContentSizeFitter = transform.Find("bg/Title").gameObject.GetComponent<UnityEngine.UI.ContentSizeFitter>();
        detail.bg_Image = transform.Find("bg").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.ContinueText_Text = transform.Find("Continue_Button/ContinueText").gameObject.GetComponent<UnityEngine.UI.Text>();
        detail.ContinueText_Shadow = transform.Find("Continue_Button/ContinueText").gameObject.GetComponent<UnityEngine.UI.Shadow>();
        detail.ContinueText_ContentSizeFitter = transform.Find("Continue_Button/ContinueText").gameObject.GetComponent<UnityEngine.UI.ContentSizeFitter>();
        detail.Continue_Button_Image = transform.Find("Continue_Button").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.Continue_Button_Button = transform.Find("Continue_Button").gameObject.GetComponent<UnityEngine.UI.Button>();
        // The btn1 to btn6 blocks write the same detail fields: num_*, Image_Image,
        // ContinueText2_*, Image1_Image, ok_Image and light_Image. Each block replaces what the
        // previous one stored. Only btnN_Image and btnN_Button are kept separately for each
        // button.
        detail.num_Text = transform.Find("SignObj/btn1/num").gameObject.GetComponent<UnityEngine.UI.Text>();
        detail.num_Shadow = transform.Find("SignObj/btn1/num").gameObject.GetComponent<UnityEngine.UI.Shadow>();
        detail.num_ContentSizeFitter = transform.Find("SignObj/btn1/num").gameObject.GetComponent<UnityEngine.UI.ContentSizeFitter>();
        detail.Image_Image = transform.Find("SignObj/btn1/Image").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.ContinueText2_Text = transform.Find("SignObj/btn1/ContinueText (2)").gameObject.GetComponent<UnityEngine.UI.Text>();
        detail.ContinueText2_Shadow = transform.Find("SignObj/btn1/ContinueText (2)").gameObject.GetComponent<UnityEngine.UI.Shadow>();
        detail.ContinueText2_ContentSizeFitter = transform.Find("SignObj/btn1/ContinueText (2)").gameObject.GetComponent<UnityEngine.UI.ContentSizeFitter>();
        detail.Image1_Image = transform.Find("SignObj/btn1/ok/Image (1)").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.ok_Image = transform.Find("SignObj/btn1/ok").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.light_Image = transform.Find("SignObj/btn1/light").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.btn1_Image = transform.Find("SignObj/btn1").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.btn1_Button = transform.Find("SignObj/btn1").gameObject.GetComponent<UnityEngine.UI.Button>();
        // After the btn2 block the shared fields point at btn2's children; btn1's num, Image and
        // ok references are no longer held in detail.
        detail.num_Text = transform.Find("SignObj/btn2/num").gameObject.GetComponent<UnityEngine.UI.Text>();
        detail.num_Shadow = transform.Find("SignObj/btn2/num").gameObject.GetComponent<UnityEngine.UI.Shadow>();
        detail.num_ContentSizeFitter = transform.Find("SignObj/btn2/num").gameObject.GetComponent<UnityEngine.UI.ContentSizeFitter>();
        detail.Image_Image = transform.Find("SignObj/btn2/Image").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.ContinueText2_Text = transform.Find("SignObj/btn2/ContinueText (2)").gameObject.GetComponent<UnityEngine.UI.Text>();
        detail.ContinueText2_Shadow = transform.Find("SignObj/btn2/ContinueText (2)").gameObject.GetComponent<UnityEngine.UI.Shadow>();
        detail.ContinueText2_ContentSizeFitter = transform.Find("SignObj/btn2/ContinueText (2)").gameObject.GetComponent<UnityEngine.UI.ContentSizeFitter>();
        detail.Image1_Image = transform.Find("SignObj/btn2/ok/Image (1)").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.ok_Image = transform.Find("SignObj/btn2/ok").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.light_Image = transform.Find("SignObj/btn2/light").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.btn2_Image = transform.Find("SignObj/btn2").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.btn2_Button = transform.Find("SignObj/btn2").gameObject.GetComponent<UnityEngine.UI.Button>();
        detail.num_Text = transform.Find("SignObj/btn3/num").gameObject.GetComponent<UnityEngine.UI.Text>();
        detail.num_Shadow = transform.Find("SignObj/btn3/num").gameObject.GetComponent<UnityEngine.UI.Shadow>();
        detail.num_ContentSizeFitter = transform.Find("SignObj/btn3/num").gameObject.GetComponent<UnityEngine.UI.ContentSizeFitter>();
        detail.Image_Image = transform.Find("SignObj/btn3/Image").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.ContinueText2_Text = transform.Find("SignObj/btn3/ContinueText (2)").gameObject.GetComponent<UnityEngine.UI.Text>();
        detail.ContinueText2_Shadow = transform.Find("SignObj/btn3/ContinueText (2)").gameObject.GetComponent<UnityEngine.UI.Shadow>();
        detail.ContinueText2_ContentSizeFitter = transform.Find("SignObj/btn3/ContinueText (2)").gameObject.GetComponent<UnityEngine.UI.ContentSizeFitter>();
        detail.Image1_Image = transform.Find("SignObj/btn3/ok/Image (1)").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.ok_Image = transform.Find("SignObj/btn3/ok").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.light_Image = transform.Find("SignObj/btn3/light").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.btn3_Image = transform.Find("SignObj/btn3").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.btn3_Button = transform.Find("SignObj/btn3").gameObject.GetComponent<UnityEngine.UI.Button>();
        detail.num_Text = transform.Find("SignObj/btn4/num").gameObject.GetComponent<UnityEngine.UI.Text>();
        detail.num_Shadow = transform.Find("SignObj/btn4/num").gameObject.GetComponent<UnityEngine.UI.Shadow>();
        detail.num_ContentSizeFitter = transform.Find("SignObj/btn4/num").gameObject.GetComponent<UnityEngine.UI.ContentSizeFitter>();
        detail.Image_Image = transform.Find("SignObj/btn4/Image").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.ContinueText2_Text = transform.Find("SignObj/btn4/ContinueText (2)").gameObject.GetComponent<UnityEngine.UI.Text>();
        detail.ContinueText2_Shadow = transform.Find("SignObj/btn4/ContinueText (2)").gameObject.GetComponent<UnityEngine.UI.Shadow>();
        detail.ContinueText2_ContentSizeFitter = transform.Find("SignObj/btn4/ContinueText (2)").gameObject.GetComponent<UnityEngine.UI.ContentSizeFitter>();
        detail.Image1_Image = transform.Find("SignObj/btn4/ok/Image (1)").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.ok_Image = transform.Find("SignObj/btn4/ok").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.light_Image = transform.Find("SignObj/btn4/light").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.btn4_Image = transform.Find("SignObj/btn4").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.btn4_Button = transform.Find("SignObj/btn4").gameObject.GetComponent<UnityEngine.UI.Button>();
        detail.num_Text = transform.Find("SignObj/btn5/num").gameObject.GetComponent<UnityEngine.UI.Text>();
        detail.num_Shadow = transform.Find("SignObj/btn5/num").gameObject.GetComponent<UnityEngine.UI.Shadow>();
        detail.num_ContentSizeFitter = transform.Find("SignObj/btn5/num").gameObject.GetComponent<UnityEngine.UI.ContentSizeFitter>();
        detail.Image_Image = transform.Find("SignObj/btn5/Image").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.ContinueText2_Text = transform.Find("SignObj/btn5/ContinueText (2)").gameObject.GetComponent<UnityEngine.UI.Text>();
        detail.ContinueText2_Shadow = transform.Find("SignObj/btn5/ContinueText (2)").gameObject.GetComponent<UnityEngine.UI.Shadow>();
        detail.ContinueText2_ContentSizeFitter = transform.Find("SignObj/btn5/ContinueText (2)").gameObject.GetComponent<UnityEngine.UI.ContentSizeFitter>();
        detail.Image1_Image = transform.Find("SignObj/btn5/ok/Image (1)").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.ok_Image = transform.Find("SignObj/btn5/ok").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.light_Image = transform.Find("SignObj/btn5/light").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.btn5_Image = transform.Find("SignObj/btn5").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.btn5_Button = transform.Find("SignObj/btn5").gameObject.GetComponent<UnityEngine.UI.Button>();
        // The btn6 block is the last to set Image_Image and num_*, because btn7 has no Image or
        // num child. After this method those fields refer to btn6's children.
        detail.Image_Image = transform.Find("SignObj/btn6/Image").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.num_Text = transform.Find("SignObj/btn6/num").gameObject.GetComponent<UnityEngine.UI.Text>();
        detail.num_Shadow = transform.Find("SignObj/btn6/num").gameObject.GetComponent<UnityEngine.UI.Shadow>();
        detail.num_ContentSizeFitter = transform.Find("SignObj/btn6/num").gameObject.GetComponent<UnityEngine.UI.ContentSizeFitter>();
        detail.ContinueText2_Text = transform.Find("SignObj/btn6/ContinueText (2)").gameObject.GetComponent<UnityEngine.UI.Text>();
        detail.ContinueText2_Shadow = transform.Find("SignObj/btn6/ContinueText (2)").gameObject.GetComponent<UnityEngine.UI.Shadow>();
        detail.ContinueText2_ContentSizeFitter = transform.Find("SignObj/btn6/ContinueText (2)").gameObject.GetComponent<UnityEngine.UI.ContentSizeFitter>();
        detail.Image1_Image = transform.Find("SignObj/btn6/ok/Image (1)").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.ok_Image = transform.Find("SignObj/btn6/ok").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.light_Image = transform.Find("SignObj/btn6/light").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.btn6_Image = transform.Find("SignObj/btn6").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.btn6_Button = transform.Find("SignObj/btn6").gameObject.GetComponent<UnityEngine.UI.Button>();
        // btn7 has a different layout from the others: logintext1 and logintext2, num1 to num3,
        // and Image1 and Image2. It still shares ContinueText (2), ok and light with the other
        // buttons, so those shared fields end on btn7's children.
        detail.ContinueText2_Text = transform.Find("SignObj/btn7/ContinueText (2)").gameObject.GetComponent<UnityEngine.UI.Text>();
        detail.ContinueText2_Shadow = transform.Find("SignObj/btn7/ContinueText (2)").gameObject.GetComponent<UnityEngine.UI.Shadow>();
        detail.ContinueText2_ContentSizeFitter = transform.Find("SignObj/btn7/ContinueText (2)").gameObject.GetComponent<UnityEngine.UI.ContentSizeFitter>();
        detail.logintext1_Text = transform.Find("SignObj/btn7/logintext1").gameObject.GetComponent<UnityEngine.UI.Text>();
        detail.logintext1_Shadow = transform.Find("SignObj/btn7/logintext1").gameObject.GetComponent<UnityEngine.UI.Shadow>();
        detail.logintext1_ContentSizeFitter = transform.Find("SignObj/btn7/logintext1").gameObject.GetComponent<UnityEngine.UI.ContentSizeFitter>();
        detail.logintext2_Text = transform.Find("SignObj/btn7/logintext2").gameObject.GetComponent<UnityEngine.UI.Text>();
        detail.logintext2_Shadow = transform.Find("SignObj/btn7/logintext2").gameObject.GetComponent<UnityEngine.UI.Shadow>();
        detail.logintext2_ContentSizeFitter = transform.Find("SignObj/btn7/logintext2").gameObject.GetComponent<UnityEngine.UI.ContentSizeFitter>();
        // Image1_Image is set twice in the btn7 block. This value is replaced a few lines later by
        // btn7/ok/Image (1), which is what the field finally holds.
        detail.Image1_Image = transform.Find("SignObj/btn7/Image1").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.num2_Text = transform.Find("SignObj/btn7/num2").gameObject.GetComponent<UnityEngine.UI.Text>();
        detail.num2_Shadow = transform.Find("SignObj/btn7/num2").gameObject.GetComponent<UnityEngine.UI.Shadow>();
        detail.num2_ContentSizeFitter = transform.Find("SignObj/btn7/num2").gameObject.GetComponent<UnityEngine.UI.ContentSizeFitter>();
        detail.Image2_Image = transform.Find("SignObj/btn7/Image2").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.num1_Text = transform.Find("SignObj/btn7/num1").gameObject.GetComponent<UnityEngine.UI.Text>();
        detail.num1_Shadow = transform.Find("SignObj/btn7/num1").gameObject.GetComponent<UnityEngine.UI.Shadow>();
        detail.num1_ContentSizeFitter = transform.Find("SignObj/btn7/num1").gameObject.GetComponent<UnityEngine.UI.ContentSizeFitter>();
        detail.Image1_Image = transform.Find("SignObj/btn7/ok/Image (1)").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.ok_Image = transform.Find("SignObj/btn7/ok").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.light_Image = transform.Find("SignObj/btn7/light").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.num3_Text = transform.Find("SignObj/btn7/num3").gameObject.GetComponent<UnityEngine.UI.Text>();
        detail.num3_Shadow = transform.Find("SignObj/btn7/num3").gameObject.GetComponent<UnityEngine.UI.Shadow>();
        detail.num3_ContentSizeFitter = transform.Find("SignObj/btn7/num3").gameObject.GetComponent<UnityEngine.UI.ContentSizeFitter>();
        detail.btn7_Image = transform.Find("SignObj/btn7").gameObject.GetComponent<UnityEngine.UI.Image>();
        detail.btn7_Button = transform.Find("SignObj/btn7").gameObject.GetComponent<UnityEngine.UI.Button>();



        // Wiring must follow the lookups because it reads the detail button fields. A null button
        // there throws into Start's catch. AddComponent attaches a new BtnAnimationBase, and only
        // this local reference receives the type and the action.
        BtnAnimationBase S_CloseButton_BtnAnimationBase = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        // The close button is the only one given BtnType.STATIC; every other button in this panel
        // gets BtnType.NONE.
        S_CloseButton_BtnAnimationBase.SetType(BtnType.STATIC);
        S_CloseButton_BtnAnimationBase.SetAction(OnS_CloseButton);
        BtnAnimationBase Continue_Button_BtnAnimationBase = detail.Continue_Button_Button.gameObject.AddComponent<BtnAnimationBase>();
        Continue_Button_BtnAnimationBase.SetType(BtnType.NONE);
        Continue_Button_BtnAnimationBase.SetAction(OnContinue_Button);
        // These locals hold BtnAnimationBase components despite their names; they are separate
        // from the UI.Button stored in detail.btn1_Button and the like.
        BtnAnimationBase btn1_Button = detail.btn1_Button.gameObject.AddComponent<BtnAnimationBase>();
        btn1_Button.SetType(BtnType.NONE);
        btn1_Button.SetAction(Onbtn1);
        BtnAnimationBase btn2_Button = detail.btn2_Button.gameObject.AddComponent<BtnAnimationBase>();
        btn2_Button.SetType(BtnType.NONE);
        btn2_Button.SetAction(Onbtn2);
        BtnAnimationBase btn3_Button = detail.btn3_Button.gameObject.AddComponent<BtnAnimationBase>();
        btn3_Button.SetType(BtnType.NONE);
        btn3_Button.SetAction(Onbtn3);
        BtnAnimationBase btn4_Button = detail.btn4_Button.gameObject.AddComponent<BtnAnimationBase>();
        btn4_Button.SetType(BtnType.NONE);
        btn4_Button.SetAction(Onbtn4);
        BtnAnimationBase btn5_Button = detail.btn5_Button.gameObject.AddComponent<BtnAnimationBase>();
        btn5_Button.SetType(BtnType.NONE);
        btn5_Button.SetAction(Onbtn5);
        BtnAnimationBase btn6_Button = detail.btn6_Button.gameObject.AddComponent<BtnAnimationBase>();
        btn6_Button.SetType(BtnType.NONE);
        btn6_Button.SetAction(Onbtn6);
        BtnAnimationBase btn7_Button = detail.btn7_Button.gameObject.AddComponent<BtnAnimationBase>();
        btn7_Button.SetType(BtnType.NONE);
        btn7_Button.SetAction(Onbtn7);
    }

    /// <summary>
    /// Empty hook for subclasses. It runs only if every lookup and every wiring step above finished
    /// without an exception.
    /// </summary>
    public virtual void InitUI()
    {

    }
    /// <summary>
    /// Default action for the close button, routed through its BtnAnimationBase. An override that
    /// still wants the panel to close must make this call itself or call the base.
    /// </summary>
    public virtual void OnS_CloseButton()
    {
        UI.Instance.ClosePanel(true, false);

    }
    /// <summary>
    /// Empty unless overridden; wired to Continue_Button during SetAllMemberValue.
    /// </summary>
    public virtual void OnContinue_Button()
    {

    }
    /// <summary>
    /// Onbtn1 to Onbtn7 are each wired to the matching btnN button. They do nothing until a
    /// subclass overrides them.
    /// </summary>
    public virtual void Onbtn1()
    {

    }
    public virtual void Onbtn2()
    {

    }
    public virtual void Onbtn3()
    {

    }
    public virtual void Onbtn4()
    {

    }
    public virtual void Onbtn5()
    {

    }
    public virtual void Onbtn6()
    {

    }
    /// <summary>
    /// Handler for btn7, whose child layout differs from btn1 to btn6; an override reads num1 to
    /// num3 and the logintext fields from detail.
    /// </summary>
    public virtual void Onbtn7()
    {

    }


}
