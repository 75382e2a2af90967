/*
 * References an invite panel's UI: a masked scroll area whose entries Livegrid lays out, an LLives
 * reference with an icon, a label and a select button, select-all and continue buttons, a close
 * button, and a shadowed, self-sizing title. The class has no logic of its own, and candy2 is
 * empty.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

[Serializable]
public class InvitePanelDetail
{
    // Generate class
    public Image bg_Image;

    public Image center_Image;

    public Image Image_Image;

    public Image lives_img_ask_2_Image;

    public ScrollRect lives_img_ask_2_ScrollRect;

    public Mask lives_img_ask_2_Mask;

    /// <summary>
    /// GridLayoutGroup places each child in an equal cell and overrides the child's own
    /// RectTransform position, so entries added under it need no manual placement.
    /// </summary>
    public GridLayoutGroup Livegrid_GridLayoutGroup;

    public LLives LLives_LLives;

    public Image PeopleIcon_Image;

    public Text Text_Text;

    public Image SelectBtn_Image;

    public Button SelectBtn_Button;

    public Image lives_img_ask_3_Image;

    public Image Titlebg_Image;

    public Text SKILLBUYTITLE_Text;

    public Shadow SKILLBUYTITLE_Shadow;

    public ContentSizeFitter SKILLBUYTITLE_ContentSizeFitter;

    public Image Continue_Button_Image;

    public Button Continue_Button_Button;

    public Text text_Text;

    public Shadow text_Shadow;

    public ContentSizeFitter text_ContentSizeFitter;

    public Image S_CloseButton_Image;

    public Button S_CloseButton_Button;

    public Text SelectAllText_Text;

    public Image SelectAllBtn_Image;

    public Button SelectAllBtn_Button;


    // Add custom code here......

    #region 自定义方法

    public void candy2(){}

    #endregion
}
