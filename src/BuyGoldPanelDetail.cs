/*
 * Collects serialized references to the UI components of a large panel. It holds several scrolling
 * areas built from ScrollRect, RectMask2D and GridLayoutGroup fields, rows of buttons with their
 * images and labels, and many Text labels paired with Shadow and ContentSizeFitter components. The
 * class only stores these references, and Unity fills them from saved Inspector assignments when
 * the owning object loads.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class BuyGoldPanelDetail
{
 public UnityEngine.UI.Image BgImage_Image;
 public UnityEngine.UI.Image titleImage_Image;
 public UnityEngine.UI.Text tText_Text;
 public UnityEngine.UI.Shadow tText_Shadow;
 /// <summary>
 /// A RawImage draws a Texture instead of a Sprite, so code that changes it sets its texture.
 /// </summary>
 public UnityEngine.UI.RawImage rawImage_RawImage;
 public UnityEngine.UI.Image S_CloseButton_Image;
 public UnityEngine.UI.Button S_CloseButton_Button;
 public UnityEngine.UI.Image bg2Image2_Image;
 public UnityEngine.UI.Image bg_Image;
 public UnityEngine.UI.Image goldbg11_Image;
 /// <summary>
 /// A RectMask2D clips its object's children to that object's rectangle; goldbg11, libao, goldbg13,
 /// daoju and goldbg each have one.
 /// </summary>
 public UnityEngine.UI.RectMask2D goldbg11_RectMask2D;
 /// <summary>
 /// A ScrollRect moves its content rectangle in response to drag and scroll input; there are three,
 /// on goldbg12, goldbg13 and goldbg.
 /// </summary>
 public UnityEngine.UI.ScrollRect goldbg12_ScrollRect;
 public UnityEngine.UI.GridLayoutGroup Buygrld_GridLayoutGroup;
 /// <summary>
 /// A ContentSizeFitter resizes its RectTransform to the preferred size reported by layout
 /// components on the same object, such as a GridLayoutGroup.
 /// </summary>
 public UnityEngine.UI.ContentSizeFitter Buygrld_ContentSizeFitter;
 public UnityEngine.UI.Image bgImage_Image;
 public UnityEngine.UI.Image iconImage_Image;
 public UnityEngine.UI.Text sRemark_Text;
 public UnityEngine.UI.Text MMoney_Text;
 public UnityEngine.UI.Shadow MMoney_Shadow;
 public UnityEngine.UI.ContentSizeFitter MMoney_ContentSizeFitter;
 public UnityEngine.UI.Text timeText_Text;
 public UnityEngine.UI.Text PayKeyText_Text;
 public UnityEngine.UI.Image energy_Image;
 public UnityEngine.UI.Image Image1_Image;
 public UnityEngine.UI.Image Image2_Image;
 public UnityEngine.UI.Image Image3_Image;
 public UnityEngine.UI.Image Image4_Image;
 public UnityEngine.UI.Image Image5_Image;
#pragma warning disable 0414
 /// <summary>
 /// Lgold_BuyGoldeUI_Lgold is the only field with a project type. Unity stores it as an object
 /// reference when that type derives from UnityEngine.Object, and as nested data when it is a
 /// serializable plain class.
 /// </summary>
 public BuyGoldeUI_Lgold Lgold_BuyGoldeUI_Lgold;
#pragma warning restore 0414
 public UnityEngine.UI.Image giveBg_Image;
 public UnityEngine.UI.Image giveGBImage_Image;
 public UnityEngine.UI.Text GBnumberText_Text;
 public UnityEngine.UI.Image giveLiveImage_Image;
 public UnityEngine.UI.Text LivenumberText_Text;
 public UnityEngine.UI.Image saleBg_Image;
 public UnityEngine.UI.Image addImage_Image;
 public UnityEngine.UI.Image ADiconImage_Image;
 public UnityEngine.UI.Text ADsRemark_Text;
 public UnityEngine.UI.Text ADMMoney_Text;
 public UnityEngine.UI.Shadow ADMMoney_Shadow;
 public UnityEngine.UI.ContentSizeFitter ADMMoney_ContentSizeFitter;
 public UnityEngine.UI.Text ADPayKeyText_Text;
 public UnityEngine.UI.Image libao_Image;
 public UnityEngine.UI.RectMask2D libao_RectMask2D;
 public UnityEngine.UI.Image goldbg13_Image;
 public UnityEngine.UI.ScrollRect goldbg13_ScrollRect;
 public UnityEngine.UI.RectMask2D goldbg13_RectMask2D;
 public UnityEngine.UI.GridLayoutGroup Buygrld11_GridLayoutGroup;
 /// <summary>
 /// S_lbButton, S_lbButton2 and S_lbButton3 each pair an Image with a Button, and SL1Text, SL2Text
 /// and SL3Text follow them. Click handlers go on the Button fields, since Image has no onClick.
 /// </summary>
 public UnityEngine.UI.Image S_lbButton_Image;
 public UnityEngine.UI.Button S_lbButton_Button;
 public UnityEngine.UI.Image Image_Image;
 public UnityEngine.UI.Text SL1Text_Text;
 public UnityEngine.UI.Image S_lbButton2_Image;
 public UnityEngine.UI.Button S_lbButton2_Button;
 public UnityEngine.UI.Text SL2Text_Text;
 public UnityEngine.UI.Image S_lbButton3_Image;
 public UnityEngine.UI.Button S_lbButton3_Button;
 public UnityEngine.UI.Text SL3Text_Text;
 public UnityEngine.UI.Image daoju_Image;
 public UnityEngine.UI.RectMask2D daoju_RectMask2D;
 public UnityEngine.UI.Image goldbg_Image;
 public UnityEngine.UI.ScrollRect goldbg_ScrollRect;
 public UnityEngine.UI.RectMask2D goldbg_RectMask2D;
 public UnityEngine.UI.Text Title12_Text;
 public UnityEngine.UI.Shadow Title12_Shadow;
 public UnityEngine.UI.ContentSizeFitter Title12_ContentSizeFitter;
 public UnityEngine.UI.Text Title4_Text;
 public UnityEngine.UI.Shadow Title4_Shadow;
 public UnityEngine.UI.ContentSizeFitter Title4_ContentSizeFitter;
 public UnityEngine.UI.Text Title5_Text;
 public UnityEngine.UI.Shadow Title5_Shadow;
 public UnityEngine.UI.ContentSizeFitter Title5_ContentSizeFitter;
 public UnityEngine.UI.Text gbtext_Text;
 public UnityEngine.UI.Shadow gbtext_Shadow;
 public UnityEngine.UI.ContentSizeFitter gbtext_ContentSizeFitter;
 public UnityEngine.UI.Image Right_Image;
 public UnityEngine.UI.GridLayoutGroup GoldGame_GridLayoutGroup;
 public UnityEngine.UI.Image GoldIcon_Image;
 public UnityEngine.UI.Image S_TButton_Image;
 public UnityEngine.UI.Button S_TButton_Button;
 public UnityEngine.UI.Text Title11_Text;
 public UnityEngine.UI.Shadow Title11_Shadow;
 public UnityEngine.UI.ContentSizeFitter Title11_ContentSizeFitter;
 public UnityEngine.UI.Image S_TButton1_Image;
 public UnityEngine.UI.Button S_TButton1_Button;
 public UnityEngine.UI.Image S_TButton2_Image;
 public UnityEngine.UI.Button S_TButton2_Button;
 public UnityEngine.UI.Text Title13_Text;
 public UnityEngine.UI.Shadow Title13_Shadow;
 public UnityEngine.UI.ContentSizeFitter Title13_ContentSizeFitter;

public void candy2()
 {
 }
}
