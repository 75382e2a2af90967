/*
 * Shows and hides a loading overlay with a randomly picked explanation image and matching
 * localized text, and switches background music and sound when the overlay goes away. Awake can
 * keep a single persistent instance across scene loads, and it always starts the "Loading_img" and
 * "LOADINGTEXT" children hidden. ShowLoadingSceneUI turns those children on, and
 * HideLoadingSceneUI turns them off and chooses the music from DataManager's ChangeSceneType.
 * RandImg runs on first start, on each show and on each hide, so one picture never follows itself.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using Spine.Unity;

public class LoadingSceneUI : BaseUI
{
    public Text DebugText;
    public Text LOADINGTEXT;
    public Text LOADINGTEXT_X;
    public GameObject explain_ImgObj;
    /// <summary>
    /// Set in Awake for a persistent instance, or in Start otherwise; Start does nothing further
    /// once it is already set.
    /// </summary>
    public static LoadingSceneUI action;

    public bool isForEver;//是否保存在场景

    /// <summary>
    /// RandImg indexes this with values 0 to 4, so it needs at least five sprites.
    /// </summary>
    public Sprite[] LLoadingImg;


    /// <summary>
    /// Starts at 0, so the first RandImg call can only pick images 1 to 4.
    /// </summary>
    private int iLastR;
    public void candy2()
    {
    }
    void Awake()
    {
        // Only persistent instances take part in de-duplication: the first survives scene loads
        // and later copies destroy themselves.
        if (isForEver)
        {
            if (action == null)
            {
                DontDestroyOnLoad(gameObject);
                action = this;
            }
            else if (action != this)
            {
                Destroy(gameObject);
            }
        }
        // The overlay starts hidden whether or not the instance persists, until ShowLoadingSceneUI
        // turns it on.
        gameObject.transform.Find("Loading_img").gameObject.SetActive(false);
        gameObject.transform.Find("LOADINGTEXT").gameObject.SetActive(false);
    }
    private string logStr = string.Empty;
    public void Wlog(string slog)
    {
        // Each entry is prefixed with CRLF, so the log text begins with a line break.
        logStr = logStr + "\r\n" + slog;
    }
    public override EnumUIType GetUIType()
    {
        return EnumUIType.LoadingSceneUI;
    }
    void Start()
    {
        // When an instance is already registered, including this one from Awake, the image roll
        // and the LoadingOFF calls below are skipped.
        if (action)
        {
            return;
        }

        action = this;
        RandImg();
        if (MusicController.Music)
        {
            MusicController.Music.LoadingOFF();
        }
        if (SoundController.Sound)
        {
            SoundController.Sound.LoadingOFF();
        }
    }
    public void ShowLoadingSceneUI()
    {
        RandImg();
        gameObject.transform.Find("Loading_img").gameObject.SetActive(true);
        gameObject.transform.Find("LOADINGTEXT").gameObject.SetActive(true);
        if (MusicController.Music)
        {
            MusicController.Music.LoadingOFF();
        }
    }
    public void HideLoadingSceneUI()
    {
        RandImg();
        Debug.Log("Telmevio====" + " danchu");
        gameObject.transform.Find("Loading_img").gameObject.SetActive(false);
        gameObject.transform.Find("LOADINGTEXT").gameObject.SetActive(false);
        // These are three separate checks, so at most one of BG_play, BG_menu or BGLogin runs, and
        // only GameScene also shows the banner; Init_Music and Init_Sound then run for every scene
        // type.
        if (Singleton<DataManager>.Instance.ChangeSceneType == EnumSceneType.GameScene)
        {
            if (MusicController.Music)
            {
                MusicController.Music.BG_play();
            }
            showBanner();
        }
        if (Singleton<DataManager>.Instance.ChangeSceneType == EnumSceneType.LevelScene)
        {
            MusicController.Music.BG_menu();
        }
        if (Singleton<DataManager>.Instance.ChangeSceneType == EnumSceneType.MainScene)
        {
            MusicController.Music.BGLogin();
        }
        if (MusicController.Music)
        {
            MusicController.Music.Init_Music();
        }
        if (SoundController.Sound)
        {
            SoundController.Sound.Init_Sound();
        }
        Debug.Log("Telmevio====" + " danchu");
    }

    public void showBanner()
    {
        // Runs only on Android with b_isGoolge set, fetching the current activity from
        // UnityPlayer's static currentActivity field and calling its Java showBanner method.
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Singleton<DataManager>.Instance.b_isGoolge)
            {
                AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                AndroidJavaObject jo = (AndroidJavaObject)jc.GetStatic<AndroidJavaObject>("currentActivity");
                jo.Call("showBanner");
            }
        }
    }
    public void RandImg()
    {
        Singleton<DataManager>.Instance.SetLanguageFont(LOADINGTEXT, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[0], 0f, "LOADINGTEXT", "Public");
        // The int overload of Random.Range excludes the upper bound, so this yields 0 to 4 and
        // rerolls until it differs from the last pick; for example, with a last pick of 3, draws
        // of 3 then 1 settle on 1.
        int z = Random.Range(0, 5);
        while (z == iLastR)
        {
            z = Random.Range(0, 5);
        }
        iLastR = z;
        DataManager.LoadingSceneImageIndex = z;
        explain_ImgObj.gameObject.GetComponent<Image>().sprite = LLoadingImg[z];

        // The text key follows the picked image, so picks 0 to 4 use the keys "LOADINGTEXT1" to
        // "LOADINGTEXT5".
        Singleton<DataManager>.Instance.SetLanguageFont(LOADINGTEXT_X, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[1], 0.16f, "LOADINGTEXT" + (z + 1), "Public");
    }


    // Update is called once per frame
    void Update () {
	}
}
