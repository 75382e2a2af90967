/*
 * Serializable references with the same fields as WinChinaPanelDetail except the close button,
 * which is named CloseBtn here instead of S_CloseButton. Code moved between the two types needs
 * the other name. It holds title, star, added-value, next, close, score, line and box references.
 */
using System;
using UnityEngine.UI;

[Serializable]
public class WinUIChinaPanelDetail
{
    public Image Panel_Image;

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

    public Image Image_Image;

    public Text ChinaAddText_Text;

    public Shadow ChinaAddText_Shadow;

    public ContentSizeFitter ChinaAddText_ContentSizeFitter;

    public Text ChinaAddText1_Text;

    public Shadow ChinaAddText1_Shadow;

    public ContentSizeFitter ChinaAddText1_ContentSizeFitter;

    public Image NextBtn_Image;

    public Button NextBtn_Button;

    public Text Win_InterFace_Next_Text;

    public Shadow Win_InterFace_Next_Shadow;

    public ContentSizeFitter Win_InterFace_Next_ContentSizeFitter;

    /// <summary>
    /// The close button fields are the only ones that differ in name from WinChinaPanelDetail.
    /// </summary>
    public Image CloseBtn_Image;

    public Button CloseBtn_Button;

    public Text Score_Text;

    public Shadow Score_Shadow;

    public ContentSizeFitter Score_ContentSizeFitter;

    public Text Win_InterFace_Score_Text;

    public Shadow Win_InterFace_Score_Shadow;

    public ContentSizeFitter Win_InterFace_Score_ContentSizeFitter;

    public Image line_Image;

    public Image startbg_Image;

    public Text Score1_Text;

    public Shadow Score1_Shadow;

    public ContentSizeFitter Score1_ContentSizeFitter;

    public Image box_Image;
}
