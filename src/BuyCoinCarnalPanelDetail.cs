/*
 * Holds serialized references to the Unity UI components of one panel, so they can be assigned in
 * the Inspector. The class itself only stores them and never reads or changes them.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class BuyCoinCarnalPanelDetail
{
 public UnityEngine.UI.Image Image_Image;
 public UnityEngine.UI.Image S_CloseButton_Image;
 public UnityEngine.UI.Button S_CloseButton_Button;
 public UnityEngine.UI.Image PayButton_Image;
 public UnityEngine.UI.Button PayButton_Button;
 public UnityEngine.UI.Text Text_Text;
 public UnityEngine.UI.Shadow Text_Shadow;
 public UnityEngine.UI.Image Image2_Image;
 public UnityEngine.UI.Text SaleText_Text;
 public UnityEngine.UI.Image Titlebg_Image;
 public UnityEngine.UI.Text SaleTitle_Text;
 public UnityEngine.UI.Shadow SaleTitle_Shadow;
 public UnityEngine.UI.Text SaleText1_Text;

public void candy2()
 {
 }
}
