/*
 * InitUI reads the booster's row and fills the panel, keeping price and count for OnBuyButton.
 * With too little gold, buying opens the gold shop and keeps this panel open; otherwise the gold
 * is spent, the in-game booster icon is refreshed and the panel closes.
 */
using System.Collections.Generic;
using UnityEngine;

// Buys the booster the player ran out of (DataManager.OpenBuySkillSwitchIconType) with gold: its icon, name, use,
// count and price are its row of Data/BuyDaoJuGoogle, whose ids follow Put_SkillType.
public class BuySkillPanel : BuySkillPanelBase
{
    public static BuySkillPanel panel;
    private int price;
    private int count;

    public override void InitUI()
    {
        panel = this;
        // The table key is the enum's numeric value as text: a booster whose Put_SkillType value
        // is 3 uses row "3".
        Dictionary<string, string> row = Singleton<DataManager>.Instance.dDataBuyDaojuGoogle[((int)Singleton<DataManager>.Instance.OpenBuySkillSwitchIconType).ToString()];
        price = int.Parse(row["price"]);
        count = int.Parse(row["iCount"]);
        detail.Skillicon_Image.sprite = Util.GetResourcesSprite("Img/ShowIcon/boosters_icon_" + row["iconid"], 284, 200);
        detail.SKILLBUYTITLE_Text.text = row["bname"];
        detail.SKILLBUYREMARK_Text.text = row["intro"];
        detail.Gold_Text.text = price.ToString();
        // The player's gold is shown once here and is not refreshed while the panel stays open.
        detail.GoldText_Text.text = Singleton<UserManager>.Instance.getGold().ToString();
    }

    public override void OnBuyButton()
    {
        if (Singleton<UserManager>.Instance.getGold() < price)
        {
            UI.Instance.OpenPanel(UIPanelType.BuyGold);
            return;
        }
        Put_SkillType type = Singleton<DataManager>.Instance.OpenBuySkillSwitchIconType;
        Singleton<UserManager>.Instance.buySkill(price, count, type);
        // Outside the game scene, or with no game panel, the purchase still goes through; only the
        // icon refresh is skipped.
        if (Singleton<DataManager>.Instance.ChangeSceneType == EnumSceneType.GameScene && GamePanelUI.action != null)
        {
            GamePanelUI.action.ResetSkillIcon(type);
        }
        UI.Instance.ClosePanel(true, false);
    }

    public override void OnS_Close()
    {
        UI.Instance.ClosePanel(true, false);
    }
}
