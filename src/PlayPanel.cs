/*
 * Level start screen. InitUI shows the stars saved for the level, fills the goal text from the
 * level table, and sets up three booster buttons. Goal type and target come from dDataLevelSelect
 * under the level number, or under its "_1" row when the stored type flag for that level range
 * equals 2. OnStartButton checks power and infinite lives, then either opens a sale or lives
 * panel, or may reload local level data and enter the game scene. OnResume simply reruns InitUI.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class PlayPanel : PlayPanelBase
{

    public static PlayPanel panel;

    private bool inGame;
    public Text TextRemark;
    public Text Common_Start;
    public Text Level_Interface_LevelS;

    /// <summary>
    /// Star images in display order. InitUI hides those above the saved count, and reads up to
    /// index 2.
    /// </summary>
    public Image[] star;

    public GameObject Close_Btn;
    public GameObject Play_Btn;
    public GameObject SkillFather;
    public GameObject daoju1;
    public GameObject daoju2;
    public GameObject daoju3;
    public Image titlebg;
    public Sprite titleSprite;
    public Sprite Play_BtnSprite;

    public void candy2()
    {
    }

    public override void InitUI()
    {
        // An exception in star or text setup is logged and skips the rest of that setup. InitSkill
        // still runs afterwards, because it sits outside the try.
        try
        {
            panel = this;
            Singleton<DataManager>.Instance.b_openGoolgeVideo = false;
            // A zero or negative index becomes 1, so the "DB_LevelStar_" key and the table lookups
            // use level 1.
            if (Singleton<LevelManager>.Instance.iLevelIndex <= 0)
            {
                Singleton<LevelManager>.Instance.iLevelIndex = 1;
            }
            Singleton<DataManager>.Instance.bHaoPin = false;
            InitLanguageFont();
            // The saved star count defaults to 0. For example, 1 hides star[1] and star[2] and
            // keeps star[0]. A count of 3 or more hides nothing.
            int count = Singleton<DataManager>.Instance.GetDBKey("DB_LevelStar_" + Singleton<LevelManager>.Instance.iLevelIndex, 0);
            if (count == 0)
            {
                for (int i = 0; i < star.Length; i++)
                {
                    star[i].enabled = false;
                }
            }
            else if (count == 1)
            {
                star[1].enabled = false;
                star[2].enabled = false;
            }
            else if (count == 2)
            {
                star[2].enabled = false;
            }

        }
        catch (System.Exception e)
        {
            Debug.Log(" OnStart Play  err " + e);
        }

        InitSkill();
    }

    private void InitSkill()
    {
        Singleton<DataManager>.Instance.bBuyPlaySkill = false;
        // Boosters 9, 10 and 11 map to the children S_SkillPlayButton1 to 3 through i - 8, and
        // each gets its booster number. A missing child or component throws here, where no catch
        // applies.
        for (int i = 9; i <= 11; i++)
        {
            GameObject ge = SkillFather.transform.Find("S_SkillPlayButton" + (i - 8)).gameObject;
            SkillPlayBtn playBtn = ge.GetComponent<SkillPlayBtn>();
            playBtn.InitSkill(i);

        }
    }

    public override void OnUpdate()
    {
    }
    public void InitLanguageFont()
    {
        Singleton<DataManager>.Instance.SetLanguageFont(Common_Start, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[2], 0, "Common_Start", "Public");
        Singleton<DataManager>.Instance.SetLanguageFont(Level_Interface_LevelS, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[2], 0.2f, "Level_Interface_Level", "Public");
        Singleton<DataManager>.Instance.SetLanguageFont(detail.FreePowerText_Text, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[2], 0, "text_FreePower", "Public");

        // Goal type from the row's "type" field. int.Parse throws on a non-numeric value, which
        // the surrounding catch logs.
        int iType = int.Parse(Singleton<DataManager>.Instance.dDataLevelSelect[Singleton<LevelManager>.Instance.iLevelIndex.ToString()]["type"].ToString());


        // With "DB_Level_10_Type" equal to 2, levels up to 25 read the "N_1" row. With
        // "DB_Level_Type" equal to 2, levels 26 to 100 do. For example, level 30 with
        // DB_Level_Type 2 reads row "30_1". Levels above 100 always use the base row, and the
        // iNumber lookups below follow the same rule.
        if (Singleton<DataManager>.Instance.GetDBKey("DB_Level_10_Type", 0) == 2 && Singleton<LevelManager>.Instance.iLevelIndex <= 25)
        {
            iType = int.Parse(Singleton<DataManager>.Instance.dDataLevelSelect[Singleton<LevelManager>.Instance.iLevelIndex.ToString() + "_1"]["type"].ToString());
        }
        else if (Singleton<DataManager>.Instance.GetDBKey("DB_Level_Type", 0) == 2 && Singleton<LevelManager>.Instance.iLevelIndex > 25 && Singleton<LevelManager>.Instance.iLevelIndex <= 100)
        {
            iType = int.Parse(Singleton<DataManager>.Instance.dDataLevelSelect[Singleton<LevelManager>.Instance.iLevelIndex.ToString() + "_1"]["type"].ToString());
        }



        // This sets the font and colors from the "Level_Type_" key. The text is then replaced
        // below by the filled-in string.
        Singleton<DataManager>.Instance.SetLanguageFont(TextRemark, Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0, "Level_Type_" + iType, "Public");
        string RemarkText;
        RemarkText = Singleton<DataManager>.Instance.dDataLanguage["Level_Type_" + iType][DataManager.Language];
        // Types up to 5, 7 and 9 put the row's iNumber into every "%s", and type 8 does the same
        // below. Type 6 and types above 9 are shown unchanged. For example, iNumber 40 turns each
        // "%s" into "40".
        if (iType <= 5 || iType == 7 || iType == 9)
        {
            int number = int.Parse(Singleton<DataManager>.Instance.dDataLevelSelect[Singleton<LevelManager>.Instance.iLevelIndex.ToString()]["iNumber"].ToString());

            if (Singleton<DataManager>.Instance.GetDBKey("DB_Level_10_Type", 0) == 2 && Singleton<LevelManager>.Instance.iLevelIndex <= 25)
            {
                number = int.Parse(Singleton<DataManager>.Instance.dDataLevelSelect[Singleton<LevelManager>.Instance.iLevelIndex.ToString() + "_1"]["iNumber"].ToString());
            }
            else if (Singleton<DataManager>.Instance.GetDBKey("DB_Level_Type", 0) == 2 && Singleton<LevelManager>.Instance.iLevelIndex > 25 && Singleton<LevelManager>.Instance.iLevelIndex <= 100)
            {
                number = int.Parse(Singleton<DataManager>.Instance.dDataLevelSelect[Singleton<LevelManager>.Instance.iLevelIndex.ToString() + "_1"]["iNumber"].ToString());
            }

            RemarkText = RemarkText.Replace("%s", number + string.Empty);
        }

        // Type 8 uses the same base-or-"_1" lookup and replacement as the branch above.
        if (iType == 8)
        {
            int number = int.Parse(Singleton<DataManager>.Instance.dDataLevelSelect[Singleton<LevelManager>.Instance.iLevelIndex.ToString()]["iNumber"].ToString());
            if (Singleton<DataManager>.Instance.GetDBKey("DB_Level_10_Type", 0) == 2 && Singleton<LevelManager>.Instance.iLevelIndex <= 25)
            {
                number = int.Parse(Singleton<DataManager>.Instance.dDataLevelSelect[Singleton<LevelManager>.Instance.iLevelIndex.ToString() + "_1"]["iNumber"].ToString());
            }
            else if (Singleton<DataManager>.Instance.GetDBKey("DB_Level_Type", 0) == 2 && Singleton<LevelManager>.Instance.iLevelIndex > 25 && Singleton<LevelManager>.Instance.iLevelIndex <= 100)
            {
                number = int.Parse(Singleton<DataManager>.Instance.dDataLevelSelect[Singleton<LevelManager>.Instance.iLevelIndex.ToString() + "_1"]["iNumber"].ToString());
            }
            RemarkText = RemarkText.Replace("%s", number + string.Empty);
        }
        // The literal marker "BR" becomes a line break. This happens after number substitution, so
        // it also applies to text around the inserted number.
        RemarkText = RemarkText.Replace("BR", "\n");
        TextRemark.text = RemarkText;

        string levelText;
        levelText = Singleton<DataManager>.Instance.dDataLanguage["Level_Interface_Level"][DataManager.Language];
        // The title comes from the localized "Level_Interface_Level" template with %s set to the
        // level index. The font is applied before the text is assigned.
        levelText = levelText.Replace("%s", Singleton<LevelManager>.Instance.iLevelIndex + string.Empty);
        Singleton<DataManager>.Instance.AutoSetFont(Level_Interface_LevelS);
        Level_Interface_LevelS.text = levelText;


    }
    public override void OnStartButton1()
    {
        OnStartButton();
    }

    /// <summary>
    /// On the Windows editor or player, the panel closes and the "FreePower" reward callback runs
    /// directly. Elsewhere a video is requested, and the reward is left to PayManager.
    /// </summary>
    public override void OnFreePowerBtn()
    {
        if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
        {
            UI.Instance.ClosePanel();
            PayManager.pay.VideoCallBack("FreePower");
        }
        else
        {
            PayManager.pay.showVideo("FreePower");
        }
    }

    /// <summary>
    /// With b_isGoolge set, GameController's session fields are reset and playTime is stamped with
    /// local time before the power check.
    /// </summary>
    public override void OnStartButton()
    {

        if (Singleton<DataManager>.Instance.b_isGoolge)
        {
            GameController.Instance.playTime = "0";
            GameController.Instance.startTime = "0";
            GameController.Instance.endTime = "0";
            GameController.Instance.isWin = "0";
            GameController.Instance.move = "0";
            GameController.Instance.star = "0";
            GameController.Instance.order = string.Empty;
            GameController.Instance.inProps = string.Empty;
            GameController.Instance.playTime = System.DateTime.Now.ToString("yyyy:MM:dd HH:mm:ss");
            // A start is blocked when power is below iCutLove and no infinite-lives time remains.
            // With InitGame.isChina, the sale panel with iSaleKey 4 opens at most four times a
            // day, counted under "DB_OPenSaleKey4" plus the day string. For example, a stored
            // count of 3 opens it and saves 4, and the next blocked start fails the check.
            if (Singleton<UserManager>.Instance.getPower() < Singleton<UserManager>.Instance.iCutLove && Singleton<UserManager>.Instance.getLoveInfinite() <= 0)
            {
                if (InitGame.isChina && Singleton<DataManager>.Instance.GetDBKey("DB_OPenSaleKey4" + Util.GetNowTime_Day(), 0) < 4)
                {
                    string time = Util.GetNowTime_Day();
                    int count = Singleton<DataManager>.Instance.GetDBKey("DB_OPenSaleKey4" + time, 0);
                    Singleton<DataManager>.Instance.SaveDBKey("DB_OPenSaleKey4" + time, count + 1);
                    Singleton<DataManager>.Instance.iSaleKey = 4;
                    UI.Instance.OpenPanel(UIPanelType.SaleChina);
                }
                else if (!Singleton<DataManager>.Instance.b_isGoolge)
                {
                    Debug.Log("Call_PlayGame ======  3");
                    UI.Instance.OpenPanel(UIPanelType.BuyLivesChina);
                }
            }
            else
            {

                // When bDayPlayGame returns true, a sale panel is already open and the game scene
                // is not entered.
                if (bDayPlayGame())
                {
                    return;
                }
                else
                {
                    // For local level data, isNetLoadOver is cleared and LoadLevelData starts
                    // before the scene change.
                    if (DataManager.isLocalDataLeve)
                    {
                        LevelManager.isNetLoadOver = false;
                        Singleton<LevelManager>.Instance.LoadLevelData(false, string.Empty);
                    }

                    if (Singleton<DataManager>.Instance.b_isGoolge)
                    {
                        // Players at pass level 26 or below, or with infinite lives, always enter
                        // with isLook cleared. Other players enter with isLook set, then cleared
                        // on the next start, so their starts alternate between the two branches.
                        if (Singleton<UserManager>.Instance.iNowPassLevelID <= 26 || DataManager.isLook || Singleton<UserManager>.Instance.getLoveInfinite() > 0)
                        {
                            inGame = false;
                            UI.Instance.ClosePanel();
                            DataManager.isLook = false;
                            Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.GameScene);
                        }
                        else
                        {
                            UI.Instance.ClosePanel();
                            DataManager.isLook = true;
                            Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.GameScene);
                        }
                    }
                    else
                    {
                        Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.GameScene);
                    }



                }
            }
        }
        else
        {

            if (Singleton<UserManager>.Instance.getPower() < Singleton<UserManager>.Instance.iCutLove && Singleton<UserManager>.Instance.getLoveInfinite() <= 0)
            {
                if (InitGame.isChina && Singleton<DataManager>.Instance.GetDBKey("DB_OPenSaleKey4" + Util.GetNowTime_Day(), 0) < 4)
                {
                    string time = Util.GetNowTime_Day();
                    int count = Singleton<DataManager>.Instance.GetDBKey("DB_OPenSaleKey4" + time, 0);
                    Singleton<DataManager>.Instance.SaveDBKey("DB_OPenSaleKey4" + time, count + 1);
                    Singleton<DataManager>.Instance.iSaleKey = 4;
                    UI.Instance.OpenPanel(UIPanelType.SaleChina);
                }
                else
                {
                    Debug.Log("Call_PlayGame ======  3");
                    UI.Instance.OpenPanel(UIPanelType.BuyLivesChina);
                }
            }
            else
            {
                // Without b_isGoolge, bDayPlayGame is tried only when InToCount equals 3, and the
                // counter is reset to 0 first. This class never increments it.
                bool openedSale = false;
                if (Singleton<DataManager>.Instance.InToCount == 3)
                {
                    Singleton<DataManager>.Instance.InToCount = 0;
                    openedSale = bDayPlayGame();
                }
                if (!openedSale)
                {
                    if (DataManager.isLocalDataLeve)
                    {
                        LevelManager.isNetLoadOver = false;
                        Singleton<LevelManager>.Instance.LoadLevelData(false, string.Empty);
                    }

                    if (Singleton<DataManager>.Instance.b_isGoolge)
                    {
                        if (Singleton<UserManager>.Instance.iNowPassLevelID <= 26 || DataManager.isLook || Singleton<UserManager>.Instance.getLoveInfinite() > 0)
                        {
                            inGame = false;
                            UI.Instance.ClosePanel();
                            DataManager.isLook = false;
                            Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.GameScene);
                        }
                        else
                        {
                            UI.Instance.ClosePanel();
                            DataManager.isLook = true;
                            Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.GameScene);
                        }
                    }
                    else
                    {
                        Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.GameScene);
                    }


                }
            }

        }
    }

    /// <summary>
    /// Returns false when InitGame.isChina is off or the pass level is below 20. Otherwise it
    /// always opens SaleChina and returns true: iSaleKey is 8 when any of the three boosters is
    /// selected and 6 when none is.
    /// </summary>
    public bool bDayPlayGame()
    {

        if (!InitGame.isChina)
        {
            return false;
        }

        if (Singleton<UserManager>.Instance.iNowPassLevelID < 20)
        {
            return false;
        }

        if (Singleton<DataManager>.Instance.bSelectPlaySkill1 || Singleton<DataManager>.Instance.bSelectPlaySkill2 || Singleton<DataManager>.Instance.bSelectPlaySkill3)
        {
            Singleton<DataManager>.Instance.OpenSaleChina = true;
            Singleton<DataManager>.Instance.iSaleKey = 8;
            UI.Instance.OpenPanel(UIPanelType.SaleChina);

        }
        else
        {
            Singleton<DataManager>.Instance.OpenSaleChina = true;
            Singleton<DataManager>.Instance.iSaleKey = 6;
            UI.Instance.OpenPanel(UIPanelType.SaleChina);

        }
        Singleton<DataManager>.Instance.OpenSaleChina = true;
        return true;

    }

    /// <summary>
    /// Rerunning InitUI refreshes stars, goal text and boosters, and InitSkill resets
    /// bBuyPlaySkill.
    /// </summary>
    public override void OnResume()
    {
        InitUI();
    }

    public override void OnExit()
    {
        if (inGame)
        {
            Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.GameScene);
        }
    }

}
