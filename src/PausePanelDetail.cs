/*
 * Gathers the component references of the pause panel: title, music and sound controls, and the
 * quit, reset and resume buttons. Unity serializes the fields when this class is a field of a
 * serialized component. Every reference is null until it is assigned. Unity matches stored
 * references by field name, so renaming a field, even to correct its spelling, drops what was
 * assigned under the old name.
 */
using UnityEngine;

using UnityEngine.UI;

using System;

[Serializable]
public class PausePanelDetail{
	public UnityEngine.UI.Image bg_ft_Image;
	public UnityEngine.UI.Text Title_ft_Text;
	public UnityEngine.UI.Shadow Title_ft_Shadow;
	public UnityEngine.UI.ContentSizeFitter Title_ft_ContentSizeFitter;
	public UnityEngine.UI.Image Image_ft_Image;
	public UnityEngine.UI.Image Titlebg_ft_Image;
	public UnityEngine.UI.Image line_ft_Image;
	public UnityEngine.UI.Image S_CloseButton_Image;
	public UnityEngine.UI.Button S_CloseButton_Button;
	public UnityEngine.UI.Image Scrollbar_Music_ft_Image;
	/// <summary>
	/// Scrollbar.value runs from 0 to 1, so a handle at the midpoint reads 0.5 for any code that
	/// takes it as a volume fraction.
	/// </summary>
	public UnityEngine.UI.Scrollbar Scrollbar_Music_ft_Scrollbar;
	/// <summary>
	/// Each label here comes with a Shadow and a ContentSizeFitter. The fitter resizes the label's
	/// RectTransform to the text's preferred size, so a longer string makes the label wider.
	/// </summary>
	public UnityEngine.UI.Text Setting_On_ft_Text;
	public UnityEngine.UI.Shadow Setting_On_ft_Shadow;
	public UnityEngine.UI.ContentSizeFitter Setting_On_ft_ContentSizeFitter;
	public UnityEngine.UI.Text Setting_Off_ft_Text;
	public UnityEngine.UI.Shadow Setting_Off_ft_Shadow;
	public UnityEngine.UI.ContentSizeFitter Setting_Off_ft_ContentSizeFitter;
	/// <summary>
	/// The music and sound buttons each pair a Button, which raises onClick, with Images that draw
	/// it. The Button2 entries carry only an Image and a Button.
	/// </summary>
	public UnityEngine.UI.Button S_Muisc_Button_Button;
	public UnityEngine.UI.Image S_Muisc_Button_Image;
	public UnityEngine.UI.Image S_Muisc_Button_Image_ft_Image;
	public UnityEngine.UI.Image Scrollbar_Sound_ft_Image;
	public UnityEngine.UI.Scrollbar Scrollbar_Sound_ft_Scrollbar;
	public UnityEngine.UI.Button S_Sound_Button_Button;
	public UnityEngine.UI.Image S_Sound_Button_Image;
	public UnityEngine.UI.Image S_Sound_Button_Image_ft_Image;
	public UnityEngine.UI.Image S_Muisc_Button2_Image;
	public UnityEngine.UI.Button S_Muisc_Button2_Button;
	public UnityEngine.UI.Image S_Sound_Button2_Image;
	public UnityEngine.UI.Button S_Sound_Button2_Button;
	public UnityEngine.UI.Text MusicText_ft_Text;
	public UnityEngine.UI.Shadow MusicText_ft_Shadow;
	public UnityEngine.UI.ContentSizeFitter MusicText_ft_ContentSizeFitter;
	public UnityEngine.UI.Text SoundText_ft_Text;
	public UnityEngine.UI.Shadow SoundText_ft_Shadow;
	public UnityEngine.UI.ContentSizeFitter SoundText_ft_ContentSizeFitter;
	/// <summary>
	/// RawImage draws a Texture rather than a Sprite, so a picture is set through its texture
	/// property.
	/// </summary>
	public UnityEngine.UI.RawImage soundlmg_ft_RawImage;
	public UnityEngine.UI.RawImage musiclmg_ft_RawImage;
	public UnityEngine.UI.Text Game_Interface_Pause_ft_Text;
	public UnityEngine.UI.Shadow Game_Interface_Pause_ft_Shadow;
	public UnityEngine.UI.ContentSizeFitter Game_Interface_Pause_ft_ContentSizeFitter;
	/// <summary>
	/// Quit, reset and resume each bundle an Image, a Button and a labelled Text with its Shadow
	/// and fitter.
	/// </summary>
	public UnityEngine.UI.Image Quit_Image;
	public UnityEngine.UI.Button Quit_Button;
	public UnityEngine.UI.Text Game_Interface_Quit_ft_Text;
	public UnityEngine.UI.Shadow Game_Interface_Quit_ft_Shadow;
	public UnityEngine.UI.ContentSizeFitter Game_Interface_Quit_ft_ContentSizeFitter;
	public UnityEngine.UI.Image Reset_Image;
	public UnityEngine.UI.Button Reset_Button;
	public UnityEngine.UI.Text Game_Interface_Reset_ft_Text;
	public UnityEngine.UI.Shadow Game_Interface_Reset_ft_Shadow;
	public UnityEngine.UI.ContentSizeFitter Game_Interface_Reset_ft_ContentSizeFitter;
	public UnityEngine.UI.Text ExitUIRemark_ft_Text;
	public UnityEngine.UI.Shadow ExitUIRemark_ft_Shadow;
	public UnityEngine.UI.ContentSizeFitter ExitUIRemark_ft_ContentSizeFitter;
	public UnityEngine.UI.Image Image1_ft_Image;
	public UnityEngine.UI.Image Resume_Image;
	public UnityEngine.UI.Button Resume_Button;
	public UnityEngine.UI.Text Game_Interface_Resume_ft_Text;
	public UnityEngine.UI.Shadow Game_Interface_Resume_ft_Shadow;
	public UnityEngine.UI.ContentSizeFitter Game_Interface_Resume_ft_ContentSizeFitter;

	/// <summary>
	/// candy2 has an empty body, so calling it does nothing.
	/// </summary>
	public void candy2(){
	}
}
