/*
 * Runs one-time and per-launch setup from a single persistent component: Awake keeps the first
 * instance and records today's day string, and Start calls Init. Init writes defaults and
 * first-run grants into DataManager keys, unlocks skills from the saved passed-level ID and fills
 * the daily challenge slots. It also starts background coroutines for an update check, a native
 * time request and a data-file download. Many keys end in the day string taken at Awake, so those
 * steps run at most once per day string. Downloaded files are cached under savepath, and later
 * launches read the cached copy instead of downloading again.
 */
using System;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using System.Linq;
using UnityEngine.UI;
using System.IO;

public class InitGame : MonoBehaviour
{

    /// <summary>
    /// The single live instance; it is set by the first Awake and kept across scene loads.
    /// </summary>
    public static InitGame Action;
    public bool bFirstInLevelS;
    public bool bUpdateFlag = true;
    /// <summary>
    /// Day string taken in Awake and used as the suffix for per-day DB keys. It is also the value
    /// saved as DB_PlayGame on pause, so it holds the launch day rather than the pause day.
    /// </summary>
    private string sTime = string.Empty;
    public string sNetTime = string.Empty;
    /// <summary>
    /// Empty until RewardTime runs; after that it is "0" for a failed result or a yyyyMMdd string.
    /// IEGetChinaTime keeps polling while it is empty or "0".
    /// </summary>
    public static string sNetChinaTime = string.Empty;

    /// <summary>
    /// Selects the China branches throughout: Simplified Chinese, native standard-time requests and
    /// starting gold. When false, the refill values at the top of Init apply instead.
    /// </summary>
    public static bool isChina;

    /// <summary>
    /// Reused for both the DB_FirstLogin and DB_FirstLogin1 flags in Init. After Init it holds the
    /// value of the second flag as it was read, before being set.
    /// </summary>
    public int iDB_FirstLogin;

    public void candy2()
    {

    }

    private void Awake()
    {
        // Only the first instance survives. A later copy still records sTime and then destroys
        // itself.
        if (Action == null)
        {
            DontDestroyOnLoad(gameObject);
            sTime = Util.GetNowTime_Day();

            Action = this;
        }
        else if (Action != this)
        {
            sTime = Util.GetNowTime_Day();
            Destroy(gameObject);
        }
    }
    /// <summary>
    /// Takes the first 10 characters as whole seconds since the start of 1970 in local time and
    /// turns them into a yyyyMMdd string. Appending seven zeros turns seconds into 100-ns ticks,
    /// e.g. "1234567890" becomes 12345678900000000 ticks. A result of "0" is stored as is, which
    /// keeps IEGetChinaTime polling. Any other result must have at least 10 characters.
    /// </summary>
    public void RewardTime(string result)
    {
        if (result == "0")
        {
            sNetChinaTime = "0";
        }
        else
        {
            string a = result.Substring(0, 10);
            sNetChinaTime = a;

            System.DateTime dtStart = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            long lTime = long.Parse((sNetChinaTime + "0000000"));
            System.TimeSpan toNow = new System.TimeSpan(lTime);
            sNetChinaTime = dtStart.Add(toNow).ToString("yyyyMMdd");
        }

    }

    
    private void Start()
    {
        Init();
    }
    public void Init()
    {
        // China builds skip these values and instead ask the native activity for the standard
        // time. IEGetChinaTime repeats this request until sNetChinaTime is set.
        if (!isChina)
        {
            Singleton<LevelManager>.Instance.ResTime = 1800;
            Singleton<UserManager>.Instance.iCutLove = 1;

            Singleton<DataManager>.Instance.iLoveMaxAll = 5;			
        }
        else if (Application.platform == RuntimePlatform.Android
            && isChina)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("getStandardTime");

        }

        GetTimeNetTime();

