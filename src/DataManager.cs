/*
 * Holds the game's shared runtime state in one object: comma-separated tables loaded from
 * Resources into string-keyed dictionaries, a JSON config for move timing, player settings kept in
 * PlayerPrefs, and many flags and counters that other code reads and writes. LocalStaticLoadData
 * has to run before any table lookup. It sets the run-system statics, parses the JSON config,
 * loads each table through LoadData, and only then builds htDataCache from four of those tables.
 * Localized text goes from dDataLanguage through SetLanguageFont, which picks the column named by
 * Language and then adjusts TextMesh Pro size, outline, spacing and position by key and by
 * LanguageTp. Push schedules, challenge progress, sound switches and a power timer are stored as
 * PlayerPrefs strings and ints, and Android activity calls pass analytics events out of Unity.
 */
using LitJson;
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using System.Runtime.InteropServices;
using DG.Tweening;

/// <summary>
/// Its own methods reach tables and flags through Singleton&lt;DataManager&gt;.Instance rather than
/// through this, so they act on whichever object that property returns.
/// </summary>
public class DataManager : Singleton<DataManager>
{
    /// <summary>
    /// "__Internal" binds UpdateScore to a function linked statically into the player build, not to
    /// a separate library. Calling it on a build without that symbol fails with an entry-point
    /// error.
    /// </summary>
    [DllImport("__Internal")]
    private static extern void UpdateScore(string s);
    /// <summary>
    /// Move timing and speed values, filled only by LoadConfigData from the MoveToConfig object of
    /// the Config JSON. Until then all four fields are 0.
    /// </summary>
    public struct Config
    {
        public float fdelay1;
        public float fdelay2;
        public float fspeed1;
        public float fspeed2;
    };
    public int NoticePattern = 1;
    public string BuySkillName=string.Empty;
    public string BuySkillIntro=string.Empty; 
    public int SkillRow = -1;
    public int SkillCol = -1;
    public int BuySkillId;
    public int BuySkillIndex;
    public int BuySkillCount;
    public int BuySkillMoney;
    public bool bBuySkillType;
    public bool bCloseSale;
    public bool badrewardadd3;
    public bool OpenVipTemp;
    public bool bHaoPin;
    public int OpenSugerGiftNumber;
    public float fhshipei;
    public bool bplayGameSkill;
    public bool bRetrySkill1;
    public bool bRetrySkill2;
    public bool bRetryAdd2Skill;
    public bool IsSignTan;
    public bool bRetry;
    public bool FacebookLoginLog = false;
    public bool b_isIOS = false;
    public bool bBuyPlaySkill = false;
    public bool bBuyLivesUI = false;
    public bool bOpenSign = false;
    public bool bCloseFB = false;
    public int InToCount = 0;
    public bool bBuyok = false;
    public bool bOpenChallenge = false;
    public bool bOpenChallengeOpen = false;
    public int icloseOpenID = 0;
    public int iiCloseOpenLove = 0;
    public bool bLevelMoveing;
    public bool bLevelMoveing2;
    public bool b_isGoolge = true;
    public bool b_openGoolgeVideo = true;
    public bool b_isOpenCDK = true;
    public bool bOpenPlayUI;
    public bool bSelectPlaySkill1;
    public bool bSelectPlaySkill2;
    public bool bSelectPlaySkill3;
    public bool bLoseOpenSale = false;
    public bool bLoseOpenSaleReplay;
    public bool OpenSaleChina = false;
    public bool OpenSaleChinaAndPlay;
    public bool bFirstLoginMap = true;
    public bool bRateUsUIOpen = false;
    public int winCount;
    public int loseCount;
    public int exitCount;
    public int LoseBuyStepCount = 0;
    public int iLoseTipCount1 = 1;
    public string iLoseTipCount2 = "A";
    public int levelLoseCount = 0;
    public int lastLoginTime = 0;
    public int HoudongCount1 = 0;
    public int HoudongCount2 = 0;
    public int HoudongCount3 = 0;
    public int HoudongCount4 = 0;
    public int HoudongCount5 = 0;
    public int HoudongCount6 = 0;
    public int FreeDropsID = 0;
    public int FreeDropsCount = 0;
    public bool bFreeDrops = false;
    public int iClickRewardBtnLVID = 0;
    public bool bLoseTip = false;
    public bool isOpenSign = false;
    public int BuyRewardSKillID = 1;
    public int iReplay = 1;
    public bool bOpenExitUI = false;
    public bool bOpenShopUI = false;
    public bool bOpenReplay = false;
    public bool bReplay = false;
    public int iSaleKey = 0;
    public bool iSaleKeyOpenPlay=false;
    public int iLoveMaxAll=30;
    public EnumSceneType ChangeSceneType;
    public static int iSkillID = 1;
    public static string umengKey = string.Empty;
    public bool bRemindSwitch = true;
    public static string ChannelId = "App Store";
    public static string IosAppLink = "https://itunes.apple.com/us/app/candy-day/idYOUR_APP_STORE_ID";
    public static string IosFacebookLink = "https://fb.me/YOUR_FACEBOOK_APP_LINK_ID";
    public static string IosAppIcon = "https://scontent.xx.fbcdn.net/YOUR_APP_ICON.png";
    public static string MACCODE = string.Empty;
    public static string GoogleAppLink = "https://play.google.com/store/apps/details?id=YOUR_ANDROID_PACKAGE_ID&hl=en";
    public static string GoogleFacebookLink = "https://fb.me/YOUR_FACEBOOK_APP_LINK_ID";
    public static string GoogleAppIcon = "https://lh3.googleusercontent.com/YOUR_APP_ICON";
    public static bool SuperSale = false;
    public static TMP_FontAsset MyTMP_FontAsset;
    /// <summary>
    /// LoadLanguage rebuilds this list with ten fixed colors in a set order, so any index-based
    /// read depends on that order.
    /// </summary>
    public List<Color> LanguageColor;

    public static bool bUI1 = false;
    public static bool bUI2 = false;
    public static bool isLook = false;
    public static bool one = true;

    public static bool rate = false;
    public bool bvip = false;
    public bool bvipcn = false;
    public int iSelectBuyChinaType=2;

    public bool isLoad = true;

    public List<string> level1 = new List<string>();
    public List<string> level2 = new List<string>();
    public List<string> level3 = new List<string>();
    public List<string> level4 = new List<string>();
    public List<string> level5 = new List<string>();
    public List<string> level6 = new List<string>();
    public List<string> level7 = new List<string>();
    public List<string> level8 = new List<string>();
    public List<string> level9 = new List<string>();

    public bool MusicSwitch = true;
    public bool SoundSwitch = true;
    public int iAdHight = 100;
    public int iImg_buttom_y = -80;

