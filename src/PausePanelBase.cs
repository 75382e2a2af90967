/*
 * Builds a pause panel by finding its child UI components by hierarchy path, storing them in the
 * detail field, and connecting each of its eight buttons to a virtual handler. Unity's Start
 * drives the flow: SetAllMemberValue first fills detail and attaches a BtnAnimationBase to each
 * button, then InitUI runs so overrides can rely on those references. Only the close handler acts
 * here, asking UI.Instance to close the panel; the other handlers are empty until a subclass
 * overrides them. Setup depends on exact child names under the panel, so a failure during it is
 * caught and logged rather than thrown.
 */
using Facebook.Unity;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;


/// <summary>
/// The setup is fixed here, and concrete pause panels supply their behaviour by overriding InitUI
/// and the On* handlers.
/// </summary>
public class PausePanelBase : BasePanel{


	/// <summary>
	/// SetAllMemberValue writes these members at Start, so any value held before then is replaced.
	/// </summary>
	public PausePanelDetail detail;

	// Use this for initialization
	void Start () {
	
		// If a child path is missing, transform.Find returns null and the following .gameObject
		// throws. The catch logs that error, which leaves later lookups, button wiring and InitUI
		// undone.
		try
		{
			// This must run before InitUI because overrides of InitUI read the references it
			// stores in detail.
			SetAllMemberValue();
			InitUI();
		}
		catch (System.Exception e) 
		{
			Debug.LogError("UI error :"+e);
		}

	}

	public void candy2()
	{

	}

