/*
 * Serializable references for a small panel: one close button with its image and one text.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class activityPanelDetail
{
    public Image CloseButton_Image;

    public Button CloseButton_Button;

    public Text Text_Text;
}
