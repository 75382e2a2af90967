/*
 * Drives the level-map HUD: it shows gold, lives and star counts, runs the once-a-second
 * countdowns for lives, the ad cooldown, the lottery and timed offers, and sends button taps to
 * panels through UI.Instance or UIManager. Start sets everything up once: it publishes the
 * instance in the static action field, hides the optional buttons, branches on InitGame.isChina
 * and b_isGoolge, and then starts the timer coroutines. Most state lives in DataManager keys read
 * through GetDBKey and SaveDBKey. Timers store absolute timestamps and recompute the remainder on
 * each tick, so they carry across restarts. Update polls input every frame for the back key, for
 * taps outside the expanded settings menu, and for taps on 2D colliders named Right or Center.
 * When ChangeSceneType is GameScene, most of the HUD is hidden and SetNumber stops writing text.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using System.Runtime.InteropServices;

public class LevelSceneUI : MonoBehaviour 
{
	/// <summary>
	/// Static handle to the live instance, set in Start. The icon spawners below parent new objects
	/// under action rather than this, so they rely on action being the active instance.
	/// </summary>
	public static LevelSceneUI action;
	public GameObject LevelSceneUIShowGBObj;
	public Component MapUISceneCamera;

    /// <summary>
    /// The __Internal entry point resolves the function from the app binary itself, the form Unity
    /// uses for natively linked iOS plugins.
    /// </summary>
    [DllImport("__Internal", EntryPoint = "IOSOpenCdKey")]
    private static extern void IOSOpenCdKey();

	public GameObject SetMapTopBtn;

    public GameObject SettingBtn;
	public GameObject SaleBtn;

    private UnityEngine.UI.Button btn;

	public Text GoldGameParent;
	public Text GoldChinaGBText;

	public GameObject PowerMoneyNumber;
	public GameObject ParentRight;
	public GameObject ParentRightLevelSceneUIShowGBObj;
	public GameObject ParentLeft;
    public GameObject ParentstaIcon;

	public GameObject GoldIcon;
	public GameObject LiveIcon;
	public GameObject staIcon;
	public GameObject LiveIcon1;

	public GameObject MaskBg;
	public GameObject ExtendObj;
	public GameObject Setting_Btn_01;
	public GameObject Setting_Btn_02;
	public GameObject Setting_Btn_03;
	public GameObject Setting_Btn_04;
	public GameObject Setting_Btn_05;
    public TMPro.TextMeshProUGUI SaleText;
	public GameObject SaleImage;
	public Sprite LSaleImage;


	public GameObject CdKeyBtn;

    public GameObject TopPanel;

	public GameObject PayCreateGoldIcon;
    public GameObject PayCreateGoldIconChina;
    public GameObject LotterUIHongdian;
    public GameObject LotterUIBtn;

    public GameObject SignBtn;

    public GameObject FaceBookKeyBtn;
    public GameObject GoogleLibaoBtn;
	public GameObject GoogleVIPBtn;

    public GameObject ChinaLB1Btn;

    public GameObject ChinaLBeibaoBtn;

    public GameObject freecoinPlay;

    public GameObject ChallengeBtn ;
    public GameObject ChallengeBtn_;


    public GameObject SignChina;
    public GameObject DaojuLibaoChina;

    public GameObject H24Btn;
    public GameObject dingshijiangliBtn;
    public GameObject H96Btn;
    public Text H96Text;

    public Text H24Text;
	public Text GoogleLibaoTime;


    /// <summary>
    /// Static flag for whether the settings fan-out (ExtendObj and Setting_Btn_01 to 05) is
    /// expanded. OpenBtn flips it and Start resets it to false. Update uses it to close the menu on
    /// an outside tap.
    /// </summary>
    public static bool bLevelOpenBtn;
    /// <summary>
    /// Sprites indexed by the iNumber passed to AddNumber and AddLive.
    /// </summary>
    public Sprite[] lPowerAndMoney;
    public GameObject addStar;
    public GameObject addGold;
    public GameObject addChinaGB;
    public GameObject SetBtn;
    /// <summary>
    /// Index 0 is shown while the menu is open and index 1 while it is closed, as set by OpenBtn.
    /// </summary>
    public Sprite[] SetBtnSprite;
    private float SettingBtnHight = 28;

    /// <summary>
    /// Gates the collider tap check in Update; SetLevelSceneUIOpenUI toggles it.
    /// </summary>
    private bool bOpenUI = true;
    /// <summary>
    /// Gold value currently shown in the label. InitUserInfo resets it to the stored gold, and
    /// _IEUpdateGold advances it as it counts up.
    /// </summary>
    private int iNowGold;
    /// <summary>
    /// True while _IEUpdateGold runs, so IEUpdateGold won't start a second count-up.
    /// </summary>
    private bool isUpdate = false;
    /// <summary>
    /// Seconds until the next life regenerates. CalcTime writes it and LoadTime displays it; 0 or
    /// less means no countdown is shown.
    /// </summary>
    private int iRtime = 0;

	public Text Time0;
	public Text TimeFull;

    public GameObject LoveInfiniteTimeObj;
    public GameObject LoveTimeObj;
    public Text LoveText;

    public GameObject MapRewardTip1;
    public Image MapRewardTipImg;
    public Text MapRewardTipText;

    public Image ChinaGBIcon;
    public Sprite ChinaGBIcon1;

    public GameObject TopBtn1;
    public GameObject TopBtn2;
    public GameObject TopBtn3;
    public Image SetImg1;
    public Image SetImg2;

    public Text SetText1;
    public Text SetText2;
    public Text SetText3;
    public Text SetText4;
    public Text BangStar;
    public GameObject cdkey2;


    public Button freebtn;

    public GameObject freeBtn1;

    public Text timetext;
    public Text LotterTimeText;

    public GameObject SignHongdian;

    /// <summary>
    /// Static latch checked by OpenBtn. While it is true, OpenBtn returns early, and this class
    /// only ever sets it to true.
    /// </summary>
    public static bool Opening;
    private int itestCdKey;
    /// <summary>
    /// Day string captured once in Start. UpdatIEtrCN builds its sign-in key from it, so that key
    /// stays on the start day for this instance's lifetime.
    /// </summary>
    private string sTime = string.Empty;

	/// <summary>
	/// The icon path and the text key both append iClickRewardBtnLVID; for example, id 7 loads
	/// Img/ShowIcon/boosters_icon_7 and key SkillOpenRemark7. Each call starts its own two-second
	/// hide timer, and the first timer to finish hides the tip.
	/// </summary>
	public void ShowMapRewardTip1()
	{
		MapRewardTip1.SetActive(true);
		MapRewardTipImg.sprite = Util.GetResourcesSprite("Img/ShowIcon/boosters_icon_" + Singleton<DataManager>.Instance.iClickRewardBtnLVID, 284, 200);
		Singleton<DataManager>.Instance.SetLanguageFont(MapRewardTipText, Singleton<DataManager>.Instance.LanguageColor[3],
            Singleton<DataManager>.Instance.LanguageColor[3], 0, "SkillOpenRemark" + Singleton<DataManager>.Instance.iClickRewardBtnLVID, "Public");
		StartCoroutine(HideMapRewardTip1());
	}

	IEnumerator HideMapRewardTip1()
	{
		yield return new WaitForSeconds(2);
		MapRewardTip1.SetActive(false);
	}


	public void SetLevelSceneUIOpenUI(bool bBool)
	{
		bOpenUI = bBool;
	}

	public void SwitchrenderMode(bool mode)
	{
	}

	/// <summary>
	/// Re-enables the Button components of addGold, addStar and SetBtn on the shared action
	/// instance. In GameScene they are left as they are.
	/// </summary>
	public void ShowViewUI()
	{
        if (Singleton<DataManager>.Instance.ChangeSceneType != EnumSceneType.GameScene)
        {
            action.addGold.gameObject.GetComponent<Button>().enabled = true;
            action.addStar.gameObject.GetComponent<Button>().enabled = true;
            action.SetBtn.gameObject.GetComponent<Button>().enabled = true;
        }
	}

	public void loadActivity()
	{
		// Only activities 1 to 5 get the sale button. Any other iNowActivity, including the 0 that
		// CloseActivity writes, hides the button and stops here.
		if(GameActivity.activity.iNowActivity != 1 && 
           GameActivity.activity.iNowActivity != 2 &&
           GameActivity.activity.iNowActivity != 3 &&
           GameActivity.activity.iNowActivity != 4 &&
           GameActivity.activity.iNowActivity != 5)
		{
			SaleBtn.SetActive(false);
			return;
		}
		// UpdateTime closes the activity once its stored end time passes. No such watcher is
		// started in GameScene.
		if (Singleton<DataManager>.Instance.ChangeSceneType != EnumSceneType.GameScene)
			StartCoroutine (UpdateTime ());
		SaleBtn.SetActive (true);

		// The activity table is keyed by the activity number as a string; for example, activity 3
		// reads entry "3".
		string sss = Singleton<DataManager>.Instance.dDataActivity[""+GameActivity.activity.iNowActivity]["pushcondition"];

		BaseUIAnimation.action.CreateButton (SaleBtn.gameObject,true);
		// Any occurrence of "80" anywhere in pushcondition switches the button image to
		// LSaleImage.
		if(sss.LastIndexOf("80") >=0)
		{
			SaleImage.GetComponent<Image> ().sprite = LSaleImage;
		}
        // OpenActivity is static and starts true, so the sale panel opens automatically only on
        // the first loadActivity call of a run; the flag is cleared just below. Activities 1 and 2
        // open BuySaleUI, and 3 to 5 open BuyGoldSaleUI.
        if (OpenActivity == true)
		{
            if (GameActivity.activity.iNowActivity <= 2)
            {
                Singleton<UIManager>.Instance.OpenUI(EnumUIType.BuySaleUI);
            }
            else
            {
                Singleton<UIManager>.Instance.OpenUI(EnumUIType.BuyGoldSaleUI);
            }
		}
        if (OpenActivity == true)
        {
            OpenActivity = false;
        }
	}


    public void CloseActivity()
    {
        // Zeroing iNowActivity makes any later loadActivity hide the button as well.
        GameActivity.activity.iNowActivity = 0;
        SaleBtn.SetActive(false);
    }

    public void OpenCdKey()
    {
        SoundController.Sound.playNow("button");
        UI.Instance.OpenPanel(UIPanelType.CdKey, null);
    }
	public void OpenLotteryUI()
	{
		SoundController.Sound.playNow("button");
		UI.Instance.OpenPanel (UIPanelType.Lottery,null); 
	}


    public void OpenLogin()
    {
        UI.Instance.OpenPanel(UIPanelType.Login, null);
    }

    public void ClickOpenSignChina()
    {
        // DataManager.bClick gates the tap. The click animation plays first, and the panel opens
        // after btnAnimationTime.
        if (!DataManager.bClick)
        {
            return;
        }

        BaseUIAnimation.action.ClickButton(SignChina.gameObject);

        StartCoroutine(Call_ClickOpenSignChina(DataManager.btnAnimationTime));
    }

    IEnumerator Call_ClickOpenSignChina(float time)
    {
        yield return new WaitForSeconds(time);
        // The panel opens only when the string from Util.getInterNetTime equals the device's local
        // date formatted as yyyyMMdd. If they differ, the tap animates but nothing opens.
        if (Util.getInterNetTime() == System.DateTime.Now.ToString("yyyyMMdd"))
        {
            UI.Instance.OpenPanel(UIPanelType.SignChina, null);
        }
    }

    public void ClickOpenDaojuLibaoChina()
    {
        if (!DataManager.bClick)
        {
            return;
        }

        BaseUIAnimation.action.ClickButton(DaojuLibaoChina.gameObject);

        StartCoroutine(Call_ClickOpenDaojuLibaoChina(DataManager.btnAnimationTime));
    }

    IEnumerator Call_ClickOpenDaojuLibaoChina(float time)
    {
        yield return new WaitForSeconds(time);

        // Cycles a stored counter 1, 2, 1, 2 across taps. A stored 0 becomes 1 (iSaleKey 8), then
        // 2 (iSaleKey 6), then 3, which wraps to 1 (iSaleKey 8 again). The counter is saved before
        // the panel opens, so the alternation persists across sessions.
        int iClick1 = Singleton<DataManager>.Instance.GetDBKey("ClickOpenDaojuLibaoChinaClick1", 0);
        iClick1 += 1;
        if (iClick1 >= 3)
        {
            iClick1 = 1;
        }
        Singleton<DataManager>.Instance.SaveDBKey("ClickOpenDaojuLibaoChinaClick1", iClick1);
        if (iClick1 == 1)
        {
            Singleton<DataManager>.Instance.iSaleKey = 8;
            UI.Instance.OpenPanel(UIPanelType.SaleChina, null);
        }
        else
        {
            Singleton<DataManager>.Instance.iSaleKey = 6;
            UI.Instance.OpenPanel(UIPanelType.SaleChina, null);
        }
    }
    public void Open_FBFree()
    {
        SoundController.Sound.playNow("button");
        Singleton<UIManager>.Instance.OpenUI(EnumUIType.FaceBookJoinUI);
    }
    /// <summary>
    /// Only plays the button sound; it opens nothing.
    /// </summary>
    public void OpenGoogleBuyVip()
    {
        SoundController.Sound.playNow("button");
    }

    public void OpenGoogleLB()
    {
        UI.Instance.OpenPanel(UIPanelType.BuyCoinCarnal, null);
    }
    void CheckLBTime()
    {
        
            // The timed pack applies only when iNowPassLevelID is at least 50. The first
            // qualifying call stamps DB_sGoogleLibaoTime with the current time, and the four-day
            // window of 345600 seconds is measured from that stamp.
            int iPassId = Singleton<UserManager>.Instance.iNowPassLevelID;
            if (iPassId >= 50)
            {
                int firstLoginTime = Singleton<DataManager>.Instance.GetDBKey("DB_sGoogleLibaoTime", 0);
                if (firstLoginTime == 0)
                {
                    Singleton<DataManager>.Instance.SaveDBKey("DB_sGoogleLibaoTime", Util.GetNowTime());
                    firstLoginTime = Util.GetNowTime();
                }
                int iTime = Util.GetNowTime();
                int g_iRtime = iTime - firstLoginTime;
                int i4Day = (3600 * 24) * 4;//24小时4天
                int g_iLBHuoDong = Singleton<DataManager>.Instance.GetDBKey("DB_huoDongCount", 0);
                if (g_iRtime < i4Day)
                {
                    GoogleLibaoBtn.SetActive(true);
                    GoogleLibaoTime.gameObject.SetActive(true);
                    _xTime = i4Day - g_iRtime;
                    // The countdown runs on the CoroutineController instance rather than on this
                    // component, so it is not tied to this object's lifetime; SetLbTime checks its
                    // UI references before each use. Every call here starts another coroutine that
                    // shares _xTime.
                    DDOLSingleton<CoroutineController>.Instance.StartCoroutine(SetLbTime());
                }
		        else
		        {
			        GoogleLibaoBtn.SetActive(false);
                    GoogleLibaoTime.gameObject.SetActive(false);
		        }
                // A DB_huoDongCount of 1 or more overrides the window and hides the button; Update
                // applies the same rule every frame.
                if (g_iLBHuoDong >= 1)
                {
                    GoogleLibaoBtn.SetActive(false);
                    GoogleLibaoTime.gameObject.SetActive(false);
                }
            }
    }
    /// <summary>
    /// Remaining seconds for SetLbTime, written by CheckLBTime and decremented by the coroutine.
    /// </summary>
    int _xTime;
    public IEnumerator SetLbTime()
    {
        // Formats the remainder as days:hours:minutes:seconds, each padded to two digits. For
        // example, 90061 seconds gives 01:01:01:01 and 3725 gives 00:01:02:05. The loop ticks down
        // to and including 0, then hides GoogleLibaoBtn.
        while (_xTime >= 0)
        {
            System.TimeSpan ts = new System.TimeSpan(0, 0, _xTime);
            int iD_ = ts.Days;
            int iF_ = ts.Minutes;
            int iH_ = ts.Hours;
            int iM_ = ts.Seconds;

            string sD = "" + iD_;
            string sF = "" + iF_;
            string sH = "" + iH_;
            string sM = "" + iM_;

            if (iD_ < 10)
            {
                sD = "0" + sD;
            }
            if (iF_ < 10)
            {
                sF = "0" + sF;
            }
            if (iH_ < 10)
            {
                sH = "0" + sH;
            }
            if (iM_ < 10)
            {
               sM = "0" + sM;
            }
            // Unity's object truth test is also false for destroyed components, which matters
            // because this loop runs on another object.
            if (GoogleLibaoTime)
            {
                GoogleLibaoTime.text = sD + ":" + sH + ":" + sF + ":" + sM;
            }
            _xTime--;
            yield return new WaitForSeconds(1);
        }
        if (GoogleLibaoBtn)
        {
            GoogleLibaoBtn.SetActive(false);
        }
    }
    private void SetTime_(string sTime)
    {
        Debug.Log(sTime);
    }

    public void ResBtnChina()
    {
        // Refreshes the isChina-only offer buttons from stored purchase flags. It does nothing
        // when ChinaLB1Btn is missing, when not on isChina, or in GameScene. UpdatIEtrCN calls it
        // every five seconds, so the buttons follow changes to those keys without a scene reload.
        if (!ChinaLB1Btn)
        {
            return;
        }
        if (InitGame.isChina == true)
        {
            if (Singleton<DataManager>.Instance.ChangeSceneType == EnumSceneType.GameScene)
            {
                return;
            }

            if (Singleton<DataManager>.Instance.GetDBKey("PayKeyLogCandyDay_BUYLB1", 0) > 0)
            {
                if (ChinaLB1Btn)
                {
                    ChinaLB1Btn.gameObject.SetActive(false);
                }
            }
            else
            {
                if (ChinaLB1Btn)
                {
                    ChinaLB1Btn.gameObject.SetActive(true);
                }
            }

            if (Singleton<DataManager>.Instance.GetDBKey("CandyDay_BUYLB11", 0) > 0)
            {
                if (H24Btn)
                {
                    H24Btn.gameObject.SetActive(false);
                }
            }
            else
            {
                if (H24Btn)
                {
                    H24Btn.gameObject.SetActive(true);
                }
                // Calc24Time is guarded by b24, so repeated refreshes start the 24-hour countdown
                // only once per instance.
                Calc24Time();
            }
            // The timed reward button shows only inside the windows bCheckTime accepts.
            // CreateButton runs again on every refresh that passes.
            if (bCheckTime())
            {
                BaseUIAnimation.action.CreateButton(dingshijiangliBtn, true);
                dingshijiangliBtn.gameObject.SetActive(true);
            }
            else
            {
                dingshijiangliBtn.gameObject.SetActive(false);
            }
        }
    }
    protected bool bCheckTime()
    {
        // Returns true inside 12:00–12:30 or 20:00–20:30 device time, with both bounds excluded,
        // while that window's claim key for the current getInterNetTime day is still 0. For
        // example, at 12:15 with FreeDropsChinaUIAM<day> unset it returns true. At exactly 12:00,
        // or once the key is set, it falls through to the evening check. Only TimeOfDay is
        // compared.
        string today = "12:00";
        string today1 = "12:30";
        string t1 = "20:00";
        string t2 = "20:30";
        System.TimeSpan today_1 = System.DateTime.Parse(today).TimeOfDay;
        System.TimeSpan today1_1 = System.DateTime.Parse(today1).TimeOfDay;
        System.TimeSpan t1_1 = System.DateTime.Parse(t1).TimeOfDay;
        System.TimeSpan t2_1 = System.DateTime.Parse(t2).TimeOfDay;
        System.DateTime now = System.DateTime.Now;

        System.TimeSpan now_1 = now.TimeOfDay;
        string sNowTime = Util.getInterNetTime();
        int iAMClick = Singleton<DataManager>.Instance.GetDBKey("FreeDropsChinaUIAM" + sNowTime, 0);
        int iPMClick = Singleton<DataManager>.Instance.GetDBKey("FreeDropsChinaUIPM" + sNowTime, 0);
        if (now_1 > today_1 && now_1 < today1_1 && iAMClick == 0)
        {
            return true;
        }
        if(now_1 > t1_1 && now_1 < t2_1 && iPMClick == 0)
        {
            return true;
       }
        return false;
    }
    void Calc24Time()
    {
        // One-shot: b24 is cleared on the first call, so later calls return without starting
        // another countdown.
        if (b24)
        {
            b24 = false;
            DDOLSingleton<CoroutineController>.Instance.StartCoroutine(IECalc24Time());
        }
    }
	/// <summary>
	/// b24 guards Calc24Time. iTimeOut is true when no ad cooldown is counting. hasVideoTime and
	/// delayTime throttle the freebtn check in Update to once per second.
	/// </summary>
	bool b24 = true;
	bool iTimeOut = true;
	float hasVideoTime = -5f;
	float delayTime = 1f;

    IEnumerator IECalc24Time()
    {
        // Counts down the rest of a 24-hour span that started at DB_FirstLoginGetNowTime. For
        // example, 3600 seconds elapsed leaves 82800, first shown as 22:59:59 because the value is
        // decremented before display. The loop only runs while the remainder is positive, so a day
        // or more elapsed leaves H24Text untouched.
        yield return new WaitForSeconds(1);
        int iTime = Util.GetNowTime();
        int iFirstLoginTime = Singleton<DataManager>.Instance.GetDBKey("DB_FirstLoginGetNowTime", 0);
        int iRtime = iTime - iFirstLoginTime;
        int i24 = (3600 * 24);
        iRtime = i24 - iRtime;
        while (iRtime > 0)
        {
            iRtime--;
            System.TimeSpan ts = new System.TimeSpan(0, 0, iRtime);
            int iF_ = ts.Minutes;
            int iH_ = ts.Hours;
            int iM_ = ts.Seconds;

            string sF = "" + iF_;
            string sH = "" + iH_;
            string sM = "" + iM_;

            if (iF_ < 10)
            {
                sF = "0" + sF;
            }
            if (iH_ < 10)
            {
                sH = "0" + sH;
            }
            if (iM_ < 10)
            {
                sM = "0" + sM;
            }
            if (H24Text)
            {
                H24Text.text = sH + ":" + sF + ":" + sM;
            }

            yield return new WaitForSeconds(1);
        }
    }
    public bool AZGetOpenCdk()
    {
        // Calls the current Android activity's GetOpenCdk method through Unity's Java bridge.
        // Start only calls this on Android, where that bridge exists.
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        bool bIsOpen = jo.Call<bool>("GetOpenCdk");
        return bIsOpen;
    }

    void Start()
    {
        action = this;
        // cdkey2 appears only on Android, when b_isGoolge is set and the native method returns
        // true.
        if(Application.platform == RuntimePlatform.Android)
        {
            if(Singleton<DataManager>.Instance.b_isGoolge &&
                AZGetOpenCdk() == true)
            {
                cdkey2.SetActive(true);
            }
        }
            GameController.Instance.UpSceneDataForFirebase(1);
        // Scales the drag threshold at one pixel per 24 dpi, rounded up. A 320 dpi screen gives
        // ceil(13.33) = 14 pixels. Unity reports dpi 0 when unknown, which gives a threshold of 0.
        int iMin = (int)Mathf.Ceil(Screen.dpi / 24);
        UnityEngine.EventSystems.EventSystem.current.pixelDragThreshold = iMin;

        Singleton<DataManager>.Instance.AutoSetAllTextFont(ExtendObj);
        Singleton<DataManager>.Instance.AutoSetAllTextFont(gameObject);
        sTime = Util.GetNowTime_Day();
        // Optional buttons start hidden, and each is null-checked so an unassigned reference is
        // skipped. Later steps re-show the ones that apply.
        if (CdKeyBtn)
        {
            CdKeyBtn.SetActive(false);
        }
        if (FaceBookKeyBtn)
        {
            FaceBookKeyBtn.SetActive(false);
        }
        if (GoogleLibaoBtn)
        {
            GoogleLibaoBtn.SetActive(false);
        }
        if (GoogleVIPBtn)
        {
            GoogleVIPBtn.SetActive(false);
        }
        if (ChallengeBtn)
        {
            ChallengeBtn.SetActive(false);
        }
        if (ChinaLB1Btn)
        {
            ChinaLB1Btn.SetActive(false);
        }
        if (ChinaLBeibaoBtn)
        {
            ChinaLBeibaoBtn.SetActive(false);
        }
        if (SignChina)
        {
            SignChina.SetActive(false);
        }
        if (DaojuLibaoChina)
        {
            DaojuLibaoChina.SetActive(false);
        }

        if (H24Btn)
        {
            H24Btn.SetActive(false);
        }
        if (dingshijiangliBtn)
        {
            dingshijiangliBtn.SetActive(false);
        }
        // Hides the sign red dot when today's DB_GGQianDaoBooL key is 1.
        if (Singleton<DataManager>.Instance.GetDBKey("DB_GGQianDaoBooL" + Util.GetNowTime_Day(), 0) == 1)
        {
            SignHongdian.SetActive(false);
        }
        // DB_AllLevelStar works as a cached total. It is rebuilt only when it reads 0, by summing
        // DB_LevelStar_0 through DB_LevelStar_<iNowPassLevelID> inclusive; for example, passed
        // level 3 sums four keys. A real total of 0 triggers the rebuild again next time.
        if (Singleton<DataManager>.Instance.GetDBKey("DB_AllLevelStar", 0) == 0)
        {
            int allStar = 0;
            for (int i = 0; i <= Singleton<UserManager>.Instance.iNowPassLevelID; i++)
            {
                allStar += Singleton<DataManager>.Instance.GetDBKey("DB_LevelStar_" + i, 0);
            }
            Singleton<DataManager>.Instance.SaveDBKey("DB_AllLevelStar", allStar);
        }
        BangStar.text = Singleton<DataManager>.Instance.GetDBKey("DB_AllLevelStar", 0).ToString();
        Singleton<UserManager>.Instance.ClearBackSkill();
        FireBaseNew.Action.UpDataUserltv();
        ResBtnChina();
        // Outside isChina, the challenge button appears only when DB_ChallengeOpen is 1, and
        // ResChallenge then sets ChallengeBtn_ from IsCompleteTask.
        if (!InitGame.isChina)
        {
            int bChallenge = Singleton<DataManager>.Instance.GetDBKey("DB_ChallengeOpen", 0);
            if (bChallenge == 1)
            {
                ChallengeBtn.SetActive(true);
                ResChallenge();
            }
        }
        
        if (!InitGame.isChina)
        {
            // Outside isChina, the middle top button is dropped, the other two are reset to unit
            // scale and moved to fixed x positions, the labels get fixed English text, and addStar
            // and addGold are shifted by fixed offsets.
            TopBtn2.gameObject.SetActive(false);
            TopBtn1.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            TopBtn3.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            TopBtn1.transform.localPosition = new Vector3(-215f, TopBtn1.transform.localPosition.y, 0);
            TopBtn3.transform.localPosition = new Vector3(45, TopBtn3.transform.localPosition.y, 0);
			SetText1.text = "Cd-Key";
			SetText2.text = "Mail";
			SetText3.text = "Friend";
			SetText4.text = "Setting";
            addStar.transform.localPosition += new Vector3(15f, 0, 0);
            addGold.transform.localPosition += new Vector3(-175f, 0, 0);
            addChinaGB.gameObject.SetActive(false);
            if (MapController.controller)
            {
                MapController.controller.OpenSign();
            }
        }
        else
        {
            ChinaGBIcon.sprite = ChinaGBIcon1;
            DaojuLibaoChina.SetActive(true);
        }
        if (GoogleLibaoTime)
        {
            GoogleLibaoTime.gameObject.SetActive(false);
        }
        if (LotterUIHongdian)
        {
            LotterUIHongdian.SetActive(false);
        }
        if(InitGame.isChina)
        {
            TimeFull.text = "已满";
            // The poller runs on CoroutineController rather than on this object. Its handle is
            // kept in cnCoroutine so OnDestroy can stop it.
            cnCoroutine = DDOLSingleton<CoroutineController>.Instance.StartCoroutine(UpdatIEtrCN());
        }
        if (Singleton<DataManager>.Instance.b_isGoolge)
        {

            if (GoogleLibaoBtn)
            {
                if(Singleton<DataManager>.Instance.XingHuoDong)
                {
                    CheckLBTime();
                }
            }
        }
        
        // bFirstInLevelS is set true just below, so this map refresh depends on an earlier Start
        // having set it.
        if (MapController.controller && InitGame.Action.bFirstInLevelS)
        {
            
            MapController.controller.LevelMapUpdate();
        }

        if (InitGame.Action)
        {
            InitGame.Action.bFirstInLevelS = true;
        }
        // Toggling the object off and on reruns OnDisable and OnEnable on it and its children
        // after the changes above.
        gameObject.SetActive(false);
        gameObject.SetActive(true); 
        if (Singleton<DataManager>.Instance.ChangeSceneType == EnumSceneType.GameScene)
        {
            TopPanel.SetActive(false);
			SaleBtn.SetActive (false);
        }
        else
        {
            TopPanel.SetActive(true);
        }
        bLevelOpenBtn = false;
        action = this;
        SettingBtnHight = SettingBtn.transform.position.y;
        RefreshButtom();
        if (Singleton<DataManager>.Instance.ChangeSceneType == EnumSceneType.GameScene)
        {
            addGold.SetActive(false);
            addStar.SetActive(false);
            SetBtn.SetActive(false);
            ParentLeft.SetActive(false);
            ParentRight.SetActive(false);
        }
        else
        {
            addGold.SetActive(true);
            addStar.SetActive(false);
            SetBtn.SetActive(true);
            ParentLeft.SetActive(true);
            ParentRight.SetActive(true);
        }
        InitUserInfo();
        if (Singleton<DataManager>.Instance.ChangeSceneType == EnumSceneType.GameScene)
        {
            SettingBtn.SetActive(false);
        }
        else
        {
            SettingBtn.SetActive(true);
        }
        // Exactly one of the two life loops starts here. UpdateViewLove runs when there is no
        // infinite-life time or power is already full; otherwise UpdateLoveInfinite runs. Each
        // loop hands over to the other when that state flips.
        if (Singleton<UserManager>.Instance.getLoveInfinite() <= 0 ||
            Singleton<UserManager>.Instance.getPower() >= Singleton<DataManager>.Instance.iLoveMaxAll)
        { 
            LoveInfiniteTimeObj.SetActive(false);
            LoveTimeObj.SetActive(false);
            LoadLove();
            CalcTime();
            LoadTime();
            StartCoroutine(UpdateViewLove());
        }
        else
        {
            addStar.SetActive(false);
            LoveInfiniteTimeObj.SetActive(false);
            LoveTimeObj.SetActive(false);
            LoadLoveInfiniteTime();
            StartCoroutine(UpdateLoveInfinite());
        }
        
        LoadCnGb();

        freeBtn1.SetActive(false);
        LoadAdNeedTime();
        CheckLotteryTime();
        // launchType 2 is reported once with a fixed tag and then advanced to 3, so later Starts
        // skip it.
        if (GameController.Instance.launchType == 2)
        {
            GameController.Instance.UpLaunchDataForFirebase("4-1-1");
            GameController.Instance.launchType = 3;
        }
    }

    public IEnumerator SetMapScrollTop()
    {
        // Levels are grouped 13 per map page by this division: level 27 gives (27-1)/13 = 2. A
        // button y of 300 is raised to the 400 floor, which places the view at y = -1280*2 - 400 -
        // 200 = -3160. The final half-second wait runs after the position is already set.
        int mapIndex = (Singleton<UserManager>.Instance.iNowPassLevelID - 1) / 13;
        int mapCount = DataManager.iMapSize;
        int btny = (int)MapController.controller.mapposTmp[Singleton<UserManager>.Instance.iNowPassLevelID].y;
        MapController.controller.scroll.SetMap(mapIndex, mapCount);
        if (btny < 400)
        {
            btny = 400;
        }
        MapController.controller.MapScrollView.transform.localPosition = new Vector3(-360f, -1280 * mapIndex - btny - 200, 0);
        yield return new WaitForSeconds(0.5f);
    }

    public void SETMAP()
    {
        StartCoroutine(SetMapScrollTop());
    }


    public void LoadAdNeedTime()
    {
        // A positive ad cooldown swaps freebtn for freeBtn1 and shows a countdown. Zero or less
        // shows freebtn directly.
        if (Singleton<UserManager>.Instance.GetAdNeedTime() > 0)
        {
            freebtn.gameObject.SetActive(false);
            freeBtn1.gameObject.SetActive(true);
            timetext.gameObject.SetActive(true);
            StartCoroutine(TimeCount());
        }
        else
        {
            freebtn.gameObject.SetActive(true);
            freeBtn1.gameObject.SetActive(false);
            timetext.gameObject.SetActive(false);
            return;
        }
    }
    IEnumerator TimeCount()
    {
        // Re-reads GetAdNeedTime each second instead of decrementing, so the label follows the
        // stored cooldown; 125 seconds shows 02:05. The loop continues while the value is 0 or
        // more and keeps iTimeOut false, which Update uses to keep freebtn non-interactive. Once
        // the value drops below 0, it restores the free button.
        int iRtime = Singleton<UserManager>.Instance.GetAdNeedTime();
        while (iRtime >= 0)
        {
            freeBtn1.GetComponent<Button>().interactable = false;
            System.TimeSpan ts = new System.TimeSpan(0, 0, iRtime);
            int iF_ = ts.Minutes;
            int iM_ = ts.Seconds;

            string sF = "" + iF_;
            string sM = "" + iM_;

            if (iF_ < 10)
            {
                sF = "0" + sF;
            }
            if (iM_ < 10)
            {
                sM = "0" + sM;
            }
            if (timetext)
            {
                timetext.text = sF + ":" + sM;
            }
            
            yield return new WaitForSeconds(1);
            iRtime = Singleton<UserManager>.Instance.GetAdNeedTime();
            iTimeOut = false;
        }
        iTimeOut = true;
        freebtn.gameObject.SetActive(true);
        freeBtn1.gameObject.SetActive(false);
        timetext.gameObject.SetActive(false);
    }
    public void ResChallenge()
    {
        // Sets ChallengeBtn_ active exactly when IsCompleteTask reports a finished challenge.
        if(IsCompleteTask())
        {
            ChallengeBtn_.SetActive(true);
        }
        else
        {
            ChallengeBtn_.SetActive(false);
        }
    }
    public bool IsCompleteTask()
    {
        // Checks challenge slots DB_ChallengeID1 to DB_ChallengeID3, skipping any id of 0. It
        // returns true at the first slot whose getChallenge progress reaches the table's number;
        // for example, number "10" with progress 12 returns true. int.Parse throws if the number
        // field is not an integer.
        for (int i = 1; i < 4; i++ )
        {
            int ChallengeID = Singleton<DataManager>.Instance.GetDBKey("DB_ChallengeID" + i, 0);
            if (ChallengeID > 0)
            {
                string number = Singleton<DataManager>.Instance.dDataChallenge["" + ChallengeID]["number"];
                string titlekey = Singleton<DataManager>.Instance.dDataChallenge["" + ChallengeID]["titlekey"];
                int bvalue = Singleton<DataManager>.Instance.getChallenge(titlekey, ChallengeID);
                int inumber = int.Parse(number);
                if(bvalue >= inumber)
                {
                    return true;
                }
            }
        }
        return false;
    }
    public void LoadLoveInfiniteTime()
    {
        // Writes the remaining infinite-life seconds as HH:MM:SS into the child named Time. Hours
        // come from TimeSpan.Hours, which excludes whole days, so 90000 seconds appears as
        // 01:00:00.
        int _iLoveTime = Singleton<UserManager>.Instance.getLoveInfinite();
        System.TimeSpan ts = new System.TimeSpan(0, 0, _iLoveTime);
        int iF_ = ts.Minutes;
        int iH_ = ts.Hours;
        int iM_ = ts.Seconds;

        string sF = "" + iF_;
        string sH = "" + iH_;
        string sM = "" + iM_;

        if (iF_ < 10)
        {
            sF = "0" + sF;
        }
        if (iH_ < 10)
        {
            sH = "0" + sH;
        }
        if (iM_ < 10)
        {
            sM = "0" + sM;
        }
        LoveInfiniteTimeObj.transform.Find("Time").GetComponent<Text>().text = sH + ":" + sF + ":" + sM;
    }
    IEnumerator UpdateLoveInfinite()
    {
        bool b = true;
        // Refreshes the infinite-life label each second. When getLoveInfinite reaches 0 or below,
        // this loop ends and starts UpdateViewLove in its place.
        while (b)
        {
            LoadLoveInfiniteTime();
            LoveInfiniteTimeObj.SetActive(false);
            LoveTimeObj.SetActive(false);
            int _iLoveTime = Singleton<UserManager>.Instance.getLoveInfinite();
            if (_iLoveTime <= 0)
            {
                b = false;
                StartCoroutine(UpdateViewLove());
            }
            yield return new WaitForSeconds(1);
        }
    }
    IEnumerator UpdateViewLove()
    {
        bool b = true;
        // Each second it recomputes the regen state, redraws the timer and the life count, and
        // hands over to UpdateLoveInfinite as soon as infinite-life time becomes positive.
        while (b)
        {
            CalcTime();
            LoadTime();
            LoadLove();
            LoveInfiniteTimeObj.SetActive(false);
            LoveTimeObj.SetActive(false);
            int _iLoveTime = Singleton<UserManager>.Instance.getLoveInfinite();
            if (_iLoveTime > 0)
            {
                b = false;
                StartCoroutine(UpdateLoveInfinite());
            }
            yield return new WaitForSeconds(1);
        }
    }
    void CalcTime()
    {
        // Derives the life count from a stored absolute refill time rather than from elapsed
        // ticks. At the maximum, the timer and refill time are cleared. If the refill time has
        // passed, lives are set to the maximum. Otherwise the remainder is split into ResTime
        // slices: with ResTime 1800, max 5 and 4000 seconds left, two slices come off, leaving
        // iRtime 400, and the count becomes 5 - 2 - 1 = 2, the 1 being the life still
        // regenerating.
        int iLoveCount = Singleton<DataManager>.Instance.GetDBKey("DB_LoveCount", 0);
        if (iLoveCount >= Singleton<DataManager>.Instance.iLoveMaxAll)
        {
            iRtime = 0;
            Singleton<DataManager>.Instance.SaveDBKey("DB_FullLoveTime", 0);
        }
        else
        {
            int iFullLoveTime = Singleton<DataManager>.Instance.GetDBKey("DB_FullLoveTime", 0);
            int iNowTime = Util.GetNowTime();
            if (iNowTime > iFullLoveTime)
            {
                Singleton<DataManager>.Instance.SaveDBKey("DB_LoveCount", Singleton<DataManager>.Instance.iLoveMaxAll);
                Singleton<DataManager>.Instance.SaveDBKey("DB_FullLoveTime", 0);
                return;
            }
            iRtime = iFullLoveTime - iNowTime;
            int iLoveCount1 = 0;
            while (iRtime > Singleton<LevelManager>.Instance.ResTime)
            {
                iLoveCount1++;
                iRtime -= Singleton<LevelManager>.Instance.ResTime;
            }
            Singleton<DataManager>.Instance.SaveDBKey("DB_LoveCount", Singleton<DataManager>.Instance.iLoveMaxAll - iLoveCount1 - 1);
        }
    }
    public void LoadTime()
    {
        // At 0 or below, both labels are hidden and no text is written.
        if (iRtime <= 0)
        {
			TimeFull.gameObject.SetActive(false);
			Time0.gameObject.SetActive(false);
            return; 
        }

        Time0.gameObject.SetActive(false);
        TimeFull.gameObject.SetActive(false);
        System.TimeSpan ts = new System.TimeSpan(0, 0, iRtime);
        int iF_ = ts.Minutes;
        int iH_ = ts.Hours;
        int iM_ = ts.Seconds;

        string sF = "" + iF_;
        string sH = "" + iH_;
        string sM = "" + iM_;
 
		if (iF_ < 10)
		{
			sF = "0" + sF;
		}
		if (iH_ < 10)
		{
			sH = "0" + sH;
		}
		if (iM_ < 10)
		{
			sM = "0" + sM;
		}
        // Only minutes and seconds are written; iRtime 400 gives 06:40.
        Time0.text = sF + ":" + sM;
    }
    public void LoadLove()
    {
        int iLoveCount = Singleton<DataManager>.Instance.GetDBKey("DB_LoveCount", 0);
        LoveText.text = iLoveCount.ToString();
    }
    public void LoadCnGb()
    {
        
        // Only on isChina. Values under 10000 are shown as they are. Larger ones are divided by
        // 10000 and truncated to one decimal before the fixed suffix, so 123456 becomes 12.3 and
        // 99999 becomes 9.9.
        if (InitGame.isChina == true)
        {
            int iCN = Singleton<UserManager>.Instance.GetcnGb();
            if (iCN < 10000)
            {
                GoldChinaGBText.text = iCN.ToString();
            }
            else
            {
                float a = (float)iCN / 10000;
                int b = (int)(a * 10);
                a = b / 10f;
                GoldChinaGBText.text = a + "万";
            }
        }
    }
    private IEnumerator UpdateTime()
    {
        // Polls once a second. db_Activate_Now holds the activity's end time as a string and is
        // compared with DataManager.GetAudioNowTime. Once the difference goes negative, the
        // activity is closed and the loop ends; a non-numeric stored value makes int.Parse throw.
        yield return new WaitForSeconds(0.01f);
        while (true)
        {
            int A_time = int.Parse(Singleton<DataManager>.Instance.GetDBKey("db_Activate_Now", "0"));
            int Residue_time = A_time - DataManager.GetAudioNowTime();
            if (Residue_time < 0)
            {
                CloseActivity();
                break;
            }

            yield return new WaitForSeconds(1f);

        }
    }

    IEnumerator Call_OpenSaleUI(float time)
    {
        yield return new WaitForSeconds(time);
        // The same split as in loadActivity: activities up to 2 open BuySaleUI, and the rest open
        // BuyGoldSaleUI.
        if (GameActivity.activity.iNowActivity <= 2)
        {
            Singleton<UIManager>.Instance.OpenUI(EnumUIType.BuySaleUI);
        }
        else
        {
            Singleton<UIManager>.Instance.OpenUI(EnumUIType.BuyGoldSaleUI);
        }
    }

    public void OpenSaleUI()
    {
        if (!DataManager.bClick)
        {
            return;
        }
        BaseUIAnimation.action.ClickButton(SaleBtn.gameObject);
        StartCoroutine(Call_OpenSaleUI(DataManager.btnAnimationTime));
	}
    public void OpenDingshijiangliChina()
    {
        if (!DataManager.bClick)
        {
            return;
        }
        UI.Instance.OpenPanel(UIPanelType.FreeDropsChina, null);
    }
        IEnumerator Call_OpenDingshijiangliChina(float time)
    {
        yield return new WaitForSeconds(time);
        if (bCheckTime())
        {
            Singleton<UIManager>.Instance.OpenUI(EnumUIType.FreeDropsChinaUI);
        }
        else
        {
            dingshijiangliBtn.SetActive(false);
        }
    }
    public void RefreshUI()
    {
        InitUserInfo();
    }

    public void ResEn()
    {
        // Redraws the gold label from the stored value, converted through its string form, without
        // the count-up animation.
        int iGold = (int)int.Parse(Singleton<UserManager>.Instance.getGold().ToString());
        SetNumber(GoldGameParent, iGold);
    }

    public IEnumerator _IEUpdateGold(int iPercentage)
    {
        // Counts the label up from iNowGold to the stored gold, first in steps of iPercentage and
        // then by ones, so it lands exactly, with a sound on each tick. From 100 to 135 with step
        // 10 it shows 100, 110, 120, 130, then 130 to 135 one at a time. The step is expected to
        // be positive for the first loop to advance.
        int iGold = (int)int.Parse(Singleton<UserManager>.Instance.getGold().ToString());
        for (int i = iNowGold; i <= iGold; i += iPercentage)
        {
            isUpdate = true;
            yield return new WaitForSeconds(0.001f);
            SetNumber(GoldGameParent, i);
            iNowGold = i;
            SoundController.Sound.play("ui_shop_buy",100);
        }
        for (int i = iNowGold; i <= iGold; i++)
        {
            isUpdate = true;
            yield return new WaitForSeconds(0.001f);
            SetNumber(GoldGameParent, i);
            iNowGold = i;
            SoundController.Sound.play("ui_shop_buy", 100);
        }
        iNowGold = iGold;
        yield return new WaitForSeconds(0.001f);
        isUpdate = false;
    }

    public void IEUpdateGold(int iPercentage)
    {
        // A call made while a count-up is running is dropped; the next call starts from whatever
        // iNowGold has reached.
        if (!isUpdate)
        {
            StartCoroutine(_IEUpdateGold(iPercentage));
        }
    }

    void InitUserInfo()
    {
        // Outside GameScene, shows the stored gold and syncs iNowGold to it, so a later count-up
        // starts from the displayed value. addStar is hidden when lives are infinite or full.
        if (Singleton<DataManager>.Instance.ChangeSceneType != EnumSceneType.GameScene)
        {
            int iMoney = (int)int.Parse(Singleton<UserManager>.Instance.getGold().ToString());            
            iNowGold = iMoney;
            SetNumber(GoldGameParent, iMoney);
            if (Singleton<UserManager>.Instance.getLoveInfinite() > 0 ||
                Singleton<UserManager>.Instance.getPower() >= Singleton<DataManager>.Instance.iLoveMaxAll)
            {
                addStar.SetActive(false);
            }
        }

    }

    /// <summary>
    /// 金币或者体力加上后显示加了多少数
    /// </summary>
    public void AddNumber(GameObject GameParent, int iNumber)
    {
        // Spawns a PowerMoneyNumber copy under GameParent using the lPowerAndMoney sprite at index
        // iNumber, so iNumber must be a valid index. Passing false to SetParent keeps the copy's
        // local layout under the new parent.
        GameObject ShowNumberSon = Object.Instantiate(PowerMoneyNumber);
        ShowNumberSon.transform.SetParent(GameParent.transform, false);
        ShowNumberSon.name = "abc";
        ShowNumberSon.GetComponent<Image>().sprite = lPowerAndMoney[iNumber];
        
        // Nudges addGold right as the gold total gains digits. At 1000 or more it moves to x 105;
        // at 10000 or more it moves to x 120 and GoldIcon moves to x -110. Below 1000, positions
        // are left unchanged.
        if (int.Parse(Singleton<UserManager>.Instance.getGold().ToString()) >= 1000)
        {
            addGold.transform.localPosition = new Vector3(105, 0, 0); 

            if (int.Parse(Singleton<UserManager>.Instance.getGold().ToString()) >= 10000)
            {
                addGold.transform.localPosition = new Vector3(120, 0, 0);
                GoldIcon.transform.localPosition = new Vector3(-110, 0, 0);
            }
        }
    }
    public void AddLive(GameObject GameParent, int iNumber)
    {
        // Same body as AddNumber, including the repositioning based on the gold total.
        GameObject ShowNumberSon = Object.Instantiate(PowerMoneyNumber);
        ShowNumberSon.transform.SetParent(GameParent.transform, false);
        ShowNumberSon.name = "abc";
        ShowNumberSon.GetComponent<Image>().sprite = lPowerAndMoney[iNumber];

        if (int.Parse(Singleton<UserManager>.Instance.getGold().ToString()) >= 1000)
        {
            addGold.transform.localPosition = new Vector3(105, 0, 0);

            if (int.Parse(Singleton<UserManager>.Instance.getGold().ToString()) >= 10000)
            {
                addGold.transform.localPosition = new Vector3(120, 0, 0);
                GoldIcon.transform.localPosition = new Vector3(-110, 0, 0);
            }
        }
    }
    /// <summary>
    /// 设置显示出来的数字
    /// </summary>
    public void SetNumber(Text GameParent, int iPower)
    {
        // In GameScene, labels are left untouched.
        if (Singleton<DataManager>.Instance.ChangeSceneType == EnumSceneType.GameScene)
        {
            return;
        }

        GameParent.text = iPower.ToString();
    }

    public void RefreshButtom()
    {
    }

    void Play(GameObject _listener, object _args, params object[] _params)
    {
        // Ignores its arguments and switches to GameScene.
        Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.GameScene);
    }
    IEnumerator Call_OpenSettingUI(float time)  
    {
        yield return new WaitForSeconds(time);
        // Collapses the expanded menu first if it is open, then opens the Setting panel after the
        // animation delay.
        if(bLevelOpenBtn == true)
        {
            OpenBtn();
        }
        UI.Instance.OpenPanel(UIPanelType.Setting, null); 
    }
    public void OpenSettingUI()
    {
        StartCoroutine(Call_OpenSettingUI(DataManager.btnAnimationTime));
    }
    public void OpenAwardCatalogueUI()
    {
        SoundController.Sound.playNow("button");
        UI.Instance.OpenPanel(UIPanelType.AwardCatalogue,null);
    }
    public void OpenReward24()
    {
        SoundController.Sound.playNow("button");
        StartCoroutine(Call_OpenReward24(DataManager.btnAnimationTime));
    }
    IEnumerator Call_OpenReward24(float time)
    {
        yield return new WaitForSeconds(time);
        // SaleChina is opened by several buttons, each setting a different iSaleKey first: 1, 2,
        // 6, 8, 10 and 11 in this class.
        Singleton<DataManager>.Instance.iSaleKey = 11;
        UI.Instance.OpenPanel(UIPanelType.SaleChina, null);

    }
    public void OpenBuyChinaVip()
    {
        SoundController.Sound.playNow("button");
        StartCoroutine(Call_OpenBuyVip(DataManager.btnAnimationTime));
    }
    IEnumerator Call_OpenBuyVip(float time)
    {
        yield return new WaitForSeconds(time);
        Singleton<DataManager>.Instance.iSaleKey = 10;
        UI.Instance.OpenPanel(UIPanelType.SaleChina, null);
    }
    public void OpenChallenge()
    {
        SoundController.Sound.playNow("button");
        UI.Instance.OpenPanel(UIPanelType.Challenge, null);
    }

    public void OpenShop()
    {
        SoundController.Sound.playNow("button");
        UI.Instance.OpenPanel(UIPanelType.BuyGold, null);
    }

    public void OpenAdFree()
    {
			// On the Windows editor or player, the video step is skipped and the reward callback
			// runs directly. Elsewhere freebtn is disabled and a video is requested; Update later
			// resets its interactable state from iTimeOut about once a second.
			if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer) {
				PayManager.pay.VideoCallBack ("AdFree");
			} else {
				freebtn.interactable = false;
				PayManager.pay.showVideo ("AdFree");
			}
    }

    /// <summary>
    /// 打开购买金币界面
    /// </summary>
    public void OpenBuyGoldUI()
    {
        Singleton<DataManager>.Instance.OpenUILive_Money = true;
        SoundController.Sound.playNow("button");
			StartCoroutine(Call_OpenBuyGoldUI(DataManager.btnAnimationTime));
       
    }

    public void OpenBuyChinaDJUI()
    {
        Singleton<DataManager>.Instance.OpenUILive_Money = true;
        SoundController.Sound.playNow("button");
        StartCoroutine(Call_OpenBuyChinaDJUI(DataManager.btnAnimationTime));
    }
    IEnumerator Call_OpenBuyChinaDJUI(float time)
    {
        yield return new WaitForSeconds(time);
        Singleton<DataManager>.Instance.iSelectBuyChinaType = 0;
        UI.Instance.OpenPanel(UIPanelType.BuyChina, null);
    }

        IEnumerator Call_OpenBuyGoldUI(float time)
    {
        yield return new WaitForSeconds(time);        
        // Activity 6 opens BuyGoldActivityUI. Otherwise, on isChina, the SaleChina offer with
        // iSaleKey 2 opens once per getInterNetTime day, marked by the GGShouChong key, before
        // BuyChina opens. Separately, b_isGoolge opens BuyGold whenever the activity is not 6, so
        // with both flags set both panels open.
        if (GameActivity.activity.iNowActivity == 6)
        {
            Singleton<UIManager>.Instance.OpenUI(EnumUIType.BuyGoldActivityUI);
        }
        else if (InitGame.isChina)
        {
            if (Singleton<DataManager>.Instance.GetDBKey("GGShouChong" + Util.getInterNetTime(), 0) == 0)
            {
                Singleton<DataManager>.Instance.SaveDBKey("GGShouChong" + Util.getInterNetTime(), 1);
                Singleton<DataManager>.Instance.iSaleKey = 2;
                UI.Instance.OpenPanel(UIPanelType.SaleChina, null);
            }
            UI.Instance.OpenPanel(UIPanelType.BuyChina, null); 
        }
        if(GameActivity.activity.iNowActivity != 6 && Singleton<DataManager>.Instance.b_isGoolge)
        {
            UI.Instance.OpenPanel(UIPanelType.BuyGold, null);
        }
    }

    /// <summary>
    /// 打开购体力界面
    /// </summary>
    public void OpenBuyLivesUI()
    {
        Singleton<DataManager>.Instance.OpenUILive_Money = true;
        SoundController.Sound.playNow("button");
        // The two flags are checked independently, so each flag that is set opens its own panel.
        if (Singleton<DataManager>.Instance.b_isGoolge)
        {
            UI.Instance.OpenPanel(UIPanelType.BuyLives, null);
        }
        if (InitGame.isChina)
        {
            UI.Instance.OpenPanel(UIPanelType.BuyLivesChina, null);
        }
    }
    IEnumerator Call_OpenCdKeyUI(float time)
    {
        yield return new WaitForSeconds(time);
        // Closes the menu if it is open, then opens CdKey2 on isChina and CdKey otherwise.
        if (bLevelOpenBtn == true)
        {
            OpenBtn();
        }
        if(InitGame.isChina)
        {
            UI.Instance.OpenPanel(UIPanelType.CdKey2, null);
        }else
        {
            UI.Instance.OpenPanel(UIPanelType.CdKey, null);
        }
    }

    public void OpenMessageUI()
    {
        // On isChina, BeiBao opens before the menu collapses. b_isGoolge opens Message after the
        // collapse.
        if(InitGame.isChina)
        {
            UI.Instance.OpenPanel(UIPanelType.BeiBao, null);
        }
        if (bLevelOpenBtn == true)
        {
            OpenBtn();
        }
        if (Singleton<DataManager>.Instance.b_isGoolge)
        {
            UI.Instance.OpenPanel(UIPanelType.Message, null);
        }
    }

    public void OpenSignBtnUI()
    {
        // Does nothing on isChina; otherwise the Sign panel opens after the animation delay.
        if(InitGame.isChina)
        {
            return;
        }
        SoundController.Sound.playNow("button");
        StartCoroutine(Call_SignBtnUI(DataManager.btnAnimationTime));
    }
    IEnumerator Call_SignBtnUI(float time)
    {
        yield return new WaitForSeconds(time);
        UI.Instance.OpenPanel(UIPanelType.Sign, null);
    }
    public void ClickOpenCdKeyUI()
    {
        StartCoroutine(Call_OpenCdKeyUI(DataManager.btnAnimationTime));
    }
    public void ClickOpenDaojuUI()
    {
        Singleton<DataManager>.Instance.iSelectBuyChinaType = 0;
        UI.Instance.OpenPanel(UIPanelType.BuyGold, null);
    }
    public void ClickOpenBeibaoUI()
    {
        
        Singleton<DataManager>.Instance.iSelectBuyChinaType = 0;
        UI.Instance.OpenPanel(UIPanelType.BeiBao, null);
    }

    public void ClickOpenSale1()
    {
        SoundController.Sound.playNow("button");
        StartCoroutine(Call_ClickOpenSale1(DataManager.btnAnimationTime));
    }
    IEnumerator Call_ClickOpenSale1(float time)
    {
        yield return new WaitForSeconds(time);
        Singleton<DataManager>.Instance.iSaleKey = 1;
        UI.Instance.OpenPanel(UIPanelType.SaleChina, null);
    }

    IEnumerator Call_OpenInvitesUI(float time)
    {
        yield return new WaitForSeconds(time);
        if (bLevelOpenBtn == true)
        {
            OpenBtn();
        }
        // Logged-in Facebook users go straight to the invite flow; everyone else gets the login
        // call instead.
        if (Facebook.Unity.FB.IsLoggedIn)
        {
            FaceInvites();
        }
        else
        {
            FaceBookApi.Action.FackBookLogin();
        }
        
    }
    public void OpenInvitesUI()
    {
        // On isChina, this button opens BuyChina instead of invites.
        if (InitGame.isChina)
        {
            UI.Instance.OpenPanel(UIPanelType.BuyChina, null);
            return;
        }
        StartCoroutine(Call_OpenInvitesUI(DataManager.btnAnimationTime));
    }

    void FaceInvites()
    {
        if (InitGame.isChina)
        {
            UI.Instance.OpenPanel(UIPanelType.BuyChina, null);
            return;
        }
            FaceBookApi.Action.Invite();
    }

    public void OpenBtn()
    {
        // Debounces on the stored DB_OpenBtn1 stamp, in Util.GetNowTime_FF units. A gap between
        // 500 and 5000, or a negative gap, clears the stamp and lets the toggle through. A
        // positive stamp under 500 units old blocks it. With a stamp of 10000, a call at 10300
        // returns, while one at 10800 or at 20000 proceeds.
        int iTime = Singleton<DataManager>.Instance.GetDBKey("DB_OpenBtn1", 0);
        int iNow = Util.GetNowTime_FF();
        if (iNow - iTime < 5000 && iNow - iTime > 500)
        {
            iTime = 0;
        }
        if (iNow - iTime < 0)
        {
            iTime = 0;
        }
        if (iTime > 0)
        {
            if (iNow - iTime < 500)
            {
                return;
            }
        }
        // Past the debounce, the Opening latch is checked and then set, so any later call returns
        // here while it stays true.
        if(Opening)
        {
            return;
        }
        Opening = true;
        if (bLevelOpenBtn)
        {
            Singleton<DataManager>.Instance.SaveDBKey("DB_OpenBtn1", iNow);
            BaseUIAnimation.action.LevelHideBtn(ExtendObj, Setting_Btn_01, Setting_Btn_02, Setting_Btn_03, Setting_Btn_04, Setting_Btn_05);
            SetBtn.GetComponent<Image>().sprite = SetBtnSprite[1];
            bLevelOpenBtn = false;
            MaskBg.SetActive(false);
        }
        else
        {
            Singleton<DataManager>.Instance.SaveDBKey("DB_OpenBtn1", iNow);
            BaseUIAnimation.action.LevelOpenBtn(ExtendObj, Setting_Btn_01, Setting_Btn_02, Setting_Btn_03, Setting_Btn_04, Setting_Btn_05);
            SetBtn.GetComponent<Image>().sprite = SetBtnSprite[0];
            bLevelOpenBtn = true;
            MaskBg.SetActive(true);
            // When the menu opens, ParentRight and ParentLeft each get an overriding Canvas at
            // sortingOrder 100, added on first use. Closing leaves those Canvases in place.
            if (ParentRight.GetComponent<Canvas>() == null)
            {
                ParentRight.AddComponent<Canvas>();
            }
            Canvas c = ParentRight.transform.GetComponent<Canvas>();
            c.overrideSorting = true;
            c.sortingOrder = 100;
            if (ParentLeft.GetComponent<Canvas>() == null)
            {
                ParentLeft.AddComponent<Canvas>();
            }
            c = ParentLeft.transform.GetComponent<Canvas>();
            c.overrideSorting = true;
            c.sortingOrder = 100;
        }
        
    }
    IEnumerator UpdatIEtr()
    {
        yield return new WaitForSeconds(0.1f);
        while (true)
        {
            // Every three seconds on isChina, shows GoogleVIPBtn only while bvip is false.
            if (InitGame.isChina)
            {
                if (Singleton<DataManager>.Instance.bvip)
                {
                    GoogleVIPBtn.SetActive(false);
                }
                else
                {
                    GoogleVIPBtn.SetActive(true);
                }
            }
            yield return new WaitForSeconds(3);
        }
    }
    public void candy2()
    {
    }

    private Coroutine cnCoroutine;

    private void OnDestroy()
    {
        // Only cnCoroutine is stopped here. The countdowns that CheckLBTime and Calc24Time start
        // on CoroutineController are not tracked and rely on their own null checks.
        if (cnCoroutine != null)
        {
            DDOLSingleton<CoroutineController>.Instance.StopCoroutine(cnCoroutine);
            cnCoroutine = null;
        }
    }

    IEnumerator UpdatIEtrCN()
    {
        // Every five seconds, shows SignChina while the DB_GGQianDaoBooL key for the start day in
        // sTime is 0, then reruns ResBtnChina.
        yield return new WaitForSeconds(0.1f);
        while (true)
        {
            if (InitGame.isChina)
            {
                int iSigned = Singleton<DataManager>.Instance.GetDBKey("DB_GGQianDaoBooL" + sTime, 0);
                if (iSigned == 0)
                {
                    if (SignChina)
                    {
                        SignChina.SetActive(true);
                    }
                }
                else if (SignChina)
                {
                    SignChina.SetActive(false);
                }
            }
            ResBtnChina();
            yield return new WaitForSeconds(5);
        }
    }

    public void IsShowSetMapBtn()
    {
        // Uses the same target y as SetMapScrollTop but without the 400 floor. For example, level
        // 27 with button y 450 gives -2560 - 450 - 200 = -3210; a current y of -2800 is 410 away,
        // so SetMapTopBtn stays hidden until the gap reaches 500.
        int mapIndex = (Singleton<UserManager>.Instance.iNowPassLevelID - 1) / 13;
        int btny = (int)MapController.controller.mapposTmp[Singleton<UserManager>.Instance.iNowPassLevelID].y;
        float fNowY = MapController.controller.MapScrollView.transform.localPosition.y;
        float fTopY = -1280 * mapIndex - btny - 200;
        float fDistance = Mathf.Abs(fTopY - fNowY);
        if (fDistance >= 500f)
        {
            SetMapTopBtn.SetActive(true);
        }
        else
        {
            SetMapTopBtn.SetActive(false);
        }
    }


    private void Update()
    {
        // Runs every frame, before any early return.
        IsShowSetMapBtn();
    	// Throttled to once per delayTime. hasVideoTime starts at -5, so the first frame passes.
    	// freebtn becomes interactable only when PayManager.pay exists and no ad cooldown is
    	// counting.
    	if (freebtn.gameObject.activeSelf && UnityEngine.Time.time - this.hasVideoTime > this.delayTime)
		{
			this.hasVideoTime = UnityEngine.Time.time;
			if (PayManager.pay)
			{
				if (iTimeOut == true)
				{
					this.freebtn.interactable = true;
				}
				else
				{
					this.freebtn.interactable = false;
				}
			}
			else
			{
				this.freebtn.interactable = false;
			}
		}
        // Checked before the GameScene return, so once DB_huoDongCount reaches 1 the pack button
        // stays hidden in every scene.
        int g_iLBHuoDong = Singleton<DataManager>.Instance.GetDBKey("DB_huoDongCount", 0);

        if (g_iLBHuoDong >= 1)
        {
            GoogleLibaoBtn.SetActive(false);
            GoogleLibaoTime.gameObject.SetActive(false);
        }
        if (Singleton<DataManager>.Instance.ChangeSceneType == EnumSceneType.GameScene)
        {
            return;
        }


        // By C# precedence this is (Android and Escape) or F, so F triggers the back action on
        // every platform. A ReadBuy window takes priority. Otherwise, if any listed panel is open
        // the top panel closes, and with none open the quit dialog appears.
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.F))
        {
            if (ReadBuy.action)
            {
                ReadBuy.action.CloseUI(false);
                return;
            }
            if (BuyGoldPanel.panel || LoveSalePanel.panel 
                || ChallengePanel.panel || GameQuitPanel.panel ||
                SettingPanel.panel || AwardCataloguePanel.panel || SettingPanel.panel ||
                LotteryPanel.panel || BuyLivesPanel.panel || PlayPanel.panel || NoticePanel.panel
                || LoginPanel.panel || SignPanel.panel
                )
            {
                UI.Instance.ClosePanel(true, false);
            }
            else
            {
                UI.Instance.OpenPanel(UIPanelType.GameQuit, null);
            }
            return;
        }

		// With the menu open, a press where the UI raycast reports fewer than two objects closes
		// the menu through OpenBtn.
		if(Input.GetMouseButtonDown(0) && bLevelOpenBtn == true)
        {
			if (Input.GetMouseButton (0)) 
			{
				UnityEngine.EventSystems.PointerEventData pointerEventData = new UnityEngine.EventSystems.PointerEventData (UnityEngine.EventSystems.EventSystem.current);
            
				pointerEventData.position = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
            
				List<UnityEngine.EventSystems.RaycastResult> results = new List<UnityEngine.EventSystems.RaycastResult> ();
				UnityEngine.EventSystems.EventSystem.current.RaycastAll (pointerEventData, results);
				if (results.Count < 2)
				{
					OpenBtn ();
				}
			}

        }
        // Skipped while bGameingOpenUI is set. A hit on a 2D collider named Right opens the gold
        // flow, and one named Center opens the BuyChina flow.
        if (Input.GetMouseButtonDown(0) && bOpenUI)
        {
            if(Singleton<DataManager>.Instance.bGameingOpenUI == true)
            {
                return;
            }
            GameObject Pointer = CandyTouchChecker1(Input.mousePosition);
            if (Pointer)
            {
                Debug.Log(" jy  Pointer.name=" + Pointer.name);
                if (Pointer.name == "Right")
                {
                    OpenBuyGoldUI();
                }
                if (Pointer.name == "Center")
                {
                    OpenBuyChinaDJUI();
                }
            }
        }
    }

    public void CheckLotteryTime()
    {
        // A stored 0 means no lottery wait is pending. The countdown starts only if time remains
        // and the button is still interactable; LotteryNeedTime disables the button first, so a
        // second call while it runs starts nothing.
        int NextTime = Singleton<DataManager>.Instance.GetDBKey("DB_Lottey_NextTime", 0);
        if(NextTime == 0)
        {
            return;
        }
        int Rtime = NextTime - Util.GetNowTime();
        if (Rtime > 0 && LotterUIBtn.GetComponent<Button>().interactable == true)
        {
            StartCoroutine(LotteryNeedTime());
        }
    }

    IEnumerator LotteryNeedTime()
    {
        // Disables the lottery button and shows the minutes and seconds until DB_Lottey_NextTime,
        // recomputed from the clock each second (125 seconds shows 02:05). When no time remains,
        // the label is hidden and the button is re-enabled.
        LotterTimeText.gameObject.SetActive(true);
        LotterUIBtn.GetComponent<Button>().interactable = false;
        int NextTime = Singleton<DataManager>.Instance.GetDBKey("DB_Lottey_NextTime", 0);
        int Rtime = NextTime - Util.GetNowTime();
        while (Rtime > 0)
        {
            Rtime = NextTime - Util.GetNowTime();
            System.TimeSpan ts = new System.TimeSpan(0, 0, Rtime);
            int iF_ = ts.Minutes;
            int iM_ = ts.Seconds;

            string sF = "" + iF_;
            string sM = "" + iM_;

            if (iF_ < 10)
            {
                sF = "0" + sF;
            }
            if (iM_ < 10)
            {
                sM = "0" + sM;
            }
            if (LotterTimeText)
            {
                LotterTimeText.text = sF + ":" + sM;
            }
            yield return new WaitForSeconds(1);
        }

        LotterTimeText.gameObject.SetActive(false);
        LotterUIBtn.GetComponent<Button>().interactable = true;
    }

	public GameObject CandyTouchChecker(Vector3 mouseposition)
	{
		// Passes the position straight to Physics2D.OverlapPoint, so the position is treated as
		// world coordinates. Returns the hit collider's object, or null.
		if(Physics2D.OverlapPoint(mouseposition) )
		{
			return Physics2D.OverlapPoint(mouseposition).gameObject;
		}
		return null;
	}
    public GameObject CandyTouchChecker1(Vector3 mouseposition)
    {
        // Tries five Camera.main conversions of the input in turn: screen to world, world to
        // screen, world to viewport, viewport to world, and screen to viewport. Returns the object
        // of the first collider hit at the resulting x and y, or null if none hits.
        Vector3 pos2 = Camera.main.ScreenToWorldPoint(mouseposition);
        Vector2 pos3 = new Vector2(pos2.x, pos2.y);
        if (Physics2D.OverlapPoint(pos3))
        {
            return Physics2D.OverlapPoint(pos3).gameObject;
        }
        pos2 = Camera.main.WorldToScreenPoint(mouseposition);
        pos3 = new Vector2(pos2.x, pos2.y);
        if (Physics2D.OverlapPoint(pos3))
        {
            return Physics2D.OverlapPoint(pos3).gameObject;
        }
        pos2 = Camera.main.WorldToViewportPoint(mouseposition);
        pos3 = new Vector2(pos2.x, pos2.y);
        if (Physics2D.OverlapPoint(pos3))
        {
            return Physics2D.OverlapPoint(pos3).gameObject;
        }
        pos2 = Camera.main.ViewportToWorldPoint(mouseposition);
        pos3 = new Vector2(pos2.x, pos2.y);
        if (Physics2D.OverlapPoint(pos3))
        {
            return Physics2D.OverlapPoint(pos3).gameObject;
        }
        pos2 = Camera.main.ScreenToViewportPoint(mouseposition);
        pos3 = new Vector2(pos2.x, pos2.y);
        if (Physics2D.OverlapPoint(pos3))
        {
            return Physics2D.OverlapPoint(pos3).gameObject;
        }
        return null;
    }

    public IEnumerator CreateGoldIcon(int iGold)
    {
        yield return new WaitForSeconds(0.001f);
        // Picks the spread and icon count from fixed gold tiers, then splits the amount with
        // integer division. For example, 600 gold falls in the 575 tier, giving 20 icons of 30
        // each within ±140. Below 25, the defaults give 5 icons, so 12 gold gives 2 per icon. In
        // GameScene no icons spawn.
        int iGoldCount = 5;
        float fRang = 88;
        float iPercentage = 1;
        if (iGold >= 1475)
        {
            fRang = 170;
            iGoldCount = 50;
        }
        else if (iGold >= 575)
        {
            fRang = 140;
            iGoldCount = 20;
        }
        else if (iGold >= 275)
        {
            fRang = 110;
            iGoldCount = 17;
        }
        else if (iGold >= 125)
        {
            fRang = 90;
            iGoldCount = 10;
        }
        else if (iGold >= 25)
        {
            fRang = 50;
            iGoldCount = 5;
        }
        iPercentage = iGold / iGoldCount;
        if (Singleton<DataManager>.Instance.ChangeSceneType != EnumSceneType.GameScene)
        {
            for (int i = 0; i < iGoldCount; i++)
            {
                yield return new WaitForSeconds(0);
                _CreateGoldIcon(fRang, (int)iPercentage);
            }
        }
    }

    public void _CreateGoldIcon(float fRang, int iPercentage)
    {
        // Picks a random point within ±fRang of (200, 150) and sets it as the local position under
        // action. It then reparents to ParentRight with worldPositionStays true, so the icon keeps
        // that spot. The local GoldIcon variable hides the field, and the flight target is the
        // field's position on action.
        Vector2 fposition = new Vector2(Random.Range(-fRang + 200, fRang + 200), Random.Range(-fRang + 150, fRang + 150));
        GameObject GoldIcon;


        if(InitGame.isChina)
        {
            GoldIcon = Object.Instantiate(PayCreateGoldIconChina);
        }
        else
        {
            GoldIcon = Object.Instantiate(PayCreateGoldIcon);
        }
        
        GoldIcon.transform.SetParent(action.transform, false);
        GoldIcon.transform.localPosition = fposition;
        GoldIcon.transform.SetParent(action.ParentRight.transform, true);
        BaseUIAnimation.action.GoldAnimation(GoldIcon, action.GoldIcon.transform.localPosition, iPercentage);
    }

    public IEnumerator CreateLiveIcon(int iLive)
    {
        yield return new WaitForSeconds(0.001f);
        int iLiveCount = 5;
        float fRang = 300;
        float iPercentage = 1;
        // Exactly 5 lives use a tighter spread of 100, and any other amount keeps 300. The count
        // is always 5, so each icon carries iLive/5 by integer division; 12 lives give 2 per icon.
        if (iLive == 5)
        {
            fRang = 100;
            iLiveCount = 5;
        }
        iPercentage = iLive / iLiveCount;
        if (Singleton<DataManager>.Instance.ChangeSceneType != EnumSceneType.GameScene)
        {
            for (int i = 0; i < iLiveCount; i++)
            {
                yield return new WaitForSeconds(0);
                _CreateLiveIcon(fRang, (int)iPercentage);
            }
        }
    }

    public void _CreateLiveIcon(float fRang, int iPercentage)
    {
        // Same spawn pattern as _CreateGoldIcon, but centred on (-150, 150) and reparented under
        // ParentLeft. isChina uses the LiveIcon template and other builds use LiveIcon1; both fly
        // toward LiveIcon's position.
        Vector2 fposition = new Vector2(Random.Range(-fRang - 150, fRang - 150), Random.Range(-fRang + 150, fRang + 150));

        GameObject GoldIcon;
		if (InitGame.isChina) {
			GoldIcon = Object.Instantiate(LiveIcon);
		} else {
			GoldIcon = Object.Instantiate(LiveIcon1);
		}
		
		GoldIcon.transform.SetParent(action.transform, false);
		GoldIcon.transform.localPosition = fposition;
		GoldIcon.transform.SetParent(action.ParentLeft.transform, true);
        BaseUIAnimation.action.LiveAnimation(GoldIcon, action.LiveIcon.transform.localPosition, iPercentage);
    }

    public IEnumerator CreateStary(int iLive,Vector2 weizhi)
    {
        yield return new WaitForSeconds(0.001f);
        // Always spawns a single star at weizhi with fixed spread and share values, and none in
        // GameScene.
        int iLiveCount = 1;
        float fRang = 1;
        float iPercentage = 1;

        fRang = 30;
        iLiveCount = 1;
        
        if (Singleton<DataManager>.Instance.ChangeSceneType != EnumSceneType.GameScene)
        {
            for (int i = 0; i < iLiveCount; i++)
            {
                yield return new WaitForSeconds(0);
                _CreateStary(fRang, (int)iPercentage, weizhi);
            }
        }
    }

    public void _CreateStary(float fRang, int iPercentage, Vector2 weizhi)
    {
        // Places the star copy at weizhi under action, reparents it under ParentstaIcon while
        // keeping its world position, and animates it toward the staIcon template's local position
        // using the life animation.
        Vector2 fposition = weizhi;
        GameObject GoldIcon;
        GoldIcon = Object.Instantiate(staIcon);

        GoldIcon.transform.SetParent(action.transform, false);
        GoldIcon.transform.localPosition = fposition;
        GoldIcon.transform.SetParent(action.ParentstaIcon.transform, true);
        BaseUIAnimation.action.LiveAnimation(GoldIcon, action.staIcon.transform.localPosition, iPercentage);
    }
    /// <summary>
    /// Static, so the automatic sale-panel opening in loadActivity happens once per app run, not
    /// once per scene load.
    /// </summary>
    private static bool OpenActivity = true;
}
