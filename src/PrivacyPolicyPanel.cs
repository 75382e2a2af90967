/*
 * Privacy policy notice that sets its localized title and OK text on init. OK only closes it, and
 * nothing is stored.
 */
using UnityEngine;
using UnityEngine.UI;

public class PrivacyPolicyPanel : PrivacyPolicyPanelBase
{

    public static PrivacyPolicyPanel panel;

    public Text title;
    public Text ok;

    public override void InitUI()
    {
        panel = this;
        InitLanguageFont();
    }

    public void InitLanguageFont()
    {
        // Both labels use LanguageColor 0 and 1.
        Singleton<DataManager>.Instance.SetLanguageFont(title, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[1], 0, "PrivacyPolicy_title", "Public");
        Singleton<DataManager>.Instance.SetLanguageFont(ok, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[1], 0, "PrivacyPolicy_ok", "Public");
    }

    public override void OnOKButton()
    {
        UI.Instance.ClosePanel();
    }

    public void candy2()
    {

    }
}
