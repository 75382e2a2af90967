/*
 * Shows a seven-day sign-in calendar whose progress is kept in DataManager keys: a "signed" flag
 * keyed by today's date string and a running count of consecutive days. InitUI reads the date
 * once. InitData works out today's flag and the streak, resetting it after a missed day. InitDay
 * marks claimed days, fills each button's reward icons and counts from dDataSign, and animates the
 * next claimable day. The continue button runs ClickSign over all seven days; only the next day in
 * sequence is claimed, granted through RewardID and recorded, and then the panel closes.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using DG.Tweening;
using System.Collections.Generic;

public class SignPanel : SignPanelBase
{
    public static SignPanel panel;
    public Text title;
    public Text[] ContinueText;
    public Text SignIn;
    public GameObject SignObl;
    /// <summary>
    /// 1 when today's sign-in flag is stored, otherwise 0.
    /// </summary>
    private int iNowQiandao;
    /// <summary>
    /// Days already claimed in the current streak, shown as 0 to 6. The value 6 is also used to
    /// show a finished week after day 7 resets the stored count.
    /// </summary>
    private int iNowQiandaoCount;
    /// <summary>
    /// Day key read once in InitUI, so every read and write while this panel is open uses the same
    /// day even if the clock passes midnight.
    /// </summary>
    private string nowTime = string.Empty;

    public void candy2() {
    }

    public override void InitUI()
    {
        SignPanel.panel = this;
        Singleton<DataManager>.Instance.isOpenSign = true;
        this.nowTime = Util.GetNowTime_Day();
        this.InitData();
        this.InitDay();
        this.InitLanguageFont();
    }
    public void InitLanguageFont()
    {

        Singleton<DataManager>.Instance.SetLanguageFont(title, Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0f, "Sign", "Public");
        Singleton<DataManager>.Instance.SetLanguageFont(SignIn, Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0f, "Sign_In", "Public");
        Singleton<DataManager>.Instance.SetLanguageFont(ContinueText[0], Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0f, "Sign_Day1", "Public");
        Singleton<DataManager>.Instance.SetLanguageFont(ContinueText[1], Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0f, "Sign_Day2", "Public");
        Singleton<DataManager>.Instance.SetLanguageFont(ContinueText[2], Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0f, "Sign_Day3", "Public");
        Singleton<DataManager>.Instance.SetLanguageFont(ContinueText[3], Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0f, "Sign_Day4", "Public");
        Singleton<DataManager>.Instance.SetLanguageFont(ContinueText[4], Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0f, "Sign_Day5", "Public");
        Singleton<DataManager>.Instance.SetLanguageFont(ContinueText[5], Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0f, "Sign_Day6", "Public");
        Singleton<DataManager>.Instance.SetLanguageFont(ContinueText[6], Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0f, "Sign_Day7", "Public");


    }
   
    private void InitData()
    {
        this.iNowQiandao = Singleton<DataManager>.Instance.GetDBKey("DB_GGQianDaoBooL" + this.nowTime, 0);
        // If today is unclaimed and yesterday's flag is also missing, the streak is broken and the
        // stored count is reset to 0 before it is read below.
        if (this.iNowQiandao == 0)
        {
            int dBKey = Singleton<DataManager>.Instance.GetDBKey("DB_GGQianDaoBooL" + Util.GetLast_Day(), 0);
            if (dBKey == 0)
            {
                Singleton<DataManager>.Instance.SaveDBKey("DB_GGQianDaoCount", 0);
            }
        }
        this.iNowQiandaoCount = Singleton<DataManager>.Instance.GetDBKey("DB_GGQianDaoCount", 0);
        // Claiming day 7 stores a count of 0, so "signed today" with a count of 0 means the week
        // was just finished. Showing 6 keeps days 1 to 6 ticked for the rest of that day.
        if(this.iNowQiandaoCount == 0&&this.iNowQiandao==1)
        {
            this.iNowQiandaoCount=6;
        }
    }
    private void InitDay()
    {
        int dBKey = Singleton<DataManager>.Instance.GetDBKey("DB_GGQianDaoCount", 0);
        // Ticks day 7 only in that finished-week state. Example: stored count 0 and signed today
        // give iNowQiandaoCount 6, so 6 + 1 == 7 while the stored value is not 6.
        if (this.iNowQiandaoCount + 1 == 7 && dBKey != 6 && this.iNowQiandao != 0)
        {
            SignObl.transform.Find("btn7").Find("ok").gameObject.SetActive(true);
        }
        for (int i = 1; i <= 7; i++)
        {
            GameObject btnOnew = this.SignObl.transform.Find("btn" + i).gameObject;
            // Day 7's dDataSign entry holds "|"-separated icons and counts. Only the first two are
            // drawn here, while RewardID grants three, so those fields need at least three parts.
            if (i == 7)
            {
                string text2 = Singleton<DataManager>.Instance.dDataSign[i.ToString()]["inumber1"];
                string text3 = Singleton<DataManager>.Instance.dDataSign[i.ToString()]["icon"];
                btnOnew.transform.Find("num1").gameObject.GetComponent<Text>().text = "x" + text2.Split(new char[]
				{
					'|'
				})[0];
                btnOnew.transform.Find("Image1").gameObject.GetComponent<Image>().sprite = Util.GetResourcesSprite("Img/ShowIcon/boosters_icon_" + text3.Split(new char[]
				{
					'|'
				})[0], 284, 200);
                btnOnew.transform.Find("num2").gameObject.GetComponent<Text>().text = "x" + text2.Split(new char[]
				{
					'|'
				})[1];
                btnOnew.transform.Find("Image2").gameObject.GetComponent<Image>().sprite = Util.GetResourcesSprite("Img/ShowIcon/boosters_icon_" + text3.Split(new char[]
				{
					'|'
				})[1], 284, 200);
            }
            else
            {
                // Days 1 to 6 get a tick for each day already claimed; for example, a count of 3
                // ticks days 1, 2 and 3.
                if (i <= this.iNowQiandaoCount)
                {
                    this.SignObl.transform.Find("btn" + i).Find("ok").gameObject.SetActive(true);
                }
                btnOnew.transform.Find("num").gameObject.GetComponent<Text>().text = "x" + Singleton<DataManager>.Instance.dDataSign[i.ToString()]["inumber1"];
                btnOnew.transform.Find("Image").gameObject.GetComponent<Image>().sprite = Util.GetResourcesSprite("Img/ShowIcon/boosters_icon_" + Singleton<DataManager>.Instance.dDataSign[i.ToString()]["icon"], 284, 200);
            }
        }
        Debug.Log("iNowQiandaoCount="+iNowQiandaoCount);
        // The "add" trigger highlights the next day to claim: the count plus one, or day 7 once
        // six days are done. It is skipped if today is already claimed, and in that case the
        // continue button is hidden.
        if (this.iNowQiandaoCount >= 6)
        {
            Animator anim = this.SignObl.transform.Find("btn7").gameObject.GetComponent<Animator>();
            if(iNowQiandao!=1)
            anim.SetTrigger("add");
        }
        else
        {
            Animator anim = this.SignObl.transform.Find("btn" + (this.iNowQiandaoCount + 1)).gameObject.GetComponent<Animator>();
            if (iNowQiandao != 1)
            anim.SetTrigger("add");
        }
        if(iNowQiandao==1)
        {
            detail.Continue_Button_Button.gameObject.SetActive(false);
        }
    }

    public override void OnContinue_Button()
    {
        StartCoroutine(Call_UpdateUI(DataManager.btnAnimationTime));
    }

    IEnumerator Call_UpdateUI(float time)
    {
        yield return new WaitForSeconds(time);

        // Calls ClickSign for every day. Only the day equal to the count plus one passes the
        // check, and it writes today's flag, so later calls in the loop return at once.
        for (int i = 1; i <= 7; i++)
        {
            this.ClickSign(i);
        }


        // Leaves three seconds for the reward display before setting bOpenSign and closing.
        yield return new WaitForSeconds(3f);
        Singleton<DataManager>.Instance.bOpenSign = true;
        UI.Instance.ClosePanel(true, false);


    }

    public void ClickSign(int iDay)
    {
        // Reads the stored flag rather than iNowQiandao, so a second claim on the same day is
        // refused even after the first claim made in this session.
        int num = Singleton<DataManager>.Instance.GetDBKey("DB_GGQianDaoBooL" + this.nowTime, 0);
        if (num == 1)
        {
            return;
        }
        if (this.iNowQiandaoCount + 1 == iDay)
        {
            // The day flag is stored before any UI or reward work, which is what limits claims to
            // one per day.
            Singleton<DataManager>.Instance.SaveDBKey("DB_GGQianDaoBooL" + this.nowTime, 1);
            SoundController.Sound.playNow("ui_reward_7days");
        }
        else
        {
            return;
        }
        GameObject gameObject2 = this.SignObl.transform.Find("btn" + iDay).Find("ok").gameObject;
        GameObject gameObject = this.SignObl.transform.Find("btn" + iDay).Find("ok/Image (1)").gameObject;
        // Resets the tick image's scale before the punch tween, so each punch starts from scale 1.
        gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
        gameObject2.SetActive(true);
        gameObject.transform.DOPunchScale(new Vector3(0.2f, 0.2f, 1f), 1f, 5, 0.7f);
        // The count goes up by one; after day 7 it is overwritten with 0, so the next sign-in
        // starts a new week.
        Singleton<DataManager>.Instance.SaveDBKey("DB_GGQianDaoCount", this.iNowQiandaoCount + 1);
        if (iDay == 7)
        {
            Singleton<DataManager>.Instance.SaveDBKey("DB_GGQianDaoCount", 0);
        }
        detail.Continue_Button_Button.gameObject.SetActive(false);
        Animator component = this.SignObl.transform.Find("btn" + iDay).gameObject.GetComponent<Animator>();
        component.SetTrigger("none");
        this.RewardID(iDay);
    }
    private void RewardID(int iDay)
    {
        List<int> list = new List<int>();
        List<int> list2 = new List<int>();
        // Day 7 parses three icon/count pairs by matching index. For example, icon "5|7|9" and
        // inumber1 "2|3|1" grant (5,2), (7,3) and (9,1). Other days hold a single integer in each
        // field, and int.Parse throws on anything non-numeric.
        if (iDay == 7)
        {
            string text = Singleton<DataManager>.Instance.dDataSign[iDay.ToString()]["inumber1"];
            string text2 = Singleton<DataManager>.Instance.dDataSign[iDay.ToString()]["icon"];
            list.Add(int.Parse(text2.Split(new char[]
			{
				'|'
			})[0]));
            list2.Add(int.Parse(text.Split(new char[]
			{
				'|'
			})[0]));
            list.Add(int.Parse(text2.Split(new char[]
			{
				'|'
			})[1]));
            list2.Add(int.Parse(text.Split(new char[]
			{
				'|'
			})[1]));
            list.Add(int.Parse(text2.Split(new char[]
			{
				'|'
			})[2]));
            list2.Add(int.Parse(text.Split(new char[]
			{
				'|'
			})[2]));
            MapController.controller.SendReward(int.Parse(text2.Split(new char[]
            {
                '|'
            })[0]), int.Parse(text.Split(new char[]
            {
                '|'
            })[0]));
            MapController.controller.SendReward(int.Parse(text2.Split(new char[]
            {
                '|'
            })[1]), int.Parse(text.Split(new char[]
            {
                '|'
            })[1]));
            MapController.controller.SendReward(int.Parse(text2.Split(new char[]
            {
                '|'
            })[2]), int.Parse(text.Split(new char[]
            {
                '|'
            })[2]));
        }
        else
        {
            int num = int.Parse(Singleton<DataManager>.Instance.dDataSign[iDay.ToString()]["icon"]);
            int num2 = int.Parse(Singleton<DataManager>.Instance.dDataSign[iDay.ToString()]["inumber1"]);
            list.Add(num);
            list2.Add(num2);
            MapController.controller.SendReward(num, num2);
        }
        // Shows the granted items over this panel, stores a separate per-day DB_Sgin_ flag,
        // refreshes the level scene and hides its sign-in red dot.
        BaseUIAnimation.action.ShowProp(list, list2, SignPanel.panel.gameObject);
        Singleton<DataManager>.Instance.SaveDBKey("DB_Sgin_" + this.nowTime, 1);
        LevelSceneUI.action.RefreshUI();
        LevelSceneUI.action.SignHongdian.SetActive(false);
    }
}