    //json data
    public Dictionary<string, Dictionary<string, string>> dDataLevel1 = null;
    public Dictionary<string, Dictionary<string, string>> dDataLevel1_1 = null;
    public Dictionary<string, Dictionary<string, string>> dDataLevel2 = null;
    public Dictionary<string, Dictionary<string, string>> dDataLevel2_1 = null;
    /// <summary>
    /// LoadData locates files by Resources path "Data/" plus the table name, so this string does
    /// not decide where tables come from.
    /// </summary>
    private const string path = @"Assets/Resources/Data/";
    public Dictionary<string, Dictionary<string, string>> dDataBuyGold = null;
    public Dictionary<string, Dictionary<string, string>> dDataBuyDaojuChina = null;
    public Dictionary<string, Dictionary<string, string>> dDataBuyDaojuGoogle = null;
    public Dictionary<string, Dictionary<string, string>> dDataGameSub = null;
    public Dictionary<string, Dictionary<string, string>> dDataGameObj = null;
    public Dictionary<string, Dictionary<string, string>> dDataGameTop = null;
    public Dictionary<string, Dictionary<string, string>> dDataGameTransfer = null;
    public Dictionary<string, Dictionary<string, string>> dDataGameBarrier = null;
    public Dictionary<string, Dictionary<string, string>> dDataIce = null;
    public Dictionary<string, Dictionary<string, string>> dDataAudio = null;
    public Dictionary<string, Dictionary<string, string>> dDataLevelSelect = null;
    public Dictionary<string, Dictionary<string, string>> dDataSkill = null;
    public Dictionary<string, Dictionary<string, string>> dDataGamePush = null;
    public Dictionary<string, Dictionary<string, string>> dDataActivity = null;
    public Dictionary<string, Dictionary<string, string>> dDataPayGold = null;
    public Dictionary<string, Dictionary<string, string>> dDataPayGoldChina = null;
    public Dictionary<string, Dictionary<string, string>> dDataMapBtnConf = null;
    public Dictionary<string, Dictionary<string, string>> dDataWinStartReward = null;
    public Dictionary<string, Dictionary<string, string>> dDataGameGuide = null;
    public Dictionary<string, Dictionary<string, string>> dDataTreasureBox = null;
    public Dictionary<string, Dictionary<string, string>> dDatazhuanpan = null;
    public Dictionary<string, Dictionary<string, string>> dDatazhuanpanMoney = null;
    public Dictionary<string, Dictionary<string, string>> dDataChallenge = null;
    public Dictionary<string, Dictionary<string, string>> dDataAwardCatalogue = null;
    public Dictionary<string, Dictionary<string, string>> dDataSign = null;
    public Dictionary<string, Dictionary<string, string>> dDataSignchina = null;
    public Dictionary<string, Dictionary<string, string>> dDataVipDay = null;
    /// <summary>
    /// Filled by initKeyCache. It maps each row key from the GameObj, GameBarrier, Ice and GameTop
    /// tables to the dDataType value naming that table, so one lookup tells which dictionary holds
    /// the row.
    /// </summary>
    public Hashtable htDataCache = null;

    /// <summary>
    /// Maps row key to column name to text. The column names come from the header row of the
    /// Language table, and SetLanguageFont reads the column whose name equals Language.
    /// </summary>
    public Dictionary<string, Dictionary<string, string>> dDataLanguage = null;

    public Dictionary<string, string> CommodityPricesDic;

    public bool XingHuoDong = false;

    /// <summary>
    /// Config is a struct, so reading MoveConfig into a local gives a copy. Changes made to the
    /// copy don't reach this field or other readers.
    /// </summary>
    public Config MoveConfig;

    /// <summary>
    /// The first loadSoundSetting call clears this flag, so later calls keep the in-memory switches
    /// instead of reloading them from PlayerPrefs.
    /// </summary>
    private bool bloadSoundSetting = true;
    public JsonData dJsonData = null;

    /// <summary>
    /// Moves obj relative to its current local position and keeps z unchanged. Offsets add up, so
    /// two calls on the same object move it twice; SetLanguageFont depends on this when it applies
    /// two shifts in a row.
    /// </summary>
    public void VerifyLocalPosition(GameObject obj, float x, float y)
    {
        obj.transform.localPosition = new Vector3(obj.transform.localPosition.x + x, obj.transform.localPosition.y + y, obj.transform.localPosition.z);
    }
    public const int LevelPower = 1;
    public static Vector3 fResolutionScale = Vector3.zero;

    public void candy2()
    {
    
    }



