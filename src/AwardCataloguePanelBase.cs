/*
 * Finds the panel's controls by fixed child paths under this object, stores each component in the
 * detail object, and wires the close button to close the panel. Unity calls Start once. Start
 * fills detail first and then calls InitUI, so overrides of InitUI and of the button handler can
 * rely on the stored references. The card slots frontImage through frontImage (8) are looked up
 * one by one, each with its reverse image, id text, award image and number text. Any exception
 * during setup is logged rather than rethrown.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class AwardCataloguePanelBase : BasePanel {
	/// <summary>
	/// Receives every looked-up component. Subclasses should read controls through these fields
	/// only after Start has run, since nothing is assigned before then.
	/// </summary>
	public AwardCataloguePanelDetail detail;
    /// <summary>
    /// Runs once before the first frame. The order inside matters because InitUI is expected to
    /// read the fields that SetAllMemberValue has just set.
    /// </summary>
    void Start() {

        try
        {
            SetAllMemberValue();//给控件赋值
            InitUI();
        }
        catch (System.Exception e)
        {
            // A failed lookup stops the remaining assignments and skips InitUI. The panel stays
            // active, so the problem only shows up in the log.
            Debug.LogError("UI error :" + e);
        }

    }

	public void candy2()
	{
				
	}


    /// <summary>
    /// Each lookup is a path relative to this transform. If a path is missing, transform.Find
    /// returns null and reading .gameObject throws, which lands in the catch in Start. If the
    /// object exists but lacks the requested component, GetComponent leaves the field null and no
    /// exception is raised. Renaming or moving any child in the panel's hierarchy means changing
    /// its path string here.
    /// </summary>
    public void SetAllMemberValue()
    {
		detail.Title_Text = transform.Find("bgImage/Title").gameObject.GetComponent<Text>();
		detail.Title_Shadow = transform.Find("bgImage/Title").gameObject.GetComponent<Shadow>();
		detail.Introduce_Text = transform.Find("bgImage/Introduce").gameObject.GetComponent<Text>();
		detail.reverseImage_Image = transform.Find("bgImage/SImage/frontImage/reverseImage").gameObject.GetComponent<Image>();
		detail.IdText_Text = transform.Find("bgImage/SImage/frontImage/reverse1/IdText").gameObject.GetComponent<Text>();
		detail.awardImage_Image = transform.Find("bgImage/SImage/frontImage/reverse1/awardImage").gameObject.GetComponent<Image>();
		detail.numberText_Text = transform.Find("bgImage/SImage/frontImage/reverse1/numberText").gameObject.GetComponent<Text>();
		// The slot's own Image sits on the frontImage node itself, while its reverse1 child holds
		// the id text, award picture and count for that slot.
		detail.frontImage_Image = transform.Find("bgImage/SImage/frontImage").gameObject.GetComponent<Image>();
		detail.reverseImage_Image = transform.Find("bgImage/SImage/frontImage (1)/reverseImage").gameObject.GetComponent<Image>();
		detail.IdText_Text = transform.Find("bgImage/SImage/frontImage (1)/reverse1/IdText").gameObject.GetComponent<Text>();
		detail.awardImage_Image = transform.Find("bgImage/SImage/frontImage (1)/reverse1/awardImage").gameObject.GetComponent<Image>();
		detail.numberText_Text = transform.Find("bgImage/SImage/frontImage (1)/reverse1/numberText").gameObject.GetComponent<Text>();
		detail.frontImage1_Image = transform.Find("bgImage/SImage/frontImage (1)").gameObject.GetComponent<Image>();
		detail.reverseImage_Image = transform.Find("bgImage/SImage/frontImage (2)/reverseImage").gameObject.GetComponent<Image>();
		detail.IdText_Text = transform.Find("bgImage/SImage/frontImage (2)/reverse1/IdText").gameObject.GetComponent<Text>();
		detail.awardImage_Image = transform.Find("bgImage/SImage/frontImage (2)/reverse1/awardImage").gameObject.GetComponent<Image>();
		detail.numberText_Text = transform.Find("bgImage/SImage/frontImage (2)/reverse1/numberText").gameObject.GetComponent<Text>();
		detail.frontImage2_Image = transform.Find("bgImage/SImage/frontImage (2)").gameObject.GetComponent<Image>();
		detail.reverseImage_Image = transform.Find("bgImage/SImage/frontImage (3)/reverseImage").gameObject.GetComponent<Image>();
		detail.IdText_Text = transform.Find("bgImage/SImage/frontImage (3)/reverse1/IdText").gameObject.GetComponent<Text>();
		detail.awardImage_Image = transform.Find("bgImage/SImage/frontImage (3)/reverse1/awardImage").gameObject.GetComponent<Image>();
		detail.numberText_Text = transform.Find("bgImage/SImage/frontImage (3)/reverse1/numberText").gameObject.GetComponent<Text>();
		detail.frontImage3_Image = transform.Find("bgImage/SImage/frontImage (3)").gameObject.GetComponent<Image>();
		detail.reverseImage_Image = transform.Find("bgImage/SImage/frontImage (4)/reverseImage").gameObject.GetComponent<Image>();
		detail.IdText_Text = transform.Find("bgImage/SImage/frontImage (4)/reverse1/IdText").gameObject.GetComponent<Text>();
		detail.awardImage_Image = transform.Find("bgImage/SImage/frontImage (4)/reverse1/awardImage").gameObject.GetComponent<Image>();
		detail.numberText_Text = transform.Find("bgImage/SImage/frontImage (4)/reverse1/numberText").gameObject.GetComponent<Text>();
		detail.frontImage4_Image = transform.Find("bgImage/SImage/frontImage (4)").gameObject.GetComponent<Image>();
		detail.reverseImage_Image = transform.Find("bgImage/SImage/frontImage (5)/reverseImage").gameObject.GetComponent<Image>();
		detail.IdText_Text = transform.Find("bgImage/SImage/frontImage (5)/reverse1/IdText").gameObject.GetComponent<Text>();
		detail.awardImage_Image = transform.Find("bgImage/SImage/frontImage (5)/reverse1/awardImage").gameObject.GetComponent<Image>();
		detail.numberText_Text = transform.Find("bgImage/SImage/frontImage (5)/reverse1/numberText").gameObject.GetComponent<Text>();
		detail.frontImage5_Image = transform.Find("bgImage/SImage/frontImage (5)").gameObject.GetComponent<Image>();
		detail.reverseImage_Image = transform.Find("bgImage/SImage/frontImage (6)/reverseImage").gameObject.GetComponent<Image>();
		detail.IdText_Text = transform.Find("bgImage/SImage/frontImage (6)/reverse1/IdText").gameObject.GetComponent<Text>();
		detail.awardImage_Image = transform.Find("bgImage/SImage/frontImage (6)/reverse1/awardImage").gameObject.GetComponent<Image>();
		detail.numberText_Text = transform.Find("bgImage/SImage/frontImage (6)/reverse1/numberText").gameObject.GetComponent<Text>();
		detail.frontImage6_Image = transform.Find("bgImage/SImage/frontImage (6)").gameObject.GetComponent<Image>();
		detail.reverseImage_Image = transform.Find("bgImage/SImage/frontImage (7)/reverseImage").gameObject.GetComponent<Image>();
		detail.IdText_Text = transform.Find("bgImage/SImage/frontImage (7)/reverse1/IdText").gameObject.GetComponent<Text>();
		detail.awardImage_Image = transform.Find("bgImage/SImage/frontImage (7)/reverse1/awardImage").gameObject.GetComponent<Image>();
		detail.numberText_Text = transform.Find("bgImage/SImage/frontImage (7)/reverse1/numberText").gameObject.GetComponent<Text>();
		detail.frontImage7_Image = transform.Find("bgImage/SImage/frontImage (7)").gameObject.GetComponent<Image>();
		detail.reverseImage_Image = transform.Find("bgImage/SImage/frontImage (8)/reverseImage").gameObject.GetComponent<Image>();
		detail.IdText_Text = transform.Find("bgImage/SImage/frontImage (8)/reverse1/IdText").gameObject.GetComponent<Text>();
		detail.awardImage_Image = transform.Find("bgImage/SImage/frontImage (8)/reverse1/awardImage").gameObject.GetComponent<Image>();
		detail.numberText_Text = transform.Find("bgImage/SImage/frontImage (8)/reverse1/numberText").gameObject.GetComponent<Text>();
		detail.frontImage8_Image = transform.Find("bgImage/SImage/frontImage (8)").gameObject.GetComponent<Image>();
		// SImage carries a VerticalLayoutGroup, which positions the slot nodes above in a vertical
		// stack, so their order in the hierarchy sets their order on screen.
		detail.SImage_VerticalLayoutGroup = transform.Find("bgImage/SImage").gameObject.GetComponent<VerticalLayoutGroup>();
		detail.bgImage_Image = transform.Find("bgImage").gameObject.GetComponent<Image>();
		// The close button's Image, Button and BtnAnimationBase are fetched separately from the
		// same node, so each field can be null on its own if that component is absent.
		detail.S_CloseButton_Image = transform.Find("S_CloseButton").gameObject.GetComponent<Image>();
		detail.S_CloseButton_Button = transform.Find("S_CloseButton").gameObject.GetComponent<Button>();
		detail.S_CloseButton_BtnAnimationBase = transform.Find("S_CloseButton").gameObject.GetComponent<BtnAnimationBase>();
		
		// A BtnAnimationBase is added at runtime with the STATIC type and given the click action.
		// The close behaviour therefore comes through this component, not through an onClick
		// listener registered here.
		BtnAnimationBase baS_CloseButtonButton = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
		baS_CloseButtonButton.SetType(BtnType.STATIC);
		baS_CloseButtonButton.SetAction(OnS_CloseButton);
    }
#region 按钮方法
	/// <summary>
	/// Hook for subclasses, called from Start after every field has been set; the base version does
	/// nothing.
	/// </summary>
	public virtual void InitUI()
    {
        
    }
	/// <summary>
	/// Passed to SetAction as a method group of a virtual method, so the delegate dispatches to a
	/// subclass override when one exists.
	/// </summary>
	public virtual void OnS_CloseButton()
	{
		UI.Instance.ClosePanel(true);
	}
#endregion
}
