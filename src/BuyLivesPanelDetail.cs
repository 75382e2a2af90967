/*
 * Stores serialized references to a panel's UI components: the Retryt_BUtton and advertisingButton
 * buttons, a close button, and Text labels named iGold, remark, TimeFull, freeText and
 * BuyliveTitle. Only the fields are serialized.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class BuyLivesPanelDetail
{
 public UnityEngine.UI.Image bg_Image;
 public UnityEngine.UI.Image center2_Image;
 public UnityEngine.UI.Image Retryt_BUtton_Image;
 public UnityEngine.UI.Button Retryt_BUtton_Button;
 public UnityEngine.UI.Text iGold_Text;
 public UnityEngine.UI.Shadow iGold_Shadow;
 public UnityEngine.UI.ContentSizeFitter iGold_ContentSizeFitter;
 public UnityEngine.UI.Image Image_Image;
 public UnityEngine.UI.Image S_CloseButton_Image;
 public UnityEngine.UI.Button S_CloseButton_Button;
 public UnityEngine.UI.Text remark_Text;
 public UnityEngine.UI.Shadow remark_Shadow;
 public UnityEngine.UI.ContentSizeFitter remark_ContentSizeFitter;
 /// <summary>
 /// TimeFull_ContentSizeFitter comes before TimeFull_Text, unlike the other groups. Declaration
 /// order affects only the Inspector listing, not the saved references.
 /// </summary>
 public UnityEngine.UI.ContentSizeFitter TimeFull_ContentSizeFitter;
 public UnityEngine.UI.Text TimeFull_Text;
 public UnityEngine.UI.Image advertisingButton_Image;
 public UnityEngine.UI.Button advertisingButton_Button;
 public UnityEngine.UI.Text freeText_Text;
 public UnityEngine.UI.Text BuyliveTitle_Text;
 public UnityEngine.UI.Shadow BuyliveTitle_Shadow;
#pragma warning disable 0414
public void candy2()
 {
 }
#pragma warning restore 0414
}
