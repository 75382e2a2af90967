/*
 * References to a panel's UI components, one field per component, each named by its child object
 * followed by the component type. An object with several components, such as Count with a Text and
 * a Shadow, gets one field for each.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class BeiBaoPanelDetail
{
 public UnityEngine.UI.Text SaleTitle1_Text;
 public UnityEngine.UI.Shadow SaleTitle1_Shadow;
 public UnityEngine.UI.Image TitleBg_Image;
 public UnityEngine.UI.Image Image_Image;
 public UnityEngine.UI.Text Count_Text;
 public UnityEngine.UI.Shadow Count_Shadow;
 public UnityEngine.UI.Text Count2_Text;
 public UnityEngine.UI.Shadow Count2_Shadow;
 public UnityEngine.UI.Text Time_Text;
 public UnityEngine.UI.Shadow Time_Shadow;
 public UnityEngine.UI.GridLayoutGroup group_GridLayoutGroup;
 public UnityEngine.UI.Image bg1_Image;
 /// <summary>
 /// bg1 carries a ScrollRect and a Mask on the same object, the usual pairing that clips a
 /// scrolling area to its bounds.
 /// </summary>
 public UnityEngine.UI.ScrollRect bg1_ScrollRect;
 public UnityEngine.UI.Mask bg1_Mask;
 public UnityEngine.UI.Image bg_Image;
 public UnityEngine.UI.Text Name_Text;
 public UnityEngine.UI.Shadow Name_Shadow;
 /// <summary>
 /// The ContentSizeFitter on Name, as on Remark and Name1, resizes that text's rect to its content.
 /// </summary>
 public UnityEngine.UI.ContentSizeFitter Name_ContentSizeFitter;
 public UnityEngine.UI.Text Remark_Text;
 public UnityEngine.UI.Shadow Remark_Shadow;
 public UnityEngine.UI.ContentSizeFitter Remark_ContentSizeFitter;
 public UnityEngine.UI.Text Name1_Text;
 public UnityEngine.UI.Shadow Name1_Shadow;
 public UnityEngine.UI.ContentSizeFitter Name1_ContentSizeFitter;
 public UnityEngine.UI.Image UseBtn_Image;
 public UnityEngine.UI.Button UseBtn_Button;
 public UnityEngine.UI.Image S_CloseButton_Image;
 public UnityEngine.UI.Button S_CloseButton_Button;
 public UnityEngine.UI.Image Panel_Image;
}
