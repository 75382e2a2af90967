/*
 * Binds a code-entry panel whose elements sit under bg_ft to the fields of detail and wires its
 * submit and close buttons. Start runs SetAllMemberValue, then InitUI. Binding fills each field
 * from the child at a fixed path relative to this transform, then attaches a BtnAnimationBase to
 * each button with OnCdKeyButton or OnS_CloseButton as its action. Compared with CdKey2PanelBase,
 * it binds an extra block of three texts under Image (2)_ft, and its submit button uses
 * BtnType.NONE instead of STATIC. The submit hook is empty, and the close hook by default calls
 * UI.Instance.ClosePanel.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class CdKeyPanelBase : BasePanel
{
    #region 模板方法

    public CdKeyPanelDetail detail;

    /// <summary>
    /// The try/catch keeps a failed lookup from propagating out of Start. The error is logged,
    /// fields already bound keep their values, and InitUI does not run if binding failed.
    /// </summary>
    private void Start()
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

    public void candy2()
    {
    }


    public void SetAllMemberValue()
    {
        // Each path is resolved with Transform.Find from this panel. A renamed or moved child
        // makes Find return null, and the .gameObject access then throws into the catch in Start.
        detail.CdKeyText1_Text =
            transform.Find("bg_ft/Image_ft/CdKeyText (1)").gameObject.GetComponent<Text>();

        detail.CdKeyText1_Shadow =
            transform.Find("bg_ft/Image_ft/CdKeyText (1)").gameObject.GetComponent<Shadow>();

        detail.CdKeyText1_ContentSizeFitter =
            transform.Find("bg_ft/Image_ft/CdKeyText (1)").gameObject.GetComponent<ContentSizeFitter>();

        // The button's label is a child of CdKeyButton, so its path goes through the button
        // instead of sitting beside the other CdKeyText entries.
        detail.CdKeyText_Text =
            transform.Find("bg_ft/Image_ft/CdKeyButton/CdKeyText").gameObject.GetComponent<Text>();

        detail.CdKeyText_Shadow =
            transform.Find("bg_ft/Image_ft/CdKeyButton/CdKeyText").gameObject.GetComponent<Shadow>();

        detail.CdKeyText_ContentSizeFitter =
            transform.Find("bg_ft/Image_ft/CdKeyButton/CdKeyText").gameObject.GetComponent<ContentSizeFitter>();

        detail.CdKeyButton_Image =
            transform.Find("bg_ft/Image_ft/CdKeyButton").gameObject.GetComponent<Image>();

        detail.CdKeyButton_Button =
            transform.Find("bg_ft/Image_ft/CdKeyButton").gameObject.GetComponent<Button>();

        detail.Image_Image =
            transform.Find("bg_ft/Image_ft/Image").gameObject.GetComponent<Image>();

        detail.CdKeyText2_Text =
            transform.Find("bg_ft/Image_ft/CdKeyText (2)").gameObject.GetComponent<Text>();

        detail.CdKeyText2_Shadow =
            transform.Find("bg_ft/Image_ft/CdKeyText (2)").gameObject.GetComponent<Shadow>();

        detail.CdKeyText2_ContentSizeFitter =
            transform.Find("bg_ft/Image_ft/CdKeyText (2)").gameObject.GetComponent<ContentSizeFitter>();

        detail.CdKeyText3_Text =
            transform.Find("bg_ft/Image_ft/CdKeyText (3)").gameObject.GetComponent<Text>();

        detail.CdKeyText3_Shadow =
            transform.Find("bg_ft/Image_ft/CdKeyText (3)").gameObject.GetComponent<Shadow>();

        detail.CdKeyText3_ContentSizeFitter =
            transform.Find("bg_ft/Image_ft/CdKeyText (3)").gameObject.GetComponent<ContentSizeFitter>();

        // Image_ft_Image first gets the Image on bg_ft/Image_ft here; the later assignment from
        // bg_ft/Image (2)_ft/Image_ft replaces it.
        detail.Image_ft_Image =
            transform.Find("bg_ft/Image_ft").gameObject.GetComponent<Image>();

        detail.Titlebg_ft_Image =
            transform.Find("bg_ft/Titlebg_ft").gameObject.GetComponent<Image>();

        detail.S_CloseButton_Image =
            transform.Find("bg_ft/S_CloseButton").gameObject.GetComponent<Image>();

        detail.S_CloseButton_Button =
            transform.Find("bg_ft/S_CloseButton").gameObject.GetComponent<Button>();

        detail.Title_ft_Text =
            transform.Find("bg_ft/Title_ft").gameObject.GetComponent<Text>();

        detail.Title_ft_Shadow =
            transform.Find("bg_ft/Title_ft").gameObject.GetComponent<Shadow>();

        detail.Title_ft_ContentSizeFitter =
            transform.Find("bg_ft/Title_ft").gameObject.GetComponent<ContentSizeFitter>();

        detail.Placeholder_ft_Text =
            transform.Find("bg_ft/InputField_ft/Placeholder_ft").gameObject.GetComponent<Text>();

        detail.Text_ft_Text =
            transform.Find("bg_ft/InputField_ft/Text_ft").gameObject.GetComponent<Text>();

        detail.InputField_ft_Image =
            transform.Find("bg_ft/InputField_ft").gameObject.GetComponent<Image>();

        detail.InputField_ft_InputField =
            transform.Find("bg_ft/InputField_ft").gameObject.GetComponent<InputField>();

        // Image (1)_ft and Image (2)_ft are direct children of bg_ft. They are separate from
        // Image_ft, which holds the first three texts and the button.
        detail.Image1_ft_Image =
            transform.Find("bg_ft/Image (1)_ft").gameObject.GetComponent<Image>();

        // After this line, Image_ft_Image refers to the Image inside Image (2)_ft, not the one on
        // bg_ft/Image_ft bound above.
        detail.Image_ft_Image =
            transform.Find("bg_ft/Image (2)_ft/Image_ft").gameObject.GetComponent<Image>();

        // CdKeyText (4)_ft through (6)_ft each get Text, Shadow and ContentSizeFitter bound, the
        // same trio as the first three texts.
        detail.CdKeyText4_ft_Text =
            transform.Find("bg_ft/Image (2)_ft/CdKeyText (4)_ft").gameObject.GetComponent<Text>();

        detail.CdKeyText4_ft_Shadow =
            transform.Find("bg_ft/Image (2)_ft/CdKeyText (4)_ft").gameObject.GetComponent<Shadow>();

        detail.CdKeyText4_ft_ContentSizeFitter =
            transform.Find("bg_ft/Image (2)_ft/CdKeyText (4)_ft").gameObject.GetComponent<ContentSizeFitter>();

        detail.CdKeyText5_ft_Text =
            transform.Find("bg_ft/Image (2)_ft/CdKeyText (5)_ft").gameObject.GetComponent<Text>();

        detail.CdKeyText5_ft_Shadow =
            transform.Find("bg_ft/Image (2)_ft/CdKeyText (5)_ft").gameObject.GetComponent<Shadow>();

        detail.CdKeyText5_ft_ContentSizeFitter =
            transform.Find("bg_ft/Image (2)_ft/CdKeyText (5)_ft").gameObject.GetComponent<ContentSizeFitter>();

        detail.CdKeyText6_ft_Text =
            transform.Find("bg_ft/Image (2)_ft/CdKeyText (6)_ft").gameObject.GetComponent<Text>();

        detail.CdKeyText6_ft_Shadow =
            transform.Find("bg_ft/Image (2)_ft/CdKeyText (6)_ft").gameObject.GetComponent<Shadow>();

        detail.CdKeyText6_ft_ContentSizeFitter =
            transform.Find("bg_ft/Image (2)_ft/CdKeyText (6)_ft").gameObject.GetComponent<ContentSizeFitter>();

        detail.Image2_ft_Image =
            transform.Find("bg_ft/Image (2)_ft").gameObject.GetComponent<Image>();

        detail.bg_ft_Image =
            transform.Find("bg_ft").gameObject.GetComponent<Image>();




        // AddComponent attaches a new BtnAnimationBase on every call, so each extra call of this
        // public method stacks another one on each button.
        BtnAnimationBase cdKeyButtonBtn = detail.CdKeyButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        cdKeyButtonBtn.SetType(BtnType.NONE);
        cdKeyButtonBtn.SetAction(OnCdKeyButton);

        BtnAnimationBase s_CloseButtonBtn = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        s_CloseButtonBtn.SetType(BtnType.STATIC);
        s_CloseButtonBtn.SetAction(OnS_CloseButton);
    }

    #endregion

    #region ScriptGenerator

    public virtual void InitUI()
    {
    }

    /// <summary>
    /// The delegate given to the button targets this virtual method, so a subclass override is what
    /// runs on click; the base body does nothing.
    /// </summary>
    public virtual void OnCdKeyButton()
    {
    }

    /// <summary>
    /// Overrides that do not call base skip this ClosePanel request.
    /// </summary>
    public virtual void OnS_CloseButton()
    {
        UI.Instance.ClosePanel(true,false);
    }

    #endregion
}