	/// <summary>
	/// Each path is resolved relative to this panel's transform, one name per level. For example,
	/// "bg_ft/Scrollbar_Music_ft/S_Muisc_Button" is three levels down. A missing node throws, but a
	/// missing component only leaves its field null, because GetComponent returns null instead of
	/// failing. Each call adds new BtnAnimationBase components, so calling this again would put a
	/// second one on every button.
	/// </summary>
	public void SetAllMemberValue(){

		// Every component does its own Find, so a text node with Text, Shadow and
		// ContentSizeFitter is searched three times. Renaming it in the hierarchy requires
		// changing all three paths.
		detail.Title_ft_Text = transform.Find("bg_ft/Title_ft").gameObject.GetComponent<Text>();
		detail.Title_ft_Shadow = transform.Find("bg_ft/Title_ft").gameObject.GetComponent<Shadow>();
		detail.Title_ft_ContentSizeFitter = transform.Find("bg_ft/Title_ft").gameObject.GetComponent<ContentSizeFitter>();
		detail.Image_ft_Image = transform.Find("bg_ft/Image_ft").gameObject.GetComponent<Image>();
		detail.Image_ft_Image = transform.Find("bg_ft/Titlebg_ft/Image_ft").gameObject.GetComponent<Image>();
		detail.Titlebg_ft_Image = transform.Find("bg_ft/Titlebg_ft").gameObject.GetComponent<Image>();
		detail.line_ft_Image = transform.Find("bg_ft/line_ft").gameObject.GetComponent<Image>();
		detail.S_CloseButton_Image = transform.Find("bg_ft/S_CloseButton").gameObject.GetComponent<Image>();
		detail.S_CloseButton_Button = transform.Find("bg_ft/S_CloseButton").gameObject.GetComponent<Button>();
		detail.Setting_On_ft_Text = transform.Find("bg_ft/Scrollbar_Music_ft/Setting_On_ft").gameObject.GetComponent<Text>();
		detail.Setting_On_ft_Shadow = transform.Find("bg_ft/Scrollbar_Music_ft/Setting_On_ft").gameObject.GetComponent<Shadow>();
		detail.Setting_On_ft_ContentSizeFitter = transform.Find("bg_ft/Scrollbar_Music_ft/Setting_On_ft").gameObject.GetComponent<ContentSizeFitter>();
		detail.Setting_Off_ft_Text = transform.Find("bg_ft/Scrollbar_Music_ft/Setting_Off_ft").gameObject.GetComponent<Text>();
		detail.Setting_Off_ft_Shadow = transform.Find("bg_ft/Scrollbar_Music_ft/Setting_Off_ft").gameObject.GetComponent<Shadow>();
		detail.Setting_Off_ft_ContentSizeFitter = transform.Find("bg_ft/Scrollbar_Music_ft/Setting_Off_ft").gameObject.GetComponent<ContentSizeFitter>();
		detail.S_Muisc_Button_Image_ft_Image = transform.Find("bg_ft/Scrollbar_Music_ft/S_Muisc_Button/S_Muisc_Button_Image_ft").gameObject.GetComponent<Image>();
		detail.S_Muisc_Button_Button = transform.Find("bg_ft/Scrollbar_Music_ft/S_Muisc_Button").gameObject.GetComponent<Button>();
		detail.S_Muisc_Button_Image = transform.Find("bg_ft/Scrollbar_Music_ft/S_Muisc_Button").gameObject.GetComponent<Image>();
		detail.Scrollbar_Music_ft_Image = transform.Find("bg_ft/Scrollbar_Music_ft").gameObject.GetComponent<Image>();
		detail.Scrollbar_Music_ft_Scrollbar = transform.Find("bg_ft/Scrollbar_Music_ft").gameObject.GetComponent<Scrollbar>();
		detail.Setting_Off_ft_Text = transform.Find("bg_ft/Scrollbar_Sound_ft/Setting_Off_ft").gameObject.GetComponent<Text>();
		detail.Setting_Off_ft_Shadow = transform.Find("bg_ft/Scrollbar_Sound_ft/Setting_Off_ft").gameObject.GetComponent<Shadow>();
		detail.Setting_Off_ft_ContentSizeFitter = transform.Find("bg_ft/Scrollbar_Sound_ft/Setting_Off_ft").gameObject.GetComponent<ContentSizeFitter>();
		detail.Setting_On_ft_Text = transform.Find("bg_ft/Scrollbar_Sound_ft/Setting_On_ft").gameObject.GetComponent<Text>();
		detail.Setting_On_ft_Shadow = transform.Find("bg_ft/Scrollbar_Sound_ft/Setting_On_ft").gameObject.GetComponent<Shadow>();
		detail.Setting_On_ft_ContentSizeFitter = transform.Find("bg_ft/Scrollbar_Sound_ft/Setting_On_ft").gameObject.GetComponent<ContentSizeFitter>();
		detail.S_Sound_Button_Image_ft_Image = transform.Find("bg_ft/Scrollbar_Sound_ft/S_Sound_Button/S_Sound_Button_Image_ft").gameObject.GetComponent<Image>();
		detail.S_Sound_Button_Button = transform.Find("bg_ft/Scrollbar_Sound_ft/S_Sound_Button").gameObject.GetComponent<Button>();
		detail.S_Sound_Button_Image = transform.Find("bg_ft/Scrollbar_Sound_ft/S_Sound_Button").gameObject.GetComponent<Image>();
		detail.Scrollbar_Sound_ft_Image = transform.Find("bg_ft/Scrollbar_Sound_ft").gameObject.GetComponent<Image>();
		detail.Scrollbar_Sound_ft_Scrollbar = transform.Find("bg_ft/Scrollbar_Sound_ft").gameObject.GetComponent<Scrollbar>();
		detail.S_Muisc_Button2_Image = transform.Find("bg_ft/S_Muisc_Button2").gameObject.GetComponent<Image>();
		detail.S_Muisc_Button2_Button = transform.Find("bg_ft/S_Muisc_Button2").gameObject.GetComponent<Button>();
		detail.S_Sound_Button2_Image = transform.Find("bg_ft/S_Sound_Button2").gameObject.GetComponent<Image>();
		detail.S_Sound_Button2_Button = transform.Find("bg_ft/S_Sound_Button2").gameObject.GetComponent<Button>();
		detail.MusicText_ft_Text = transform.Find("bg_ft/MusicText_ft").gameObject.GetComponent<Text>();
		detail.MusicText_ft_Shadow = transform.Find("bg_ft/MusicText_ft").gameObject.GetComponent<Shadow>();
		detail.MusicText_ft_ContentSizeFitter = transform.Find("bg_ft/MusicText_ft").gameObject.GetComponent<ContentSizeFitter>();
		detail.SoundText_ft_Text = transform.Find("bg_ft/SoundText_ft").gameObject.GetComponent<Text>();
		detail.SoundText_ft_Shadow = transform.Find("bg_ft/SoundText_ft").gameObject.GetComponent<Shadow>();
		detail.SoundText_ft_ContentSizeFitter = transform.Find("bg_ft/SoundText_ft").gameObject.GetComponent<ContentSizeFitter>();
		detail.soundlmg_ft_RawImage = transform.Find("bg_ft/soundlmg_ft").gameObject.GetComponent<RawImage>();
		detail.musiclmg_ft_RawImage = transform.Find("bg_ft/musiclmg_ft").gameObject.GetComponent<RawImage>();
		detail.Game_Interface_Pause_ft_Text = transform.Find("bg_ft/Game_Interface_Pause_ft").gameObject.GetComponent<Text>();
		detail.Game_Interface_Pause_ft_Shadow = transform.Find("bg_ft/Game_Interface_Pause_ft").gameObject.GetComponent<Shadow>();
		detail.Game_Interface_Pause_ft_ContentSizeFitter = transform.Find("bg_ft/Game_Interface_Pause_ft").gameObject.GetComponent<ContentSizeFitter>();
		// The lookups do not depend on each other, so the background can be found after its
		// children.
		detail.bg_ft_Image = transform.Find("bg_ft").gameObject.GetComponent<Image>();
		// Quit, Reset, Resume and Image_ft sit directly under the panel, outside bg_ft, so their
		// paths start there.
		detail.Game_Interface_Quit_ft_Text = transform.Find("Quit/Game_Interface_Quit_ft").gameObject.GetComponent<Text>();
		detail.Game_Interface_Quit_ft_Shadow = transform.Find("Quit/Game_Interface_Quit_ft").gameObject.GetComponent<Shadow>();
		detail.Game_Interface_Quit_ft_ContentSizeFitter = transform.Find("Quit/Game_Interface_Quit_ft").gameObject.GetComponent<ContentSizeFitter>();
		detail.Quit_Image = transform.Find("Quit").gameObject.GetComponent<Image>();
		detail.Quit_Button = transform.Find("Quit").gameObject.GetComponent<Button>();
		detail.Game_Interface_Reset_ft_Text = transform.Find("Reset/Game_Interface_Reset_ft").gameObject.GetComponent<Text>();
		detail.Game_Interface_Reset_ft_Shadow = transform.Find("Reset/Game_Interface_Reset_ft").gameObject.GetComponent<Shadow>();
		detail.Game_Interface_Reset_ft_ContentSizeFitter = transform.Find("Reset/Game_Interface_Reset_ft").gameObject.GetComponent<ContentSizeFitter>();
		detail.Reset_Image = transform.Find("Reset").gameObject.GetComponent<Image>();
		detail.Reset_Button = transform.Find("Reset").gameObject.GetComponent<Button>();
		detail.ExitUIRemark_ft_Text = transform.Find("Image_ft/ExitUIRemark_ft").gameObject.GetComponent<Text>();
		detail.ExitUIRemark_ft_Shadow = transform.Find("Image_ft/ExitUIRemark_ft").gameObject.GetComponent<Shadow>();
		detail.ExitUIRemark_ft_ContentSizeFitter = transform.Find("Image_ft/ExitUIRemark_ft").gameObject.GetComponent<ContentSizeFitter>();
		detail.Image_ft_Image = transform.Find("Image_ft").gameObject.GetComponent<Image>();
		detail.Image1_ft_Image = transform.Find("Image (1)_ft").gameObject.GetComponent<Image>();
		detail.Game_Interface_Resume_ft_Text = transform.Find("Resume/Game_Interface_Resume_ft").gameObject.GetComponent<Text>();
		detail.Game_Interface_Resume_ft_Shadow = transform.Find("Resume/Game_Interface_Resume_ft").gameObject.GetComponent<Shadow>();
		detail.Game_Interface_Resume_ft_ContentSizeFitter = transform.Find("Resume/Game_Interface_Resume_ft").gameObject.GetComponent<ContentSizeFitter>();
		detail.Resume_Image = transform.Find("Resume").gameObject.GetComponent<Image>();
		detail.Resume_Button = transform.Find("Resume").gameObject.GetComponent<Button>();
		// This wiring reads the Button fields filled above, so it must come after the lookups.
		// Each handler is passed as a virtual method group, so when a subclass overrides the
		// handler, that override is what the delegate calls.
		BtnAnimationBase SCloseButton = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
		// The five settings controls, close plus the two pairs of music and sound buttons, use
		// BtnType.STATIC.
		SCloseButton.SetType(BtnType.STATIC);
		SCloseButton.SetAction(OnS_CloseButton); 
		BtnAnimationBase SMuiscButton = detail.S_Muisc_Button_Button.gameObject.AddComponent<BtnAnimationBase>();
		SMuiscButton.SetType(BtnType.STATIC);
		SMuiscButton.SetAction(OnS_Muisc_Button); 
		BtnAnimationBase SSoundButton = detail.S_Sound_Button_Button.gameObject.AddComponent<BtnAnimationBase>();
		SSoundButton.SetType(BtnType.STATIC);
		SSoundButton.SetAction(OnS_Sound_Button); 
		BtnAnimationBase SMuiscButton2 = detail.S_Muisc_Button2_Button.gameObject.AddComponent<BtnAnimationBase>();
		SMuiscButton2.SetType(BtnType.STATIC);
		SMuiscButton2.SetAction(OnS_Muisc_Button2); 
		BtnAnimationBase SSoundButton2 = detail.S_Sound_Button2_Button.gameObject.AddComponent<BtnAnimationBase>();
		SSoundButton2.SetType(BtnType.STATIC);
		SSoundButton2.SetAction(OnS_Sound_Button2); 
		BtnAnimationBase QuitButton = detail.Quit_Button.gameObject.AddComponent<BtnAnimationBase>();
		// Quit, Reset and Resume use BtnType.NONE instead of the STATIC type used by the settings
		// controls.
		QuitButton.SetType(BtnType.NONE);
		QuitButton.SetAction(OnQuit); 
		BtnAnimationBase ResetButton = detail.Reset_Button.gameObject.AddComponent<BtnAnimationBase>();
		ResetButton.SetType(BtnType.NONE);
		ResetButton.SetAction(OnReset); 
		BtnAnimationBase ResumeButton = detail.Resume_Button.gameObject.AddComponent<BtnAnimationBase>();
		ResumeButton.SetType(BtnType.NONE);
		ResumeButton.SetAction(OnResume); 
	}

	/// <summary>
	/// Start calls this once, after SetAllMemberValue has succeeded, so an override can use every
	/// field of detail. It does nothing here.
	/// </summary>
	virtual public void InitUI(){
	}
	/// <summary>
	/// An override that does not call the base method drops this close request. The arguments true
	/// and false are passed to UI.Instance.ClosePanel as they stand.
	/// </summary>
	virtual public void OnS_CloseButton()
	{

		//关闭当前界面:
		UI.Instance.ClosePanel(true, false);
	}
	/// <summary>
	/// Tapping this button does nothing unless a subclass overrides the handler, and the same holds
	/// for the other empty handlers below.
	/// </summary>
	virtual public void OnS_Muisc_Button()
	{

	}
	virtual public void OnS_Sound_Button()
	{

	}
	virtual public void OnS_Muisc_Button2()
	{

	}
	virtual public void OnS_Sound_Button2()
	{

	}
	/// <summary>
	/// Quit, Reset and Resume have empty handlers here, so the panel's main actions come entirely
	/// from subclass overrides.
	/// </summary>
	virtual public void OnQuit()
	{

	}
	virtual public void OnReset()
	{

	}
	virtual public void OnResume()
	{

	}
}
