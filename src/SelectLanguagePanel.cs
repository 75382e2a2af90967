/*
 * Lets the player choose the game language. InitUI turns on the toggle that matches
 * DataManager.Language. Each Select handler acts only when called with true: it stores its
 * language in DataManager.Language and the saved key DB_language, then relocalizes the title. On
 * exit, the settings panel and the main scene, when present, relocalize their own text.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 选择语言Panel,panel是静态变量
/// </summary>
public class SelectLanguagePanel : SelectLanguagePanelBase
{
    /// <summary>
    /// panel静态变量
    /// </summary>
    public static SelectLanguagePanel panel;
    /// <summary>
    /// 标题
    /// </summary>
    public Text title;
    /// <summary>
    /// 语言勾选
    /// </summary>
    public Toggle[] toggles;

    public override void InitUI()
    {
        panel = this;
        InitLanguageFont();

        // The toggles are ordered Korean, Japanese, Simplified Chinese, French, English,
        // Traditional Chinese, then German. An unknown language logs an error and turns on no
        // toggle.
        switch (DataManager.Language)
        {
            case "Korean":
                // Setting isOn changes the value, which fires the toggle's change event. If a
                // Select handler is attached to it, that handler saves the same language again.
                toggles[0].isOn = true;
                break;
            case "Japanese":
                toggles[1].isOn = true;
                break;
            case "Simplified_Chinese":
                toggles[2].isOn = true;
                break;
            case "French":
                toggles[3].isOn = true;
                break;
            case "English":
                toggles[4].isOn = true;
                break;
            case "Traditional_Chinese":
                toggles[5].isOn = true;
                break;
            case "German":
                toggles[6].isOn = true;
                break;
            default:
                Debug.LogError("没有对应的语言");
                break;
        }
    }
    public void InitLanguageFont()
    {
        // Unlike the other panels, this title passes LanguageColor[0] and LanguageColor[1] as its
        // two color arguments.
        Singleton<DataManager>.Instance.SetLanguageFont(title, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[1], 0f, "Language_Title", "Public");
    }

    public void candy2()
    {
    }

    public void SelectSimplified_Chinese(bool isOn)
    {
        // A call with false does nothing, so a toggle that is turning off leaves the current
        // language unchanged.
        if (isOn)
        {
            DataManager.Language = "Simplified_Chinese";
            // The choice is saved so it persists. Only this panel's title updates immediately;
            // other screens update in OnExit.
            Singleton<DataManager>.Instance.SaveDBKey("DB_language", DataManager.Language);
            InitLanguageFont();
        }
    }

    public void SelectEnglish(bool isOn)
    {
        if (isOn)
        {
            DataManager.Language = "English";
            Singleton<DataManager>.Instance.SaveDBKey("DB_language", DataManager.Language);
            InitLanguageFont();
        }
    }

    /// <summary>
    /// 选择繁体中文
    /// </summary>
    /// <param name="isOn"></param>
    public void SelectTraditional_Chinese(bool isOn)
    {
        if (isOn)
        {
            DataManager.Language = "Traditional_Chinese";
            Singleton<DataManager>.Instance.SaveDBKey("DB_language", DataManager.Language);
            InitLanguageFont();
        }
    }

    /// <summary>
    /// 选择韩语
    /// </summary>
    /// <param name="isOn"></param>
    public void SelectKorean(bool isOn)
    {
        if (isOn)
        {
            DataManager.Language = "Korean";
            Singleton<DataManager>.Instance.SaveDBKey("DB_language", DataManager.Language);
            InitLanguageFont();
        }
    }

    /// <summary>
    /// 语言为法文
    /// </summary>
    /// <param name="isOn"></param>
    public void SelectFrench(bool isOn)
    {
        if (isOn)
        {
            DataManager.Language = "French";
            Singleton<DataManager>.Instance.SaveDBKey("DB_language", DataManager.Language);
            InitLanguageFont();
        }
    }

    /// <summary>
    /// 语言为日文
    /// </summary>
    /// <param name="isOn"></param>
    public void SelectJapanese(bool isOn)
    {
        if (isOn)
        {
            DataManager.Language = "Japanese";
            Singleton<DataManager>.Instance.SaveDBKey("DB_language", DataManager.Language);
            InitLanguageFont();
        }
    }

    /// <summary>
    /// 德文
    /// </summary>
    /// <param name="isOn"></param>
    public void SelectGerman(bool isOn)
    {
        if (isOn)
        {
            DataManager.Language = "German";
            Singleton<DataManager>.Instance.SaveDBKey("DB_language", DataManager.Language);
            InitLanguageFont();
        }
    }
    public override void OnExit()
    {
        // Each screen is refreshed only when its static reference is not null.
        if (SettingPanel.panel != null)
        {
            SettingPanel.panel.InitLanguageFont();
        }
        if (MainScene.action != null)
        {
            MainScene.action.InitLanguageFont();
        }
    }
}
