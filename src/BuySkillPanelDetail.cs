/*
 * Holds serialized references to a panel's UI components: a skill icon, a BuyButton, an S_Close
 * button, and title, remark and gold Text labels, some with Shadow and ContentSizeFitter. The
 * class only stores these.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class BuySkillPanelDetail
{
 public UnityEngine.UI.Image bg_Image;
 public UnityEngine.UI.Image Skillicon_Image;
 public UnityEngine.UI.Image boosters_x1_Image;
 public UnityEngine.UI.Image Titlebg_Image;
 public UnityEngine.UI.Image Image_Image;
 public UnityEngine.UI.Text SKILLBUYTITLE_Text;
 public UnityEngine.UI.Shadow SKILLBUYTITLE_Shadow;
 public UnityEngine.UI.ContentSizeFitter SKILLBUYTITLE_ContentSizeFitter;
 public UnityEngine.UI.Image BuyButton_Image;
 /// <summary>
 /// BuyButton_Button and S_Close_Button are the two Button fields here. The close button is named
 /// S_Close, not S_CloseButton as in the other panel classes.
 /// </summary>
 public UnityEngine.UI.Button BuyButton_Button;
 public UnityEngine.UI.Text RetryText_Text;
 public UnityEngine.UI.Text Gold_Text;
 public UnityEngine.UI.Shadow Gold_Shadow;
 public UnityEngine.UI.ContentSizeFitter Gold_ContentSizeFitter;
 public UnityEngine.UI.Image S_Close_Image;
 public UnityEngine.UI.Button S_Close_Button;
 public UnityEngine.UI.Text SKILLBUYREMARK_Text;
 public UnityEngine.UI.Image GoldShow_Image;
 public UnityEngine.UI.Image GoldIcon_Image;
 public UnityEngine.UI.Text GoldText_Text;
 public UnityEngine.UI.Shadow GoldText_Shadow;

public void candy2()
 {
 }
}
