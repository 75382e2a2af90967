/*
 * Rewarded video offer. Closing sets bBuyLivesUI before dismissing the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoogleVideoPanel : GoogleVideoPanelBase
{
    public static GoogleVideoPanel panel;
    public override void InitUI()
    {
        panel = this;
    }
    public override void OnRetryt_Button()
    {
        // The video callback fires directly only in the Windows editor or player; elsewhere this
        // button does nothing in this panel.
        if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
        {
            PayManager.pay.VideoCallBack("google");
        }

    }
    public override void OnS_CloseButton()
    {
        Singleton<DataManager>.Instance.bBuyLivesUI = true;
        UI.Instance.ClosePanel(true, false);
    }
}
