/*
 * Sets up the base behaviour of a settings panel. On Start it looks up each widget under the
 * Panel_ft/bg_ft hierarchy by path and stores the components in a SettingPanelDetail. It then adds
 * a BtnAnimationBase to each stored button and passes it one of the panel's virtual On handlers.
 * InitUI runs only after all of that, so a subclass overriding InitUI can read every reference in
 * detail, and clicks reach its handler overrides through delegates that are already registered.
 * Any exception during setup is logged and swallowed.
 */
using UnityEngine;
using UnityEngine.UI;


using DG.Tweening;

/// <summary>
/// Meant to be subclassed: a derived panel overrides InitUI and whichever On handlers it needs, and
/// this class does the lookup and button wiring. Handlers are public virtual methods, so a delegate
/// made from them here still dispatches to the subclass override.
/// </summary>
public class SettingPanelBase : BasePanel
{
	/// <summary>
	/// SetAllMemberValue assigns into this object's fields without ever creating it, so detail must
	/// be non-null by the time Start runs; otherwise the first assignment throws and setup is
	/// abandoned.
	/// </summary>
	public SettingPanelDetail detail;

	public SettingPanelBase() : base()
	{
	}

	/// <summary>
	/// The order matters: references are gathered and buttons wired first, then InitUI. Swapping
	/// the calls would let InitUI see null fields in detail.
	/// </summary>
	void Start()
	{
		// One try covers both calls, so a failure anywhere stops everything after it. A missing
		// node partway through SetAllMemberValue leaves later fields null, later buttons unwired,
		// and InitUI never called.
		try {
		SetAllMemberValue();
		InitUI();
		} catch(System.Exception e) {
			// The exception is only logged with a "UI error :" prefix; the panel stays on screen
			// in whatever partial state it reached, and nothing is rethrown.
			UnityEngine.Debug.LogError("UI error :" + e);
		}
	}

	public void candy2()
	{
	}

