/*
 * InitUI finds the lives row and shows its price. The Retry button spends that price for count
 * lives, or opens the gold shop and leaves this panel open when gold falls short. The video button
 * grants the reward at once on Windows and otherwise asks PayManager to show a video.
 */
using System.Collections.Generic;
using UnityEngine;

// Buys lives with gold (the lives row of Data/BuyDaoJuGoogle, icon 7: iCount lives for price gold), or one more for a
// video ("FreePower", rewarded by PayManager).
public class BuyLivesPanel : BuyLivesPanelBase
{
    public static BuyLivesPanel panel;
    private int price;
    private int count;

    public override void InitUI()
    {
        panel = this;
        Dictionary<string, string> row = null;
        // Every row is scanned; if several carry icon 7, the last one met wins.
        foreach (Dictionary<string, string> r in Singleton<DataManager>.Instance.dDataBuyDaojuGoogle.Values)
        {
            if (r["iconid"] == "7")
            {
                row = r;
            }
        }
        price = int.Parse(row["price"]);
        count = int.Parse(row["iCount"]);
        detail.iGold_Text.text = price.ToString();
    }

    public override void OnRetryt_BUtton()
    {
        if (Singleton<UserManager>.Instance.getGold() < price)
        {
            UI.Instance.OpenPanel(UIPanelType.BuyGold);
            return;
        }
        Singleton<UserManager>.Instance.buyPower(price, count);
        UI.Instance.ClosePanel(true, false);
    }

    public override void OnadvertisingButton()
    {
        // The Windows editor and player show no video: the panel closes and the reward callback
        // runs directly.
        if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
        {
            UI.Instance.ClosePanel();
            PayManager.pay.VideoCallBack("FreePower");
        }
        else
        {
            PayManager.pay.showVideo("FreePower");
        }
    }
}
