/*
 * A serializable holder, stored by Unity, of references to the sale panel's background and title
 * images, pay and close buttons, and sale texts with their shadows. Panel code reads these fields,
 * and the class adds no behaviour of its own.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class SuperSalePanelDetail
{
    public Image bgImage_ft_Image;

    public Image Image1_ft_Image;

    public Image Image2_ft_Image;

    public Image Image3_ft_Image;

    public Image Image_ft_Image;

    public Button PayButton_Button;

    public Image PayButton_Image;

    public Image S_CloseButton_ft_Image;

    public Button S_CloseButton_ft_Button;

    public Text SaleText_ft_Text;

    public Text ReText_ft_Text;

    public Shadow ReText_ft_Shadow;

    public Text Text_ft_Text;

    public Shadow Text_ft_Shadow;

    public Image titleImage_ft_Image;

    /// <summary>
    /// The three fly images are references separate from Image1 to Image3 above.
    /// </summary>
    public Image fly_Image1_ft_Image;

    public Image fly_Image2_ft_Image;

    public Image fly_Image3_ft_Image;

    public void candy2()
    {
    }
}
