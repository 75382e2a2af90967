/*
 * Pause menu for a running level. InitUI swaps the regular banner for a center banner, blocks
 * board input, logs the pause, and matches the music and sound scrollbar handles to DataManager's
 * switches. Each action logs an option code whose family is chosen by the persisted "houtaiPause"
 * flag. Quit and Reset both leave through ReturnMap to the level scene, which clears that flag.
 * Resume only closes the panel, and clears the flag only when it was 1. OnExit restores the
 * regular banner.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class PausePanel : PausePanelBase
{

    public static PausePanel panel;

    public Scrollbar MusicScrollbar;
    public Scrollbar SoundScrollbar;
    public Button QuitBtu;

    public Sprite settings_btn_Sound_off;
    public Sprite settings_btn_Sound_on;
    public Sprite settings_btn_Audio_off;
    public Sprite settings_btn_Audio_on;
    public Text Setting_Music;
    public Text Setting_Sound;
    public Text Fail_InterFace_Restart;
    public Text Game_Interface_Reset;
    public Text Game_Interface_Quit;
    public Text Game_Interface_Pause;
    public Text Game_Interface_Pause1;
    public Text Game_Interface_Resume;

    public GameObject Close_Btn;
    public GameObject Quit_Btn_S;
    public GameObject RePlay_Btn_S;

    public Text ExitUIRemark;
    /// <summary>
    /// The music and sound handlers return at once until InitUI has finished setting both
    /// scrollbars and their sprites.
    /// </summary>
    private bool initFlag;

    public void candy2()
    {
    }

    public override void InitUI()
    {
        panel = this;

        // The center banner is requested before the regular one is hidden. OnExit undoes both in
        // reverse order.
        PlayCenterBanner();
        hideBanner();
        // Clears any earlier replay request. OnReset, or ReturnMap in the bOpenReplay case, sets
        // it again.
        Singleton<DataManager>.Instance.bReplay = false;

        InitLanguageFont();

        // A "houtaiPause" value of 1 selects the "6" code family, and any other value selects "4".
        // OnQuit, OnResume and OnReset repeat this choice with the suffixes _1, _2 and _3.
        if (Singleton<DataManager>.Instance.GetDBKey("houtaiPause", 0) == 1)
        {
            FireBaseNew.Action.UpDataUserOption("6", DataManager.iSelectNowLv, LevelManager.iNowMove.ToString());
        }
        else
        {
            FireBaseNew.Action.UpDataUserOption("4", DataManager.iSelectNowLv, LevelManager.iNowMove.ToString());
        }

        // Board touches stay disabled while the menu is open. No method in this class re-enables
        // them.
        GameLogic.action.isTouch = false;
        // Scrollbar value 1 means off and 0 means on, as in the toggle handlers. When the stored
        // switch is off, the controller is also turned off and the handle is moved to 1. When it
        // is on, only the sprite is set, and the scrollbar keeps its current value.
        if (!Singleton<DataManager>.Instance.SoundSwitch)
        {
            SoundController.Sound.SoundOFF();
            SoundScrollbar.value = 1;

            Image image = SoundScrollbar.handleRect.GetComponentInChildren<Image>();
            image.sprite = settings_btn_Sound_off;
        }
        else
        {
            Image image = SoundScrollbar.handleRect.GetComponentInChildren<Image>();
            image.sprite = settings_btn_Sound_on;
        }

        if (!Singleton<DataManager>.Instance.MusicSwitch)
        {
            MusicController.Music.MusicOFF();
            MusicScrollbar.value = 1;
            Image image = MusicScrollbar.handleRect.GetComponentInChildren<Image>();
            image.sprite = settings_btn_Audio_off;
        }
        else
        {
            Image image = MusicScrollbar.handleRect.GetComponentInChildren<Image>();
            image.sprite = settings_btn_Audio_on;
        }
        initFlag = true;
    }
    public void InitLanguageFont()
    {
        Singleton<DataManager>.Instance.SetLanguageFont(Game_Interface_Pause, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[2], 0, "Game_Interface_Pause", "Public");
        // This is plain concatenation, not a localized string, so the label reads "Level N" in
        // every language.
        Game_Interface_Pause1.text = ("Level " + Singleton<LevelManager>.Instance.iLevelIndex);
        Singleton<DataManager>.Instance.SetLanguageFont(Fail_InterFace_Restart, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[2], 0, "Fail_InterFace_Restart", "Public");
        Singleton<DataManager>.Instance.SetLanguageFont(Setting_Music, Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0, "Setting_Music", "Public");
        Singleton<DataManager>.Instance.SetLanguageFont(Setting_Sound, Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0, "Setting_Sound", "Public");
        Singleton<DataManager>.Instance.SetLanguageFont(Game_Interface_Reset, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[2], 0.2f, "Game_Interface_Reset", "Public");
        Singleton<DataManager>.Instance.SetLanguageFont(Game_Interface_Quit, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[6], 0.2f, "Game_Interface_Quit", "Public");
        Singleton<DataManager>.Instance.SetLanguageFont(ExitUIRemark, Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0, "ExitUIRemark2", "Public");
        Singleton<DataManager>.Instance.SetLanguageFont(Game_Interface_Resume, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[2], 0.2f, "text_Resume", "Public");
    }

    /// <summary>
    /// The branch follows the current MusicSwitch. When music is on, the handle moves to 1, a click
    /// plays, music stops and the off sprite shows; when it is off, the reverse happens. The switch
    /// is never written here, so the next toggle depends on what MusicOFF and MusicON store.
    /// </summary>
    public override void OnS_Muisc_Button2()
    {
        if (!initFlag)
        {
            return;
        }
        if (Singleton<DataManager>.Instance.MusicSwitch)
        {
            MusicScrollbar.value = 1;
            SoundController.Sound.playNow("button");
            MusicController.Music.MusicOFF();
            Image image = MusicScrollbar.handleRect.GetComponentInChildren<Image>();
            image.sprite = settings_btn_Audio_off;


        }
        else
        {
            MusicScrollbar.value = 0;
            SoundController.Sound.playNow("button");
            MusicController.Music.MusicON();
            Image image = MusicScrollbar.handleRect.GetComponentInChildren<Image>();
            image.sprite = settings_btn_Audio_on;
        }
    }

    public override void OnS_Sound_Button2()
    {
        if (!initFlag)
        {
            return;
        }
        // A click is requested only when turning sound on, after the handle moves and before
        // SoundON. Turning sound off requests no click.
        if (Singleton<DataManager>.Instance.SoundSwitch)
        {
            SoundScrollbar.value = 1;

            SoundController.Sound.SoundOFF();
            Image image = SoundScrollbar.handleRect.GetComponentInChildren<Image>();
            image.sprite = settings_btn_Sound_off;

        }
        else
        {
            SoundScrollbar.value = 0;
            SoundController.Sound.playNow("button");
            SoundController.Sound.SoundON();
            Image image = SoundScrollbar.handleRect.GetComponentInChildren<Image>();
            image.sprite = settings_btn_Sound_on;
        }
    }

    public override void OnQuit()
    {
        // This is raised before the option is logged and before ReturnMap changes the scene.
        Singleton<DataManager>.Instance.bOpenExitUI = true;
        if (Singleton<DataManager>.Instance.GetDBKey("houtaiPause", 0) == 1)
        {
            FireBaseNew.Action.UpDataUserOption("6_1", DataManager.iSelectNowLv, LevelManager.iNowMove.ToString());
        }
        else
        {
            FireBaseNew.Action.UpDataUserOption("4_1", DataManager.iSelectNowLv, LevelManager.iNowMove.ToString());
        }
        ReturnMap();

    }

    public override void OnResume()
    {
        // The panel closes first, then the resume code is logged. "houtaiPause" is reset only when
        // it was 1, so a normal resume leaves the stored value untouched.
        UI.Instance.ClosePanel();

        if (Singleton<DataManager>.Instance.GetDBKey("houtaiPause", 0) == 1)
        {
            FireBaseNew.Action.UpDataUserOption("6_2", DataManager.iSelectNowLv, LevelManager.iNowMove.ToString());
            Singleton<DataManager>.Instance.SaveDBKey("houtaiPause", 0);
        }
        else
        {
            FireBaseNew.Action.UpDataUserOption("4_2", DataManager.iSelectNowLv, LevelManager.iNowMove.ToString());
        }
    }

    public override void OnReset()
    {
        // Records the current level as the replay target before ReturnMap switches to the level
        // scene.
        Singleton<DataManager>.Instance.bReplay = true;
        Singleton<DataManager>.Instance.iReplay = Singleton<LevelManager>.Instance.iLevelIndex;

        if (Singleton<DataManager>.Instance.GetDBKey("houtaiPause", 0) == 1)
        {
            FireBaseNew.Action.UpDataUserOption("6_3", DataManager.iSelectNowLv, LevelManager.iNowMove.ToString());
        }
        else
        {
            FireBaseNew.Action.UpDataUserOption("4_3", DataManager.iSelectNowLv, LevelManager.iNowMove.ToString());
        }
        ReturnMap();


    }

    /// <summary>
    /// Each of the four banner helpers calls the same-named method on the current Unity Android
    /// activity. They do this only on Android with b_isGoolge set, and do nothing elsewhere.
    /// </summary>
    public void PlayCenterBanner()
    {
        if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("PlayCenterBanner");
        }
    }

    public override void OnExit()
    {
        HideCenterBanner();
        showBanner();
    }

    public void ReturnMap()
    {
        // When bOpenReplay is set, it is cleared, the level is ended through
        // PassLevel.action.overlevelGame, and the same replay request as OnReset's is raised. In
        // that state Quit and Reset therefore leave with equal replay data.
        if (Singleton<DataManager>.Instance.bOpenReplay)
        {
            Singleton<DataManager>.Instance.bOpenReplay = false;
            PassLevel.action.overlevelGame();
            Singleton<DataManager>.Instance.bReplay = true;
            Singleton<DataManager>.Instance.iReplay = Singleton<LevelManager>.Instance.iLevelIndex;
        }

        Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.LevelScene);
        // This runs after the scene change is requested, so every Quit or Reset leaves
        // "houtaiPause" at 0.
        Singleton<DataManager>.Instance.SaveDBKey("houtaiPause", 0);
    }

    public void hideBanner()
    {
        if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("hideBanner");
        }
    }

    public void showBanner()
    {
        if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("showBanner");
        }
    }

    public void HideCenterBanner()
    {
        if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("HideCenterBanner");
        }
    }

    /// <summary>
    /// After a 0.1 s wait, a normalUI panel eases in local Y: down to -30 in 0.18 s, up to 13 in
    /// 0.12 s, then to 0 in 0.11 s, 0.41 s in all. Any other display type is placed at the local
    /// origin at once.
    /// </summary>
    public override IEnumerator OnEnter()
    {
        yield return new WaitForSeconds(0.1f);

        if (GetUIType() == UIType.normalUI)
        {
            Sequence sequence = DOTween.Sequence();
            sequence.Append(transform.DOLocalMoveY(-30f, 0.18f).SetEase(Ease.OutQuad))
                .Append(transform.DOLocalMoveY(13f, 0.12f).SetEase(Ease.OutQuad))
                .Append(transform.DOLocalMoveY(0f, 0.11f).SetEase(Ease.OutQuad));
        }
        else
        {
            transform.localPosition = new Vector3(0, 0, 0);
        }

    }

}
