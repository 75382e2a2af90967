/*
 * A serializable set of references for a terms panel. It holds a scroll view with a mask, a
 * Content text sized by a ContentSizeFitter, a title, and close and OK buttons with their images
 * and label.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class TermsOfServicePanelDetail
{
    public Image BgImage_Image;

    public ScrollRect ScrollView_ScrollRect;

    public Image ScrollView_Image;

    public Mask Viewport_Mask;

    public Image Viewport_Image;

    public Text Content_Text;

    public ContentSizeFitter Content_ContentSizeFitter;

    public Text Title_Text;

    /// <summary>
    /// Title_Shadows is an array, so the title can carry several Shadow or Outline components.
    /// </summary>
    public Shadow[] Title_Shadows;

    public Image S_CloseButton_Image;

    public Button S_CloseButton_Button;

    public Image OKButton_Image;

    public Button OKButton_Button;

    public Text OkText_Text;

    public void candy2()
    {
    }
}
