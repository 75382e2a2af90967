/*
 * Holds references for a LoseBuyStep panel: several decorative images, BuyTitle, BuyTitle1 to
 * BuyTitle3 and Count1 labels, a Buy button with a money icon and an iGold price label, a Free
 * button, a CloseTime label, a close button, and a GoldShow group with an icon and GoldText. Most
 * labels pair a Text with a Shadow, and many also have a ContentSizeFitter. No behaviour is
 * defined beyond the empty candy2.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

[Serializable]
public class LoseBuyStepPanelDetail
{
    // Generate class
    public Image bgImage_Image;

    public Image Lose2_Image;

    public Image bitImage_Image;

    public Image titleImage_Image;

    public Text tText_Text;

    public Shadow tText_Shadow;

    public Text BuyTitle1_Text;

    public Shadow BuyTitle1_Shadow;

    public ContentSizeFitter BuyTitle1_ContentSizeFitter;

    public Image Image_Image;

    public Text Count1_Text;

    public Shadow Count1_Shadow;

    public ContentSizeFitter Count1_ContentSizeFitter;

    public Image bitmap_Image;

    public Text BuyTitle2_Text;

    public Shadow BuyTitle2_Shadow;

    public ContentSizeFitter BuyTitle2_ContentSizeFitter;

    public Text BuyTitle3_Text;

    public Shadow BuyTitle3_Shadow;

    public ContentSizeFitter BuyTitle3_ContentSizeFitter;

    public Text Text_Text;

    public Shadow Text_Shadow;

    public Image Image1_Image;

    public Image Buy_Button_Image;

    public Button Buy_Button_Button;

    public Image moneyico_Image;

    /// <summary>
    /// Because iGold has a ContentSizeFitter, a longer amount widens the label instead of being cut
    /// off, so neighbours such as moneyico need room for it.
    /// </summary>
    public Text iGold_Text;

    public Shadow iGold_Shadow;

    public ContentSizeFitter iGold_ContentSizeFitter;

    public Image S_CloseButton_Image;

    public Button S_CloseButton_Button;

    public Image Image3_Image;

    public Text BuyTitle_Text;

    public Shadow BuyTitle_Shadow;

    public ContentSizeFitter BuyTitle_ContentSizeFitter;

    public Text CloseTime_Text;

    public Shadow CloseTime_Shadow;

    public ContentSizeFitter CloseTime_ContentSizeFitter;

    public Image FreeBtn_Image;

    public Button FreeBtn_Button;

    public Text free_Text;

    public Shadow free_Shadow;

    public ContentSizeFitter free_ContentSizeFitter;

    public Text GuLi_Text;

    public Shadow GuLi_Shadow;

    public Image GoldShow_Image;

    public Image GoldIcon_Image;

    /// <summary>
    /// GoldText_Text has a Shadow but no ContentSizeFitter, so its rectangle stays fixed whatever
    /// the length of the value.
    /// </summary>
    public Text GoldText_Text;

    public Shadow GoldText_Shadow;



// Add custom code here......
        
    #region 自定义方法

    public void candy2(){}
        
    #endregion
}