        // Written on every launch, before anything below reads DB_Level_Type.
        Singleton<DataManager>.Instance.SaveDBKey("DB_Level_10_Type", 2);
        Singleton<DataManager>.Instance.SaveDBKey("DB_Level_Type", 2);
        Singleton<DataManager>.Instance.SaveDBKey("FB_Leveltype", "normal");
        if (Singleton<DataManager>.Instance.GetDBKey("DB_FirstLogin", 0) == 1)
        {
            if (Singleton<DataManager>.Instance.GetDBKey("DB_Level_Type", 0) == 0)
            {
                Singleton<DataManager>.Instance.SaveDBKey("DB_Level_Type", 1);
            }
        }
        else
        {
            // Until the first login has been recorded, GameController picks the level type
            // instead.
            GameController.Instance.GetLevelType();
        }
        if (isChina)
        {
            DataManager.LanguageTp = LanguageType.Simplified_Chinese;
        }
        // Written once with the full current time and never refreshed here.
        int iFirstLoginGetNowTime = Singleton<DataManager>.Instance.GetDBKey("DB_FirstLoginGetNowTime", 0);
        if (iFirstLoginGetNowTime == 0)
        {
            Singleton<DataManager>.Instance.SaveDBKey("DB_FirstLoginGetNowTime", Util.GetNowTime());
        }

        string sFirstTime = string.Empty;

        iDB_FirstLogin = Singleton<DataManager>.Instance.GetDBKey("DB_FirstLogin", 0);
        // First run only: DB_FirstLogin is set to 1 inside this block, so it never repeats. It
        // also stores the first-login day that bFirstDay is compared against below.
        if (iDB_FirstLogin == 0)
        {
            Singleton<DataManager>.Instance.SaveDBKey("DB_FirstLoginTime", Util.GetNowTime_Day());
            Singleton<DataManager>.Instance.SaveDBKey("DB_FirstLogin", 1);

            if (isChina)
            {
                //金币
                Singleton<UserManager>.Instance.addGold(10);
            }
            else
            {

            }

            //第一次进来
            {
                // Sets DB_SkillOpen_0 through DB_SkillOpen_5 to 1; initOpenSkill later writes 0 to
                // some of them as the passed level grows.
                for (int i = 0; i <= 5; i++)
                {
                    Singleton<DataManager>.Instance.SaveDBKey("DB_SkillOpen_" + i, 1);
                }

                // Each starter skill is granted once, one unit apiece.
                int iNumber = 1;

                // 颜料和勺子
                Singleton<UserManager>.Instance.BuySkill("skill_spoon", iNumber);
                Singleton<UserManager>.Instance.BuySkill("skill_dropper", iNumber);
                Singleton<UserManager>.Instance.BuySkill("skill_brush", iNumber);
                Singleton<UserManager>.Instance.BuySkill("skill_xipai", iNumber);
                Singleton<UserManager>.Instance.BuySkill("skill_cream", iNumber);

            }
        }


        sFirstTime = Singleton<DataManager>.Instance.GetDBKey("DB_FirstLoginTime", string.Empty);
        // True on every launch that has the same day string as the first login, not just on the
        // first launch.
        if (sFirstTime == Util.GetNowTime_Day())
        {
            Singleton<UserManager>.Instance.bFirstDay = true;
        }
        else
        {
            Singleton<UserManager>.Instance.bFirstDay = false;
        }

        iDB_FirstLogin = Singleton<DataManager>.Instance.GetDBKey("DB_FirstLogin1", 0);
        // A separate one-time flag, so installs that already went through the DB_FirstLogin block
        // still get this grant once. It sets keys 9 to 11 to 1 and gives one unit each of three
        // play skills.
        if (iDB_FirstLogin == 0)
        {
            Singleton<DataManager>.Instance.SaveDBKey("DB_FirstLogin1", 1);

            //第2次版本进来
            {
                for (int i = 9; i <= 11; i++)
                {
                    Singleton<DataManager>.Instance.SaveDBKey("DB_SkillOpen_" + i, 1);
                }

                Singleton<UserManager>.Instance.BuySkill("skill_play1", 1);
                Singleton<UserManager>.Instance.BuySkill("skill_play2", 1);
                Singleton<UserManager>.Instance.BuySkill("skill_play3", 1);
            }

        }

       

        Singleton<DataManager>.Instance.SaveDBKey("DB_in_map_openSale", 0);

        Singleton<DataManager>.Instance.IsSignTan = true;

        // Must follow the grant blocks. For a player already past level 7 who gets the
        // DB_FirstLogin1 grant, key 9 is set to 1 above and back to 0 here on the same launch.
        initOpenSkill();

        firebaseInitJy();
        UpdateCheck();

