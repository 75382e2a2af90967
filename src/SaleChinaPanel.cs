/*
 * Shows a promotional gift pack whose look and behaviour depend on DataManager.iSaleKey. InitUI
 * sets the button caption, button position and background for that key. For key 11 it disables the
 * button until 24 hours have passed since a saved first-login time. Onpay routes by key: keys 5
 * and 11 grant rewards locally and then close after three seconds, key 2 opens another purchase
 * panel, and the remaining keys call PayManager with a product id built from the key.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections;

/// <summary>
/// 促销礼包(国服)界面,panel是静态变量
/// </summary>
public class SaleChinaPanel : SaleChinaPanelBase
{
    public static SaleChinaPanel panel;
    /// <summary>
    /// 叉叉按钮
    /// </summary>
    public GameObject Close_Btn;
    /// <summary>
    /// 购买按钮
    /// </summary>
    public GameObject Pay_Btn;
    /// <summary>
    /// 按钮文本
    /// </summary>
    public Text BtnText;
    /// <summary>
    /// Button 空
    /// </summary>
    public Sprite spBtn_null;
    /// <summary>
    /// 促销背景
    /// </summary>
    public Image SaleBG;

    public override void InitUI()
    {
        panel = this;
        // When the panel was opened through OpenSaleChina, that flag is moved into
        // OpenSaleChinaAndPlay and cleared. After this, OnExit's OpenSaleChina branch runs only if
        // something sets the flag again.
        if (Singleton<DataManager>.Instance.OpenSaleChina)
        {
            Singleton<DataManager>.Instance.OpenSaleChinaAndPlay = true;
            Singleton<DataManager>.Instance.OpenSaleChina = false;
        }
        BtnText.text = "立即购买";
        if (Singleton<DataManager>.Instance.iSaleKey == 2)
            BtnText.text = "立即充值";

        // Keys 6, 8, 9 and 10 move the pay button 15 units down.
        if (Singleton<DataManager>.Instance.iSaleKey == 6 || Singleton<DataManager>.Instance.iSaleKey == 8||
            Singleton<DataManager>.Instance.iSaleKey == 9 || Singleton<DataManager>.Instance.iSaleKey == 10)
            Pay_Btn.transform.localPosition -= new Vector3(0, 15f, 0);

        if (Singleton<DataManager>.Instance.iSaleKey == 5)
        {
            // Key 5 hides the close button and labels the pay button as a free claim.
            Close_Btn.gameObject.SetActive(false);
            BtnText.text = "免费领取";
        }

        if (Singleton<DataManager>.Instance.iSaleKey == 10)
        {
            string str = "30元购买";
            BtnText.text = str;
        }

        if (Singleton<DataManager>.Instance.iSaleKey == 11)
        {
            BtnText.text = "免费领取";

            // The remaining wait is 86400 minus (now minus the saved time). For example, a time
            // saved 1000 seconds ago leaves 85400, so the button stays disabled and shows the
            // empty sprite.
            int nowTime = Util.GetNowTime();
            int lastTime = Singleton<DataManager>.Instance.GetDBKey("DB_FirstLoginGetNowTime", 0);
            int time = nowTime - lastTime;
            int jieGetTime = 24 * 60 * 60;
            time = jieGetTime - time;
            if (time >= 0)
            {
                Pay_Btn.GetComponent<Button>().enabled = false;
                Pay_Btn.GetComponent<Image>().sprite = spBtn_null;
            }
        }

        // The background sprite path ends with the key, so key 3 loads sales_gem_3, sized 662 by
        // 854.
        SaleBG.sprite = Util.GetResourcesSprite("Img/salesgift/sales_gem_" + Singleton<DataManager>.Instance.iSaleKey, 662, 854);
        // This flag is cleared on opening. SaleClose sets it to true.
        Singleton<DataManager>.Instance.bCloseSale = false;
    }
    public void SaleClose()
    {
        Singleton<DataManager>.Instance.bCloseSale = true;
        UI.Instance.ClosePanel(true);
    }
    public void ScloseUI()
    {
        // The panel closes three seconds after this call.
        StartCoroutine(IEClose());
    }
    private IEnumerator IEClose()
    {
        yield return new WaitForSeconds(3f);
        UI.Instance.ClosePanel(true);
    }
    public override void Onpay()
    {
        // For keys 1, 3, 5 and 9, the method returns early once their purchase log key holds a
        // positive value, so each of them can be taken only once.
        if (Singleton<DataManager>.Instance.iSaleKey == 1 || Singleton<DataManager>.Instance.iSaleKey == 3
            || Singleton<DataManager>.Instance.iSaleKey == 5 || Singleton<DataManager>.Instance.iSaleKey == 9)
        {
            if (Singleton<DataManager>.Instance.GetDBKey("PayKeyLogCandyDay_BUYLB" + Singleton<DataManager>.Instance.iSaleKey, 0) > 0)
                return;
        }
        if (Singleton<DataManager>.Instance.iSaleKey == 11)
        {
            int nowTime = Util.GetNowTime();
            int lastTime = Singleton<DataManager>.Instance.GetDBKey("DB_FirstLoginGetNowTime", 0);
            int time = nowTime - lastTime;
            int jieGetTime = 24 * 60 * 60;
            time = jieGetTime - time;
            // The reward is granted only once the 24-hour wait has elapsed. Before that, pressing
            // the button does nothing.
            if (time <= 0)
            {
                Reward24();
                ScloseUI();
            }
        }
        else if (Singleton<DataManager>.Instance.iSaleKey == 2)
        {
            // icloseOpenID is set to 1 before the BuyChina panel opens.
            Singleton<DataManager>.Instance.icloseOpenID = 1;
            UI.Instance.OpenPanel(UIPanelType.BuyChina, null);
        }
        else if (Singleton<DataManager>.Instance.iSaleKey == 5)
        {
            Reward5();
            ScloseUI();
        }
        else
        {
            // The product id is "CandyDay_BUYLB" followed by the key, for example CandyDay_BUYLB7.
            PayManager.pay.PayChina("CandyDay_BUYLB" + Singleton<DataManager>.Instance.iSaleKey);
            Debug.Log("CandyDay_BUYLB" + Singleton<DataManager>.Instance.iSaleKey);
        }
    }

    private void Reward24()
    {
        // Saves key 11's claim under CandyDay_BUYLB11.
        Singleton<DataManager>.Instance.SaveDBKey("CandyDay_BUYLB11", 1);
        List<int> Lt = new List<int>();
        List<int> num = new List<int>();
        // Lt and num are parallel lists of item id and count, used only for display by ShowProp.
        // The actual grants are made by the UserManager calls below.
        Lt.Add(13);
        num.Add(2);

        Lt.Add(1);
        num.Add(2);

        Lt.Add(15);
        num.Add(20);

        Singleton<UserManager>.Instance.addGold(20);
        Singleton<UserManager>.Instance.SendRewardSkill(0, 2, Put_SkillType.skill_spoon);
        Singleton<UserManager>.Instance.AddLove5(2);

        if (Lt.Count > 0)
            BaseUIAnimation.action.ShowProp(Lt, num, null);

        LevelSceneUI.action.RefreshUI();
        LevelSceneUI.action.ResBtnChina();
        ScloseUI();
    }

    private void Reward5()
    {
        // The claim is stored under the same key that Onpay checks for key 5, so this gift is
        // granted only once.
        Singleton<DataManager>.Instance.SaveDBKey("PayKeyLogCandyDay_BUYLB5", 1);
        List<int> Lt = new List<int>();
        List<int> num = new List<int>();
        Lt.Add(8);
        num.Add(2);

        Lt.Add(1);
        num.Add(2);

        Lt.Add(15);
        num.Add(10);

        Singleton<UserManager>.Instance.addGold(10);
        Singleton<UserManager>.Instance.SendRewardSkill(0, 2, Put_SkillType.skill_spoon);
        Singleton<UserManager>.Instance.AddLoveInfinite(1f);


        if (Lt.Count > 0)
            BaseUIAnimation.action.ShowProp(Lt, num, null);

        LevelSceneUI.action.RefreshUI();
    }

    public override void OnS_CloseButton()
    {
        // On key 4, the close button opens the lives purchase panel instead of closing this one.
        if (Singleton<DataManager>.Instance.iSaleKey == 4)
            UI.Instance.OpenPanel(UIPanelType.BuyLivesChina, null);
        else
            base.OnS_CloseButton();
    }

    public override void OnResumeBase()
    {
        UI.Instance.ClosePanel(false);
    }

    public override void OnExit()
    {
        if (Singleton<DataManager>.Instance.OpenSaleChina)
        {
            // For keys 6 and 8, leaving loads the game scene instead of running the base exit.
            if (Singleton<DataManager>.Instance.iSaleKey == 6 || Singleton<DataManager>.Instance.iSaleKey == 8)
                Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.GameScene);
            else
                base.OnExit();

            Singleton<DataManager>.Instance.OpenSaleChina = false;
        }
        else
        {
            base.OnExit();
        }
    }
}
