/*
 * Holds serialized references to a panel's UI components. These are background and center images,
 * several Text labels that each have a Shadow and mostly a ContentSizeFitter, a RetrytBtn button
 * and a close button. Unlike most of the other panel classes, it declares no method, only fields.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class BuyLivesChinaPanelDetail
{
 public UnityEngine.UI.Image Panel_Image;
 public UnityEngine.UI.Image bg_Image;
 public UnityEngine.UI.Image center_Image;
 public UnityEngine.UI.Text iGold2_Text;
 public UnityEngine.UI.Shadow iGold2_Shadow;
 public UnityEngine.UI.ContentSizeFitter iGold2_ContentSizeFitter;
 public UnityEngine.UI.Text Full_Text;
 public UnityEngine.UI.Shadow Full_Shadow;
 public UnityEngine.UI.ContentSizeFitter Full_ContentSizeFitter;
 public UnityEngine.UI.Text TimeFull_Text;
 public UnityEngine.UI.Shadow TimeFull_Shadow;
 public UnityEngine.UI.ContentSizeFitter TimeFull_ContentSizeFitter;
 public UnityEngine.UI.Text remark_Text;
 public UnityEngine.UI.Shadow remark_Shadow;
 public UnityEngine.UI.ContentSizeFitter remark_ContentSizeFitter;
 /// <summary>
 /// RetrytBtn_Button and S_CloseButton_Button are this panel's only Button fields, so any click
 /// response must be attached to one of them.
 /// </summary>
 public UnityEngine.UI.Image RetrytBtn_Image;
 public UnityEngine.UI.Button RetrytBtn_Button;
 public UnityEngine.UI.Text RetryText_Text;
 public UnityEngine.UI.Shadow RetryText_Shadow;
 public UnityEngine.UI.Image Image_Image;
 public UnityEngine.UI.Text iGold_Text;
 public UnityEngine.UI.Shadow iGold_Shadow;
 public UnityEngine.UI.ContentSizeFitter iGold_ContentSizeFitter;
 public UnityEngine.UI.Text RetryText2_Text;
 public UnityEngine.UI.Image Wuzhe_Image;
 public UnityEngine.UI.Text RetryText3_Text;
 public UnityEngine.UI.Image S_CloseButton_Image;
 public UnityEngine.UI.Button S_CloseButton_Button;
 public UnityEngine.UI.Text RetryText1_Text;
 public UnityEngine.UI.Shadow RetryText1_Shadow;
}
