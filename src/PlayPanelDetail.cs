/*
 * Collects the component references of the level start panel: title, star images, start buttons,
 * three skill buttons and a free-power button. The fields are plain references with no behaviour;
 * Unity fills and serializes them by name when the class is a field of a serialized component.
 * Reordering fields is harmless, but renaming one loses its stored reference.
 */
using UnityEngine;

using UnityEngine.UI;

using DG.Tweening;

using System;

[Serializable]
public class PlayPanelDetail {
public UnityEngine.UI.Image bg_Image;
public UnityEngine.UI.Image Titlebg_Image;
public UnityEngine.UI.Text Level_Interface_Level_S_Text;
public UnityEngine.UI.ContentSizeFitter Level_Interface_Level_S_ContentSizeFitter;
public UnityEngine.UI.Shadow Level_Interface_Level_S_Shadow;
public UnityEngine.UI.Image t23Image_Image;
public UnityEngine.UI.Text TextRemark_Text;
public UnityEngine.UI.Shadow TextRemark_Shadow;
public UnityEngine.UI.ContentSizeFitter TextRemark_ContentSizeFitter;
/// <summary>
/// The six star Images are declared in a mixed order (31, 11, 21, then 1, 2, 3). Because lookup
/// goes by name, that order has no effect.
/// </summary>
public UnityEngine.UI.Image star31_Image;
public UnityEngine.UI.Image star11_Image;
public UnityEngine.UI.Image star21_Image;
public UnityEngine.UI.Image star1_Image;
public UnityEngine.UI.Image star2_Image;
public UnityEngine.UI.Image star3_Image;
public UnityEngine.UI.Image StartButton_Image;
public UnityEngine.UI.Button StartButton_Button;
public UnityEngine.UI.Text Common_Start_Text;
public UnityEngine.UI.Shadow Common_Start_Shadow;
public UnityEngine.UI.ContentSizeFitter Common_Start_ContentSizeFitter;
/// <summary>
/// The GridLayoutGroup lays out its child objects in cells, so skill buttons placed under it get
/// their positions from the group.
/// </summary>
public UnityEngine.UI.GridLayoutGroup SkillFather_GridLayoutGroup;
/// <summary>
/// Each skill button is referenced three ways: as a Button, as the project's SkillPlayBtn component
/// and as an Image.
/// </summary>
public UnityEngine.UI.Button S_SkillPlayButton1_Button;
public SkillPlayBtn S_SkillPlayButton1_SkillPlayBtn;
public UnityEngine.UI.Image S_SkillPlayButton1_Image;
public UnityEngine.UI.Image Image_Image;
public UnityEngine.UI.Image Icon_Image;
public UnityEngine.UI.Image RDImage_Image;
public UnityEngine.UI.Text Count_Text;
public UnityEngine.UI.Shadow Count_Shadow;
public UnityEngine.UI.ContentSizeFitter Count_ContentSizeFitter;
public UnityEngine.UI.Image SelectImg_Image;
public UnityEngine.UI.Image addimage_Image;
public UnityEngine.UI.Image xianshi_Image;
public UnityEngine.UI.Text openRemark_Text;
public UnityEngine.UI.Shadow openRemark_Shadow;
public UnityEngine.UI.ContentSizeFitter openRemark_ContentSizeFitter;
public UnityEngine.UI.Button S_SkillPlayButton2_Button;
public SkillPlayBtn S_SkillPlayButton2_SkillPlayBtn;
public UnityEngine.UI.Image S_SkillPlayButton2_Image;
public UnityEngine.UI.Image Image1_Image;
public UnityEngine.UI.Button S_SkillPlayButton3_Button;
public SkillPlayBtn S_SkillPlayButton3_SkillPlayBtn;
public UnityEngine.UI.Image S_SkillPlayButton3_Image;
public UnityEngine.UI.Image Image2_Image;
public UnityEngine.UI.Image S_CloseButton_Image;
public UnityEngine.UI.Button S_CloseButton_Button;
/// <summary>
/// HasVideoBtn is held only as an Image; no Button reference for it appears here.
/// </summary>
public UnityEngine.UI.Image HasVideoBtn_Image;
public UnityEngine.UI.Image StartButton1_Image;
public UnityEngine.UI.Button StartButton1_Button;
public UnityEngine.UI.Text Common_Start1_Text;
public UnityEngine.UI.Shadow Common_Start1_Shadow;
public UnityEngine.UI.ContentSizeFitter Common_Start1_ContentSizeFitter;
public UnityEngine.UI.Image FreePowerBtn_Image;
public UnityEngine.UI.Button FreePowerBtn_Button;
public UnityEngine.UI.Text FreePowerText_Text;
public UnityEngine.UI.Shadow FreePowerText_Shadow;
public UnityEngine.UI.ContentSizeFitter FreePowerText_ContentSizeFitter;
/// <summary>
/// Empty body; calling candy2 has no effect.
/// </summary>
public void candy2() {
}
}
