/*
 * Serializes references to a panel's UI components, mostly the same set as BuyDaojuLb1PanelDetail
 * plus a Shadow on SaleText1. The class only stores them.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class BuyDaojuLb2PanelDetail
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
 public UnityEngine.UI.Text original_Text;
 public UnityEngine.UI.Shadow original_Shadow;
 public UnityEngine.UI.ContentSizeFitter original_ContentSizeFitter;
 public UnityEngine.UI.GridLayoutGroup GameObject_GridLayoutGroup;
 public UnityEngine.UI.Text SaleText1_Text;
 /// <summary>
 /// Unity matches saved data by field name, so renaming or removing a field drops the reference
 /// that was stored under the old name.
 /// </summary>
 public UnityEngine.UI.Shadow SaleText1_Shadow;
 public UnityEngine.UI.Image Image1_Image;
 public UnityEngine.UI.Image Titlebg_Image;
 public UnityEngine.UI.Text SaleTitle_Text;
 public UnityEngine.UI.Shadow SaleTitle_Shadow;

public void candy2()
 {
 }
}
