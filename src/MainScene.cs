/*
 * Runs the main menu. Awake starts or reuses the Facebook SDK, then Start localizes the labels,
 * hides store buttons on iPhone, hides the start button and calls PlayGame. PlayGame waits for the
 * button animation, then loads GameScene on the first login or LevelScene afterwards, first
 * storing the target in DataManager.ChangeSceneType. Other public handlers switch language or
 * level and change scene, handle Android back and exit, and make Facebook Graph calls for app
 * requests. Results and errors are only logged, and the static action field exposes the latest
 * instance.
 */
using UnityEngine;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;

using Facebook.Unity;
using LitJson;

public class MainScene : MonoBehaviour
{

    public Text Common_Start_S, Setting_Connect_S;
    public TextMeshProUGUI PushList;

    public GameObject StartBtn, SettingBtn, ConnectBtn, RankingBtn, ShareBtn, PraiseBtn;

    public GameObject TextImgae;
    public static MainScene action;
    //IOS
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "_TestIOS1")] static extern void _TestIOS1();
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "_TestIOS2")] static extern void _TestIOS2(string str);

    //UI资源
    public GameObject LogText;
    public string AppLinkURL { get; set; }
    int icount_;

    List<string> lFaceListID;
    List<string> lFaceListDelID;

    public void candy2()
    {
       
    }
    void Start()
    {
        // The instance is published before the other setup steps, so other code can reach this
        // menu from here on.
        action = this;
        InitLanguageFont();
        iosHideBtn();
        // The button stays hidden until Showbtn brings it back with its entry animation.
        StartBtn.gameObject.SetActive(false);
        PlayGame();



    }
    public void Showbtn()
    {
        StartBtn.gameObject.SetActive(true);
        BaseUIAnimation.action.CreateButton(StartBtn.gameObject, true);
        // Showbtn reports launch step "3" and Call_PlayGame reports "4", so these codes follow the
        // order of the flow.
        GameController.Instance.UpLaunchDataForFirebase("3");
    }

    void iosHideBtn()
    {
        // On iPhone the ranking, share and rating buttons are removed, and no other platform hides
        // them.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            RankingBtn.SetActive(false);
            ShareBtn.SetActive(false);
            PraiseBtn.SetActive(false);
        }
    }

    /// <summary>
    /// After a one-second delay it polls the login state once a second and never ends, so it runs
    /// until this object is destroyed or the coroutine is stopped.
    /// </summary>
    private IEnumerator IESwitchFacebookConnBtn()
    {
        yield return new WaitForSeconds(1);
        while (true)
        {
            yield return new WaitForSeconds(1f);
            SwitchFacebookConnBtn();
        }
    }
    //初始化语言设置
    public void InitLanguageFont()
    {
        //公共

        Singleton<DataManager>.Instance.SetLanguageFont(Common_Start_S, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[2], 0f, "Common_Start", "Public");


        //页面
        Singleton<DataManager>.Instance.SetLanguageFont(Setting_Connect_S, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[1], 0f, "Setting_Connect", "Public");

    }



    void Update()
    {

        // Android maps its back button to Escape; the F key opens the quit panel on any platform.
        if ((Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape)) || (Input.GetKeyDown(KeyCode.F)))
        {
            UI.Instance.OpenPanel(UIPanelType.GameQuit, null);
            if (InitGame.isChina)
            {
                AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                jo.Call("doExit");
            }
        }
    }

    /// <summary>
    /// Sorts entries by value from high to low and keeps only positive values. The input dictionary
    /// is emptied. For example, {a:3, b:0, c:5} sorts to c, a, b and returns {c:5, a:3}.
    /// </summary>
    Dictionary<string, int> DictionarySort(Dictionary<string, int> dic)
    {
        Dictionary<string, int> dictCandidateInfo = new Dictionary<string, int>();
        List<KeyValuePair<string, int>> list = new List<KeyValuePair<string, int>>(dic);
        // 根据值的大小进行排序
        list.Sort(delegate (KeyValuePair<string, int> s1, KeyValuePair<string, int> s2) { return s2.Value.CompareTo(s1.Value); });
        dic.Clear();
        for (int i = 0; i < list.Count; i++)
        {
            KeyValuePair<string, int> pair = list[i];
            if (pair.Value > 0)
            {
                dictCandidateInfo[pair.Key] = pair.Value;
            }
        }
        return dictCandidateInfo;
    }

    public void PlayGame()
    {
        // While DataManager.bClick is false, the press is ignored and no coroutine starts.
        if (!DataManager.bClick)
        {
            return;
        }
        BaseUIAnimation.action.ClickButton(StartBtn.gameObject);
        // The delay equals DataManager.btnAnimationTime, so the scene changes only after the press
        // animation has played.
        StartCoroutine(Call_PlayGame(DataManager.btnAnimationTime));
    }


    public void ShareCallback(IShareResult result)
    {
        if (result.Cancelled || !String.IsNullOrEmpty(result.Error))
        {
            Debug.Log("ShareLink Error: " + result.Error);
        }
        else if (!string.IsNullOrEmpty(result.PostId))
        {
            // Print post identifier of the shared content
            Debug.Log(result.PostId);
        }
        else
        {
            // Share succeeded without postID
            Debug.Log("ShareLink success!");
        }
    }
    IEnumerator Call_PlayGame(float time)
    {
        yield return new WaitForSeconds(time);
        GameController.Instance.UpLaunchDataForFirebase("4");

        // The first login is marked as done before the load, so every later press takes the
        // LevelScene branch. ChangeSceneType is set first because other components read it after
        // the load.
        if (InitGame.Action.iDB_FirstLogin == 0)
        {
            GameController.Instance.launchType = 1;
            InitGame.Action.iDB_FirstLogin = 1;
            Singleton<DataManager>.Instance.ChangeSceneType = EnumSceneType.GameScene;
            Application.LoadLevel("GameScene");
        }

        else
        {
            GameController.Instance.launchType = 2;
            Singleton<DataManager>.Instance.ChangeSceneType = EnumSceneType.LevelScene;
            Application.LoadLevel("LevelScene");
        }
    }
    public void OpenSetting()
    {
        SoundController.Sound.playNow("button");
        UI.Instance.OpenPanel(UIPanelType.Setting, null);
    }

    /// <summary>
    /// The language enum's integer value indexes GameControllerStart's lLanguage font list. The
    /// enum order must match that list, or the wrong font loads.
    /// </summary>
    public void PlayEngLishGame()
    {
        DataManager.LanguageTp = LanguageType.English;
        DataManager.Language = "English";
        int languageid = (int)DataManager.LanguageTp;
        TMP_FontAsset tf = GameControllerStart.Instance.lLanguage[languageid];
        Singleton<DataManager>.Instance.LoadLanguage(tf);

        Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.GameScene);
    }

    public void PlayFantiGame()
    {

        DataManager.LanguageTp = LanguageType.Traditional_Chinese;
        DataManager.Language = "Traditional_Chinese";
        int languageid = (int)DataManager.LanguageTp;
        TMP_FontAsset tf = GameControllerStart.Instance.lLanguage[languageid];
        Singleton<DataManager>.Instance.LoadLanguage(tf);
        Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.GameScene);
    }




    /// <summary>
    /// Checks run in order: null, then a non-empty error, then cancel, then a raw body. An empty
    /// error string counts as no error.
    /// </summary>
    protected void HandleResult(IResult result)
    {
        if (result == null)
        {
            Debug.Log("Null Response:\n");
            return;
        }

        // Some platforms return the empty string instead of null.
        if (!string.IsNullOrEmpty(result.Error))
        {
            Debug.Log("Error Response:\n" + result.Error.ToString());
        }
        else if (result.Cancelled)
        {
            Debug.Log("Cancelled Response:\n" + result.RawResult.ToString());
        }
        else if (!string.IsNullOrEmpty(result.RawResult))
        {
            Debug.Log("Success Response:\n" + result.RawResult.ToString());
        }
        else
        {
            Debug.Log("Empty Response");
        }
    }

    public void PlayJapaneseGame()
    {
        DataManager.LanguageTp = LanguageType.Japanese;
        DataManager.Language = "Japanese";
        int languageid = (int)DataManager.LanguageTp;
        TMP_FontAsset tf = GameControllerStart.Instance.lLanguage[languageid];
        Singleton<DataManager>.Instance.LoadLanguage(tf);

        Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.GameScene);
    }
    public void PlayKoreanGame()
    {
        DataManager.LanguageTp = LanguageType.Korean;
        DataManager.Language = "Korean";
        int languageid = (int)DataManager.LanguageTp;
        TMP_FontAsset tf = GameControllerStart.Instance.lLanguage[languageid];
        Singleton<DataManager>.Instance.LoadLanguage(tf);

        Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.GameScene);
    }
    public void PlayGame25()
    {

        // Fixes the level to 25 before the scene change, so the game scene opens that level
        // directly.
        DataManager.iSelectNowLv = 25;
        Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.GameScene);
    }
    public void PlayGamewolf26()
    {

        DataManager.iSelectNowLv = 26;
        Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.GameScene);
    }
    public void PlayLevelEditor()
    {
        Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.LevelEditor);
    }

    private void Awake()
    {
        // Init is asynchronous, so ActivateApp runs later in InitCallback. On any later Awake the
        // SDK is already running, and the app is activated and the Facebook session is logged out.
        if (!FB.IsInitialized)
        {
            // Initialize the Facebook SDK
            try
            {
                FB.Init(InitCallback, OnHideUnity);
            }
            catch (System.Exception e)
            {
                Debug.LogError("facebook init error :" + e);
            }
        }
        else
        {
            FB.ActivateApp();
            FB.LogOut();
        }
    }

    public void LogOut_Facebook()
    {
        FB.LogOut();
    }
    void InitCallback()
    {
        if (FB.IsInitialized)
        {
            FB.ActivateApp();
        }
        else
        {
            Debug.Log("Failed to Initialize the Facebook SDK");
        }

    }
    private void OnHideUnity(bool isGameShown)
    {

        if (!isGameShown)
        {
            // The SDK reports when its overlay hides the game. A time scale of 0 pauses time-based
            // play, and 1 resumes it.
            Time.timeScale = 0f;
        }
        else
        {
            Time.timeScale = 1f;
        }
    }
    public void FacebookConnect()
    {

        if (!DataManager.bClick)
        {
            return;
        }
        if (!DataManager.bClick)
        {
            return;
        }
        // The login waits for the same button animation delay as PlayGame.
        StartCoroutine(Call_FacebookConnect(DataManager.btnAnimationTime));
        
    }

    IEnumerator Call_FacebookConnect(float time)
    {
        yield return new WaitForSeconds(time);
        FacebookLogin();
    }
    public void SwitchFacebookConnBtn()
    {
        if (FB.IsLoggedIn)
        {
            // Only the y value changes, to -339, while x and z stay as they were. Under the
            // one-second poll, LoginSuccess is called again on every tick while the user stays
            // logged in.
            StartBtn.transform.localPosition = new Vector3(StartBtn.transform.localPosition.x, -339f, StartBtn.transform.localPosition.z);
            FaceBookApi.Action.LoginSuccess();
        }
        else
        {
        }
    }

    public void FacebookLogin()
    {
        FaceBookApi.Action.FackBookLogin();
    }
    Nullable<OGActionType> GetSelectedOGActionType()
    {
        // icount_ 1 gives SEND and 2 gives ASKFOR. Any other value, including the default 0, gives
        // TURN, so the result is never null.
        if (icount_ == 1)
            return OGActionType.SEND;
        else if (icount_ == 2)
            return OGActionType.ASKFOR;
        else
            return OGActionType.TURN;
    }
    public void FacebookGet()
    {
       
    }
    public void AppRequestCallBack(IAppRequestResult result)
    {
        Debug.Log(result.RawResult);
        // The on-screen log shows the current icount_ with the raw response, which ties the result
        // to the action type chosen.
        LogText.GetComponent<Text>().text = "icount_=" + icount_ + "-" + result.RawResult;
    }

    void ScoresCallback(IGraphResult result)
    {
        Debug.Log("Scores callback:" + result.ToString());

    }

    public void TestIOS1()
    {
        _TestIOS1();
    }

    public void TestIOS2()
    {
        _TestIOS2("hello lira");
    }

    /// <summary>
    /// A message of exactly "1" opens the gold shop. Any other string opens settings.
    /// </summary>
    public void iostoUnity(string message)
    {
        Debug.Log("ios param :" + message);
        if (message == "1")
        {
            UI.Instance.OpenPanel(UIPanelType.BuyGold, null);
        }
        else
        {
            UI.Instance.OpenPanel(UIPanelType.Setting, null);
        }
    }
    /// <summary>
    /// 删除APP请求
    /// </summary>
    /// <param name="ID">要删的APPQUEST ID</param>
    public void DelAPPQuest(string ID)
    {
        Debug.Log("DelAPPQuest:" + ID);
        // Sends a Graph DELETE for the given request ID. The result is only logged, and failures
        // are not retried.
        FB.API(ID, HttpMethod.DELETE, delegate (IGraphResult result)
        {
            //删除APP请求
            Debug.Log("DELETE Result:" + result.RawResult);
            return;
        }
        );
    }

    public void ClearPush()
    {
        // DeleteAll removes every stored PlayerPrefs key, not only push data. The push database is
        // cleared only when a GamePush instance exists.
        PlayerPrefs.DeleteAll();
        if (GamePush.GPUSH)
        {
            GamePush.GPUSH.TestClearDB();
        }
    }

    public void ShowPush()
    {
    }

    public void FacebookName()
    {
        // Fetches the user's pending app requests. An error or an empty body stops the handler
        // before any JSON parsing.
        FB.API("/me/apprequests", HttpMethod.GET, delegate (IGraphResult result)
        {
            Debug.Log("apprequests: " + result.RawResult);
            if (!string.IsNullOrEmpty(result.Error) || string.IsNullOrEmpty(result.RawResult))
            {
                Debug.Log("apprequests error: " + result.Error);
                return;
            }
            JsonData DictionaryJsonData_Sc = LitJson.JsonMapper.ToObject(result.RawResult);
            Debug.Log("dJsonData[data] : " + DictionaryJsonData_Sc["data"].ToString());
            for (int index = 0; index < DictionaryJsonData_Sc["data"].Count; index++)
            {
                try
                {
                    // Entries whose "from" field is null or whose lookup throws are skipped, so
                    // later index reads only run on requests that have a sender. The sender ID and
                    // message are only logged.
                    if (DictionaryJsonData_Sc["data"][index]["from"] == null)
                    {
                        continue;
                    }
                }
                catch (Exception)
                {
                    continue;
                }

                string fromid = DictionaryJsonData_Sc["data"][index]["from"]["id"].ToString();
                string message = DictionaryJsonData_Sc["data"][index]["message"].ToString();
                Debug.Log("fromID:" + fromid);
                Debug.Log("message:" + message);

            }

        });
    }

}
