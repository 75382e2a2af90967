/*
 * Serializable references for the main win panel. It holds the level title, two sets of star
 * images, next and close buttons, and a scrolling grid of share icons with a level-icon component.
 * It also has head, name and ranking fields, and score, high-score and best-score labels. Most
 * labels come as Text, Shadow and ContentSizeFitter triples that share a prefix.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class WinPanelDetail
{
    public Image bg_Image;

    public Image center_Image;

    public Image Titlebg_Image;

    public Text Level_Interface_Level_S_Text;

    public Shadow Level_Interface_Level_S_Shadow;

    public ContentSizeFitter Level_Interface_Level_S_ContentSizeFitter;

    public Image star31_Image;

    public Image star21_Image;

    public Image star11_Image;

    public Image star1_Image;

    public Image star2_Image;

    public Image star3_Image;

    public Image Next_Button_Image;

    public Button Next_Button_Button;

    public Text Win_InterFace_Next_Text;

    public Shadow Win_InterFace_Next_Shadow;

    public ContentSizeFitter Win_InterFace_Next_ContentSizeFitter;

    public Image S_CloseButton_Image;

    public Button S_CloseButton_Button;

    public Image WinUI_FacebookShare_Image;

    public Image FaceImg_Image;

    public Mask FaceImg_Mask;

    /// <summary>
    /// FaceImg carries an Image, a Mask and a ScrollRect, so content under it is clipped to the
    /// image and can scroll.
    /// </summary>
    public ScrollRect FaceImg_ScrollRect;

    /// <summary>
    /// The GridLayoutGroup on IconObjList arranges that object's children in a grid.
    /// </summary>
    public GridLayoutGroup IconObjList_GridLayoutGroup;

    public Image WinUI_FacebookShareIcon_Image;

    public FaceBookLevelIcon WinUI_FacebookShareIcon_FaceBookLevelIcon;

    public Image HeadIcon_Image;

    public Image Image_Image;

    public Image LevelImage_Image;

    public Text FacebookRankingText_Text;

    public Shadow FacebookRankingText_Shadow;

    public ContentSizeFitter FacebookRankingText_ContentSizeFitter;

    public Text Name_Text;

    public Shadow Name_Shadow;

    public ContentSizeFitter Name_ContentSizeFitter;

    /// <summary>
    /// Score has a Text and a ContentSizeFitter but no Shadow field, unlike the labels around it.
    /// </summary>
    public Text Score_Text;

    public ContentSizeFitter Score_ContentSizeFitter;

    public Image FShare_Button_Image;

    public Button FShare_Button_Button;

    public Text Win_InterFace_Share_Text;

    public Shadow Win_InterFace_Share_Shadow;

    public ContentSizeFitter Win_InterFace_Share_ContentSizeFitter;

    public Text Win_InterFace_Score_Text;

    public Shadow Win_InterFace_Score_Shadow;

    public ContentSizeFitter Win_InterFace_Score_ContentSizeFitter;

    public Text Win_InterFace_HighScore_Text;

    public Shadow Win_InterFace_HighScore_Shadow;

    public ContentSizeFitter Win_InterFace_HighScore_ContentSizeFitter;

    public Text BestScore_Text;

    public Shadow BestScore_Shadow;

    public ContentSizeFitter BestScore_ContentSizeFitter;

    /// <summary>
    /// ChinaAddText also appears in the China win panels with the same triple of fields.
    /// </summary>
    public Text ChinaAddText_Text;

    public Shadow ChinaAddText_Shadow;

    public ContentSizeFitter ChinaAddText_ContentSizeFitter;
}
