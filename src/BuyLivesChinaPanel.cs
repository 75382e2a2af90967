using System.Collections.Generic;
using UnityEngine;

// Buys lives with gold in the China build (the lives row of Data/BuyDaojuChina, icon 7: iCount lives for price gold),
// as BuyLivesPanel does; short of gold it opens the China shop.
public class BuyLivesChinaPanel : BuyLivesChinaPanelBase
{
    public static BuyLivesChinaPanel panel;
    private int price;
    private int count;

    public override void InitUI()
    {
        panel = this;
        foreach (Dictionary<string, string> row in Singleton<DataManager>.Instance.dDataBuyDaojuChina.Values)
        {
            if (row["iconid"] == "7")
            {
                price = int.Parse(row["price"]);
                count = int.Parse(row["iCount"]);
            }
        }
        detail.iGold_Text.text = price.ToString();
    }

    public override void OnRetrytBtn()
    {
        if (Singleton<UserManager>.Instance.getGold() < price)
        {
            UI.Instance.OpenPanel(UIPanelType.BuyChina);
            return;
        }
        Singleton<UserManager>.Instance.buyPower(price, count);
        UI.Instance.ClosePanel(true, false);
    }
}
