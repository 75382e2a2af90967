/*
 * Collects the component references of the settings panel: music and sound scrollbars and buttons,
 * save and load, push toggle, language, support, policy and terms, and several login buttons. The
 * class has no behaviour, and its fields stay null until assigned. Because Unity stores references
 * by field name, renaming any of these fields loses its assignment.
 */
using UnityEngine;

using UnityEngine.UI;
using System;
using DG.Tweening;

[Serializable]
public class SettingPanelDetail{
	public UnityEngine.UI.Image Panel_ft_Image;
	public UnityEngine.UI.Image bg_ft_Image;
	/// <summary>
	/// UserIdText has no Shadow or fitter, so its size does not follow its text.
	/// </summary>
	public UnityEngine.UI.Text UserIdText_Text;
	public UnityEngine.UI.Image Image_ft_Image;
	public UnityEngine.UI.RawImage RawImage_ft_RawImage;
	public UnityEngine.UI.Image Titlebg_ft_Image;
	public UnityEngine.UI.Text Setting_Set_ft_Text;
	public UnityEngine.UI.Shadow Setting_Set_ft_Shadow;
	public UnityEngine.UI.ContentSizeFitter Setting_Set_ft_ContentSizeFitter;
	public UnityEngine.UI.Image line_ft_Image;
	public UnityEngine.UI.Image Scrollbar_Music_ft_Image;
	/// <summary>
	/// Scrollbar.value spans 0 to 1. A handle three quarters along reads 0.75.
	/// </summary>
	public UnityEngine.UI.Scrollbar Scrollbar_Music_ft_Scrollbar;
	public UnityEngine.UI.Text Setting_On_ft_Text;
	public UnityEngine.UI.Shadow Setting_On_ft_Shadow;
	public UnityEngine.UI.ContentSizeFitter Setting_On_ft_ContentSizeFitter;
	public UnityEngine.UI.Text Setting_Off_ft_Text;
	public UnityEngine.UI.Shadow Setting_Off_ft_Shadow;
	public UnityEngine.UI.ContentSizeFitter Setting_Off_ft_ContentSizeFitter;
	/// <summary>
	/// The ft button images are held as Images only; the clickable parts for music and sound are
	/// the Button2 entries.
	/// </summary>
	public UnityEngine.UI.Image S_Muisc_Button_Image_ft_Image;
	public UnityEngine.UI.Image Scrollbar_Sound_ft_Image;
	public UnityEngine.UI.Scrollbar Scrollbar_Sound_ft_Scrollbar;
	public UnityEngine.UI.Image S_Sound_Button_Image_ft_Image;
	public UnityEngine.UI.Image S_Muisc_Button2_Image;
	public UnityEngine.UI.Button S_Muisc_Button2_Button;
	public UnityEngine.UI.Image S_Sound_Button2_Image;
	public UnityEngine.UI.Button S_Sound_Button2_Button;
	public UnityEngine.UI.Image S_SaveButton_Image;
	public UnityEngine.UI.Button S_SaveButton_Button;
	public UnityEngine.UI.Text SaveText_Text;
	public UnityEngine.UI.Image S_LoadButton_Image;
	public UnityEngine.UI.Button S_LoadButton_Button;
	public UnityEngine.UI.Text LoadText_Text;
	/// <summary>
	/// PushToggle reports its state through isOn and onValueChanged. Background_Image and
	/// Checkmark_Image are the graphics the Toggle switches.
	/// </summary>
	public UnityEngine.UI.Toggle PushToggle_Toggle;
	public UnityEngine.UI.Image Background_Image;
	public UnityEngine.UI.Image Checkmark_Image;
	public UnityEngine.UI.Text pushText_Text;
	public UnityEngine.UI.Image S_PlayButton_Image;
	public UnityEngine.UI.Button S_PlayButton_Button;
	public UnityEngine.UI.Text PlayText_Text;
	public UnityEngine.UI.Image S_SupportButton_Image;
	public UnityEngine.UI.Button S_SupportButton_Button;
	public UnityEngine.UI.Text SupportText_Text;
	/// <summary>
	/// Each menu button, from language through terms, pairs an Image, a Button and a Text label.
	/// </summary>
	public UnityEngine.UI.Image S_LanguageButton_Image;
	public UnityEngine.UI.Button S_LanguageButton_Button;
	public UnityEngine.UI.Text LanguageText_Text;
	public UnityEngine.UI.Image S_CloseButton_Image;
	public UnityEngine.UI.Button S_CloseButton_Button;
	public UnityEngine.UI.Text MusicText_ft_Text;
	public UnityEngine.UI.Shadow MusicText_ft_Shadow;
	public UnityEngine.UI.ContentSizeFitter MusicText_ft_ContentSizeFitter;
	public UnityEngine.UI.Image S_Connect_Button_Image;
	public UnityEngine.UI.Button S_Connect_Button_Button;
	public UnityEngine.UI.Text Setting_Connect_Text;
	public UnityEngine.UI.Shadow Setting_Connect_Shadow;
	public UnityEngine.UI.ContentSizeFitter Setting_Connect_ContentSizeFitter;
	public UnityEngine.UI.Text SoundText_ft_Text;
	public UnityEngine.UI.Shadow SoundText_ft_Shadow;
	public UnityEngine.UI.ContentSizeFitter SoundText_ft_ContentSizeFitter;
	/// <summary>
	/// The music and sound RawImages draw Textures, not Sprites.
	/// </summary>
	public UnityEngine.UI.RawImage musiclmg_ft_RawImage;
	public UnityEngine.UI.RawImage soundlmg_ft_RawImage;
	public UnityEngine.UI.Image S_PrpButton_Image;
	public UnityEngine.UI.Button S_PrpButton_Button;
	public UnityEngine.UI.Text PrpText_Text;
	public UnityEngine.UI.Image S_TosButton_Image;
	public UnityEngine.UI.Button S_TosButton_Button;
	public UnityEngine.UI.Text TosText_Text;
	/// <summary>
	/// The login, Facebtn and twitterBtn buttons have no labels referenced here.
	/// </summary>
	public UnityEngine.UI.Image login_Image;
	public UnityEngine.UI.Button login_Button;
	public UnityEngine.UI.Image Facebtn_Image;
	public UnityEngine.UI.Button Facebtn_Button;
	public UnityEngine.UI.Image twitterBtn_Image;
	public UnityEngine.UI.Button twitterBtn_Button;

	/// <summary>
	/// candy2 has an empty body.
	/// </summary>
	public void candy2(){
	}
}
