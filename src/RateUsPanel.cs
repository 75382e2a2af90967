/*
 * Shows the rating prompt. InitUI registers the panel in the static field, sets the DataManager
 * flags so bHaoPin is false and bRateUsUIOpen is true, and localizes three text fields. The first
 * press of the rate button opens the store page, saves the rating under a key, logs an analytics
 * event and closes the panel. Any later press, and resuming, only close it.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;

/// <summary>
/// 五星好评引导界面,panel是静态变量
/// </summary>
public class RateUsPanel : RateUsPanelBase
{
     /// <summary>
    /// panel静态变量
    /// </summary>
    public static RateUsPanel panel;
    /// <summary>
    ///  标题等级 ft
    /// </summary>
    public Text Level_Interface_Level_S_ft;
    /// <summary>
    ///  通关界面分数 ft
    /// </summary>
    public Text Win_InterFace_Score_ft;
    /// <summary>
    /// 通关界面重玩ft
    /// </summary>
    public Text Fail_InterFace_Restart_ft;

    public void candy2()
    {
    }

    /// <summary>
    /// 初始化UI
    /// </summary>
     public override void InitUI()
    {
        // Each call to InitUI overwrites this static reference, so it points at the most recently
        // set-up instance.
        panel = this;
        Singleton<DataManager>.Instance.bHaoPin = false;
        Singleton<DataManager>.Instance.bRateUsUIOpen = true;
        InitLanguageFont();
    }

    /// <summary>
    /// 修改语言字体
    /// </summary>
    public void InitLanguageFont()
    {
        // All three texts pass LanguageColor[3] for both color arguments. Only the language key
        // differs between them.
        Singleton<DataManager>.Instance.SetLanguageFont(Level_Interface_Level_S_ft, Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0f, "RateUs_Title", "Public");
        Singleton<DataManager>.Instance.SetLanguageFont(Win_InterFace_Score_ft, Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0f, "RateUs_Title1", "Public");
        Singleton<DataManager>.Instance.SetLanguageFont(Fail_InterFace_Restart_ft, Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0f, "RateUs_RATEtext", "Public");
    }

    /// <summary>
    /// This is a one-shot guard that the first rate press clears. The store page therefore opens at
    /// most once for each panel instance.
    /// </summary>
    private bool b = true;
    
    public override void OnRetrytButton ()
    {
        if(b)
        {
            b = false;
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.candy.holic");
            // The saved key DB_Google_Score is set to 1 to record that the player rated.
            Singleton<DataManager>.Instance.SaveDBKey("DB_Google_Score", 1);
            FaceBookApi.Action.LogRatedEvent(string.Empty, string.Empty, 5, 5d);//Facebook评分计数器
            // The static rate flag is cleared before the panel closes.
            DataManager.rate = false;
            UI.Instance.ClosePanel(true);
        }
        else
        {
            UI.Instance.ClosePanel(true);
        }
    }

    public override void OnResumeBase()
    {
        // Resuming closes the panel with false, while the rate button passes true.
        UI.Instance.ClosePanel(false);
		
    }
}
