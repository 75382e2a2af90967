/*
 * Localizes the terms-of-service title and OK text through DataManager when the panel opens, and
 * closes the panel when OK is pressed.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class TermsOfServicePanel : TermsOfServicePanelBase {

	public static TermsOfServicePanel panel;
	public Text title,ok;

	public void candy2(){

	}

	public override void InitUI()
	{
		panel = this;
		InitLanguageFont ();
    }
    public void InitLanguageFont()
    {
		// Both texts use LanguageColor entries 0 and 1 and the "Public" group, each with its own
		// text key.
		Singleton<DataManager>.Instance.SetLanguageFont (title, Singleton<DataManager>.Instance.LanguageColor [0], Singleton<DataManager>.Instance.LanguageColor [1], 0, "TermsOfService_title", "Public");
		Singleton<DataManager>.Instance.SetLanguageFont (ok, Singleton<DataManager>.Instance.LanguageColor [0], Singleton<DataManager>.Instance.LanguageColor [1], 0, "TermsOfService_ok", "Public");
    }
	public override void OnOKButton()
	{
		UI.Instance.ClosePanel(true, false);
	}

}
