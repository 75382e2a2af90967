/*
 * Shows the level goal before play begins. InitUI localizes the goal text from the level tables,
 * counts the opening, records timestamps and starts two coroutines. After one second, IEClose
 * closes the panel, starts the level, plays the combo effect and may start the guide. OnEnter and
 * OnExitBase animate the panel in and out with DOTween sequences. The bClose flag lets the
 * close-and-start step run only once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;

/// <summary>
/// 等级目的panel,panel是静态变量
/// </summary>
public class ReadyGoPanel : ReadyGoPanelBase
{
    /// <summary>
    /// panel静态变量
    /// </summary>
    public static ReadyGoPanel panel;
    /// <summary>
    /// 关卡目的描述
    /// </summary>
    public Text TextRemark;
    /// <summary>
    /// IEClose sets this flag to true the first time it reaches its close step. Any later run sees
    /// it set and does nothing.
    /// </summary>
    private bool bClose = false;
    private float iCloseTime = 1f;
    /// <summary>
    /// This field is static, so all instances of the panel share its value. CountTime lowers it to
    /// zero in steps of 0.1 seconds.
    /// </summary>
    private static int iCountTime = 2;

    public void candy2()
    {
    }

    /// <summary>
    /// 修改描述文字
    /// </summary>
    public void InitLanguageFont()
    {
        //读取关卡类型
        int type = int.Parse(Singleton<DataManager>.Instance.dDataLevelSelect[Singleton<LevelManager>.Instance.iLevelIndex + ""]["type"].ToString());

        // 如果是新手这章, type 不读 text 表 读LevelSelect表---------
        if (Singleton<DataManager>.Instance.GetDBKey("DB_Level_10_Type", 0) == 2 &&
            Singleton<LevelManager>.Instance.iLevelIndex <= 25)
        {
            // When the saved key DB_Level_10_Type is 2, levels up to 25 read the alternative row
            // whose key ends in "_1". For example, level 12 reads row "12_1" instead of "12".
            type = int.Parse(Singleton<DataManager>.Instance.dDataLevelSelect[Singleton<LevelManager>.Instance.iLevelIndex + "_1"]["type"].ToString());
        }
        else if (Singleton<DataManager>.Instance.GetDBKey("DB_Level_Type", 0) == 2 &&
            Singleton<LevelManager>.Instance.iLevelIndex > 25 && Singleton<LevelManager>.Instance.iLevelIndex <= 100)
        {
            // This is the same row override for levels 26 to 100, controlled by DB_Level_Type
            // instead.
            type = int.Parse(Singleton<DataManager>.Instance.dDataLevelSelect[Singleton<LevelManager>.Instance.iLevelIndex + "_1"]["type"].ToString());
        }

        Singleton<DataManager>.Instance.SetLanguageFont(TextRemark, Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0f, "Level_Type_" + type, "Public");
        // The raw template is read straight from the language table for the current language, so
        // its placeholders can be filled in below.
        string strContent = Singleton<DataManager>.Instance.dDataLanguage["Level_Type_" + type][DataManager.Language];
        // Only goal types 1 to 5, 7 and 9 (and any lower values) get a number inserted. Other
        // types show the template unchanged.
        if (type <= 5 || type == 7 || type == 9)
        {
            int Number;
            Number = int.Parse(Singleton<DataManager>.Instance.dDataLevelSelect[Singleton<LevelManager>.Instance.iLevelIndex + ""]["iNumber"].ToString()); ;

            if (Singleton<DataManager>.Instance.GetDBKey("DB_Level_10_Type", 0) == 2 &&
                Singleton<LevelManager>.Instance.iLevelIndex <= 25)
            {
                // The count uses the same conditions as the type above, so the type and the count
                // are always read from the same row.
                Number = int.Parse(Singleton<DataManager>.Instance.dDataLevelSelect[Singleton<LevelManager>.Instance.iLevelIndex + "_1"]["iNumber"].ToString());
            }
            else if (Singleton<DataManager>.Instance.GetDBKey("DB_Level_Type", 0) == 2 &&
                Singleton<LevelManager>.Instance.iLevelIndex > 25 && Singleton<LevelManager>.Instance.iLevelIndex <= 100)
            {
                Number = int.Parse(Singleton<DataManager>.Instance.dDataLevelSelect[Singleton<LevelManager>.Instance.iLevelIndex + "_1"]["iNumber"].ToString());
            }

            // Every %s is replaced with the count. For example, a template containing %s with an
            // iNumber of 30 shows 30 in that place.
            strContent = strContent.Replace("%s", Number + "");
        }

        // The letters BR in the template mark line breaks.
        strContent = strContent.Replace("BR", "\n");
        TextRemark.text = strContent;
    }

    public override void InitUI()
    {
        panel = this;
        // Increments the shared InToCount counter each time this panel is set up.
        Singleton<DataManager>.Instance.InToCount += 1;
        SoundController.Sound.playNow("ui_infoboard_in");
        InitLanguageFont();
        StartCoroutine(IEClose());
        StartCoroutine(CountTime());
        // playTime stays at "0" until it is first set, so it keeps the first start time. startTime
        // is overwritten on every opening.
        if (GameController.Instance.playTime == "0")//玩游戏的时间
        {
            GameController.Instance.playTime = System.DateTime.Now.ToString("yyyy:MM:dd HH:mm:ss");
        }
        GameController.Instance.startTime = System.DateTime.Now.ToString("yyyy:MM:dd HH:mm:ss");
    }
    
    public IEnumerator CountTime()
    {
        while (iCountTime > 0)
        {
            yield return new WaitForSeconds(0.1f);
            iCountTime--;
        }
    }

    public IEnumerator IEClose()
    {
        // Waits iCloseTime, which is one second, before closing the panel and starting the level.
        yield return new WaitForSeconds(iCloseTime);

        if (!bClose)
        {
            bClose = true;
            // The level-start flag is raised before the panel closes.
            PassLevel.isLevelStart = true;

            SoundController.Sound.playNow("ui_infoboard_out");
            UI.Instance.ClosePanel(true);
            GamePanelUI.action.Playlianzi();
            // The level guide starts only after this panel has closed, and only when the level has
            // it enabled.
            if (Singleton<LevelManager>.Instance.isOpenGuide)//若开启了关卡引导，则关闭后开启
                Guide.action.StartGuide();
        }
    }

    public override void OnExit()
    {
        // The second guide step starts only when the game-guide table has an entry for the current
        // level index.
        if (Singleton<DataManager>.Instance.dDataGameGuide.ContainsKey(Singleton<LevelManager>.Instance.iLevelIndex.ToString()))
            Guide.action.StartGuide2();
    }

    public override void OnUpdate()
    {
    }

    public override IEnumerator OnEnter()
    {
        // After 0.1 seconds, a normal UI drops to -30, bounces to 13 and settles at 0, about 0.41
        // seconds in total. Other UI types snap straight to the origin.
        yield return new WaitForSeconds(.1f);
        if (this.GetUIType() == UIType.normalUI)
        {
            Sequence s = DOTween.Sequence();
            s.Append(transform.DOLocalMoveY(-30f, 0.18f).SetEase(Ease.OutQuad));
            s.Append(transform.DOLocalMoveY(13, 0.12f).SetEase(Ease.OutQuad));
            s.Append(transform.DOLocalMoveY(0, 0.11f).SetEase(Ease.OutQuad));                              

        }
        else
        {
            this.transform.localPosition = new Vector3(0, 0, 0);
        }        
    }
    public override void OnExitBase(bool isShowExit, bool closeMsk)
    {
        // The exit animation plays only when the caller asks for it and the panel is a normal UI.
        if (isShowExit && this.GetUIType() == UIType.normalUI)
        {
            Sequence s = DOTween.Sequence();
            s.Append(transform.DOLocalMoveY(30, 0.1f).SetEase(Ease.OutQuad));
            // The panel rises by 30 and then drops by the screen height. OnExitBase1 runs only
            // when that tween completes, or runs at once on the else branch.
            s.Append(transform.DOLocalMoveY(-Screen.height, 0.2f).SetEase(Ease.InQuad).OnComplete(()=> { OnExitBase1(closeMsk); }));            
            
        }
        else
            OnExitBase1(closeMsk);
    }
}
