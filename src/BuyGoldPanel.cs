using UnityEngine;

// The gold shop: tab S_TButton the gold packs (one row a pack of Data/BuyGold, bought by BuyGoldeUI_Lgold.Pay),
// S_TButton1 the gift packs, S_TButton2 the items bought with gold (Data/BuyDaoJuGoogle, through ReadBuy).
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
        ClickBtnSelect(0);
    }

    public void ClickBtnSelect(int index)
    {
        detail.bg_Image.gameObject.SetActive(index == 0);
        detail.libao_Image.gameObject.SetActive(index == 1);
        detail.daoju_Image.gameObject.SetActive(index == 2);
    }

    public override void OnS_lbButton()
    {
        PayManager.pay.Pay("CandyDay_LB1");
    }

    public override void OnS_lbButton2()
    {
        PayManager.pay.Pay("CandyDay_LB2");
    }

    public override void OnS_lbButton3()
    {
        PayManager.pay.Pay("CandyDay_LB3");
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