    public void GAEvent(string str)
    {
        // Both guards must pass. On any other platform, or with b_isGoolge off, the event is
        // dropped silently.
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Singleton<DataManager>.Instance.b_isGoolge == true)
            {
                AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");//unityplayer所在的包名及类名
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");//调用静态变量currentActivity（当前的活跃activity，也可以理解为当前activity的实例
                // The Java side matches the call by method name and argument types at runtime, so
                // the activity must declare GAEvent with a single string parameter.
                jo.Call("GAEvent", new object[] { str });
            }
        }
    }

    public void GAEventLevelStatus(int index ,string level)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Singleton<DataManager>.Instance.b_isGoolge == true)
            {
                AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");//unityplayer所在的包名及类名
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");//调用静态变量currentActivity（当前的活跃activity，也可以理解为当前activity的实例
                // Sends an int and a string, so the activity's GAEventByGameStatus needs a
                // matching (int, String) signature.
                jo.Call("GAEventByGameStatus", new object[] { index,level });
            }
        }
    }

    //获取当前位置
    public Vector3 GetPositionByRowCol(int row, int col)
    {
        // Columns become x and rows become y, each scaled by CandySzie. For example, row 2, col 3
        // gives (3 × 0.76, 2 × 0.76, 0) = (2.28, 1.52, 0).
        return new Vector3(col * DataManager.CandySzie, row * DataManager.CandySzie, 0f);
    }

    /// <summary>
    ///  设置语言
    /// </summary>
    public void LoadLanguage(TMP_FontAsset _TMP_FontAsset)
    {

        // Stored statically so that the TextMesh Pro overload of SetLanguageFont can assign this
        // font to every text it styles.
        MyTMP_FontAsset = _TMP_FontAsset;

        // A saved DB_language value takes priority, and the system language is checked only when
        // none is stored. This method does not write its choice back to PlayerPrefs.
        if (Singleton<DataManager>.Instance.GetDBKey("DB_language", string.Empty) == string.Empty)
        {
            // Each branch must produce a name that is also a column header in the Language table.
            // Both Chinese and ChineseSimplified map to Simplified_Chinese.
            if (Application.systemLanguage == SystemLanguage.ChineseSimplified)
            {
                Language = "Simplified_Chinese";
            }
            else if (Application.systemLanguage == SystemLanguage.Chinese)
            {
                Language = "Simplified_Chinese";
            }
            else if (Application.systemLanguage == SystemLanguage.English)
            {
                Language = "English";
            }
            else if (Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                Language = "Traditional_Chinese";
            }
            else if (Application.systemLanguage == SystemLanguage.Korean)
            {
                Language = "Korean";
            }
            else if (Application.systemLanguage == SystemLanguage.French)
            {
                Language = "French";
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                Language = "Japanese";
            }
            else if (Application.systemLanguage == SystemLanguage.German)
            {
                Language = "German";
            }
            else
            {
                // Any system language not listed above falls back to the English column.
                Language = "English";
            }
        }
        else
        {
            Language = Singleton<DataManager>.Instance.GetDBKey("DB_language", string.Empty);
        }

        // Each call replaces the list with a new one, so calling LoadLanguage again doesn't add
        // duplicate colors.
        LanguageColor = new List<Color>();
        LanguageColor.Add(new Color(1, 1, 1, 1));
        LanguageColor.Add(new Color(0.16470f, 0.42352f, 0.68627f, 1));
        LanguageColor.Add(new Color(0.01960784f, 0.47058824f, 0.23529412f, 1));
        LanguageColor.Add(new Color(0.46666667f, 0.23137255f, 0.0745098f, 1));
        LanguageColor.Add(new Color(0.93333334f, 0.64705884f, 0.31764707f, 1));
        LanguageColor.Add(new Color(0.36862746f, 0.8117647f, 0.2509804f, 1));
        LanguageColor.Add(new Color(0.56078434f, 0.37254903f, 0.14117648f, 1));
        LanguageColor.Add(new Color(0.3647059f, 0.15294118f, 0.08627451f, 1));
        LanguageColor.Add(new Color(0.5764706f, 0.27450982f, 0.0745098f, 1));
        LanguageColor.Add(new Color(0.63529414f, 0.32156864f, 0.09019608f, 1));
    }

    /// <summary>
    /// Names the column used in dDataLanguage. It must match a Language header cell exactly, or
    /// SetLanguageFont throws KeyNotFoundException.
    /// </summary>
    public static string Language = string.Empty;
    public static float btnAnimationTime = 0.2f;
    /// <summary>
    /// Selects the per-key styling in SetLanguageFont, separately from Language. LoadLanguage
    /// doesn't set it, so it keeps its English default until it is assigned. Korean, French,
    /// Japanese and German get none of the per-language branches.
    /// </summary>
    public static LanguageType LanguageTp = LanguageType.English;
    public static Dictionary<string, Dictionary<string, string>> dDataUserLvInfo = null;

    public bool IsLoadLevel;

    /// <summary>
    /// Thin wrapper over Debug.Log, so log output can be routed from one place.
    /// </summary>
    public static void DLog(string str)
    {
        Debug.Log(str);
    }

    /// <summary>
    /// Loads everything in one pass, guarded by isLoad, so later calls do nothing. The order
    /// matters: configuration first, then every table, then the key cache built from those tables.
    /// </summary>
    public void LocalStaticLoadData()
    {
        if (isLoad)
        {
            // The flag is cleared before loading starts. If a step below throws, a later call will
            // not retry, and the remaining tables stay null.
            isLoad = false;
            IniRunSystemConfig();
            // Throws if the Config asset or any MoveToConfig value is missing, which stops the
            // tables after it from loading.
            LoadConfigData();
            dDataBuyGold = LoadData(DataManager.path, "BuyGold");
            dDataLevel1 = LoadData(DataManager.path, "Level1");
            dDataLevel1_1 = LoadData(DataManager.path, "Level1_1");
            dDataLevel2 = LoadData(DataManager.path, "Level2");
            dDataLevel2_1 = LoadData(DataManager.path, "Level2_1");
            dDataBuyDaojuChina = LoadData(DataManager.path, "BuyDaojuChina");
            dDataBuyDaojuGoogle = LoadData(DataManager.path, "BuyDaoJuGoogle");
            dDataLevelSelect = LoadData(DataManager.path, "levelSelect");
            dDataGameSub = LoadData(DataManager.path, "GameSub");
            dDataLanguage = LoadData(DataManager.path, "Language");
            dDataGameObj = LoadData(DataManager.path, "GameObj");
            dDataAudio = LoadData(DataManager.path, "Audio");
            dDataGameTop = LoadData(DataManager.path, "GameTop");
            dDataGameBarrier = LoadData(DataManager.path, "GameBarrier");
            dDataGamePush = LoadData(DataManager.path, "GamePush");
            dDataPayGold = LoadData(DataManager.path, "PayGold");
            dDataPayGoldChina = LoadData(DataManager.path, "PayGoldChina");
            dDataActivity = LoadData(DataManager.path, "GameActivity");
            dDataGameTransfer = LoadData(DataManager.path, "GameTransfer");
            dDataIce = LoadData(DataManager.path, "Ice");
            dDataSkill = LoadData(DataManager.path, "skill");     
            dDataMapBtnConf = LoadData(DataManager.path, "MapBtnConf");
            dDatazhuanpan = LoadData(DataManager.path, "zhuanpan");
            dDataWinStartReward = LoadData(DataManager.path, "WinStartReward");
            dDatazhuanpanMoney = LoadData(DataManager.path, "zhuanpanMoney");
            dDataChallenge = LoadData(DataManager.path, "Challenge");
            dDataSign = LoadData(DataManager.path, "Sign");
            dDataSignchina = LoadData(DataManager.path, "Signchina");
            dDataVipDay = LoadData(DataManager.path, "VipDay");
            dDataGameGuide = LoadData(DataManager.path, "GameGuide");
            dDataTreasureBox = LoadData(DataManager.path, "TreasureBox");
            dDataAwardCatalogue = LoadData(DataManager.path, "AwardCatalogue");

            // initKeyCache reads dDataGameObj, dDataGameBarrier, dDataIce and dDataGameTop, so it
            // must stay after those loads; if any of them is still null, the cache build throws.
            initKeyCache();
        }
    }

    /// <summary>
    /// Registers row keys from GameObj, GameBarrier, Ice and GameTop, in that order, under their
    /// source table. An empty key, or a key already claimed by an earlier table, is logged and
    /// skipped, so the earlier table keeps it. For example, if key "A" is in both GameObj and Ice,
    /// it maps to dDataGameObj and the error message names dDataIce.
    /// </summary>
    public void initKeyCache()
    {
        // A new Hashtable on each call drops any earlier mappings, so rebuilding reflects only the
        // tables loaded now.
        htDataCache = new Hashtable();
 
        // Keys are copied to an array once, and the loop is bounded by the same dictionary's
        // Count, so the index stays in range.
        string[] str = Singleton<DataManager>.Instance.dDataGameObj.Keys.ToArray();
        for (int i = 0; i < Singleton<DataManager>.Instance.dDataGameObj.Count; i++)
        {
            string key = str[i];
            // Hashtable.Add throws on a duplicate key, so this check is what stops one clashing
            // row from aborting the whole cache build.
            if (htDataCache.Contains(key) || key == string.Empty)
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("ERROR   dDataGameObj key error for ");
                builder.Append(key);
                Debug.LogError(builder.ToString());
                continue;
            }
            htDataCache.Add(key, dDataType.dDataGameObj);
        }

        for (int i = 0; i < Singleton<DataManager>.Instance.dDataGameBarrier.Keys.Count; i++)
        {
            string key = Singleton<DataManager>.Instance.dDataGameBarrier.Keys.ToArray()[i];
            if (htDataCache.Contains(key) || key == string.Empty)
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("ERROR   dDataGameBarrier key error for");
                builder.Append(key);
                Debug.LogError(builder.ToString());
                continue;
            }
            htDataCache.Add(key, dDataType.dDataGameBarrier);
        }

        for (int i = 0; i < Singleton<DataManager>.Instance.dDataIce.Keys.Count; i++)
        {
            string key = Singleton<DataManager>.Instance.dDataIce.Keys.ToArray()[i];
            if (htDataCache.Contains(key) || key == string.Empty)
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("ERROR   dDataIce key error for");
                builder.Append(key);
                Debug.LogError(builder.ToString());
                continue;
            }
            htDataCache.Add(key, dDataType.dDataIce);
        }

        for (int i = 0; i < Singleton<DataManager>.Instance.dDataGameTop.Keys.Count; i++)
        {
            string key = Singleton<DataManager>.Instance.dDataGameTop.Keys.ToArray()[i];
            if (htDataCache.Contains(key) || key == string.Empty)
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("ERROR   dDataGameTop key error for");
                builder.Append(key);
                Debug.LogError(builder.ToString());
                continue;
            }
            htDataCache.Add(key, dDataType.dDataGameTop);
        }
  
    }
    public int iPowerTime = 0;
    /// <summary>
    /// Reads iPowerTimeDKey. A missing or zero value leaves iPowerTime at 0 and writes 0 back, so
    /// the key exists in PlayerPrefs afterwards. Any other value is copied as is.
    /// </summary>
    public void LoadPowerTime()
    {
       int i= GetDBKey("iPowerTimeDKey",0);
        if (i == 0)
        {
            iPowerTime = 0;
            SaveDBKey("iPowerTimeDKey", 0);
        }
        else
        {
            iPowerTime = i;
        }
    }

    /// <summary>
    /// Overrides the static initial values RunSystem = 0 and isLocalPackage = true with 1 and
    /// false. Any code that reads them before LocalStaticLoadData sees the initial values.
    /// </summary>
    public void IniRunSystemConfig()
    {
        RunSystem = 1;
        isLocalPackage = false;
    }

    public Dictionary<string, Dictionary<string, string>> LoadData(string sPath, string sName,bool bwww=false,string wwwStr="")
    {

        Dictionary<string, Dictionary<string, string>> dDataReturn = new Dictionary<string, Dictionary<string, string>>();
        string sData = string.Empty;
        if (bwww)
        {
            sData = wwwStr;
        }
        else
        {
            // With bwww unset, the text comes from the TextAsset at Data/<sName>. Resources.Load
            // returns null for a missing asset, and the ToString call then throws
            // NullReferenceException.
            TextAsset sr = (TextAsset)Resources.Load("Data/" + sName, typeof(TextAsset));
            sData = sr.ToString();
        }
        // Lines split only on '\n'. A '\r' from Windows line endings stays at the end of each
        // line's last cell, which is the cell both column loops leave out.
        string[] allPath = sData.Split('\n');

        string data;
        string[] attrName=null;

        Dictionary<string, string> dataTemp = null;
        for (int i = 0; i < allPath.Length; i++)
        {

            data = allPath[i];
            // The header keeps indices 0 to count-2. The final slot of attrName stays null.
            if (i == 1)
            {
                int getDataCount = data.Split(',').Length;
                attrName = new string[getDataCount];
                for (int x = 0; x < getDataCount - 1; x++)
                {
                    attrName[x] = data.Split(',')[x];
            }
            }
            else if (i > 1)
            {
                // A row with more cells than the header reaches the null last slot of attrName or
                // goes past the array, and the add below then throws. A row with fewer cells just
                // produces fewer entries.
                int getDataCount = data.Split(',').Length;

                dataTemp = new Dictionary<string, string>();

                for (int x = 1; x < getDataCount - 1; x++)
    {
                    dataTemp.Add(attrName[x], data.Split(',')[x]);
                }

                // Dictionary.Add throws on a repeated first cell, so row keys must be unique. A
                // blank line is one empty cell and adds an empty row under the empty-string key,
                // so a second blank line would throw.
                dDataReturn.Add(data.Split(',')[0],
                    dataTemp);
            }
        }

        return dDataReturn;
    }

    /// <summary>
    /// PlayerPrefs keeps string, float and int values as separate types. A key saved with one
    /// overload reads back as the default through another type's getter, so each key must always
    /// use one type.
    /// </summary>
    public void SaveDBKey(string s_key, string s_value)
    {
        PlayerPrefs.SetString(s_key, s_value);
    }

    public void SaveDBKey(string s_key, float f_value)
    {
        PlayerPrefs.SetFloat(s_key, f_value);
    }

    public void SaveDBKey(string s_key, int s_value)
    {
        PlayerPrefs.SetInt(s_key, s_value);
    }

    public string GetDBKey(string s_key, string returnS)
    {
        return PlayerPrefs.GetString(s_key, returnS);
    }

    public int GetDBKey(string s_key, int returnS)
    {
        return PlayerPrefs.GetInt(s_key, returnS);
    }

    /// <summary>
    /// Same as the int overload with a default of 0, so a missing key and a stored 0 look the same.
    /// </summary>
    public int GetDBKey(string s_key)
    {
        return PlayerPrefs.GetInt(s_key, 0);
    }

    public float GetDBKey(string s_key, float f)
    {
        return PlayerPrefs.GetFloat(s_key, f);
    }

    /// <summary>
    /// Clears the whole push schedule by storing an empty list under DB_PushList.
    /// </summary>
    public void ClearPush()
    {
        SaveDBKey("DB_PushList", string.Empty);
    }
    /// <summary>
    /// DB_PushList holds entries of the form "id,stamp;". This keeps only entries whose stamp is
    /// later than now and rewrites the string. For example, "1,500;2,900;" at now = 700 becomes
    /// "2,900;". An entry exactly equal to now is dropped.
    /// </summary>
    public void ClearOldPush()
    {
        string sPush = string.Empty;
        foreach (string sOne in GetDBKey("DB_PushList", string.Empty).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
        {
            // RemoveEmptyEntries tolerates stray semicolons. An entry with no comma throws
            // IndexOutOfRangeException, and a non-numeric stamp throws FormatException, which
            // stops the rewrite.
            if (int.Parse(sOne.Split(',')[1]) > DateTimeToStamp(DateTime.Now))
                sPush = sPush + sOne + ";";
        }
        SaveDBKey("DB_PushList", sPush);
    }

    /// <summary>
    /// Removes expired entries first, then appends "id,stamp;". Nothing checks for an existing id,
    /// so the same p_id can appear more than once with different times.
    /// </summary>
    public void InsPush(int p_id, DateTime d_time)
    {
        ClearOldPush();
        SaveDBKey("DB_PushList", GetDBKey("DB_PushList", string.Empty) + p_id + "," + DateTimeToStamp(d_time) + ";");
    }




    #region 限时挑战
    /// <summary>
    /// 设置限时挑战值、
    /// </summary>
    public void SetChallenge(string stitlekey, int _icount, bool bclear = false, int _id = 0)
    {
        // With bclear set, only the progress stored for _id and this title key is reset to 0, and
        // the slot walk below is skipped entirely.
        if (bclear)
        {
            Singleton<DataManager>.Instance.SaveDBKey(_id + "Challenge" + stitlekey, 0);
            return;
        }
        // Holds the excess carried from a filled challenge to the next matching slot. While it is
        // 0, the original _icount is what gets added.
        int iSupCount = 0;

        // Walks challenge slots DB_ChallengeID1 to DB_ChallengeID3. A slot holding 0 is empty and
        // is skipped.
        for (int i = 1; i < 4; i++)
        {
            int id = Singleton<DataManager>.Instance.GetDBKey("DB_ChallengeID" + i, 0);
            if (id > 0)
            {
                // Looks up the slot's row by id. An id missing from the Challenge table throws
                // KeyNotFoundException.
                string _titleKey = Singleton<DataManager>.Instance.dDataChallenge[id.ToString()]["titlekey"];
                if (_titleKey == stitlekey)
                {
                    int _icount2 = Singleton<DataManager>.Instance.GetDBKey(id + "Challenge" + stitlekey, 0);
                    // Worked example: with _icount 5, slot 1 at 8 of 10 reaches 13, is saved as
                    // 10, and carries 3. A later matching slot at 0 of 10 then gets 3 and the walk
                    // ends.
                    _icount2 += iSupCount > 0 ? iSupCount : _icount;
                    string _Number = Singleton<DataManager>.Instance.dDataChallenge[id.ToString()]["number"];
                    // The comparison is strictly greater. Reaching the target exactly is saved and
                    // ends the walk; going past it clamps to the target and carries the excess on.
                    // Excess left after the last matching slot is discarded.
                    if (_icount2 > int.Parse(_Number))
                    {
                        Singleton<DataManager>.Instance.SaveDBKey(id + "Challenge" + stitlekey, int.Parse(_Number));
                        iSupCount = _icount2 - int.Parse(_Number);
                    }
                    else
                    {
                        Singleton<DataManager>.Instance.SaveDBKey(id + "Challenge" + stitlekey, _icount2);
                        return;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Reads progress under the key id + "Challenge" + title, for example "7ChallengeX" for id 7
    /// and title X. It returns 0 when nothing has been recorded.
    /// </summary>
    public int getChallenge(string stitlekey, int _id)
    {
        int _icount2 = Singleton<DataManager>.Instance.GetDBKey(_id + "Challenge" + stitlekey, 0);
        return _icount2;
    }


    #endregion


    public void TestDeletePush()
    {
        ClearPush();
    }

    /// <summary>
    /// Adding seven zeros turns whole seconds into 100-nanosecond ticks (10,000,000 per second).
    /// For example, "60" becomes 600000000 ticks, which is 60 seconds after the epoch expressed in
    /// local time.
    /// </summary>
    private DateTime StampToDateTime(string timeStamp)
    {
        DateTime dateTimeStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        long lTime = long.Parse(timeStamp + "0000000");
        TimeSpan toNow = new TimeSpan(lTime);
        return dateTimeStart.Add(toNow);
    }
    /// <summary>
    /// The stored encoding is inverted: 0 means on and 1 means off. A key that was never saved
    /// therefore reads as on in loadSoundSetting.
    /// </summary>
    public void SaveSoundSetting(bool Music, bool Sound)
    {
        SaveDBKey("MusicSwitch",Music?0:1);
        SaveDBKey("SoundSwitch",Sound?0:1);
    }

    /// <summary>
    /// Parses the second count from GetTimeStamp into an int. int.Parse throws OverflowException
    /// once that count exceeds 2147483647.
    /// </summary>
    public static int GetAudioNowTime()
    {
        int iTimeNow = int.Parse(GetTimeStamp());

        return iTimeNow;
    }

    public static string GetTimeStamp() {
        // Seconds since the Unix epoch in UTC. Convert.ToInt64 rounds the fractional seconds to
        // the nearest whole value instead of truncating them.
        return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
    }

    /// <summary>
    /// The epoch is converted to local time, so subtracting it from a local time such as
    /// DateTime.Now gives seconds since the epoch. The cast to int truncates any fractional part.
    /// </summary>
    public int DateTimeToStamp(System.DateTime time)
    {
        System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        return (int)(time - startTime).TotalSeconds;
    }

    /// <summary>
    /// Reads the Config TextAsset as JSON and copies the four MoveToConfig values into MoveConfig.
    /// The value is parsed from text, so each must be written as a number the current culture's
    /// float.Parse accepts.
    /// </summary>
    public void LoadConfigData()
    {
        string sData = string.Empty;
        const string path = "Config";
        TextAsset sr = (TextAsset)Resources.Load("Data/" + path, typeof(TextAsset));
        sData = sr.ToString();

        // JsonMapper.ToObject throws on malformed JSON, and indexing a property that is missing,
        // such as MoveToConfig or one of its fields, throws as well.
        dJsonData = JsonMapper.ToObject(sData);

        MoveConfig.fdelay1 = float.Parse(dJsonData["MoveToConfig"]["fdelay1"].ToString());
        MoveConfig.fdelay2 = float.Parse(dJsonData["MoveToConfig"]["fdelay2"].ToString());
        MoveConfig.fspeed1 = float.Parse(dJsonData["MoveToConfig"]["fspeed1"].ToString());
        MoveConfig.fspeed2 = float.Parse(dJsonData["MoveToConfig"]["fspeed2"].ToString());
    }

    /// <summary>
    /// Loads both switches from PlayerPrefs once. Both start false and turn true only when the
    /// stored value is 0.
    /// </summary>
    public void loadSoundSetting()
    {
        if (bloadSoundSetting)
        {
            bloadSoundSetting = false;
            MusicSwitch = false;
            SoundSwitch = false;
            // A missing key reads as 0 and so counts as on, which matches the inverted encoding
            // written by SaveSoundSetting.
            int musicS = GetDBKey("MusicSwitch", 0);
            int soundS = GetDBKey("SoundSwitch", 0);
            if (musicS == 0)
            {
                MusicSwitch = true;
            }
            if (soundS == 0)
            {
                SoundSwitch = true;
            }
        }
        
    }
  
    #region  语言设定
    public void SetLanguageFont(Text _TextMeshProUGUI, Color _faceColor, Color outlineColor, float foutline, string key = null, string FontIndex = "Public")
    {
   
        AutoSetFont(_TextMeshProUGUI);
        if (_TextMeshProUGUI == null)
        {
            Debug.Log("   err SetLanguageFont key=" + key);
            return;
        }
        if (key != null)
        {
            // Takes the text for key from the column named by Language. A missing key or column
            // throws KeyNotFoundException before any text is set.
            string LanageS = Singleton<DataManager>.Instance.dDataLanguage[key][Language];
            LanageS = LanageS.Replace("<BR>", "\n");
            // Table cells can't contain commas because LoadData splits on them, so the tables
            // write '|' and it is turned back into ',' here. "<BR>" becomes a line break.
            if (LanageS.LastIndexOf("|") >= 0)
            {
                LanageS = LanageS.Replace("|", ",");
            }
            _TextMeshProUGUI.text = LanageS;
        }
    }

    public void AutoSetFont(Text _TextMeshProUGUI)
    {
    }

    /// <summary>
    /// Collects Text components under gameObject, including inactive ones when GetHidden is true.
    /// With Nfilter set, it drops components whose tag starts with "N"; removing from the end keeps
    /// the lower indices valid during the backward loop.
    /// </summary>
    public void AutoSetAllTextFont(GameObject gameObject,bool GetHidden=true,bool Nfilter=false)
    {
        Text[] childTextArray = gameObject.GetComponentsInChildren<Text>(GetHidden);
        if (Nfilter)
        {
            List<Text> _l = childTextArray.ToList<Text>();
            for (int i = _l.Count - 1; i >= 0; i--)
            {
                if (_l[i].gameObject.tag.StartsWith("N"))
                {
                    _l.RemoveAt(i);
                }
            }
            childTextArray = _l.ToArray();
        }
        for (int i = 0; i < childTextArray.Length; i++)
        {
            AutoSetFont(childTextArray[i]);
        }
    }

    public void SetLanguageFont(TextMeshProUGUI _TextMeshProUGUI, Color _faceColor, Color outlineColor, float foutline, string key = null, string FontIndex = "Public")
    {
        // The font, colors and outline are set before the per-key rules, so those rules can
        // override outlineWidth and size for specific keys. Keys with no rule keep these values.
        _TextMeshProUGUI.font = MyTMP_FontAsset;
        _TextMeshProUGUI.faceColor = _faceColor;
        _TextMeshProUGUI.outlineColor = outlineColor;
        _TextMeshProUGUI.outlineWidth = foutline;

        if (key != null)
        {
            string LanageS = Singleton<DataManager>.Instance.dDataLanguage[key][Language];
            LanageS = LanageS.Replace("<BR>", "\n");
            if (LanageS.LastIndexOf("|") >= 0)
            {
                LanageS = LanageS.Replace("|", ",");
            }
            _TextMeshProUGUI.SetText(LanageS);
        }


        //---------------------------------------------------------------
        if (key == "Game_Interface_Pause")
        {
            // Game_Interface_Pause is checked in its own if, separate from the else-if chains
            // below, so its changes apply first and the later chains still run, though no branch
            // in them matches this key.
            if (LanguageTp == LanguageType.English)
            {
                if (FontIndex == "Down")
                {
                    _TextMeshProUGUI.fontSize = 60;
                    _TextMeshProUGUI.outlineWidth = .6f;

                    Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -3.5f);
                }
                else
                {
                    _TextMeshProUGUI.fontSize = 60;
                    _TextMeshProUGUI.outlineWidth = 0.3f;
                }
            }
            else if (LanguageTp == LanguageType.Simplified_Chinese)
            {
                // Chinese text also gets a character spacing of 8, set before the Down or normal
                // choice so both layers share it.
                _TextMeshProUGUI.characterSpacing = 8;
                if (FontIndex == "Down")
                {
                    _TextMeshProUGUI.fontSize = 60;
                    _TextMeshProUGUI.outlineWidth = 0.2f;

                    Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -3.2f);
                }
                else
                {
                    _TextMeshProUGUI.fontSize = 60;
                    _TextMeshProUGUI.outlineWidth = 0.083f;
                }
            }
            else if (LanguageTp == LanguageType.Traditional_Chinese)
            {
                _TextMeshProUGUI.characterSpacing = 8;
                if (FontIndex == "Down")
                {
                    _TextMeshProUGUI.fontSize = 60;
                    _TextMeshProUGUI.outlineWidth = 0.2f;

                    Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -3.2f);
                }
                else
                {
                    _TextMeshProUGUI.fontSize = 60;
                    _TextMeshProUGUI.outlineWidth = 0.083f;
                }
            }
        }

        //---------------------------------------------------------------
        if (key == "Common_Start")
        {
            if (LanguageTp == LanguageType.English)
            {
                // The two shifts add up. An English "Down" text moves by -2.5 and then -0.3, 2.8
                // units in total, while other English texts for this key move 2.5.
                Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -2.5f);

                if (FontIndex == "Down")
                {
                    _TextMeshProUGUI.fontSize = 60;
                    _TextMeshProUGUI.outlineWidth = .6f;

                    Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -0.3f);
                }
                else
                {
                    _TextMeshProUGUI.fontSize = 60;
                    _TextMeshProUGUI.outlineWidth = 0.3f;
                }
            }
            else if (LanguageTp == LanguageType.Simplified_Chinese)
            {
                if (FontIndex == "Down")
                {
                    _TextMeshProUGUI.fontSize = 60f;
                    _TextMeshProUGUI.outlineWidth = .2f;

                    Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -0.2f);
                }
                else
                {
                    _TextMeshProUGUI.fontSize = 60f;
                    _TextMeshProUGUI.outlineWidth = 0.083f;
                }
            }
            else if (LanguageTp == LanguageType.Traditional_Chinese)
            {
                if (FontIndex == "Down")
                {
                    _TextMeshProUGUI.fontSize = 60f;
                    _TextMeshProUGUI.outlineWidth = .2f;

                    Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -0.2f);
                }
                else
                {
                    _TextMeshProUGUI.fontSize = 60f;
                    _TextMeshProUGUI.outlineWidth = 0.083f;
                }
            }
        }
        //---------------------------------------------------------------
        else if (key == "Setting_Connect" || key == "Setting_ConnectOut")
        {
            // Setting_Connect and Setting_ConnectOut share one style. English uses size 45 with
            // spacing -7.33 on both layers, and only the Down layer is shifted by -2.
            if (LanguageTp == LanguageType.English)
            {
                if (FontIndex == "Down")
                {
                    _TextMeshProUGUI.fontSize = 45;
                    _TextMeshProUGUI.characterSpacing = -7.33f;
                    _TextMeshProUGUI.outlineWidth = .6f;

                    Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -2);
                }
                else
                {
                    _TextMeshProUGUI.fontSize = 45;
                    _TextMeshProUGUI.characterSpacing = -7.33f;
                    _TextMeshProUGUI.outlineWidth = 0.3f;
                }
            }
            else if (LanguageTp == LanguageType.Simplified_Chinese)
            {
                if (FontIndex == "Down")
                {
                    _TextMeshProUGUI.fontSize = 60f;
                    // 20 * 0.005f gives an outline of 0.1 for the Down layer, compared with 0.083
                    // for the other layer.
                    _TextMeshProUGUI.outlineWidth = 20 * 0.005f;

                    Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -1.5f);
                }
                else
                {
                    _TextMeshProUGUI.fontSize = 60f;
                    _TextMeshProUGUI.outlineWidth = 0.083f;
                }
            }
            else if (LanguageTp == LanguageType.Traditional_Chinese)
            {
                if (FontIndex == "Down")
                {
                    _TextMeshProUGUI.fontSize = 60f;
                    _TextMeshProUGUI.outlineWidth = 20 * 0.005f;

                    Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -1.5f);
                }
                else
                {
                    _TextMeshProUGUI.fontSize = 60f;
                    _TextMeshProUGUI.outlineWidth = 0.083f;
                }
            }
        }
        //---------------------------------------------------------------
        if (key != null && key.LastIndexOf("LOADINGTEXT") >= 0)
        {
            // Any key containing LOADINGTEXT lands here before all later checks. The exact key
            // gets no outline in English; longer keys get 0.5 in English and 8 * 0.02 = 0.16 in
            // Simplified Chinese. Traditional Chinese is left unchanged here.
            if (key == "LOADINGTEXT")
            {
                if (LanguageTp == LanguageType.English)
                {
                    _TextMeshProUGUI.outlineWidth = 0f;
                }
            }
            else
            {
                if (LanguageTp == LanguageType.English)
                {
                    _TextMeshProUGUI.outlineWidth = 0.5f;
                }
                else if (LanguageTp == LanguageType.Simplified_Chinese)
                {
                    _TextMeshProUGUI.outlineWidth = 8f * 0.02f;
                }
            }
        }
        else if (key == "Game_Interface_Moves")
        {
            if (LanguageTp == LanguageType.English)
            {
                if (FontIndex == "Down")
                {
                    _TextMeshProUGUI.fontSize = 25;
                    _TextMeshProUGUI.outlineWidth = .8f;

                    Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -0.5f);
                }
                else
                {
                    _TextMeshProUGUI.fontSize = 25;
                    _TextMeshProUGUI.outlineWidth = 0.4f;
                }
            }
            else if (LanguageTp == LanguageType.Simplified_Chinese)
            {
                if (FontIndex == "Down")
                {
                    // Chinese Moves text keeps the size set by the caller's component. Only the
                    // outline changes: 20 * 0.02 = 0.4 for Down and 5 * 0.02 = 0.1 otherwise.
                    _TextMeshProUGUI.outlineWidth = 20 * 0.02f;

                    Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -0.25f);
                }
                else
                {
                    _TextMeshProUGUI.outlineWidth = 5 * 0.02f;
                }
            }
            else if (LanguageTp == LanguageType.Traditional_Chinese)
            {
                if (FontIndex == "Down")
                {
                    _TextMeshProUGUI.outlineWidth = 20 * 0.02f;

                    Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -0.25f);
                }
                else
                {
                    _TextMeshProUGUI.outlineWidth = 5 * 0.02f;
                }
            }
        }
        else if (key == "Fail_InterFace_Restart")
        {
            if (LanguageTp == LanguageType.English)
            {
                // English Down text for this key keeps the outline passed in as foutline. Only the
                // other layer is set to 0.2.
                if (FontIndex == "Down")
                {
                }
                else
                {
                    _TextMeshProUGUI.outlineWidth = 0.2f;
                }
            }
            else if (LanguageTp == LanguageType.Simplified_Chinese)
            {
                if (FontIndex == "Down")
                {
                    _TextMeshProUGUI.fontSize = 60;
                    _TextMeshProUGUI.outlineWidth = 20 * 0.005f;

                    Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -0.2f);
                }
                else
                {
                    _TextMeshProUGUI.fontSize = 60;
                    _TextMeshProUGUI.outlineWidth = 0.083f;
                }
            }
            else if (LanguageTp == LanguageType.Traditional_Chinese)
            {
                if (FontIndex == "Down")
                {
                    _TextMeshProUGUI.fontSize = 60;
                    _TextMeshProUGUI.outlineWidth = 0.1f;

                    Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -0.2f);
                }
                else
                {
                    _TextMeshProUGUI.fontSize = 60;
                    _TextMeshProUGUI.outlineWidth = 0.083f;
                }
            }
        }
        else if (key == "Setting_Music")//----------------------------------------------
        {
            if (LanguageTp == LanguageType.English)
            {
                // Only the size changes for this key. English is 45, and both Chinese variants are
                // 50.
                _TextMeshProUGUI.fontSize = 45;
            }
            else if (LanguageTp == LanguageType.Simplified_Chinese)
            {
                _TextMeshProUGUI.fontSize = 50;
            }
            else if (LanguageTp == LanguageType.Traditional_Chinese)
            {
                _TextMeshProUGUI.fontSize = 50;
            }
        }
        else if (key == "Setting_Sound")//----------------------------------------------
        {
            if (LanguageTp == LanguageType.English)
            {
                _TextMeshProUGUI.fontSize = 45;
            }
            else if (LanguageTp == LanguageType.Simplified_Chinese)
            {
                _TextMeshProUGUI.fontSize = 50;
            }
            else if (LanguageTp == LanguageType.Traditional_Chinese)
            {
                _TextMeshProUGUI.fontSize = 50;
            }
        }

        //---------------------------------------------------------------
        else if (key == "Setting_On")//----------------------------
        {
            if (LanguageTp == LanguageType.English)
            {
                if (FontIndex == "Down")
                {
                    // Both English layers move down 5, and for this key every other language keeps
                    // its position.
                    Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -5);
                }
                else
                {
                    Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -5);
                }
            }
        }
        else if (key == "Setting_Off")//-----------------------------------------------------------
        {
            if (LanguageTp == LanguageType.English)
            {
                if (FontIndex == "Down")
                {
                    Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -5);
                }
                else
                {
                    Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -5);
                }
            }
        }
        else if (key == "Game_Interface_Reset")//------------------------------
        {
            if (LanguageTp == LanguageType.English)
            {
                // The size is 45 in every covered language. Only the outline differs: 0.4 in
                // English and 0.1 in Chinese.
                _TextMeshProUGUI.fontSize = 45;
                _TextMeshProUGUI.outlineWidth = 0.4f;
            }
            else if (LanguageTp == LanguageType.Simplified_Chinese)
            {
                _TextMeshProUGUI.fontSize = 45;
                _TextMeshProUGUI.outlineWidth = 0.1f;
            }
            else if (LanguageTp == LanguageType.Traditional_Chinese)
            {
                _TextMeshProUGUI.fontSize = 45;
                _TextMeshProUGUI.outlineWidth = 0.1f;
            }
        }
        else if (key == "Game_Interface_Quit")//--------------------------------
        {
            if (LanguageTp == LanguageType.English)
            {
                _TextMeshProUGUI.fontSize = 45;
                _TextMeshProUGUI.outlineWidth = 0.4f;
            }
            else if (LanguageTp == LanguageType.Simplified_Chinese)
            {
                _TextMeshProUGUI.fontSize = 45;
                _TextMeshProUGUI.outlineWidth = 0.1f;
            }
            else if (LanguageTp == LanguageType.Traditional_Chinese)
            {
                _TextMeshProUGUI.fontSize = 45;
                _TextMeshProUGUI.outlineWidth = 0.1f;
            }
        }
        else if (key == "Setting_Set")//-------------------------
        {
            if (LanguageTp == LanguageType.English)
            {
                // The English shift of -9 applies to both layers, and Down adds -1.5, so that
                // layer moves 10.5 units in total.
                Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -9);

                if (FontIndex == "Down")
                {
                    _TextMeshProUGUI.fontSize = 60;
                    _TextMeshProUGUI.outlineWidth = .6f;

                    Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -1.5f);
                }
                else
                {
                    _TextMeshProUGUI.fontSize = 60;
                    _TextMeshProUGUI.outlineWidth = 0.3f;
                }
            }
            else if (LanguageTp == LanguageType.Simplified_Chinese)//------------------------------SETTING简体中文
            {
                _TextMeshProUGUI.characterSpacing = 8f;

                if (FontIndex == "Down")
                {
                    _TextMeshProUGUI.fontSize = 60f;
                    _TextMeshProUGUI.outlineWidth = .2f;

                    Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -3.2f);
                }
                else
                {
                    _TextMeshProUGUI.fontSize = 60;
                    _TextMeshProUGUI.outlineWidth = 0.083f;
                }
            }
            else if (LanguageTp == LanguageType.Traditional_Chinese)
            {
                _TextMeshProUGUI.characterSpacing = 8f;

                if (FontIndex == "Down")
                {
                    _TextMeshProUGUI.fontSize = 60f;
                    _TextMeshProUGUI.outlineWidth = .2f;

                    Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -3.2f);
                }
                else
                {
                    _TextMeshProUGUI.fontSize = 60;
                    _TextMeshProUGUI.outlineWidth = 0.083f;
                }
            }
        }
        else if (key == "SKILLBUYTITLE")//---------------------- 
        {
            if (LanguageTp == LanguageType.English)
            {
                Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -9);

                if (FontIndex == "Down")
                {
                    _TextMeshProUGUI.fontSize = 60;
                    _TextMeshProUGUI.outlineWidth = .6f;

                    Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -1.5f);
                }
                else
                {
                    _TextMeshProUGUI.fontSize = 60;
                    _TextMeshProUGUI.outlineWidth = 0.3f;
                }
            }
            else if (LanguageTp == LanguageType.Simplified_Chinese)//------------------------------SKILLBUYTITLE简体中文
            {
                _TextMeshProUGUI.characterSpacing = 8f;

                if (FontIndex == "Down")
                {
                    _TextMeshProUGUI.fontSize = 60f;

                    // 20 * 0.01f gives an outline of 0.2, the same value the Traditional branch
                    // writes as .2f.
                    _TextMeshProUGUI.outlineWidth = 20 * (0.01f);


                    Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -2.2f);
                }
                else
                {
                    _TextMeshProUGUI.fontSize = 60f;
                    _TextMeshProUGUI.outlineWidth = 0.058f;
                }
            }
            else if (LanguageTp == LanguageType.Traditional_Chinese)
            {
                _TextMeshProUGUI.characterSpacing = 8f;

                if (FontIndex == "Down")
                {
                    _TextMeshProUGUI.fontSize = 60f;
                    _TextMeshProUGUI.outlineWidth = .2f;

                    Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -2.2f);
                }
                else
                {
                    _TextMeshProUGUI.fontSize = 60f;
                    _TextMeshProUGUI.outlineWidth = 0.058f;
                }
            }
        }
        else if (key == "MessageTitle")//---------------------- 
        {
            if (LanguageTp == LanguageType.English)
            {
                // As with Setting_Set, English Down text here moves -9 and then -1.5, 10.5 units
                // in total.
                Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -9);

                if (FontIndex == "Down")
                {
                    _TextMeshProUGUI.fontSize = 60;
                    _TextMeshProUGUI.outlineWidth = .6f;

                    Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -1.5f);
                }
                else
                {
                    _TextMeshProUGUI.fontSize = 60;
                    _TextMeshProUGUI.outlineWidth = 0.3f;
                }
            }
            else if (LanguageTp == LanguageType.Simplified_Chinese)//------------------------------MESSAGETITLE简体中文
            {
                if (FontIndex == "Down")
                {
                    _TextMeshProUGUI.fontSize = 60f;
                    _TextMeshProUGUI.outlineWidth = 20 * (0.01f);

                    Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -2.2f);
                }
                else
                {
                    _TextMeshProUGUI.fontSize = 60f;
                    _TextMeshProUGUI.outlineWidth = 0.058f;
                }
            }
            else if (LanguageTp == LanguageType.Traditional_Chinese)
            {
                if (FontIndex == "Down")
                {
                    _TextMeshProUGUI.fontSize = 60f;
                    _TextMeshProUGUI.outlineWidth = 20 * (0.01f);

                    Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -2.2f);
                }
                else
                {
                    _TextMeshProUGUI.fontSize = 60f;
                    _TextMeshProUGUI.outlineWidth = 0.058f;
                }
            }
        }
        //---------------------------------------------------------------    
        else if (key == "Level_Interface_Level")//----------------
        {
            if (LanguageTp == LanguageType.English)
            {
                // Same stacking as the other titles: -9 for every English text, plus -1.5 for
                // Down.
                Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -9);

                if (FontIndex == "Down")
                {
                    _TextMeshProUGUI.fontSize = 60;
                    _TextMeshProUGUI.outlineWidth = .6f;

                    Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -1.5f);
                }
                else
                {
                    _TextMeshProUGUI.fontSize = 60;
                    _TextMeshProUGUI.outlineWidth = 0.3f;
                }
            }
            else if (LanguageTp == LanguageType.Simplified_Chinese)
            {
                if (FontIndex == "Down")
                {
                    _TextMeshProUGUI.fontSize = 60;
                    _TextMeshProUGUI.outlineWidth = 20 * (0.01f);

                    Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -2.2f);
                }
                else
                {
                    _TextMeshProUGUI.fontSize = 60f;
                    _TextMeshProUGUI.outlineWidth = 0.058f;
                }
            }
            else if (LanguageTp == LanguageType.Traditional_Chinese)//------------------------------Level_Interface_Level
            {
                if (FontIndex == "Down")
                {
                    _TextMeshProUGUI.fontSize = 60;
                    _TextMeshProUGUI.outlineWidth = 20 * (0.01f);

                    Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -2.2f);
                }
                else
                {
                    _TextMeshProUGUI.fontSize = 60f;
                    _TextMeshProUGUI.outlineWidth = 0.058f;
                }
            }
        }
        //---------------------------------------------------------------
        else if (key == "Win_InterFace_Next")
        {
            if (LanguageTp == LanguageType.English)
            {
                _TextMeshProUGUI.outlineWidth = 0.3f;
            }
            else if (LanguageTp == LanguageType.Simplified_Chinese)
            {
                // Only the outline changes here: 0.3 in English and 20 * 0.005 = 0.1 in Simplified
                // Chinese. Traditional Chinese keeps foutline.
                _TextMeshProUGUI.outlineWidth = 20 * 0.005f;
            }
        }
        else if (key == "Win_InterFace_Share")
        {
            if (LanguageTp == LanguageType.English)
            {
                _TextMeshProUGUI.outlineWidth = 0.3f;

                // English Share text also moves 17 right and 5 down from its current position.
                Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 17, -5);
            }
            else if (LanguageTp == LanguageType.Simplified_Chinese)
            {
                _TextMeshProUGUI.outlineWidth = 20 * 0.005f;
            }
            else if (LanguageTp == LanguageType.Traditional_Chinese)
            {
                _TextMeshProUGUI.outlineWidth = 20 * 0.005f;
            }
        }
        else if (key == "CELEBRATION")
        {
            if (LanguageTp == LanguageType.English)
            {
            }
            else if (LanguageTp == LanguageType.Simplified_Chinese)
            {
                _TextMeshProUGUI.characterSpacing = 10f;
            }
            else if (LanguageTp == LanguageType.Traditional_Chinese)
            {
                _TextMeshProUGUI.characterSpacing = 10f;
            }
        }
        else if (key != null && key.LastIndexOf("Level_Type_") >= 0 )
        {
            if (LanguageTp == LanguageType.English)
            {
                // Matches any key containing "Level_Type_". Only English text moves, by 6 units
                // down.
                Singleton<DataManager>.Instance.VerifyLocalPosition(_TextMeshProUGUI.gameObject, 0, -6);
                
            }else if (LanguageTp == LanguageType.Simplified_Chinese)
            {
                
            }else if (LanguageTp == LanguageType.Traditional_Chinese)
            {
               
            }
        }
        else if (key == "Win_InterFace_Score")
        {
            if (LanguageTp == LanguageType.English)
            {
            }
            else if (LanguageTp == LanguageType.Simplified_Chinese)
            {
                _TextMeshProUGUI.fontSize = 58;
            }
            else if (LanguageTp == LanguageType.Traditional_Chinese)
            {
                _TextMeshProUGUI.fontSize = 58;
            }
        }
        else if (key == "Win_InterFace_HighScore")
        {
            if (LanguageTp == LanguageType.English)
            {
            }
            else if (LanguageTp == LanguageType.Simplified_Chinese)
            {
                _TextMeshProUGUI.fontSize = 47;
            }
            else if (LanguageTp == LanguageType.Traditional_Chinese)
            {
                _TextMeshProUGUI.fontSize = 47;
            }
        }
        else if (key != null && key.LastIndexOf("SKILLREMARK") >= 0)
        {
            if (LanguageTp == LanguageType.English)
            {
                // Matches any key containing "SKILLREMARK". English gets size 30 with line spacing
                // 20, and Chinese gets size 28.
                _TextMeshProUGUI.lineSpacing = 20;
                _TextMeshProUGUI.fontSize = 30;
            }
            else if (LanguageTp == LanguageType.Simplified_Chinese)
            {
                _TextMeshProUGUI.fontSize = 28;
            }
            else if (LanguageTp == LanguageType.Traditional_Chinese)
            {
                _TextMeshProUGUI.fontSize = 28;
            }
        }
        else if (key == "BUY_MOVE_TITLE")
        {
            if (LanguageTp == LanguageType.English)
            {
                // The outline of 0.253 applies to both English layers. Other languages keep
                // foutline.
                _TextMeshProUGUI.outlineWidth = .253f;
            }
            else if (LanguageTp == LanguageType.Simplified_Chinese)
            {
            }
        }
        else if (key == "Public")
        {
            if (LanguageTp == LanguageType.English)
            {
                if (FontIndex == "Down")
                {

                }
                else
                {
                }
            }
            else if (LanguageTp == LanguageType.Simplified_Chinese)
            {
                if (FontIndex == "Down")
                {

                }
            }

        }

        if (LanguageTp == LanguageType.Traditional_Chinese)
        {
            // Runs for every key, including a null key, when LanguageTp is Traditional Chinese.
            // Reading fontMaterial gives this text its own material instance, so the dilate does
            // not change other texts that share the font.
            _TextMeshProUGUI.fontMaterial.SetFloat(ShaderUtilities.ID_FaceDilate, 0.09f);
        }
    }

   
    #endregion

    /// <summary>
    /// Hides OB's MeshRenderer, waits, then shows it again. It must be started with StartCoroutine.
    /// An object without a MeshRenderer throws NullReferenceException at the first line.
    /// </summary>
    public IEnumerator WaitTime(GameObject OB, float time = 0f)
    {
        MeshRenderer meshRenderer = OB.GetComponent<MeshRenderer>();
        meshRenderer.enabled = false;
        // A time of 0 waits exactly one frame. Any other value waits that many scaled seconds.
        if (time == 0)
        {
            yield return null;
        }
        else
        {
            yield return new WaitForSeconds(time);
        }
        meshRenderer.enabled = true;
    }

    public IEnumerator WaitTimeGraphic(GameObject OB, float time = 0f)
    {
        // This needs a coroutine host that stays active. If the coroutine were started on a
        // behaviour of OB itself, it would stop at SetActive(false) and never reactivate OB.
        OB.SetActive(false);
        if (time == 0)
        {
            yield return null;
        }
        else
        {
            yield return new WaitForSeconds(time);
        }
        OB.SetActive(true);
    }



    public static float fSpriteYResolution = 0;
    public static float fSpriteXResolution = 0;
    public static float fSpriteYResolution_Y = 0;
    public static float fSpriteXResolution_X = 0;
    public static float baseScale = 0.86f;
    public static float NowScale = 0.86f;

    public static bool isPlayDebug = false;

    /// <summary>
    /// IniRunSystemConfig sets this to 1 during LocalStaticLoadData. Reads made before that call
    /// see 0.
    /// </summary>
    public static int RunSystem = 0;
    public static string appDBPath = string.Empty;
    public static string Net_Address = string.Concat("file://", Application.dataPath, string.Concat(""));
    public static string Net_AddressDataEXCEL = Net_Address + "/Data/";
    /// <summary>
    /// The persistent data folder with a trailing slash, so a file name can be appended to it
    /// directly.
    /// </summary>
    public static string DynamicPath = Application.persistentDataPath + "/";
    public static string UIJyBand = string.Empty;
    public static int iVarLevel = 0;
    public Dictionary<string, Dictionary<string, string>> dataDict;

    // The cached data file is not decoded here (no decoder is written for the game's hidden data).
    public static string GetDecrypt(string sPath, string sKey, string sSalt)
    {
        return null;
    }
    /// <summary>
    /// The cell size that GetPositionByRowCol multiplies by row and column to place grid items.
    /// </summary>
    public static float CandySzie = 0.76f;
    /// <summary>
    /// Starts true. IniRunSystemConfig sets it to false when the data loads.
    /// </summary>
    public static bool isLocalPackage = true;
    public static bool isLocalDataLeve = false;
    public static bool isrNetData = false;

    public static int skill_spoonGold = 25;
    public static int skill_dropperGold = 50;
    public static int skill_brushGold = 75;
    public static int iLevelMax = 26;

    public static int iMapSize = 3; //地图大小

    public static bool bClick = true;
    //制作技能吃東西
    public static bool bSkillIng = false;

    public static bool isShowAD = false;

    public static float _mScale = 1f;

    public static int iSelectNowLv = 1;

    public static bool isreplay = false;

    public bool isBuyStep = false;

    public static bool bChange_BG_Music = false;

    public static bool isPanda = false;
    public static bool NowPanda = false;
    public static int iPandaCount = 0;

    public static int LoadingSceneImageIndex = 0;
    public static bool payLoadingShow = false;

    public static string FacebookAskString = "i'm out of lives,can you please send me one?";
    public static string FacebookSendLiftString = "help your friends by sending them lives.";
    public static string FacebookAskID = "YOUR_FACEBOOK_ASK_OBJECT_ID";
    public static string FacebookSendLiftID = "YOUR_FACEBOOK_SEND_LIFE_OBJECT_ID";
    public static List<string> FacebookFriendList = new List<string>();
    public bool bFacebookSend = false;

    public Put_SkillType OpenBuySkillSwitchIconType = Put_SkillType.NULL;
    public bool bGameingOpenUI = false;
    public bool OpenUILive_Money;
}