	public void  SetAllMemberValue()
	{
        	// Each path is resolved relative to this object's transform, one name per segment. If
        	// a node in the prefab is renamed or moved, Transform.Find returns null and the
        	// .gameObject access throws, which Start catches. GetComponent on a found node that
        	// lacks the component just yields null, so that case surfaces later, at first use.
        	detail.UserIdText_Text = transform.Find ("Panel_ft/bg_ft/UserIdText").gameObject.GetComponent<UnityEngine.UI.Text> ();
	detail.Image_ft_Image = transform.Find ("Panel_ft/bg_ft/Image_ft").gameObject.GetComponent<UnityEngine.UI.Image> ();
	detail.RawImage_ft_RawImage = transform.Find ("Panel_ft/bg_ft/RawImage_ft").gameObject.GetComponent<UnityEngine.UI.RawImage> ();
	detail.Image_ft_Image = transform.Find ("Panel_ft/bg_ft/Titlebg_ft/Image_ft").gameObject.GetComponent<UnityEngine.UI.Image> ();
	detail.Setting_Set_ft_Text = transform.Find ("Panel_ft/bg_ft/Titlebg_ft/Setting_Set_ft").gameObject.GetComponent<UnityEngine.UI.Text> ();
	// A single node can back several fields: the Setting_Set_ft label is looked up three times,
	// once each for its Text, Shadow and ContentSizeFitter. Each lookup repeats the Find on the
	// same path.
	detail.Setting_Set_ft_Shadow = transform.Find ("Panel_ft/bg_ft/Titlebg_ft/Setting_Set_ft").gameObject.GetComponent<UnityEngine.UI.Shadow> ();
	detail.Setting_Set_ft_ContentSizeFitter = transform.Find ("Panel_ft/bg_ft/Titlebg_ft/Setting_Set_ft").gameObject.GetComponent<UnityEngine.UI.ContentSizeFitter> ();
	detail.Titlebg_ft_Image = transform.Find ("Panel_ft/bg_ft/Titlebg_ft").gameObject.GetComponent<UnityEngine.UI.Image> ();
	detail.line_ft_Image = transform.Find ("Panel_ft/bg_ft/line_ft").gameObject.GetComponent<UnityEngine.UI.Image> ();
	// The On/Off labels live under each scrollbar node. The same label fields are filled here for
	// the music scrollbar and again further down for the sound scrollbar, with the sound lookups
	// running last.
	detail.Setting_On_ft_Text = transform.Find ("Panel_ft/bg_ft/Scrollbar_Music_ft/Setting_On_ft").gameObject.GetComponent<UnityEngine.UI.Text> ();
	detail.Setting_On_ft_Shadow = transform.Find ("Panel_ft/bg_ft/Scrollbar_Music_ft/Setting_On_ft").gameObject.GetComponent<UnityEngine.UI.Shadow> ();
	detail.Setting_On_ft_ContentSizeFitter = transform.Find ("Panel_ft/bg_ft/Scrollbar_Music_ft/Setting_On_ft").gameObject.GetComponent<UnityEngine.UI.ContentSizeFitter> ();
	detail.Setting_Off_ft_Text = transform.Find ("Panel_ft/bg_ft/Scrollbar_Music_ft/Setting_Off_ft").gameObject.GetComponent<UnityEngine.UI.Text> ();
	detail.Setting_Off_ft_Shadow = transform.Find ("Panel_ft/bg_ft/Scrollbar_Music_ft/Setting_Off_ft").gameObject.GetComponent<UnityEngine.UI.Shadow> ();
	detail.Setting_Off_ft_ContentSizeFitter = transform.Find ("Panel_ft/bg_ft/Scrollbar_Music_ft/Setting_Off_ft").gameObject.GetComponent<UnityEngine.UI.ContentSizeFitter> ();
	detail.S_Muisc_Button_Image_ft_Image = transform.Find ("Panel_ft/bg_ft/Scrollbar_Music_ft/S_Muisc_Button/S_Muisc_Button_Image_ft").gameObject.GetComponent<UnityEngine.UI.Image> ();
	detail.Scrollbar_Music_ft_Image = transform.Find ("Panel_ft/bg_ft/Scrollbar_Music_ft").gameObject.GetComponent<UnityEngine.UI.Image> ();
	// Scrollbars are only stored, not wired: no listener is attached to their value here, so a
	// subclass that reacts to dragging must hook detail.Scrollbar_Music_ft_Scrollbar itself,
	// typically in InitUI.
	detail.Scrollbar_Music_ft_Scrollbar = transform.Find ("Panel_ft/bg_ft/Scrollbar_Music_ft").gameObject.GetComponent<UnityEngine.UI.Scrollbar> ();
	detail.Setting_On_ft_Text = transform.Find ("Panel_ft/bg_ft/Scrollbar_Sound_ft/Setting_On_ft").gameObject.GetComponent<UnityEngine.UI.Text> ();
	detail.Setting_On_ft_Shadow = transform.Find ("Panel_ft/bg_ft/Scrollbar_Sound_ft/Setting_On_ft").gameObject.GetComponent<UnityEngine.UI.Shadow> ();
	detail.Setting_On_ft_ContentSizeFitter = transform.Find ("Panel_ft/bg_ft/Scrollbar_Sound_ft/Setting_On_ft").gameObject.GetComponent<UnityEngine.UI.ContentSizeFitter> ();
	detail.Setting_Off_ft_Text = transform.Find ("Panel_ft/bg_ft/Scrollbar_Sound_ft/Setting_Off_ft").gameObject.GetComponent<UnityEngine.UI.Text> ();
	detail.Setting_Off_ft_Shadow = transform.Find ("Panel_ft/bg_ft/Scrollbar_Sound_ft/Setting_Off_ft").gameObject.GetComponent<UnityEngine.UI.Shadow> ();
	detail.Setting_Off_ft_ContentSizeFitter = transform.Find ("Panel_ft/bg_ft/Scrollbar_Sound_ft/Setting_Off_ft").gameObject.GetComponent<UnityEngine.UI.ContentSizeFitter> ();
	detail.S_Sound_Button_Image_ft_Image = transform.Find ("Panel_ft/bg_ft/Scrollbar_Sound_ft/S_Sound_Button/S_Sound_Button_Image_ft").gameObject.GetComponent<UnityEngine.UI.Image> ();
	detail.Scrollbar_Sound_ft_Image = transform.Find ("Panel_ft/bg_ft/Scrollbar_Sound_ft").gameObject.GetComponent<UnityEngine.UI.Image> ();
	detail.Scrollbar_Sound_ft_Scrollbar = transform.Find ("Panel_ft/bg_ft/Scrollbar_Sound_ft").gameObject.GetComponent<UnityEngine.UI.Scrollbar> ();
	detail.S_Muisc_Button2_Image = transform.Find ("Panel_ft/bg_ft/S_Muisc_Button2").gameObject.GetComponent<UnityEngine.UI.Image> ();
	detail.S_Muisc_Button2_Button = transform.Find ("Panel_ft/bg_ft/S_Muisc_Button2").gameObject.GetComponent<UnityEngine.UI.Button> ();
	detail.S_Sound_Button2_Image = transform.Find ("Panel_ft/bg_ft/S_Sound_Button2").gameObject.GetComponent<UnityEngine.UI.Image> ();
	detail.S_Sound_Button2_Button = transform.Find ("Panel_ft/bg_ft/S_Sound_Button2").gameObject.GetComponent<UnityEngine.UI.Button> ();
	// Worked path: "Panel_ft/bg_ft/S_SaveButton/SaveText" goes from this transform to child
	// Panel_ft, then bg_ft, then the S_SaveButton node, then its SaveText child, whose Text is the
	// button's label. The button's own Image and Button come from the parent path without the last
	// segment.
	detail.SaveText_Text = transform.Find ("Panel_ft/bg_ft/S_SaveButton/SaveText").gameObject.GetComponent<UnityEngine.UI.Text> ();
	detail.S_SaveButton_Image = transform.Find ("Panel_ft/bg_ft/S_SaveButton").gameObject.GetComponent<UnityEngine.UI.Image> ();
	detail.S_SaveButton_Button = transform.Find ("Panel_ft/bg_ft/S_SaveButton").gameObject.GetComponent<UnityEngine.UI.Button> ();
	detail.LoadText_Text = transform.Find ("Panel_ft/bg_ft/S_LoadButton/LoadText").gameObject.GetComponent<UnityEngine.UI.Text> ();
	detail.S_LoadButton_Image = transform.Find ("Panel_ft/bg_ft/S_LoadButton").gameObject.GetComponent<UnityEngine.UI.Image> ();
	detail.S_LoadButton_Button = transform.Find ("Panel_ft/bg_ft/S_LoadButton").gameObject.GetComponent<UnityEngine.UI.Button> ();
	// The push toggle is stored as four pieces: the Toggle on PushToggle, its Background image,
	// the Checkmark inside that background and the pushText label. Like the scrollbars, no handler
	// is attached to the toggle here.
	detail.Checkmark_Image = transform.Find ("Panel_ft/bg_ft/PushToggle/Background/Checkmark").gameObject.GetComponent<UnityEngine.UI.Image> ();
	detail.Background_Image = transform.Find ("Panel_ft/bg_ft/PushToggle/Background").gameObject.GetComponent<UnityEngine.UI.Image> ();
	detail.pushText_Text = transform.Find ("Panel_ft/bg_ft/PushToggle/pushText").gameObject.GetComponent<UnityEngine.UI.Text> ();
	detail.PushToggle_Toggle = transform.Find ("Panel_ft/bg_ft/PushToggle").gameObject.GetComponent<UnityEngine.UI.Toggle> ();
	detail.PlayText_Text = transform.Find ("Panel_ft/bg_ft/S_PlayButton/PlayText").gameObject.GetComponent<UnityEngine.UI.Text> ();
	detail.S_PlayButton_Image = transform.Find ("Panel_ft/bg_ft/S_PlayButton").gameObject.GetComponent<UnityEngine.UI.Image> ();
	detail.S_PlayButton_Button = transform.Find ("Panel_ft/bg_ft/S_PlayButton").gameObject.GetComponent<UnityEngine.UI.Button> ();
	detail.SupportText_Text = transform.Find ("Panel_ft/bg_ft/S_SupportButton/SupportText").gameObject.GetComponent<UnityEngine.UI.Text> ();
	detail.S_SupportButton_Image = transform.Find ("Panel_ft/bg_ft/S_SupportButton").gameObject.GetComponent<UnityEngine.UI.Image> ();
	detail.S_SupportButton_Button = transform.Find ("Panel_ft/bg_ft/S_SupportButton").gameObject.GetComponent<UnityEngine.UI.Button> ();
	detail.LanguageText_Text = transform.Find ("Panel_ft/bg_ft/S_LanguageButton/LanguageText").gameObject.GetComponent<UnityEngine.UI.Text> ();
	detail.S_LanguageButton_Image = transform.Find ("Panel_ft/bg_ft/S_LanguageButton").gameObject.GetComponent<UnityEngine.UI.Image> ();
	detail.S_LanguageButton_Button = transform.Find ("Panel_ft/bg_ft/S_LanguageButton").gameObject.GetComponent<UnityEngine.UI.Button> ();
	detail.S_CloseButton_Image = transform.Find ("Panel_ft/bg_ft/S_CloseButton").gameObject.GetComponent<UnityEngine.UI.Image> ();
	detail.S_CloseButton_Button = transform.Find ("Panel_ft/bg_ft/S_CloseButton").gameObject.GetComponent<UnityEngine.UI.Button> ();
	detail.MusicText_ft_Text = transform.Find ("Panel_ft/bg_ft/MusicText_ft").gameObject.GetComponent<UnityEngine.UI.Text> ();
	detail.MusicText_ft_Shadow = transform.Find ("Panel_ft/bg_ft/MusicText_ft").gameObject.GetComponent<UnityEngine.UI.Shadow> ();
	detail.MusicText_ft_ContentSizeFitter = transform.Find ("Panel_ft/bg_ft/MusicText_ft").gameObject.GetComponent<UnityEngine.UI.ContentSizeFitter> ();
	detail.Setting_Connect_Text = transform.Find ("Panel_ft/bg_ft/S_Connect_Button/Setting_Connect").gameObject.GetComponent<UnityEngine.UI.Text> ();
	detail.Setting_Connect_Shadow = transform.Find ("Panel_ft/bg_ft/S_Connect_Button/Setting_Connect").gameObject.GetComponent<UnityEngine.UI.Shadow> ();
	detail.Setting_Connect_ContentSizeFitter = transform.Find ("Panel_ft/bg_ft/S_Connect_Button/Setting_Connect").gameObject.GetComponent<UnityEngine.UI.ContentSizeFitter> ();
	detail.S_Connect_Button_Image = transform.Find ("Panel_ft/bg_ft/S_Connect_Button").gameObject.GetComponent<UnityEngine.UI.Image> ();
	detail.S_Connect_Button_Button = transform.Find ("Panel_ft/bg_ft/S_Connect_Button").gameObject.GetComponent<UnityEngine.UI.Button> ();
	detail.SoundText_ft_Text = transform.Find ("Panel_ft/bg_ft/SoundText_ft").gameObject.GetComponent<UnityEngine.UI.Text> ();
	detail.SoundText_ft_Shadow = transform.Find ("Panel_ft/bg_ft/SoundText_ft").gameObject.GetComponent<UnityEngine.UI.Shadow> ();
	detail.SoundText_ft_ContentSizeFitter = transform.Find ("Panel_ft/bg_ft/SoundText_ft").gameObject.GetComponent<UnityEngine.UI.ContentSizeFitter> ();
	detail.musiclmg_ft_RawImage = transform.Find ("Panel_ft/bg_ft/musiclmg_ft").gameObject.GetComponent<UnityEngine.UI.RawImage> ();
	detail.soundlmg_ft_RawImage = transform.Find ("Panel_ft/bg_ft/soundlmg_ft").gameObject.GetComponent<UnityEngine.UI.RawImage> ();
	detail.PrpText_Text = transform.Find ("Panel_ft/bg_ft/S_PrpButton/PrpText").gameObject.GetComponent<UnityEngine.UI.Text> ();
	detail.S_PrpButton_Image = transform.Find ("Panel_ft/bg_ft/S_PrpButton").gameObject.GetComponent<UnityEngine.UI.Image> ();
	detail.S_PrpButton_Button = transform.Find ("Panel_ft/bg_ft/S_PrpButton").gameObject.GetComponent<UnityEngine.UI.Button> ();
	detail.TosText_Text = transform.Find ("Panel_ft/bg_ft/S_TosButton/TosText").gameObject.GetComponent<UnityEngine.UI.Text> ();
	detail.S_TosButton_Image = transform.Find ("Panel_ft/bg_ft/S_TosButton").gameObject.GetComponent<UnityEngine.UI.Image> ();
	detail.S_TosButton_Button = transform.Find ("Panel_ft/bg_ft/S_TosButton").gameObject.GetComponent<UnityEngine.UI.Button> ();
	detail.login_Image = transform.Find ("Panel_ft/bg_ft/login").gameObject.GetComponent<UnityEngine.UI.Image> ();
	detail.login_Button = transform.Find ("Panel_ft/bg_ft/login").gameObject.GetComponent<UnityEngine.UI.Button> ();
	detail.Facebtn_Image = transform.Find ("Panel_ft/bg_ft/Facebtn").gameObject.GetComponent<UnityEngine.UI.Image> ();
	detail.Facebtn_Button = transform.Find ("Panel_ft/bg_ft/Facebtn").gameObject.GetComponent<UnityEngine.UI.Button> ();
	detail.twitterBtn_Image = transform.Find ("Panel_ft/bg_ft/twitterBtn").gameObject.GetComponent<UnityEngine.UI.Image> ();
	detail.twitterBtn_Button = transform.Find ("Panel_ft/bg_ft/twitterBtn").gameObject.GetComponent<UnityEngine.UI.Button> ();
	// The two outermost containers are fetched last; they are the roots of every path above.
	detail.bg_ft_Image = transform.Find ("Panel_ft/bg_ft").gameObject.GetComponent<UnityEngine.UI.Image> ();
	detail.Panel_ft_Image = transform.Find ("Panel_ft").gameObject.GetComponent<UnityEngine.UI.Image> ();
	//声明按钮
	BtnAnimationBase button_BtnAnimationBase_S_Muisc_Button2;
	// AddComponent adds a new component on every call, so calling SetAllMemberValue a second time
	// would leave two BtnAnimationBase components, each with its own handler, on every button.
	// This method is meant to run once per panel instance.
	button_BtnAnimationBase_S_Muisc_Button2 = (BtnAnimationBase)detail.S_Muisc_Button2_Button.gameObject.AddComponent<BtnAnimationBase> ();
	// Every button added in this method receives the same BtnType.STATIC setting; only the handler
	// differs from one button to the next.
	button_BtnAnimationBase_S_Muisc_Button2.SetType (BtnType.STATIC);
	// OnS_Muisc_Button2 is passed as a method group on a virtual method, so the delegate calls the
	// most derived override at click time. No onClick listener is added to the Button component
	// itself anywhere in this method.
	button_BtnAnimationBase_S_Muisc_Button2.SetAction(  OnS_Muisc_Button2 );
	BtnAnimationBase button_BtnAnimationBase_S_Sound_Button2;
	button_BtnAnimationBase_S_Sound_Button2 = (BtnAnimationBase)detail.S_Sound_Button2_Button.gameObject.AddComponent<BtnAnimationBase> ();
	button_BtnAnimationBase_S_Sound_Button2.SetType (BtnType.STATIC);
	button_BtnAnimationBase_S_Sound_Button2.SetAction(  OnS_Sound_Button2 );
	BtnAnimationBase button_BtnAnimationBase_S_SaveButton;
	button_BtnAnimationBase_S_SaveButton = (BtnAnimationBase)detail.S_SaveButton_Button.gameObject.AddComponent<BtnAnimationBase> ();
	button_BtnAnimationBase_S_SaveButton.SetType (BtnType.STATIC);
	button_BtnAnimationBase_S_SaveButton.SetAction(  OnS_SaveButton );
	BtnAnimationBase button_BtnAnimationBase_S_LoadButton;
	button_BtnAnimationBase_S_LoadButton = (BtnAnimationBase)detail.S_LoadButton_Button.gameObject.AddComponent<BtnAnimationBase> ();
	button_BtnAnimationBase_S_LoadButton.SetType (BtnType.STATIC);
	button_BtnAnimationBase_S_LoadButton.SetAction(  OnS_LoadButton );
	BtnAnimationBase button_BtnAnimationBase_S_PlayButton;
	button_BtnAnimationBase_S_PlayButton = (BtnAnimationBase)detail.S_PlayButton_Button.gameObject.AddComponent<BtnAnimationBase> ();
	button_BtnAnimationBase_S_PlayButton.SetType (BtnType.STATIC);
	button_BtnAnimationBase_S_PlayButton.SetAction(  OnS_PlayButton );
	BtnAnimationBase button_BtnAnimationBase_S_SupportButton;
	button_BtnAnimationBase_S_SupportButton = (BtnAnimationBase)detail.S_SupportButton_Button.gameObject.AddComponent<BtnAnimationBase> ();
	button_BtnAnimationBase_S_SupportButton.SetType (BtnType.STATIC);
	button_BtnAnimationBase_S_SupportButton.SetAction(  OnS_SupportButton );
	BtnAnimationBase button_BtnAnimationBase_S_LanguageButton;
	button_BtnAnimationBase_S_LanguageButton = (BtnAnimationBase)detail.S_LanguageButton_Button.gameObject.AddComponent<BtnAnimationBase> ();
	button_BtnAnimationBase_S_LanguageButton.SetType (BtnType.STATIC);
	button_BtnAnimationBase_S_LanguageButton.SetAction(  OnS_LanguageButton );
	BtnAnimationBase button_BtnAnimationBase_S_CloseButton;
	button_BtnAnimationBase_S_CloseButton = (BtnAnimationBase)detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase> ();
	button_BtnAnimationBase_S_CloseButton.SetType (BtnType.STATIC);
	// The close button is the one button whose default handler does something: it closes the panel
	// through UI.Instance unless a subclass overrides it.
	button_BtnAnimationBase_S_CloseButton.SetAction(  OnS_CloseButton );
	BtnAnimationBase button_BtnAnimationBase_S_Connect_Button;
	button_BtnAnimationBase_S_Connect_Button = (BtnAnimationBase)detail.S_Connect_Button_Button.gameObject.AddComponent<BtnAnimationBase> ();
	button_BtnAnimationBase_S_Connect_Button.SetType (BtnType.STATIC);
	button_BtnAnimationBase_S_Connect_Button.SetAction(  OnS_Connect_Button );
	BtnAnimationBase button_BtnAnimationBase_S_PrpButton;
	button_BtnAnimationBase_S_PrpButton = (BtnAnimationBase)detail.S_PrpButton_Button.gameObject.AddComponent<BtnAnimationBase> ();
	button_BtnAnimationBase_S_PrpButton.SetType (BtnType.STATIC);
	button_BtnAnimationBase_S_PrpButton.SetAction(  OnS_PrpButton );
	BtnAnimationBase button_BtnAnimationBase_S_TosButton;
	button_BtnAnimationBase_S_TosButton = (BtnAnimationBase)detail.S_TosButton_Button.gameObject.AddComponent<BtnAnimationBase> ();
	button_BtnAnimationBase_S_TosButton.SetType (BtnType.STATIC);
	button_BtnAnimationBase_S_TosButton.SetAction(  OnS_TosButton );
	BtnAnimationBase button_BtnAnimationBase_login;
	// The login, Facebtn and twitterBtn buttons follow the same pattern. Together with the buttons
	// above, every Button field in SettingPanelDetail gets one BtnAnimationBase: fourteen in all.
	button_BtnAnimationBase_login = (BtnAnimationBase)detail.login_Button.gameObject.AddComponent<BtnAnimationBase> ();
	button_BtnAnimationBase_login.SetType (BtnType.STATIC);
	button_BtnAnimationBase_login.SetAction(  Onlogin );
	BtnAnimationBase button_BtnAnimationBase_Facebtn;
	button_BtnAnimationBase_Facebtn = (BtnAnimationBase)detail.Facebtn_Button.gameObject.AddComponent<BtnAnimationBase> ();
	button_BtnAnimationBase_Facebtn.SetType (BtnType.STATIC);
	button_BtnAnimationBase_Facebtn.SetAction(  OnFacebtn );
	BtnAnimationBase button_BtnAnimationBase_twitterBtn;
	button_BtnAnimationBase_twitterBtn = (BtnAnimationBase)detail.twitterBtn_Button.gameObject.AddComponent<BtnAnimationBase> ();
	button_BtnAnimationBase_twitterBtn.SetType (BtnType.STATIC);
	button_BtnAnimationBase_twitterBtn.SetAction(  OntwitterBtn );
	}