        {
            // lastLoginTime is today's day string minus the one saved by OnApplicationPause, both
            // parsed as integers. With nothing saved, the default is sTime itself, which gives 0.
            // Both strings must be numeric or int.Parse throws.
            string sLastTime = Singleton<DataManager>.Instance.GetDBKey("DB_PlayGame", sTime);
           
            int iLastTime = int.Parse(sTime);
            int iLastTime2 = int.Parse(sLastTime);
            Singleton<DataManager>.Instance.lastLoginTime = iLastTime - iLastTime2;
        }

        #region 谷歌推送礼包 
        {
            // Keyed by day, so the current time is stored on the first launch of each day and left
            // alone on later launches that day.
            int value = Singleton<DataManager>.Instance.GetDBKey("DB_sGoogleLibaoTime" + sTime, 0);
            if (value == 0)
            {

                Singleton<DataManager>.Instance.SaveDBKey("DB_sGoogleLibaoTime" + sTime, Util.GetNowTime());
            }


        }
        #endregion

        // Polling starts only on Android China builds.
        GetChinaTime();

		// Runs on every launch but adds at most one challenge level per day string.
		CheckChallengeOpen();
        InitMap();

    }
    /// <summary>
    /// Stores a challenge level in the first empty slot of DB_ChallengeID1 to DB_ChallengeID3 and
    /// returns false when all three are taken. The first call writes level 1 to slot 1. Otherwise
    /// Random.Range(2, 21) gives 2 to 20, re-rolled until it differs from every stored ID, so the
    /// slots never repeat a level.
    /// </summary>
    public bool AddChallenge(bool bFirst)
    {
        if (bFirst)
        {
            Singleton<DataManager>.Instance.SaveDBKey("DB_ChallengeID1", 1);
            return true;
        }
        int iLevelID = UnityEngine.Random.Range(2, 21);

        int k = Singleton<DataManager>.Instance.GetDBKey("DB_ChallengeID1", 0);
        int k2 = Singleton<DataManager>.Instance.GetDBKey("DB_ChallengeID2", 0);
        int k3 = Singleton<DataManager>.Instance.GetDBKey("DB_ChallengeID3", 0);
        // The slots do not change inside the loop, so it exits only when a free level is drawn. At
        // most three of the 19 levels can be taken, so a free draw always exists.
        while (k == iLevelID
            || k2 == iLevelID
            || k3 == iLevelID)
        {
            iLevelID = UnityEngine.Random.Range(2, 21);

            k = Singleton<DataManager>.Instance.GetDBKey("DB_ChallengeID1", 0);
            k2 = Singleton<DataManager>.Instance.GetDBKey("DB_ChallengeID2", 0);
            k3 = Singleton<DataManager>.Instance.GetDBKey("DB_ChallengeID3", 0);
        }


        // Slots fill in a fixed order: 1, then 2, then 3. Example: with slots 7, 0, 0, a draw of
        // 12 goes into slot 2.
        int iTemp = Singleton<DataManager>.Instance.GetDBKey("DB_ChallengeID1", 0);
        if (iTemp == 0)
        {
            Singleton<DataManager>.Instance.SaveDBKey("DB_ChallengeID1", iLevelID);
            return true;
        }
        iTemp = Singleton<DataManager>.Instance.GetDBKey("DB_ChallengeID2", 0);
        if (iTemp == 0)
        {
            Singleton<DataManager>.Instance.SaveDBKey("DB_ChallengeID2", iLevelID);
            return true;
        }
        iTemp = Singleton<DataManager>.Instance.GetDBKey("DB_ChallengeID3", 0);
        if (iTemp == 0)
        {
            Singleton<DataManager>.Instance.SaveDBKey("DB_ChallengeID3", iLevelID);
            return true;
        }

        return false;

    }
    /// <summary>
    /// Turns the challenge feature on the first time the saved passed-level ID is 0 or more, which
    /// the default 0 already meets; that first time it asks AddChallenge for the fixed level 1.
    /// After that it adds one level per day. The day key is set only when AddChallenge succeeds, so
    /// with all three slots full it tries again on each launch.
    /// </summary>
    private void CheckChallengeOpen()
    {
		bool bFirstIcon = false;
        int iOpen = Singleton<DataManager>.Instance.GetDBKey("DB_ChallengeOpen", 0);
        if (iOpen == 0)
        {
            int iNowLevelID = Singleton<DataManager>.Instance.GetDBKey("DB_iNowPassLevelID", 0);
            if (iNowLevelID >= 0)
            {

                Singleton<DataManager>.Instance.SaveDBKey("DB_ChallengeOpen", 1);

                iOpen = 1;
				bFirstIcon = true;
            }
        }

        if (iOpen == 1)
        {
            string sDay = Util.GetNowTime_Day();
            int iTemp = Singleton<DataManager>.Instance.GetDBKey("DB_OpenToDayUI" + sDay, 0);
			if (iTemp == 0 && this.AddChallenge(bFirstIcon))
            {
                Singleton<DataManager>.Instance.SaveDBKey("DB_OpenToDayUI" + sDay, 1);
            }
        }
    }
    public void GetChinaTime()
    {
        if (Application.platform == RuntimePlatform.Android
            && isChina)
        {
            StartCoroutine(IEGetChinaTime());
        }
    }
    /// <summary>
    /// Waits 60 seconds, then re-sends getStandardTime every 60 seconds while sNetChinaTime is
    /// still empty or "0". The loop ends only once RewardTime stores a yyyyMMdd value.
    /// </summary>
    public IEnumerator IEGetChinaTime()
    {

        UnityEngine.Debug.Log("Jy IEGetChinaTime  sNetChinaTime=  " + sNetChinaTime);

        yield return new WaitForSeconds(60f);

        for (bool bEnd = true; sNetChinaTime == string.Empty
            || sNetChinaTime == "0"; )
        {
            if (Application.platform == RuntimePlatform.Android
            && isChina)
            {
                AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                jo.Call("getStandardTime");
                UnityEngine.Debug.Log("Jy getStandardTime  ");
            }
            yield return new WaitForSeconds(60f);
        }

    }

    /// <summary>
    /// After a 0.1-second delay, asks the native activity to drop its splash. It calls onHideSplash
    /// for Google Android builds and HideSplash for China Android builds; if both flags are set,
    /// both calls are made.
    /// </summary>
    public IEnumerator onHideSplash()
    {

        yield return new WaitForSeconds(0.1f);
        if (Singleton<DataManager>.Instance.b_isGoolge && Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass uPlay = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject activity = uPlay.GetStatic<AndroidJavaObject>("currentActivity");
            activity.Call("onHideSplash");
        }


        if (Application.platform == RuntimePlatform.Android
            && isChina)
        {
            UnityEngine.Debug.Log("Jy HideSplash 08 ");

            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("HideSplash");
        }

    }
    /// <summary>
    /// Saves the launch day held in sTime, which the next Init subtracts to get lastLoginTime.
    /// </summary>
    void OnApplicationPause()
    {
        Singleton<DataManager>.Instance.SaveDBKey("DB_PlayGame", sTime);
    }

    /// <summary>
    /// Non-Google builds check for an update at most once per day string. The day key is saved
    /// before the request starts, so a failed request is not retried that day; exceptions are only
    /// logged.
    /// </summary>
    private void UpdateCheck()
    {
        try
        {
            int iTimeCheck = Singleton<DataManager>.Instance.GetDBKey("DB_UpCheck" + sTime, 0);

            if (!Singleton<DataManager>.Instance.b_isGoolge)
            {
                if (iTimeCheck == 0)
                {
                    Singleton<DataManager>.Instance.SaveDBKey("DB_UpCheck" + sTime, 1);
                    StartCoroutine(IEUpdateCandy());
                }

            }

        }
        catch (Exception err)
        {
            UnityEngine.Debug.Log("IEUpdateCandy err1" + err);
        }
    }

    /// <summary>
    /// A response of exactly "0" opens the update tip; any other text does nothing.
    /// </summary>
    private IEnumerator IEUpdateCandy()
    {
        string urlCandy = "http://op.update-server.example/bubbleelf/cdUpdate.jsp?c=102";

        WWW www = new WWW(urlCandy);
        yield return www;

        string ResText = www.text.ToString();
        if (ResText == "0")
        {
            Singleton<UIManager>.Instance.OpenUI(EnumUIType.UpdateTipUI);
        }

    }
    public void GetTimeNetTime()
    {
        if (Singleton<DataManager>.Instance.b_isGoolge)
        {
            StartCoroutine(GetTimewww());
        }
    }
    private IEnumerator GetTimewww()
    {
        string urlTime = "http://www.hko.gov.hk/cgi-bin/gts/time5a.pr?a=1";

        WWW www = new WWW(urlTime);
        yield return www;

    }
    private void firebaseInitJy()
    {
    }
    private void InitializeFirebase()
    {
    }
    /// <summary>
    /// Copies the saved passed-level ID into UserManager and writes 0 to DB_SkillOpen keys by
    /// threshold: 3→1, 5→4, 7→9, 8→3, 11→2, 13→10, 14→5, 17→11. The checks are independent, so
    /// their order does not matter; e.g. level 8 clears keys 1, 4, 9 and 3. This method only ever
    /// writes 0.
    /// </summary>
    private void initOpenSkill()
    {
        int iNowPassLevelID = Singleton<DataManager>.Instance.GetDBKey("DB_iNowPassLevelID", 0);
        Singleton<UserManager>.Instance.iNowPassLevelID = iNowPassLevelID;

        {
            int i_i = iNowPassLevelID;
            if (i_i >= 3)
            {
                Singleton<DataManager>.Instance.SaveDBKey("DB_SkillOpen_" + 1, 0);
            }
            if (i_i >= 5)
            {
                Singleton<DataManager>.Instance.SaveDBKey("DB_SkillOpen_" + 4, 0);
            }
            if (i_i >= 8)
            {
                Singleton<DataManager>.Instance.SaveDBKey("DB_SkillOpen_" + 3, 0);
            }
            if (i_i >= 7)
            {
                Singleton<DataManager>.Instance.SaveDBKey("DB_SkillOpen_" + 9, 0);
            }
            if (i_i >= 11)
            {
                Singleton<DataManager>.Instance.SaveDBKey("DB_SkillOpen_" + 2, 0);
            }
            if (i_i >= 14)
            {
                Singleton<DataManager>.Instance.SaveDBKey("DB_SkillOpen_" + 5, 0);
            }
            if (i_i >= 13)
            {
                Singleton<DataManager>.Instance.SaveDBKey("DB_SkillOpen_" + 10, 0);
            }
            if (i_i >= 17)
            {
                Singleton<DataManager>.Instance.SaveDBKey("DB_SkillOpen_" + 11, 0);
            }
        }
    }
    public void LoadAssetdDataMapBtnConf()
    {
        StartCoroutine(IELoadAssetdDataMapBtnConf());
    }
    /// <summary>
    /// After the request succeeds, passes its text to LoadData as the MapBtnConf table, replacing
    /// dDataMapBtnConf. A failed request keeps the table there is.
    /// </summary>
    IEnumerator IELoadAssetdDataMapBtnConf()
    {
        string mapStringdata = string.Empty;
        string url = DataManager.Net_Address + "/Data/MapBtnConf.txt";
        WWW w = new WWW(url);
        yield return w;
        mapStringdata = w.text;

        UnityEngine.Debug.Log("mapStringdata=" + mapStringdata);
        if (string.IsNullOrEmpty(w.error))
        {
            Singleton<DataManager>.Instance.dDataMapBtnConf = Singleton<DataManager>.Instance.LoadData(null, "MapBtnConf", true, mapStringdata);
            UnityEngine.Debug.Log("DataManager.Instance.dDataMapBtnConf =" + Singleton<DataManager>.Instance.dDataMapBtnConf.Count);
        }
    }
    /// <summary>
    /// Returns writable persistent storage on Android and iOS, and the streaming assets folder on
    /// other platforms such as the editor. Both the cache check and the file write use this path,
    /// so they always agree.
    /// </summary>
    public string savepath
    {
        get
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                return Application.persistentDataPath;
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                return Application.persistentDataPath;
            }
            else
            {
                return Application.streamingAssetsPath;
            }
        }
    }

    /// <summary>
    /// Google builds only. If the file is already cached, dataDict is loaded from it at once, and
    /// the coroutines started for iVarLevel 0 to 3 and 5 find the cached file after their delay and
    /// stop. If it is not cached, the file is downloaded for a later launch and dataDict is not
    /// loaded on this one.
    /// </summary>
    public void InitMap()
    {
        if (!Singleton<DataManager>.Instance.b_isGoolge)
        {
            return;
        }

        if (File.Exists(savepath + "/" + DataManager.UIJyBand + "bubblebtnad6"))
        {
            string sTemp = DataManager.UIJyBand + "bubblebtnad6";
            int Int_Temp = DataManager.iVarLevel;
            int iUrl = 1;
            if (Int_Temp == 0)
            {
                UnityEngine.Debug.Log(" danluri " + sTemp);
                StartCoroutine(GetAssetBundleObj(sTemp, 12, DataManager.Net_AddressDataEXCEL,iUrl));
            }
            else if (Int_Temp == 1)
            {
                StartCoroutine(GetAssetBundleObj(sTemp, 12, DataManager.Net_AddressDataEXCEL));
            }
            else if (Int_Temp == 2)
            {
                long l_an = Util.toInt64(DataManager.GetDecrypt(DataManager.DynamicPath + sTemp, "YOUR_DECRYPT_KEY", "YOUR_DECRYPT_SALT"));
                StartCoroutine(GetAssetBundleObj(sTemp, 12, DataManager.Net_AddressDataEXCEL, iUrl));
            }
            else if (Int_Temp == 3)
            {
                StartCoroutine(GetAssetBundleObj(sTemp, 12, DataManager.Net_AddressDataEXCEL));
            }
            else if (Int_Temp == 5)
            {
                StartCoroutine(GetAssetBundleObj(sTemp, 12, DataManager.Net_AddressDataEXCEL));
            }
            DataManager.Instance.dataDict = Singleton<DataManager>.Instance.LoadData(null, DataManager.UIJyBand + "bubblebtnad6", true);
        }
        else
        {
            // Draws 1 to 3 and re-rolls once on 3, so 1 and 2 each have chance 4/9 and 3 has 1/9.
            // The value is passed as index2, which only sets the start delay: 2, 4 or 6 seconds.
            int urlSplit = UnityEngine.Random.Range(1, 4);
            if (urlSplit == 3)
            {
                urlSplit = UnityEngine.Random.Range(1, 4);
            }
            StartCoroutine(GetAssetBundleObj(DataManager.UIJyBand + "bubblebtnad6", 12, DataManager.Net_AddressDataEXCEL, urlSplit));
            UnityEngine.Debug.Log("IELoaddechpytinfotxt ");
        }
    }

    /// <summary>
    /// Waits index2 × 2 seconds, then downloads path + objName into savepath unless it is already
    /// there. An error ends the coroutine quietly with nothing cached, so the next launch tries
    /// again.
    /// </summary>
    public IEnumerator GetAssetBundleObj(string objName, int index, string path = "", int index2 = 1)
    {
        yield return new WaitForSeconds(index2 * 2f);
        if (File.Exists(savepath + "/" + objName))
        {
            yield break;
        }
        else
        {
            WWW w;
            if (Application.platform == RuntimePlatform.Android)
            {
                w = new WWW(path + objName);
            }
            else
            {
                w = new WWW(path + objName);
            }
            yield return w;
            if (w.error != null)
            {
                yield break;
            }
            else
            {
                // Checked again because another coroutine for the same name may have saved the
                // file during the download.
                if (!File.Exists(savepath + "/" + objName))
                {
                    SaveAsset2LocalFile(savepath, objName, w.bytes, w.bytes.Length);
                }
            }
        }
    }

    /// <summary>
    /// The write runs in the delegate given to Loom.RunAsync. Any existing file is deleted first,
    /// then a new file receives the first length bytes of info.
    /// </summary>
    void SaveAsset2LocalFile(string _path, string name, byte[] info, int length)
    {
        Loom.Initialize();
        Loom.RunAsync(() =>
        {
            Stream myStream = null;
            FileInfo fileInfo = new FileInfo(_path + "/" + name);
            if (fileInfo.Exists)
            {
                fileInfo.Delete();
            }
            myStream = fileInfo.Create();
            bool bDone = false;
            try
            {
                myStream.Write(info, 0, length);
                myStream.Flush();
                bDone = true;
            }
            finally
            {
                myStream.Close();
                myStream.Dispose();
                if (!bDone)
                {
                    fileInfo.Delete();
                }
            }
        });
    }
}
