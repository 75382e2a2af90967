/*
 * Holds login-panel references in two sets: after SignInPanel come a Sign button and chengjiu and
 * paihang buttons, and after SignOutPanel come the same two buttons with a 1 suffix. A close
 * button and a title complete the class; candy2 is empty.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

[Serializable]
public class LoginPanelDetail
{
	// Generate class
	public Image bg_Image;

	public Image S_CloseButton_Image;

	public Button S_CloseButton_Button;

	public Text tiltle_Text;

	public Image SignInPanel_Image;

	public Image SignButton_Image;

	public Button SignButton_Button;

	public Text SignText_Text;

	public Image chengjiuBtn_Image;

	public Button chengjiuBtn_Button;

	public Text chengjiuText_Text;

	public Image paihangBtn_Image;

	public Button paihangBtn_Button;

	public Text paihangText_Text;

	public Image SignOutPanel_Image;

	/// <summary>
	/// These 1-suffixed fields are separate components from chengjiuBtn and paihangBtn, so each set
	/// needs its own listeners and text updates.
	/// </summary>
	public Image chengjiuBtn1_Image;

	public Button chengjiuBtn1_Button;

	public Text chengjiuText1_Text;

	public Image paihangBtn1_Image;

	public Button paihangBtn1_Button;

	public Text paihangText1_Text;



// Add custom code here......
        
    #region 自定义方法

    public void candy2(){}
        
    #endregion
}
