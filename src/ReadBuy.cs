using UnityEngine;
using UnityEngine.UI;

// Confirms a shop item (BuyChinaDaoju / ByGoogleDaoJu.ClickBuyDaoju put it in DataManager.BuySkill*): shows it and
// buys it with gold, or with too little gold opens the gold shop.
public class ReadBuy : BaseUI
{
    public static ReadBuy action;
    public Text Name;
    public Text Remark;
    public Image Icon;
    public Text Count;
    public Text Gold;

    public override EnumUIType GetUIType()
    {
        return EnumUIType.ReadBuy;
    }

    public override void OnStart()
    {
        action = this;
        DataManager data = Singleton<DataManager>.Instance;
        Name.text = data.BuySkillName;
        Remark.text = data.BuySkillIntro;
        Count.text = "x" + data.BuySkillCount;
        Gold.text = data.BuySkillMoney.ToString();
        Icon.sprite = Util.GetResourcesSprite("Img/ShowIcon/boosters_icon_" + data.BuySkillIndex, 284, 200);
    }

    // The buy button. Icon 7 is lives; 1-5 are the in-level boosters and 9-11 the play boosters, in Put_SkillType order.
    public void Buy()
    {
        DataManager data = Singleton<DataManager>.Instance;
        CloseUI(false);
        if (Singleton<UserManager>.Instance.getGold() < data.BuySkillMoney)
        {
            UI.Instance.OpenPanel(data.b_isGoolge ? UIPanelType.BuyGold : UIPanelType.BuyChina);
        }
        else if (data.BuySkillIndex == 7)
        {
            Singleton<UserManager>.Instance.buyPower(data.BuySkillMoney, data.BuySkillCount);
        }
        else
        {
            Singleton<UserManager>.Instance.buySkill(data.BuySkillMoney, data.BuySkillCount, (Put_SkillType)(data.BuySkillIndex > 5 ? data.BuySkillIndex - 3 : data.BuySkillIndex));
        }
    }
}