	/// <summary>
	/// Hook for subclasses to fill texts and set initial states. It runs after all references in
	/// detail are assigned and all button handlers registered, and only if SetAllMemberValue
	/// finished without throwing.
	/// </summary>
	public virtual void  InitUI()
	{
	}

	/// <summary>
	/// Handler for S_Muisc_Button2. It is empty by default, so a click does nothing until a
	/// subclass overrides it.
	/// </summary>
	public virtual void  OnS_Muisc_Button2()
	{
	}

	/// <summary>
	/// Handler for S_Sound_Button2. It is empty by default, like the other handlers except close.
	/// </summary>
	public virtual void  OnS_Sound_Button2()
	{
	}

	public virtual void  OnS_SaveButton()
	{
	}

	public virtual void  OnS_LoadButton()
	{
	}

		/// <summary>
		/// Empty default handler for S_PlayButton. It is indented differently from its neighbours
		/// but is otherwise declared the same way.
		/// </summary>
		public virtual void  OnS_PlayButton()
		{
		}

	public virtual void  OnS_SupportButton()
	{
	}

	public virtual void  OnS_LanguageButton()
	{
	}

	public virtual void  OnS_CloseButton()
	{
		// An override of OnS_CloseButton that does not call base.OnS_CloseButton() replaces this
		// ClosePanel call, so the close button no longer closes the panel.
		UI.Instance.ClosePanel(true,false);
	}

