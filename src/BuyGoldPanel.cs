using UnityEngine;

// The gold shop, on the tab of DataManager.iSelectBuyChinaType as BuyChinaPanel: tab S_TButton (0) the items bought
// with gold (Data/BuyDaoJuGoogle, through ReadBuy), S_TButton1 (1) the gift packs bought with gold (price in
// Data/PayGoldChina, goods by PayManager.PayGive), S_TButton2 (2) the gold packs (one row a pack of Data/BuyGold,
// bought by BuyGoldeUI_Lgold.Pay).
public class BuyGoldPanel : BuyGoldPanelBase
{
    public static BuyGoldPanel panel;

    public override void InitUI()
    {
        panel = this;
        GameObject lgold = detail.Lgold_BuyGoldeUI_Lgold.gameObject;
        for (int i = 1; i <= Singleton<DataManager>.Instance.dDataBuyGold.Count; i++)
        {
            GameObject obj = Instantiate(lgold);
            obj.transform.SetParent(lgold.transform.parent, false);
            obj.GetComponent<BuyGoldeUI_Lgold>().InitGoldUI(i);
        }
        lgold.SetActive(false);
        GameObject daoju = transform.Find("daoju/goldbg/Buygrld11/N_Button").gameObject;
        for (int i = 1; i <= Singleton<DataManager>.Instance.dDataBuyDaojuGoogle.Count; i++)
        {
            GameObject obj = Instantiate(daoju);
            obj.transform.SetParent(daoju.transform.parent, false);
            obj.GetComponent<ByGoogleDaoJu>().SetType(i.ToString());
        }
        daoju.SetActive(false);
        // The free-gold and ad-free rows: no pack of the data fills them.
        transform.Find("bg/goldbg11/goldbg12/Buygrld/LgoldFree").gameObject.SetActive(false);
        transform.Find("bg/goldbg11/goldbg12/Buygrld/LgoldADFree").gameObject.SetActive(false);
        ClickBtnSelect(Singleton<DataManager>.Instance.iSelectBuyChinaType);
        Singleton<DataManager>.Instance.iSelectBuyChinaType = 2;
    }

    public void ClickBtnSelect(int index)
    {
        detail.daoju_Image.gameObject.SetActive(index == 0);
        detail.libao_Image.gameObject.SetActive(index == 1);
        detail.bg_Image.gameObject.SetActive(index == 2);
    }

    public void Buy(string key)
    {
        int num = int.Parse(Singleton<DataManager>.Instance.dDataPayGoldChina[key]["money"]);
        if (Singleton<UserManager>.Instance.getGold() < num)
        {
            UI.Instance.OpenPanel(UIPanelType.BuyGold);
            return;
        }
        Singleton<UserManager>.Instance.delGold(num);
        PayManager.pay.PayGive(key);
        if (LevelSceneUI.action)
        {
            LevelSceneUI.action.RefreshUI();
        }
    }

    public override void OnS_lbButton()
    {
        Buy("CandyDay_LB1");
    }

    public override void OnS_lbButton2()
    {
        Buy("CandyDay_LB2");
    }

    public override void OnS_lbButton3()
    {
        Buy("CandyDay_LB3");
    }

    public override void OnS_TButton()
    {
        ClickBtnSelect(0);
    }

    public override void OnS_TButton1()
    {
        ClickBtnSelect(1);
    }

    public override void OnS_TButton2()
    {
        ClickBtnSelect(2);
    }

    public override void OnExit()
    {
        if (Singleton<DataManager>.Instance.ChangeSceneType == EnumSceneType.GameScene && GamePanelUI.action != null)
        {
            GamePanelUI.action.ResetSkillIconAll();
        }
    }
}
