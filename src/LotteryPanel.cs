/*
 * Runs a daily eight-slot prize wheel. A spin is started by a free, ad-rewarded or gold-paid
 * entry, turns in endless laps until the stop button is pressed, then eases onto a weighted random
 * slot and grants that slot's reward. InitUI builds the slot layout, which is a per-day random
 * order of table rows kept under a date-suffixed DataManager key, and picks the entry button to
 * show from the day's stop count. OnStop_Button draws the result, stores it in iOverResult and
 * clears bFloat, so ZPRotate's next lap completion runs the landing tween that ends in RewardOver.
 * RewardOver grants the prize, resets the ad-doubling flag and closes the panel three seconds
 * later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
using Facebook.Unity;

public class LotteryPanel : LotteryPanelBase {

    public static LotteryPanel panel;
    public GameObject ZhuanpanObj;
    public GameObject ZhizhengObj;
    public GameObject LotteryUISonObj;
    public GameObject LotteryUIFatherObj;
    public GameObject LotteryUIIconObjFather;
    public GameObject LotteryUITextObjFather;
    public GameObject LotteryUIBgObjFather;
    public GameObject LotteryUIRIconObjFather;
    public Text Zhuanpanwenben;
    public Text ClickRemark;
    public Text FreeCount;
    public Text dianwotext;
    public Text dianwotext2;
    public Text TextLvyeCount;
    public Text zhuanpantext1;
    public GameObject LvyeObj;
    public GameObject zhizhentop;

    public Image BtnImage;
    public Sprite btnSprite;
    public GameObject Stop_Button;
    public GameObject ViewAd_Button;
    public GameObject Free_Button;
    public GameObject pay_Button;
    public Sprite grayImg;

    /// <summary>
    /// Zero-based slot index chosen by RandomQuanzhong; the slot number used in table lookups is
    /// this value plus one.
    /// </summary>
    private int Resutl;
    private int old;
    private int iRewardID;
    private int iRewardInumber;
    private int iZhuanpanFreeCount;
    private int iZhuanpanFreeCountTime;
    private int iZhuanpanClickCount;
    private int iFreeTime;
    private bool isgain = false;
    /// <summary>
    /// While true, each finished lap starts another; ZPStop clears it so the next lap completion
    /// lands the wheel instead.
    /// </summary>
    private bool bFloat = true;
    /// <summary>
    /// Chosen slot index for the current spin. A value of -1 means no result yet, which
    /// OnStop_Button needs before it accepts a press; ZPRotate reads it as the landing slot.
    /// </summary>
    private int iOverResult = -1;
    /// <summary>
    /// Reward ID and count of the chosen slot, read by RewardOver once the landing tween finishes.
    /// </summary>
    private int iOverResultiRewardID = 1;
    private int iOverResultiRewardCount = 1;
    /// <summary>
    /// Lets the result be picked only once per panel instance; nothing here sets it back to true.
    /// </summary>
    private bool bStart = true;
    private int fTime = 43200;

    public void candy2() {

    }
    /// <summary>
    /// Day string from Util.GetNowTime_Day, appended to the per-day keys, so layout, stop count and
    /// win history start fresh when it changes.
    /// </summary>
    string sTime = string.Empty;
    public override void InitUI()
    {
        panel = this;
        // Closing is allowed until a stop is pressed; OnStop_Button clears this and RewardOver
        // sets it again.
        isgain = true;
        
        sTime = Util.GetNowTime_Day();
        InitLanguageFont();
        ResLotteryUI();
        // A value of 1 means an entry was already paid for but the wheel was never stopped, so the
        // spin resumes without another charge.
        int a = Singleton<DataManager>.Instance.GetDBKey("DB_Lottey_ChargesPaid",0);
        if (a == 1)
        {
            ActivateTheLuckyDraw();
        }
        else
        {
            int b = Singleton<DataManager>.Instance.GetDBKey("DB_Lottey_DayNumber" + sTime, 0);
            Debug.Log("b = " + b + "|c = "+a);
            // With fewer than three stops today the ad entry is offered, but only when no ad bonus
            // is pending; from the third stop on, only the gold entry is shown.
            if (b<3)
            {
                isShowFreeAD = true;
                ViewAd_Button.SetActive(Singleton<DataManager>.Instance.GetDBKey("LotteryWatchAds") == 0);
            }
            else
            {
                pay_Button.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Set only on the ad path of InitUI; Update polls the ad button only while it is true.
    /// </summary>
    bool isShowFreeAD = false;
    float hasVideoTime = -5f;//最近一次获得广告数据的的时间
    float delayTime = 0.5f;//获得广告数据的间隔时间
    // Update is called once per frame
    void Update()
    {
        if (detail.ViewAd_Button_Button.gameObject.activeSelf == true && isShowFreeAD == true)
        {

            // Throttles the check to once per delayTime seconds; hasVideoTime starting at -5 makes
            // the first frame check at once.
            if (Time.time - hasVideoTime > delayTime)
            {
                hasVideoTime = Time.time;
                // The ad button is clickable only while PayManager.pay evaluates true.
                if (PayManager.pay)
                {
                    detail.ViewAd_Button_Button.interactable = true;
                }
                else
                {
                    detail.ViewAd_Button_Button.interactable = false;
                }
            }


        }
    }
    public void ActivateTheLuckyDraw()
    {
        // Saved before the spin starts, so reopening the panel before stopping resumes the spin
        // through InitUI; OnStop_Button resets it to 0.
        Singleton<DataManager>.Instance.SaveDBKey("DB_Lottey_ChargesPaid", 1);
        Stop_Button.SetActive(true);
        ViewAd_Button.SetActive(false);
        Free_Button.SetActive(false);
        pay_Button.SetActive(false);
        startRotate();
    }
    public override void OnViewAd_Button()
    {
        // On the Windows editor or player the video is skipped and the reward callback is called
        // straight away; on other platforms the button is disabled while the video plays.
        if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
        {
            PayManager.pay.VideoCallBack("lottery");
        }
        else
        {
            detail.ViewAd_Button_Button.interactable = false;
            PayManager.pay.showVideo("lottery");
        }
        
    }
    public override void OnFree_Button()
    {
        ActivateTheLuckyDraw();
    }
    /// <summary>
    /// Gold price of one paid entry.
    /// </summary>
    int iGold = 50;
    public override void Onpay_Button()
    {
        // Gold is deducted only when the balance covers the full price; otherwise a localized
        // Gold_Less toast is shown and no spin starts.
        if (Singleton<UserManager>.Instance.getGold() >= iGold)
        {
            Singleton<UserManager>.Instance.delGold(iGold);
            ActivateTheLuckyDraw();
        }
        else
        {
            string s = Singleton<DataManager>.Instance.dDataLanguage["Gold_Less"][DataManager.Language];
            GameController.Instance.ShowToast(s);
        }
    }

    private void startRotate()
    {
        // Resetting to -1 lets OnStop_Button accept the next press.
        iOverResult = -1;
        iZhuanpanClickCount = Singleton<DataManager>.Instance.GetDBKey("DB_ZhuanpanClickCount");
        ZPRotate();
        ZPRotate2();
        
    }
    public Text salemoney2;
    public Text salemoney3;
    public Text salemoney1;
    public Text Free1;
    public Text Free2;
    public Text salemoney;
    public void InitLanguageFont ()
	{
		Singleton<DataManager>.Instance.SetLanguageFont (salemoney2, Singleton<DataManager>.Instance.LanguageColor [3], 
            Singleton<DataManager>.Instance.LanguageColor [3], 0, "Lottery_title1");
		Singleton<DataManager>.Instance.SetLanguageFont (salemoney3, Singleton<DataManager>.Instance.LanguageColor [3], 
            Singleton<DataManager>.Instance.LanguageColor [3], 0, "Lottery_title2");
        Singleton<DataManager>.Instance.SetLanguageFont(salemoney1, Singleton<DataManager>.Instance.LanguageColor[3],
             Singleton<DataManager>.Instance.LanguageColor[3], 0, "Lottery_title3");
         Singleton<DataManager>.Instance.SetLanguageFont (Free1, Singleton<DataManager>.Instance.LanguageColor [3], 
            Singleton<DataManager>.Instance.LanguageColor [3], 0, "Lottery_Free");
        Singleton<DataManager>.Instance.SetLanguageFont (Free2, Singleton<DataManager>.Instance.LanguageColor [3],
             Singleton<DataManager>.Instance.LanguageColor [3], 0, "Lottery_Free");
		Singleton<DataManager>.Instance.SetLanguageFont (salemoney, Singleton<DataManager>.Instance.LanguageColor [3],
             Singleton<DataManager>.Instance.LanguageColor [3], 0, "Lottery_Stop");
	}
    public void ResLotteryUI()
    {
        // Fills the eight slots in wheel order: slot i shows table row GetZPIndex(i), whose icon
        // field picks the sprite and whose inumber field gives the count.
        for (int i = 1; i <= 8; i++)
        {
            int iRewardID = int.Parse(Singleton<DataManager>.Instance.dDatazhuanpan[GetZPIndex(i).ToString()]["icon"]);
            string name = Singleton<DataManager>.Instance.dDatazhuanpan[GetZPIndex(i).ToString()]["name"];
            string inumber = Singleton<DataManager>.Instance.dDatazhuanpan[GetZPIndex(i).ToString()]["inumber"];
            LotteryUIIconObjFather.transform.Find("R" + i).GetComponent<Image>().sprite = Util.GetResourcesSprite("Img/ShowIcon/boosters_icon_" + iRewardID, 284, 200);
            // While an ad bonus is pending (LotteryWatchAds not 0), each count is shown doubled,
            // e.g. inumber 3 shows x6, matching the doubling in RewardOver, and the ad button is
            // hidden.
            if (Singleton<DataManager>.Instance.GetDBKey("LotteryWatchAds")== 0)
            {
                LotteryUITextObjFather.transform.Find("Text" + i).GetComponent<Text>().text = "x" + inumber;
            }
            else
            {
                LotteryUITextObjFather.transform.Find("Text" + i).GetComponent<Text>().text = "x" + int.Parse(inumber)*2;
                ViewAd_Button.SetActive(false);
            }
                        
        }
    }
    public int GetZPIndex(int i)
    {
        // Reads today's stored layout and generates one first if there is none. Valid i runs from
        // 1 to 8 and returns entry i-1, e.g. the list 3,1,... gives GetZPIndex(1) = 3; the
        // trailing comma leaves an empty ninth part that is never read.
        string strList = Singleton<DataManager>.Instance.GetDBKey("DB_ZhuanpansResultList"+ sTime, string.Empty);
        if (strList == string.Empty)
        {
            RandomList();
            strList = Singleton<DataManager>.Instance.GetDBKey("DB_ZhuanpansResultList" + sTime, string.Empty);
        }
        return int.Parse(strList.Split(',')[i-1]);
    }
    /// <summary>
    /// Builds a random order of the numbers 1 to 8 by drawing and rejecting repeats until all eight
    /// are in, then saves it as a comma-terminated string. With bRes false and a list already
    /// stored, it only saves the existing list again.
    /// </summary>
    public void RandomList(bool bRes = false)
    {
        string strList = Singleton<DataManager>.Instance.GetDBKey("DB_ZhuanpansResultList"+ sTime, string.Empty);
        List<int> aIndex = new List<int>();
        if (strList == string.Empty || bRes == true)
        {
            if (bRes)
            {
                strList = string.Empty;
            }
            while (true)
            {
                // Random.Range with int bounds excludes the upper bound, so this draws 1 to 8.
                int i = UnityEngine.Random.Range(1, 9);
                bool bSame = true;
                for (int j = 0; j < aIndex.Count; j++)
                {
                    if (aIndex[j] == i)
                    {
                        bSame = false;
                        // bSame false marks a repeat; setting j to 100 ends the inner loop early.
                        j = 100;
                    }
                }
                if (bSame == true)
                {
                    strList += i + ",";
                    aIndex.Add(i);
                }
                if (aIndex.Count == 8)
                {
                    break;
                }
            }
        }
        Singleton<DataManager>.Instance.SaveDBKey("DB_ZhuanpansResultList"+ sTime, strList);
    }
    int ifinger;
    int ifingercount = 3;

    /// <summary>
    /// Spins one full turn of -360 degrees in 1.6 s and calls itself on completion, so the wheel
    /// keeps turning until ZPStop clears bFloat; the stop takes effect only when the current lap
    /// ends.
    /// </summary>
    void ZPRotate()
    {
        if (bFloat)
        {
            SoundController.Sound.playNow("wheel_rot_start");
            ZhuanpanObj.transform.DOLocalRotate(new Vector3(0, 0, -360), 1.6f, RotateMode.LocalAxisAdd).SetEase(Ease.Linear).OnComplete(
                () => {
                    ZPRotate();
                });
        }
        else
        {
            // Lands on slot indexTemp by adding -360 + iNext + 45 degrees, e.g. index 2 gives -360
            // - 90 + 45 = -405. Because every lap adds exactly 360, the landing angle is relative
            // to the starting orientation. The duration is 2 s of easing out plus 0.2 s per slot
            // (1.6 / 360 * 45), the linear lap speed.
            int indexTemp = iOverResult;
            int iNext = -45 * indexTemp;
            float fShaiziCount = indexTemp * 1.6f / 360 * 45;
            Sequence s = DOTween.Sequence();
            // Starts the pointer's damped settling partway into the landing.
            StartCoroutine(zhizhengStop());
            s.Append(ZhuanpanObj.transform.DOLocalRotate(new Vector3(0, 0, -360 + iNext + 45), 2 + fShaiziCount, RotateMode.LocalAxisAdd).SetEase(Ease.OutSine)).OnComplete(
                RewardOver);
        }

    }
    /// <summary>
    /// After one second, swings the pointer to -10, 9, -7, 5, -3, 1 and finally 0 degrees over 1.3
    /// s in total, then kills its tweens.
    /// </summary>
    IEnumerator zhizhengStop()
    {
        yield return new WaitForSeconds(1.0f);
        Sequence s1 = DOTween.Sequence();

        s1.Append(zhizhentop.transform.DOLocalRotate(new Vector3(0, 0, -10), 0.25f, RotateMode.Fast)).
            Append(zhizhentop.transform.DOLocalRotate(new Vector3(0, 0, 9), 0.25f, RotateMode.Fast)).
            Append(zhizhentop.transform.DOLocalRotate(new Vector3(0, 0, -7), 0.2f, RotateMode.Fast)).
            Append(zhizhentop.transform.DOLocalRotate(new Vector3(0, 0, 5), 0.2f, RotateMode.Fast)).
            Append(zhizhentop.transform.DOLocalRotate(new Vector3(0, 0, -3), 0.15f, RotateMode.Fast)).
            Append(zhizhentop.transform.DOLocalRotate(new Vector3(0, 0, 1), 0.15f, RotateMode.Fast)).
            Append(zhizhentop.transform.DOLocalRotate(new Vector3(0, 0, 0), 0.1f, RotateMode.Fast).OnComplete(KillzhizhengAnim));
    }
    private void KillzhizhengAnim()
    {
        // Kills every tween targeting the pointer transform, including the endless yoyo started by
        // ZPRotate2.
        zhizhentop.transform.DOKill();
    }
    /// <summary>
    /// Without stop, sets the pointer to -15 degrees and yoyos it to 15 and back every 0.2 s
    /// indefinitely. The stop branch does nothing, so the yoyo ends only through KillzhizhengAnim.
    /// </summary>
    void ZPRotate2(bool stop = false)
    {
        if (stop)
        {
            
        }
        else
        {
            zhizhentop.transform.localRotation = Quaternion.Euler(0, 0, -15);
            zhizhentop.transform.DOLocalRotate(new Vector3(0, 0, 15), 0.2f, RotateMode.Fast).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.InOutSine);
        }


    }
    void RewardOver()
    {
        List<int> iidL = new List<int>() ;
        List<int> iconutL = new List<int>();
        
        int i;
        // The count doubles only when an ad bonus is pending, as ResLotteryUI displays.
        if (Singleton<DataManager>.Instance.GetDBKey("LotteryWatchAds") ==1)
        {
            i = iOverResultiRewardCount * 2;
        }
        else
        {
            i = iOverResultiRewardCount;
        }
        iidL.Add(iOverResultiRewardID);
        iconutL.Add(i);
        BaseUIAnimation.action.ShowProp(iidL, iconutL, panel.gameObject);
        // The reward ID is the slot row's icon field. IDs 1 to 5 and 9 to 11 grant skill items, 6
        // gold, 7 power, and 8 and 14 call AddLoveInfinite with 0.5 times the count; any other ID
        // only gets the popup and sound.
        if (iOverResultiRewardID == 1)
        {
            Singleton<UserManager>.Instance.SendRewardSkill(0, i, Put_SkillType.skill_spoon);
        }
        if (iOverResultiRewardID == 2)
        {
            Singleton<UserManager>.Instance.SendRewardSkill(0, i, Put_SkillType.skill_xipai);
        }
        if (iOverResultiRewardID == 3)
        {
            Singleton<UserManager>.Instance.SendRewardSkill(0, i, Put_SkillType.skill_brush);
        }
        if (iOverResultiRewardID == 4)
        {
            Singleton<UserManager>.Instance.SendRewardSkill(0, i, Put_SkillType.skill_dropper);
        }
        if (iOverResultiRewardID == 5)
        {
            Singleton<UserManager>.Instance.SendRewardSkill(0, i, Put_SkillType.skill_cream);
        }
        if (iOverResultiRewardID == 6)
        {
            Singleton<UserManager>.Instance.addGold(i);
            GameController.Instance.upGoldDataForFirebase2("Reward", true, i);
            StartCoroutine(LevelSceneUI.action.CreateGoldIcon(i));
        }
        if (iOverResultiRewardID == 7)
        {
            Singleton<UserManager>.Instance.addPower(i, true);
            GameController.Instance.upLifeDataForFirebase("lottery", i.ToString());
            LevelSceneUI.action.RefreshUI();
        }
        if (iOverResultiRewardID == 8)
        {
            Singleton<UserManager>.Instance.AddLoveInfinite(0.5f*i);
        }
        if (iOverResultiRewardID == 9)
        {
            Singleton<UserManager>.Instance.SendRewardSkill(0, i, Put_SkillType.play1);
        }
        if (iOverResultiRewardID == 10)
        {
            Singleton<UserManager>.Instance.SendRewardSkill(0, i, Put_SkillType.play2);
        }
        if (iOverResultiRewardID == 11)
        {
            Singleton<UserManager>.Instance.SendRewardSkill(0, i, Put_SkillType.play3);
        }
        if (iOverResultiRewardID == 14)
        {
            Singleton<UserManager>.Instance.AddLoveInfinite(0.5f * i);
        }
        SoundController.Sound.playNow("reward");
        // After a doubled spin, today's layout is cleared so the next GetZPIndex call draws a new
        // order.
        if (Singleton<DataManager>.Instance.GetDBKey("LotteryWatchAds") == 1)
        {
            Singleton<DataManager>.Instance.SaveDBKey("DB_ZhuanpansResultList" + sTime, string.Empty);
        }
        // The ad bonus covers one spin only.
        Singleton<DataManager>.Instance.SaveDBKey("LotteryWatchAds", 0);
        // Allows closing again and closes the panel three seconds later.
        isgain = true;
        StartCoroutine(IECloseLotterUI());
    }
    IEnumerator IECloseLotterUI()
    {
        yield return new WaitForSeconds(3f);
        UI.Instance.ClosePanel(true,false);
    }
    public override void OnStop_Button()
    {
        // A result is already chosen for this spin, so further presses are ignored.
        if (iOverResult != -1)
        {
            return;
        }
        // Clearing the paid flag first means reopening the panel will not resume this spin.
        Singleton<DataManager>.Instance.SaveDBKey("DB_Lottey_ChargesPaid", 0);
        int iTimes = Singleton<DataManager>.Instance.GetDBKey("DB_Lottey_DayNumber" + sTime, 0);
        // Sets the next-spin time: 120 added to Util.GetNowTime() after the day's first stop, 300
        // after the second, and 0 from the third on.
        if(iTimes == 0)
        {
            Singleton<DataManager>.Instance.SaveDBKey("DB_Lottey_NextTime", Util.GetNowTime() + 120);
        }
        else if (iTimes == 1)
        {
            Singleton<DataManager>.Instance.SaveDBKey("DB_Lottey_NextTime", Util.GetNowTime() + 300);
        }
        else
        {
            Singleton<DataManager>.Instance.SaveDBKey("DB_Lottey_NextTime", 0);
        }
        // The day's stop count, which InitUI compares with 3.
        iTimes++;
        Singleton<DataManager>.Instance.SaveDBKey("DB_Lottey_DayNumber" + sTime, iTimes);
        Stop_Button.GetComponent<Image>().sprite = grayImg;
        LevelSceneUI.action.CheckLotteryTime();
        // Blocks OnS_CloseButton until RewardOver finishes.
        isgain = false;

        if (bStart)
        {
            if (!CheckZhuan())
            {
                return;
            }
            SoundController.Sound.playNow("wheel_rot_end");
            StartCoroutine(Playmp3());
            bStart = false;
            
            Resutl = RandomQuanzhong();

            // RandomQuanzhong returns -1 when the drawn slot was already won today, so it is drawn
            // again.
            while (Resutl == -1)
            {
                Resutl = RandomQuanzhong();
            }
            // Converts the zero-based index to a slot number. Both lookups must use that number
            // before iRewardID is overwritten with the row's icon field, which then serves as the
            // reward ID.
            iRewardID = Resutl + 1;
            iRewardInumber = int.Parse(Singleton<DataManager>.Instance.dDatazhuanpan[GetZPIndex(iRewardID).ToString()]["inumber"]);

            iRewardID = int.Parse(Singleton<DataManager>.Instance.dDatazhuanpan[GetZPIndex(iRewardID).ToString()]["icon"]);

            Sequence s = DOTween.Sequence();
            // iOverResult must be set before ZPStop because ZPRotate's landing branch reads it.
            iOverResult = Resutl;
            iOverResultiRewardID = iRewardID;
            iOverResultiRewardCount = iRewardInumber;

            //转盘立即结束
            ZPStop();
            LevelSceneUI.action.LotterUIHongdian.SetActive(false);
        }
    }
    void ZPStop()
    {
        bFloat = false;
        ZPRotate2(true);
    }
    /// <summary>
    /// Reads today's click count clamped to 4, decrements iZhuanpanFreeCount into DB_LvyeZhuanpan,
    /// saves the count plus one and returns true. The field keeps that incremented value, e.g. a
    /// stored 0 becomes 1, so RandomQuanzhong uses weight column imax1; a stored 4 or more becomes
    /// 5, which RandomQuanzhong resets to 0.
    /// </summary>
    public bool CheckZhuan()
    {
        iZhuanpanClickCount = Singleton<DataManager>.Instance.GetDBKey("DB_ZhuanpanClickCount" + sTime, 0);
        if(iZhuanpanClickCount>4)
        {
            iZhuanpanClickCount = 4;
        }
        int type = int.Parse(Singleton<DataManager>.Instance.dDatazhuanpanMoney[iZhuanpanClickCount.ToString()]["Type"]);
        int iDelVal = int.Parse(Singleton<DataManager>.Instance.dDatazhuanpanMoney[iZhuanpanClickCount.ToString()]["money"]);;
        if (iZhuanpanFreeCount <= 0)
        {
        }
        iZhuanpanFreeCount--;
        Singleton<DataManager>.Instance.SaveDBKey("DB_LvyeZhuanpan", iZhuanpanFreeCount);

        iZhuanpanClickCount++;
        Singleton<DataManager>.Instance.SaveDBKey("DB_ZhuanpanClickCount" + sTime, iZhuanpanClickCount);
        return true;
    }
    IEnumerator Playmp3()
    {
        yield return new WaitForSeconds(3.0f);
        int i = 2;
    }

    /// <summary>
    /// Draws a zero-based slot index by weight and records it in today's win history
    /// (DB_ZhuanpanOldData), a comma list of indices.
    /// </summary>
    int RandomQuanzhong()
    {
        List<int> aTitle = new List<int>();
        string sOldData = Singleton<DataManager>.Instance.GetDBKey("DB_ZhuanpanOldData" + sTime, string.Empty);
        if (sOldData != string.Empty)
        {
            if (sOldData.LastIndexOf(',') >= 0)
            {
                for (int j = 0; j < sOldData.Split(',').Length; j++)
                {
                    if (sOldData.Split(',')[j] != string.Empty)
                    {
                        aTitle.Add(int.Parse(sOldData.Split(',')[j]));
                    }
                }
            }
            else
            {
                aTitle.Add(int.Parse(sOldData));
            }
        }
        // All eight slots are in the history, so it is cleared and a new cycle begins.
        if (aTitle.Count == 8)
        {
            aTitle.Clear();
            Singleton<DataManager>.Instance.SaveDBKey("DB_ZhuanpanOldData" + sTime, string.Empty);
            sOldData = string.Empty;
        }
        if (iZhuanpanClickCount > 4)
        {
            iZhuanpanClickCount = 0;
        }
        List<int> bList = new List<int>();
        string sImax = "imax" + iZhuanpanClickCount;
        // The weight of slot i comes from column imaxN of its mapped row, where N is the click
        // count; slots already won get weight 1 instead.
        for (int i = 1; i <= 8; i++)
        {
            int vShenyu = int.Parse(Singleton<DataManager>.Instance.dDatazhuanpan[GetZPIndex(i).ToString()][sImax]);
            for (int j = 0; j < aTitle.Count; j++)
            {
                if (i == aTitle[j] + 1)
                {
                    vShenyu = 1;
                    break;
                }
            }
            bList.Add(vShenyu);
        }
        int iTemp = 0;
        // Each weight gets +1, so a weight of 0 still has a chance; e.g. weights 0 and 2 give
        // ranges [0,1) and [1,4).
        for (int i = 0; i < bList.Count; i++)
        {
            iTemp += bList[i] + 1;
        }

        int iSui = UnityEngine.Random.Range(0, iTemp);
        iTemp = 0;
        for (int i = 0; i < bList.Count; i++)
        {
            iTemp += bList[i] + 1;
            if (iSui < iTemp)
            {
                // With seven indices recorded, the pick is replaced by the index from 0 to 7 not
                // yet in the history.
                if (aTitle.Count == 7)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        bool b = true;
                        for (int j1 = 0; j1 < aTitle.Count; j1++)
                        {
                            if (j == aTitle[j1])
                            {
                                b = false;
                            }
                        }
                        if (b)
                        {
                            i = j;
                        }
                    }
                }
                else
                {
                    for (int j = 0; j < aTitle.Count; j++)
                    {
                        // Otherwise an index that was already won returns -1, and the caller draws
                        // again.
                        if (i == aTitle[j])
                        {
                            return -1;
                        }
                    }
                }
                if (sOldData == string.Empty)
                {
                    sOldData = i.ToString();
                }
                else
                {
                    sOldData += "," + i;
                }
                Singleton<DataManager>.Instance.SaveDBKey("DB_ZhuanpanOldData" + sTime, sOldData);
                return i;
            }
        }
        return -1;
    }
    public override void OnS_CloseButton()
    {
        // Closing is ignored between the stop press and the end of RewardOver.
        if (isgain)
        {
            base.OnS_CloseButton();
        }
    }
}
