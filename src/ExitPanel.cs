/*
 * Exit confirmation dialog whose text, buttons and logging depend on the current scene type.
 * Opening it localizes the labels, shows a cost figure and may request an interstitial ad through
 * the Android activity. Close and Continue only log the choice. Confirming quits the app from the
 * main or default scene and returns to the main scene from the level scene. From any other scene
 * it logs the outcome, records level statistics with SaveFirebaseData, and loads the level scene.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

using FireBaseNew;

public class ExitPanel : ExitPanelBase
{
    public static ExitPanel panel;
    public Text ExitUIRemark;
    public Text ExitUIConBtn;
    public Text ExitUISureBtn;
    public Text ExitTitle;
    public Text consumeText;

    public void InitLanguageFont()
    {
        // Main, level and default scenes use the first remark text; every other scene uses the
        // second.
        if ((Singleton<DataManager>.Instance.ChangeSceneType == EnumSceneType.MainScene) || (Singleton<DataManager>.Instance.ChangeSceneType == EnumSceneType.LevelScene) || (Singleton<DataManager>.Instance.ChangeSceneType == EnumSceneType.DefaultScene))
        {
            Singleton<DataManager>.Instance.SetLanguageFont(ExitUIRemark,Singleton<DataManager>.Instance.LanguageColor[3],Singleton<DataManager>.Instance.LanguageColor[3],0,"ExitUIRemark1","Public");
        }
        else
        {
            Singleton<DataManager>.Instance.SetLanguageFont(ExitUIRemark,Singleton<DataManager>.Instance.LanguageColor[3],Singleton<DataManager>.Instance.LanguageColor[3],0,"ExitUIRemark2","Public");
        }
        Singleton<DataManager>.Instance.SetLanguageFont(ExitTitle,Singleton<DataManager>.Instance.LanguageColor[3],Singleton<DataManager>.Instance.LanguageColor[3],0,"ExitTitle","Public");
        Singleton<DataManager>.Instance.SetLanguageFont(ExitUIConBtn,Singleton<DataManager>.Instance.LanguageColor[3],Singleton<DataManager>.Instance.LanguageColor[3],0,"ExitUIConBtn","Public");
        Singleton<DataManager>.Instance.SetLanguageFont(ExitUISureBtn,Singleton<DataManager>.Instance.LanguageColor[3],Singleton<DataManager>.Instance.LanguageColor[3],0,"ExitUISureBtn","Public");
    }
    public override void InitUI()
    {
        panel = this;

        InitLanguageFont();

        // The cost label depends only on InitGame.isChina: "-5" when set, "-1" otherwise.
        if (InitGame.isChina)
        {
            consumeText.text = "-5";
        }
        else
        {
            consumeText.text = "-1";
        }

        showInterstitial();
    }

    public void showInterstitial()
    {
        // Only levels above 23 count. exitCount rises on every such opening, even when ads are
        // off, and an ad is requested on even counts: four openings give counts 1–4, with requests
        // on the 2nd and 4th. A request also needs db_ADFree not equal to 1 and the Android and
        // b_isGoolge checks to pass.
        if (DataManager.iSelectNowLv >23) {

            Singleton<DataManager>.Instance.exitCount++;

            if (Singleton<DataManager>.Instance.exitCount%2==0) {
                if (Singleton<DataManager>.Instance.GetDBKey ("db_ADFree", 0) != 1)
                {
                    if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge)
                    {

                        AndroidJavaClass ajc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                        ajc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                        AndroidJavaObject jo = ajc.GetStatic<AndroidJavaObject>("currentActivity");
                        // Calls the activity's showInterstitial method by name through JNI,
                        // passing "pause".
                        jo.Call("showInterstitial", "pause");

                        // The tally is keyed by the local date, so each day starts from zero, and
                        // it rises once per request made here.
                        string tmpNowDay = System.DateTime.Now.ToString("yyyyMMdd");
                        int tmpCount = Singleton<DataManager>.Instance.GetDBKey("FB_inadsnum" + tmpNowDay, 0);
                        tmpCount++;
                        Singleton<DataManager>.Instance.SaveDBKey("FB_inadsnum" + tmpNowDay, tmpCount);
                    }
                }
            }
        }
    }



    /// <summary>
    /// Close and Continue behave the same: dismiss the dialog and log option "4_2" with the level
    /// and current move count.
    /// </summary>
    public override void OnS_Close_Button()
    {
        UI.Instance.ClosePanel(true,false);

        Action.UpDataUserOption("4_2", DataManager.iSelectNowLv, LevelManager.iNowMove.ToString());
    }
    public override void OnContinue_Button()
    {
        UI.Instance.ClosePanel(true, false);

        Action.UpDataUserOption("4_2", DataManager.iSelectNowLv, LevelManager.iNowMove.ToString());
    }
    public override void OnSure_Button()
    {
		// Launch type 1 is logged as "4-2-3" and then switched to 3, so later confirmations skip
		// it.
		if (GameController.Instance.launchType == 1)
        {
            GameController.Instance.UpLaunchDataForFirebase("4-2-3");
			GameController.Instance.launchType = 3;
        }
		if (Singleton<DataManager>.Instance.ChangeSceneType == EnumSceneType.MainScene || Singleton<DataManager>.Instance.ChangeSceneType == EnumSceneType.DefaultScene)
        {			
			Application.Quit();
        }
        else if (Singleton<DataManager>.Instance.ChangeSceneType == EnumSceneType.LevelScene)
        {
            //go main
            Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.MainScene);
        }
        else
        {
            // Replay path: the flag is cleared before overlevelGame runs, bReplay is set, and
            // iReplay records the current level index.
            if (Singleton<DataManager>.Instance.bOpenReplay)
            {
                // replay
                Singleton<DataManager>.Instance.bOpenReplay = false;
                PassLevel.action.overlevelGame();
                Singleton<DataManager>.Instance.bReplay = true;
                Action.UpDataUserOption("4_3", DataManager.iSelectNowLv, LevelManager.iNowMove.ToString());

                Singleton<DataManager>.Instance.iReplay = Singleton<LevelManager>.Instance.iLevelIndex;
             
            }
            else
            {
                 Action.UpDataUserOption("4_1", DataManager.iSelectNowLv, LevelManager.iNowMove.ToString());
            }

            // Statistics are read from LevelManager's static counters before the scene change is
            // requested.
            SaveFirebaseData();
            Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.LevelScene);
        }
    }

    public void SaveFirebaseData()
    {
        int iLevelNum = DataManager.iSelectNowLv;
        // Empty string when no start time was saved.
        string _levelStartTime = Singleton<DataManager>.Instance.GetDBKey("StartTimeLevel", string.Empty);
        string _levelEndTime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
        // The result code is fixed at "0_2" here, and the four booster counts are always sent as
        // zero.
        string _levelResult = "0_2";

        // With ilevelMove 30 and iNowMove 12 this sends 18; with 20 targets in total and 15
        // removed, the next line sends 5.
        int _resetMoves = LevelManager.ilevelMove- LevelManager.iNowMove;
        int _createSweetStrips = LevelManager.ifiveadd;
        int _hypercube = LevelManager.addnum;
        int _remainingTargets = LevelManager.AllTargetNum-LevelManager.RemoveTargetNum;
        int _boosterIAPstarter = 0;
        int _boosterLightBall = 0;
        int _boosterColorBomb = 0;
        int _boosterFish = 0;

        Action.UpdateLevelData(iLevelNum, _levelStartTime, _levelEndTime, _levelResult,
                _resetMoves, _createSweetStrips, _hypercube, _remainingTargets,
                _boosterIAPstarter, _boosterLightBall, _boosterColorBomb, _boosterFish);
    }
}
