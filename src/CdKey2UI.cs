/*
 * A code-entry panel. A typed code goes to a native Android method when b_isGoolge is set, then to
 * a debug command runner. GMRun runs directly only in the Windows editor; elsewhere it waits for a
 * web page whose text is exactly "open". Commands are matched by substring and take one integer
 * after a space, adjusting gold, lives or level progress, while "clear" wipes PlayerPrefs. The
 * panel closes through a button animation followed by a delayed CloseUI.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public class CdKey2UI : BaseUI {
	public GameObject Close_Btn;
    public static CdKey2UI action;
    public Text CdKeyText;

    private string oldstr = string.Empty;

    public override EnumUIType GetUIType() {
        return EnumUIType.CdKey2UI;
    }

    //Delegate Function
    public override void OnStart() {
        // The public static action holds the most recently started panel.
        action = this;
    }

    public void candy2() { }

    protected override void OnAwake() {
        
        base.OnAwake();
    }

    protected override void OnRelease() {
    }
    /// <summary>
    /// Waits for the button animation time before the sound and the close, so the press animation
    /// plays first.
    /// </summary>
    IEnumerator Call_Quit(float time) {
        yield return new WaitForSeconds(time);
        SoundController.Sound.playNow("button");
        CloseUI(false);
    }
    //Button Function
    public void Quit() {
        // While DataManager.bClick is false the quit request is ignored.
        if (!DataManager.bClick) {
            return;
        }
        BaseUIAnimation.action.ClickButton(Close_Btn.gameObject);
        StartCoroutine(Call_Quit(DataManager.btnAnimationTime));
    }

    #region 外部CDK方式                                                                        
    public void ClickCdKeyBtn() {
        ClickCdKeyBtn(CdKeyText.text.ToString());
    }

    // The redemption of a typed code, also for the CdKey and CdKey2 panels.
    public void ClickCdKeyBtn(string code) {
        // Sending the same code as last time is ignored, e.g. "pay 100" twice runs once; an empty
        // code is never treated as a repeat, so it passes every time.
        if (oldstr != string.Empty && oldstr == code) {
            return;
        }
        oldstr = code;
        TestFunc(oldstr);
        SoundController.Sound.playNow("button");
    }

    void TestFunc(string code) {
        if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge) {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");

            jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("CheckCdKey", code);
        }
        GM(code);
    }
    #region GM
    public void GM(string code) {
        if (Application.platform == RuntimePlatform.WindowsEditor) {
            GMRun(code);
            return;
        }
        // Outside the editor the command runs only once the download completes and its text equals
        // "open".
        StartCoroutine(IEGMDebug(code));
    }
    IEnumerator IEGMDebug(string code) {
        WWW www = new WWW("http://debugswitch.example/cdeky.html");
        yield return www;
        if (www.text.Equals("open")) {
            GMRun(code);
        }
    }
    public void GMRun(string code) {
        Debug.Log("code= " + code);
        if (code == "clear") {
            PlayerPrefs.DeleteAll();
        }
        // The keyword tests are independent, so a code containing several keywords can trigger
        // more than one; each parses the second space-separated token and returns on a missing or
        // non-numeric value, which also skips later tests.
        if (code.LastIndexOf("pay") >= 0) {
            string[] sArray = code.Split(' ');
            int i;
            if (sArray.Length < 2 || !int.TryParse(sArray[1], out i)) return;

            Singleton<UserManager>.Instance.addGold(i);
            LevelSceneUI.action.RefreshUI();
        }
        if (code.LastIndexOf("love") >= 0) {
            string[] sArray = code.Split(' ');
            int i;
            if (sArray.Length < 2 || !int.TryParse(sArray[1], out i)) return;
            // An argument of 99 calls AddLoveInfinite(2.0f) and returns; any other value calls
            // delPower(1) that many times and then changes to MainScene.
            if (i == 99) {
                Singleton<UserManager>.Instance.AddLoveInfinite(2.0f);
                return;
            }
            for (int k = 0; k < i; ++k) { Singleton<UserManager>.Instance.delPower(1); }
            Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.MainScene);
        }
        if (code.LastIndexOf("open") >= 0) {
            string[] sArray = code.Split(' ');
            int nEnd;
            if (sArray.Length < 2 || !int.TryParse(sArray[1], out nEnd)) return;
            // Levels 1 to nEnd get 3 stars and score 88888, and DB_iNowPassLevelID only rises, so
            // "open 20" with a stored 30 keeps 30 but still writes levels 1 to 20.
            for (int i = 1; i <= nEnd; ++i) {
                Singleton<DataManager>.Instance.SaveDBKey("DB_LevelStar_" + (i), 3);
                Singleton<DataManager>.Instance.SaveDBKey("DB_LevelScore_" + (i), 88888);
                int a = Singleton<DataManager>.Instance.GetDBKey("DB_iNowPassLevelID", 0);
                if (nEnd > a) {
                    Singleton<DataManager>.Instance.SaveDBKey("DB_iNowPassLevelID", nEnd);
                    Singleton<UserManager>.Instance.iNowPassLevelID = nEnd;
                }
            }
            Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.MainScene);
        }
    }
    #endregion
    #endregion

}
