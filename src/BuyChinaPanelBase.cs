/*
 * Wires a shop panel's buttons when it starts. Start finds each named child button, adds a
 * BtnAnimationBase that calls the matching virtual handler, then runs InitUI, all inside one try
 * that logs any exception. Clicks reach the handlers through BtnAnimationBase's pointer-click
 * event, not through the Button's onClick. Only the close handler does anything here, closing
 * through UI.Instance; a subclass overrides InitUI and whichever handlers it needs. The lb and T
 * buttons shrink while pressed; the btn and zs2 buttons do not.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// AssetPath: Assets/Resources/Art/UI/Prefab/BuyChinaPanel.prefab
/// </summary>
public class BuyChinaPanelBase : BasePanel
{
    /// <summary>
    /// SetAllMemberValue fills in these component references. The object itself must be non-null
    /// when Start runs, or the first assignment throws.
    /// </summary>
    public BuyChinaPanelDetail detail;

    /// <summary>
    /// An exception stops the rest of the sequence. If a child is missing, the buttons after it get
    /// no handler and InitUI never runs, and the error is only logged.
    /// </summary>
    void Start()
    {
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
    /// transform.Find searches direct children by name, so each button must sit right under the
    /// panel; a missing child makes Find return null and the .gameObject access throw. Call this
    /// once: each call adds another BtnAnimationBase, and a click then runs its handler once per
    /// component.
    /// </summary>
    public void SetAllMemberValue()
    {
        detail.S_CloseButton_Button = transform.Find("S_CloseButton").gameObject.GetComponent<Button>();
        detail.S_lbButton_Button = transform.Find("S_lbButton").gameObject.GetComponent<Button>();
        detail.S_lbButton2_Button = transform.Find("S_lbButton2").gameObject.GetComponent<Button>();
        detail.S_lbButton3_Button = transform.Find("S_lbButton3").gameObject.GetComponent<Button>();
        detail.S_btnButton_Button = transform.Find("S_btnButton").gameObject.GetComponent<Button>();
        detail.S_btnButton1_Button = transform.Find("S_btnButton1").gameObject.GetComponent<Button>();
        detail.S_btnButton2_Button = transform.Find("S_btnButton2").gameObject.GetComponent<Button>();
        detail.S_btnButton3_Button = transform.Find("S_btnButton3").gameObject.GetComponent<Button>();
        detail.S_btnButton4_Button = transform.Find("S_btnButton4").gameObject.GetComponent<Button>();
        detail.S_btnButton5_Button = transform.Find("S_btnButton5").gameObject.GetComponent<Button>();
        detail.S_zs2Button_Button = transform.Find("S_zs2Button").gameObject.GetComponent<Button>();
        detail.S_zs2Button1_Button = transform.Find("S_zs2Button1").gameObject.GetComponent<Button>();
        detail.S_zs2Button2_Button = transform.Find("S_zs2Button2").gameObject.GetComponent<Button>();
        detail.S_zs2Button3_Button = transform.Find("S_zs2Button3").gameObject.GetComponent<Button>();
        detail.S_zs2Button4_Button = transform.Find("S_zs2Button4").gameObject.GetComponent<Button>();
        detail.S_zs2Button5_Button = transform.Find("S_zs2Button5").gameObject.GetComponent<Button>();
        detail.S_TButton_Button = transform.Find("S_TButton").gameObject.GetComponent<Button>();
        detail.S_TButton1_Button = transform.Find("S_TButton1").gameObject.GetComponent<Button>();
        detail.S_TButton2_Button = transform.Find("S_TButton2").gameObject.GetComponent<Button>();
        // The close button's component is kept in detail, like the six zs2 ones; the lb, btn and T
        // buttons keep theirs only in locals.
        detail.S_CloseButton_BtnAnimationBase = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        detail.S_CloseButton_BtnAnimationBase.SetType(BtnType.STATIC);
        // SetAction takes a delegate to the virtual method, so a click runs the subclass override.
        detail.S_CloseButton_BtnAnimationBase.SetAction(OnS_CloseButton);
        BtnAnimationBase anim_S_lbButton = detail.S_lbButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        anim_S_lbButton.SetType(BtnType.STATIC);
        anim_S_lbButton.SetAction(OnS_lbButton);
        BtnAnimationBase anim_S_lbButton2 = detail.S_lbButton2_Button.gameObject.AddComponent<BtnAnimationBase>();
        anim_S_lbButton2.SetType(BtnType.STATIC);
        anim_S_lbButton2.SetAction(OnS_lbButton2);
        BtnAnimationBase anim_S_lbButton3 = detail.S_lbButton3_Button.gameObject.AddComponent<BtnAnimationBase>();
        anim_S_lbButton3.SetType(BtnType.STATIC);
        anim_S_lbButton3.SetAction(OnS_lbButton3);
        // NONE: the six btn buttons and the six zs2 buttons keep their size while pressed.
        BtnAnimationBase anim_S_btnButton = detail.S_btnButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        anim_S_btnButton.SetType(BtnType.NONE);
        anim_S_btnButton.SetAction(OnS_btnButton);
        BtnAnimationBase anim_S_btnButton1 = detail.S_btnButton1_Button.gameObject.AddComponent<BtnAnimationBase>();
        anim_S_btnButton1.SetType(BtnType.NONE);
        anim_S_btnButton1.SetAction(OnS_btnButton1);
        BtnAnimationBase anim_S_btnButton2 = detail.S_btnButton2_Button.gameObject.AddComponent<BtnAnimationBase>();
        anim_S_btnButton2.SetType(BtnType.NONE);
        anim_S_btnButton2.SetAction(OnS_btnButton2);
        BtnAnimationBase anim_S_btnButton3 = detail.S_btnButton3_Button.gameObject.AddComponent<BtnAnimationBase>();
        anim_S_btnButton3.SetType(BtnType.NONE);
        anim_S_btnButton3.SetAction(OnS_btnButton3);
        BtnAnimationBase anim_S_btnButton4 = detail.S_btnButton4_Button.gameObject.AddComponent<BtnAnimationBase>();
        anim_S_btnButton4.SetType(BtnType.NONE);
        anim_S_btnButton4.SetAction(OnS_btnButton4);
        BtnAnimationBase anim_S_btnButton5 = detail.S_btnButton5_Button.gameObject.AddComponent<BtnAnimationBase>();
        anim_S_btnButton5.SetType(BtnType.NONE);
        anim_S_btnButton5.SetAction(OnS_btnButton5);
        detail.S_zs2Button_BtnAnimationBase = detail.S_zs2Button_Button.gameObject.AddComponent<BtnAnimationBase>();
        detail.S_zs2Button_BtnAnimationBase.SetType(BtnType.NONE);
        detail.S_zs2Button_BtnAnimationBase.SetAction(OnS_zs2Button);
        detail.S_zs2Button1_BtnAnimationBase = detail.S_zs2Button1_Button.gameObject.AddComponent<BtnAnimationBase>();
        detail.S_zs2Button1_BtnAnimationBase.SetType(BtnType.NONE);
        detail.S_zs2Button1_BtnAnimationBase.SetAction(OnS_zs2Button1);
        detail.S_zs2Button2_BtnAnimationBase = detail.S_zs2Button2_Button.gameObject.AddComponent<BtnAnimationBase>();
        detail.S_zs2Button2_BtnAnimationBase.SetType(BtnType.NONE);
        detail.S_zs2Button2_BtnAnimationBase.SetAction(OnS_zs2Button2);
        detail.S_zs2Button3_BtnAnimationBase = detail.S_zs2Button3_Button.gameObject.AddComponent<BtnAnimationBase>();
        detail.S_zs2Button3_BtnAnimationBase.SetType(BtnType.NONE);
        detail.S_zs2Button3_BtnAnimationBase.SetAction(OnS_zs2Button3);
        detail.S_zs2Button4_BtnAnimationBase = detail.S_zs2Button4_Button.gameObject.AddComponent<BtnAnimationBase>();
        detail.S_zs2Button4_BtnAnimationBase.SetType(BtnType.NONE);
        detail.S_zs2Button4_BtnAnimationBase.SetAction(OnS_zs2Button4);
        detail.S_zs2Button5_BtnAnimationBase = detail.S_zs2Button5_Button.gameObject.AddComponent<BtnAnimationBase>();
        detail.S_zs2Button5_BtnAnimationBase.SetType(BtnType.NONE);
        detail.S_zs2Button5_BtnAnimationBase.SetAction(OnS_zs2Button5);
        // The three T buttons are STATIC: on press they shrink to 0.9 over 0.1 seconds, and on
        // release they return to 1.
        BtnAnimationBase anim_S_TButton = detail.S_TButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        anim_S_TButton.SetType(BtnType.STATIC);
        anim_S_TButton.SetAction(OnS_TButton);
        BtnAnimationBase anim_S_TButton1 = detail.S_TButton1_Button.gameObject.AddComponent<BtnAnimationBase>();
        anim_S_TButton1.SetType(BtnType.STATIC);
        anim_S_TButton1.SetAction(OnS_TButton1);
        BtnAnimationBase anim_S_TButton2 = detail.S_TButton2_Button.gameObject.AddComponent<BtnAnimationBase>();
        anim_S_TButton2.SetType(BtnType.STATIC);
        anim_S_TButton2.SetAction(OnS_TButton2);
    }

    /// <summary>
    /// Runs after every button is wired, and only if wiring did not throw; it is empty here for a
    /// subclass to fill.
    /// </summary>
    public virtual void InitUI()
    {
    }

    /// <summary>
    /// The one handler with a body here. An override that skips the base call stops the close
    /// button from closing through UI.Instance.
    /// </summary>
    public virtual void OnS_CloseButton()
    {
        UI.Instance.ClosePanel(true, false);
    }

    /// <summary>
    /// Empty by default, so until a subclass overrides it, a click on this button only plays its
    /// press animation.
    /// </summary>
    public virtual void OnS_lbButton()
    {
    }

    public virtual void OnS_lbButton2()
    {
    }

    public virtual void OnS_lbButton3()
    {
    }

    /// <summary>
    /// Empty by default; the btn buttons are NONE, so a click with no override shows no effect at
    /// all.
    /// </summary>
    public virtual void OnS_btnButton()
    {
    }

    public virtual void OnS_btnButton1()
    {
    }

    public virtual void OnS_btnButton2()
    {
    }

    public virtual void OnS_btnButton3()
    {
    }

    public virtual void OnS_btnButton4()
    {
    }

    public virtual void OnS_btnButton5()
    {
    }

    /// <summary>
    /// Empty by default; a subclass reaches this button's BtnAnimationBase through detail, for
    /// example to SetAction a different handler.
    /// </summary>
    public virtual void OnS_zs2Button()
    {
    }

    public virtual void OnS_zs2Button1()
    {
    }

    public virtual void OnS_zs2Button2()
    {
    }

    public virtual void OnS_zs2Button3()
    {
    }

    public virtual void OnS_zs2Button4()
    {
    }

    public virtual void OnS_zs2Button5()
    {
    }

    /// <summary>
    /// The T buttons' handlers are empty as well; what each tab shows is left to the subclass.
    /// </summary>
    public virtual void OnS_TButton()
    {
    }

    public virtual void OnS_TButton1()
    {
    }

    public virtual void OnS_TButton2()
    {
    }
}
