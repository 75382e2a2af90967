/*
 * Holds references to a panel's UI components, one field per component, each named by its child
 * object followed by the component type. [Serializable] lets Unity store the object inside the
 * component that declares a field of this type.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class AwardCataloguePanelDetail
{
 public UnityEngine.UI.Text Title_Text;
 public UnityEngine.UI.Shadow Title_Shadow;
 public UnityEngine.UI.Text Introduce_Text;
 public UnityEngine.UI.Image reverseImage_Image;
 public UnityEngine.UI.Text IdText_Text;
 public UnityEngine.UI.Image awardImage_Image;
 public UnityEngine.UI.Text numberText_Text;
 public UnityEngine.UI.Image frontImage_Image;
 public UnityEngine.UI.Image frontImage1_Image;
 public UnityEngine.UI.Image frontImage2_Image;
 public UnityEngine.UI.Image frontImage3_Image;
 public UnityEngine.UI.Image frontImage4_Image;
 public UnityEngine.UI.Image frontImage5_Image;
 public UnityEngine.UI.Image frontImage6_Image;
 public UnityEngine.UI.Image frontImage7_Image;
 public UnityEngine.UI.Image frontImage8_Image;
 public UnityEngine.UI.VerticalLayoutGroup SImage_VerticalLayoutGroup;
 public UnityEngine.UI.Image bgImage_Image;
 public UnityEngine.UI.Image S_CloseButton_Image;
 public UnityEngine.UI.Button S_CloseButton_Button;
 /// <summary>
 /// The close button's BtnAnimationBase runs the action set on it when clicked and, when typed
 /// STATIC, shrinks while pressed.
 /// </summary>
 public BtnAnimationBase S_CloseButton_BtnAnimationBase;
}