	public virtual void  OnS_Connect_Button()
	{
	}

	public virtual void  OnS_PrpButton()
	{
	}

	public virtual void  OnS_TosButton()
	{
	}

	/// <summary>
	/// The three handlers below are empty defaults for the login, Facebtn and twitterBtn buttons,
	/// wired in SetAllMemberValue like the rest.
	/// </summary>
	public virtual void  Onlogin()
	{
	}

	public virtual void  OnFacebtn()
	{
	}

	public virtual void  OntwitterBtn()
	{
	}

	}
	/// <summary>
	/// Plain holder for the panel's widget references, kept apart from the behaviour class. Marked
	/// Serializable so Unity can serialize it as a field of the panel. Every field is assigned in
	/// SetAllMemberValue from a fixed path under Panel_ft/bg_ft.
	/// </summary>
	[System.Serializable]
	public class SettingPanelDetail
	{
		/// <summary>
		/// Field names are the node name followed by the component type. Image_ft_Image is assigned
		/// twice in SetAllMemberValue, from two different nodes that share the name Image_ft; the
		/// later lookup, under Titlebg_ft, runs last.
		/// </summary>
		public UnityEngine.UI.Text UserIdText_Text;
		public UnityEngine.UI.Image Image_ft_Image;
		public UnityEngine.UI.RawImage RawImage_ft_RawImage;

		/// <summary>
		/// Title label group: one node supplies the Text, its Shadow and its ContentSizeFitter.
		/// </summary>
		public UnityEngine.UI.Text Setting_Set_ft_Text;
		public UnityEngine.UI.Shadow Setting_Set_ft_Shadow;
		public UnityEngine.UI.ContentSizeFitter Setting_Set_ft_ContentSizeFitter;


		public UnityEngine.UI.Image Titlebg_ft_Image;
		public UnityEngine.UI.Image line_ft_Image;


		/// <summary>
		/// These six label fields are shared by the music and sound scrollbars. SetAllMemberValue
		/// fills them for music and then for sound, so after setup they point at the labels under
		/// Scrollbar_Sound_ft.
		/// </summary>
		public UnityEngine.UI.Text Setting_On_ft_Text;
		public UnityEngine.UI.Shadow Setting_On_ft_Shadow;
		public UnityEngine.UI.ContentSizeFitter Setting_On_ft_ContentSizeFitter;

		public UnityEngine.UI.Text Setting_Off_ft_Text;
		public UnityEngine.UI.Shadow Setting_Off_ft_Shadow;
		public UnityEngine.UI.ContentSizeFitter Setting_Off_ft_ContentSizeFitter;


		/// <summary>
		/// The image nested inside the music scrollbar's S_Muisc_Button node. The node's own Button
		/// is not looked up; only the separate S_Muisc_Button2 is wired.
		/// </summary>
		public UnityEngine.UI.Image S_Muisc_Button_Image_ft_Image;

		public UnityEngine.UI.Image Scrollbar_Music_ft_Image;
		public UnityEngine.UI.Scrollbar Scrollbar_Music_ft_Scrollbar;


		public UnityEngine.UI.Image S_Sound_Button_Image_ft_Image;

		public UnityEngine.UI.Image Scrollbar_Sound_ft_Image;
		public UnityEngine.UI.Scrollbar Scrollbar_Sound_ft_Scrollbar;

		/// <summary>
		/// Button and Image of S_Muisc_Button2, the music control that receives a click handler,
		/// unlike the scrollbar above.
		/// </summary>
		public UnityEngine.UI.Image S_Muisc_Button2_Image;
		public UnityEngine.UI.Button S_Muisc_Button2_Button;

		public UnityEngine.UI.Image S_Sound_Button2_Image;
		public UnityEngine.UI.Button S_Sound_Button2_Button;

		public UnityEngine.UI.Text SaveText_Text;
		public UnityEngine.UI.Image S_SaveButton_Image;
		public UnityEngine.UI.Button S_SaveButton_Button;

		public UnityEngine.UI.Text LoadText_Text;
		public UnityEngine.UI.Image S_LoadButton_Image;
		public UnityEngine.UI.Button S_LoadButton_Button;


		/// <summary>
		/// Push toggle parts. Checkmark sits inside Background, which sits inside PushToggle,
		/// matching the lookup paths.
		/// </summary>
		public UnityEngine.UI.Image Checkmark_Image;
		public UnityEngine.UI.Image Background_Image;
		public UnityEngine.UI.Text pushText_Text;
		public UnityEngine.UI.Toggle PushToggle_Toggle;

		public UnityEngine.UI.Text PlayText_Text;
		public UnityEngine.UI.Image S_PlayButton_Image;
		public UnityEngine.UI.Button S_PlayButton_Button;

		public UnityEngine.UI.Text SupportText_Text;
		public UnityEngine.UI.Image S_SupportButton_Image;
		public UnityEngine.UI.Button S_SupportButton_Button;

		public UnityEngine.UI.Text LanguageText_Text;
		public UnityEngine.UI.Image S_LanguageButton_Image;
		public UnityEngine.UI.Button S_LanguageButton_Button;

		public UnityEngine.UI.Image S_CloseButton_Image;
		public UnityEngine.UI.Button S_CloseButton_Button;

		/// <summary>
		/// Music and sound captions each come as the same Text, Shadow and ContentSizeFitter trio
		/// as the title label.
		/// </summary>
		public UnityEngine.UI.Text MusicText_ft_Text;
		public UnityEngine.UI.Shadow MusicText_ft_Shadow;
		public UnityEngine.UI.ContentSizeFitter MusicText_ft_ContentSizeFitter;

		public UnityEngine.UI.Text Setting_Connect_Text;
		public UnityEngine.UI.Shadow Setting_Connect_Shadow;
		public UnityEngine.UI.ContentSizeFitter Setting_Connect_ContentSizeFitter;

		public UnityEngine.UI.Image S_Connect_Button_Image;
		public UnityEngine.UI.Button S_Connect_Button_Button;

		public UnityEngine.UI.Text SoundText_ft_Text;
		public UnityEngine.UI.Shadow SoundText_ft_Shadow;
		public UnityEngine.UI.ContentSizeFitter SoundText_ft_ContentSizeFitter;

		/// <summary>
		/// The two RawImage fields for the musiclmg_ft and soundlmg_ft nodes are only stored;
		/// nothing in this class changes them.
		/// </summary>
		public UnityEngine.UI.RawImage musiclmg_ft_RawImage;
		public UnityEngine.UI.RawImage soundlmg_ft_RawImage;

		public UnityEngine.UI.Text PrpText_Text;
		public UnityEngine.UI.Image S_PrpButton_Image;
		public UnityEngine.UI.Button S_PrpButton_Button;

		public UnityEngine.UI.Text TosText_Text;
		public UnityEngine.UI.Image S_TosButton_Image;
		public UnityEngine.UI.Button S_TosButton_Button;

		/// <summary>
		/// The three remaining buttons, login, Facebtn and twitterBtn, have an Image and a Button
		/// each but no label Text field.
		/// </summary>
		public UnityEngine.UI.Image login_Image;
		public UnityEngine.UI.Button login_Button;

		public UnityEngine.UI.Image Facebtn_Image;
		public UnityEngine.UI.Button Facebtn_Button;

		public UnityEngine.UI.Image twitterBtn_Image;
		public UnityEngine.UI.Button twitterBtn_Button;

		/// <summary>
		/// The two outermost container images. Every path in SetAllMemberValue passes through these
		/// nodes, so losing either one makes every lookup fail.
		/// </summary>
		public UnityEngine.UI.Image bg_ft_Image;
		public UnityEngine.UI.Image Panel_ft_Image;
		}
