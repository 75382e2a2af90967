using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// An item slot of the bag (BeiBaoPanel): the item's icon and count, or for a timed item (id + 100) the time it has
// left; empty for icon 0. A tap on the slot shows the item in the panel's remark, whose Use button on a lives pack
// (12 = Love1, 13 = Love5) calls Res.
public class beibaoScript : MonoBehaviour
{
    public Image Icon;
    public Text Count;
    public GameObject TimeObj;
    public Text TimeCount;
    private int icon;

    public void SetIcon(int _icon, int count)
    {
        icon = _icon;
        Icon.gameObject.SetActive(icon > 0);
        Count.gameObject.SetActive(icon > 0 && icon < 100);
        TimeObj.SetActive(icon > 100);
        Icon.sprite = Util.GetResourcesSprite("Img/ShowIcon/boosters_icon_" + icon % 100, 284, 200);
        Count.text = "x" + count;
        TimeCount.text = count / 3600 + ":" + (count % 3600 / 60).ToString("00");
    }

    // The slot's button: the item's name and use from the item shop rows (Data/BuyDaojuChina).
    public void ClickIcon()
    {
        if (icon == 0)
        {
            return;
        }
        string dname = string.Empty;
        string dintro = string.Empty;
        foreach (Dictionary<string, string> row in Singleton<DataManager>.Instance.dDataBuyDaojuChina.Values)
        {
            if (row["iconid"] == (icon % 100).ToString())
            {
                dname = row["bname"];
                dintro = row["intro"];
            }
        }
        BeiBaoPanel.panel.ShowRemark(this, dname, dintro, icon % 100);
    }

    // Uses one lives pack of count lives (Love1 or Love5) and refreshes the bag.
    public void Res(int count)
    {
        if (count == 1)
        {
            Singleton<UserManager>.Instance.DelLove1();
        }
        else
        {
            Singleton<UserManager>.Instance.DelLove5();
        }
        Singleton<UserManager>.Instance.addPower(count);
        BeiBaoPanel.panel.Res();
    }
}
