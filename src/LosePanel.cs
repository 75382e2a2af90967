/*
 * Shows the level-failed screen. It records the loss in analytics and local counters, fills the
 * level label, score and life stars, and saves and then clears the per-attempt data on
 * GameController. The retry buttons run Call_RePlay after the button animation delay, which goes
 * either to LevelScene or, for the first two levels, straight back into GameScene. Close always
 * returns to LevelScene, and the restore button requests a video or calls its reward callback
 * directly. Interstitial ads are requested through Android JNI calls only on Android Google
 * builds, each adding to a per-day counter stored under a date-stamped key.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;

public class LosePanel : LosePanelBase
{
	/// <summary>
	/// Set to the most recently initialised instance in InitUI.
	/// </summary>
	public static LosePanel panel;
	public Text Fail_InterFace_Restart;
	public GameObject LoseLiveObj;
	public Text Level_Interface_LevelS;
	public Text Score;

	public Image[] star;

	public GameObject loveicon;
	public Text WinNexTime;
	/// <summary>
	/// Sprite put on the restore image when DB_ReteryTime is 0.
	/// </summary>
	public Sprite liwuhe;
	public void candy2(){
	}

	public override void InitUI()
	{
		panel = this;

		// Reports this attempt's move and target figures from LevelManager; see SaveFirebaseData.
		SaveFirebaseData();
		// FB_isreplay is written as 1 only when the stored DB_iNowPassLevelID is below the
		// selected level, and is never cleared here.
		if (Singleton<DataManager>.Instance.GetDBKey("DB_iNowPassLevelID", 0) < DataManager.iSelectNowLv)
		{
			Singleton<DataManager>.Instance.SaveDBKey("FB_isreplay", 1);
		}
		{
			// The key ends with today's date as yyyyMMdd, so the fail count starts from 0 on each
			// new calendar day.
			string logtime = System.DateTime.Now.ToString("yyyyMMdd");
			
			int dFailNum = Singleton<DataManager>.Instance.GetDBKey("FB_failnum" + logtime, 0);
			dFailNum += 1;
			Singleton<DataManager>.Instance.SaveDBKey("FB_failnum" + logtime, dFailNum);
		}
		//上传firebase 数据

		FireBaseNew.Action.UpDataUserOption("7",DataManager.iSelectNowLv,LevelManager.iNowMove.ToString());
		// Cleared so that only a later Call_RePlay with bLoseOpenSale on sets it again.
		Singleton<DataManager> .Instance.bLoseOpenSaleReplay = false;

		SpriteGirl.Instance.PlayLoseAn(false);

		SoundController.Sound.playNow("ui_lose");

		PassLevel.isLoseFlag = true;
		int LevelLose;
		// Lifetime count per level: the key ends with the level number, so level 12 uses
		// FB_LevelLose12.
		LevelLose = Singleton<DataManager>.Instance.GetDBKey("FB_LevelLose" + DataManager.iSelectNowLv, 0);
		LevelLose += 1;
		Singleton<DataManager>.Instance.SaveDBKey("FB_LevelLose" + DataManager.iSelectNowLv, LevelLose);

		//判断是否有免费
		if (Singleton<DataManager>.Instance.GetDBKey("DB_ReteryTime", 0) == 0)
		{
			// With DB_ReteryTime at 0 the retry button shows, the restore image takes the liwuhe
			// sprite, and the mask and finger are hidden; otherwise only the button visibility is
			// set.
			detail.RestreBtn_Button.gameObject.SetActive(false);
			detail.RestreImage_Image.sprite=liwuhe;
			detail.Retryt_Button_Button.gameObject.SetActive(true);
			detail.Retryt_Button2_Button.gameObject.SetActive(false);
			detail.MskBG_Image.gameObject.SetActive(false);
			detail.finger_SkeletonGraphic.gameObject.SetActive(false);

		}
		else
		{
			if (PayManager.pay)
			{
				detail.RestreBtn_Button.gameObject.SetActive(false);
				detail.Retryt_Button_Button.gameObject.SetActive(true);
				detail.Retryt_Button2_Button.gameObject.SetActive(false);
			}
			else
			{
				detail.RestreBtn_Button.gameObject.SetActive(false);
				detail.Retryt_Button_Button.gameObject.SetActive(true);
				detail.Retryt_Button2_Button.gameObject.SetActive(false);
			}
		}
		Singleton<DataManager>.Instance.SetLanguageFont(Fail_InterFace_Restart, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[2], 0, "Fail_InterFace_Restart", "Public");
		Singleton<DataManager>.Instance.SetLanguageFont(detail.Retryt_Button2text_Text, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[2], 0, "Fail_InterFace_Restart", "Public");
		Singleton<DataManager>.Instance.SetLanguageFont(detail.RestreText_Text, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[2], 0, "FREE_BOOSTER_TEXT", "Public");
		Singleton<DataManager>.Instance.SetLanguageFont(WinNexTime, Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0, "LOSE_SHOW_TEXT", "Public");
		Singleton<DataManager>.Instance.AutoSetFont(Score);
		FireBaseNew.Action.UpDataUserOption("3",DataManager.iSelectNowLv,LevelManager.iNowMove.ToString());
		String str = Singleton<DataManager>.Instance.dDataLanguage["Level_Interface_Level"][DataManager.Language];
		// The localised label holds a %s placeholder replaced by the level index, so "Level %s"
		// with index 7 would read "Level 7".
		Level_Interface_LevelS.text = str.Replace("%s", Singleton<LevelManager>.Instance.iLevelIndex + string.Empty);
		if (Score)
		{
			Score.text = Singleton<LevelManager>.Instance.GetScore() + string.Empty;
		}
		LoadStar();
		Singleton<DataManager>.Instance.GAEventLevelStatus(3, string.Empty + DataManager.iSelectNowLv);
		Singleton<DataManager>.Instance.GAEvent("Lose:Lose_A:Level_" + DataManager.iSelectNowLv);
		// LoseBuyStepPanel.OnExit sets isBuyStep after a move grant, so this splits lose events
		// into attempts with and without a revival.
		if (Singleton<DataManager>.Instance.isBuyStep)
		{
			Singleton<DataManager>.Instance.GAEvent("Lose:Lose_Re_Y:Level_" + DataManager.iSelectNowLv);

		}
		else
		{
			Singleton<DataManager>.Instance.GAEvent("Lose:Lose_Re_N:Level_" + DataManager.iSelectNowLv);
		}
		InitLanguageFont();

		GameController.Instance.isWin = "0";
		// Appends each target bubble as key#value, joined by | with none after the last, so two
		// bubbles give a#3|b#0; the text is added to whatever order already holds.
		for (int _i = 0; _i < PassLevel.action.AllTargetBubbles.Count; _i++)
		{
			Bubble _bubble = PassLevel.action.AllTargetBubbles[_i];
			if (PassLevel.action.AllTargetBubbles.Count - 1 == _i)
			{
				GameController.Instance.order += _bubble.key + "#" + _bubble.value;
			}
			else
			{
				GameController.Instance.order += _bubble.key + "#" + _bubble.value + "|";
			}
		}

		// These fields must be filled before SaveLevelData and are reset right after it, so the
		// next attempt starts from "0" and empty values.
		GameController.Instance.endTime = DateTime.Now.ToString("yyyy:MM:dd HH:mm:ss");

		// 记录闯关数据 闯关耗时
		GameController.Instance.SaveLevelData();

		// 清空变量
		GameController.Instance.playTime = "0";
		GameController.Instance.startTime = "0";
		GameController.Instance.endTime = "0";
		GameController.Instance.isWin = "0";
		GameController.Instance.move = "0";
		GameController.Instance.star = "0";
		GameController.Instance.order = "";
		GameController.Instance.inProps = "";

		// Lifetime count of lose screens shown, across all levels.
		int db_levelForLoseNumber = Singleton<DataManager>.Instance.GetDBKey("DB_LosePanel", 0);
		db_levelForLoseNumber++;
		Singleton<DataManager>.Instance.SaveDBKey("DB_LosePanel", db_levelForLoseNumber);
	}
	void PlayWinInterstitial()
	{
		// Does nothing until iNowPassLevelID reaches 5. Otherwise it stamps the current time and,
		// only on Android Google builds, asks the activity for an interstitial and adds one to
		// today's ad counter.
		if (Singleton<UserManager>.Instance.iNowPassLevelID < 5)
		{
			return;
		}
		int lastTime = Singleton<DataManager>.Instance.GetDBKey("DB_PayWinInterstitialLastTime", 0);
		int nowTime = Util.GetNowTime();
		Singleton<DataManager>.Instance.SaveDBKey("DB_PayWinInterstitialLastTime", nowTime);
		Debug.Log("播放插屏");
		if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge)
		{
			// Reaches the Java activity through UnityPlayer.currentActivity and calls
			// PlayInterstitialAd by name, so the Java side must define a method with that name.
			AndroidJavaClass jo1 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			jo1 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jo2 = jo1.GetStatic<AndroidJavaObject>("currentActivity");
			jo2.Call("PlayInterstitialAd");
			{
				string logtime = DateTime.Now.ToString("yyyyMMdd");

				int dFailNum = Singleton<DataManager>.Instance.GetDBKey("FB_inadsnum" + logtime, 0);
				dFailNum += 1;
				Singleton<DataManager>.Instance.SaveDBKey("FB_inadsnum" + logtime, dFailNum);
			}
		}
	}
	public void SaveFirebaseData()
	{
		int i_LevelID = DataManager.iSelectNowLv;
		string s_BeginTime = Singleton<DataManager>.Instance.GetDBKey("StartTimeLevel", string.Empty);
		string s_FinishTime = DateTime.Now.ToString("yyyyMMddHHmmss");
		string s_WinOrFail = 0 + string.Empty;
		// Moves used is ilevelMove minus iNowMove, and ilevelMove includes bought moves: a 20-move
		// level with one +5 purchase and 0 moves left reports 25.
		int i_MoveConut = LevelManager.ilevelMove - LevelManager.iNowMove;
		int i_BuyMoveCount = LevelManager.ifiveadd;
		int i_BuyMoveCountTimes = LevelManager.addnum;
		int i_TargetOrder = LevelManager.AllTargetNum - LevelManager.RemoveTargetNum;
		// The four slots hold the remaining target counts that BuyMoeny stored at each paid
		// revival.
		int i_Target1Count = LevelManager.LoseTargetNum1;
		int i_Target2Count = LevelManager.LoseTargetNum2;
		int i_Target3Count = LevelManager.LoseTargetNum3;
		int i_Target4Count = LevelManager.LoseTargetNum4;
		FireBaseNew.Action.UpdateLevelData(i_LevelID, s_BeginTime, s_FinishTime, s_WinOrFail, i_MoveConut, i_BuyMoveCount, i_BuyMoveCountTimes, i_TargetOrder, i_Target1Count,i_Target2Count,i_Target3Count,i_Target4Count);
	}
	public GameObject CandyTouchChecker(Vector3 mouseposition)
	{
		// Converts the screen point to world space with the main camera and returns the GameObject
		// of a 2D collider on the UI layer at that x and y, or null when there is none.
		LayerMask mask = LayerMask.GetMask(new string[]{"UI"});

		Vector3 wp = Camera.main.ScreenToWorldPoint(mouseposition);

		Vector2 touchPos = new Vector2(wp.x, wp.y);
		if (Physics2D.OverlapPoint(touchPos, mask) != null)
		{
			return Physics2D.OverlapPoint(touchPos, mask).gameObject;
		}
		else
		{
			return null;
		}
	}
	public void InitLanguageFont()
	{
	}
	void LoadStar()
	{
		// With infinite lives only the heart icon is shown. Otherwise each star from index 4 -
		// power down to 0 is hidden, and the highest hidden one is shown again and animated. For
		// power 3, stars 1 and 0 are hidden and star 1 is animated. With power 5 or more StarIndex
		// stays 100 and nothing animates.
		if (Singleton<UserManager>.Instance.getLoveInfinite() > 0)
		{
			loveicon.SetActive(true);
		}
		else
		{
			int StarIndex = 100;
			for (int _i = 0; _i < 5; _i++)
			{
				if (_i >= Singleton<UserManager>.Instance.getPower())
				{
					star[4 - _i].enabled = false;
					if (StarIndex == 100)
					{
						StarIndex = 4 - _i;
					}
				}
			}
			if (StarIndex != 100)
			{
                star[StarIndex].enabled = true;
				StartCoroutine(IEStarAni(StarIndex));
			}
		}

	}


	public IEnumerator IEStarAni(int iFlaseIndex)
	{
        // After a second the life-loss effect is placed under the star and the star image is
        // hidden, so the effect replaces it.
        yield return new WaitForSeconds(1);
		GameObject _LoseLiveObj = Instantiate(LoseLiveObj)as GameObject;
		_LoseLiveObj.transform.SetParent(star[iFlaseIndex].transform, false);
		star[iFlaseIndex].enabled = false;
	}
	public void showInterstitial()
	{
		Debug.Log (" ====== db_ADFree ===== " + Singleton<DataManager>.Instance.GetDBKey("db_ADFree",0));

		// Ad-free players skip the ad and also the lose counters below.
		if (Singleton<DataManager> .Instance.GetDBKey ("db_ADFree", 0) == 1) {
			return;
		}

		// Both counters rise on every call that gets past the ad-free check, even when no ad is
		// shown.
		Singleton<DataManager>.Instance.loseCount+=1;
		Singleton<DataManager>.Instance.levelLoseCount+=1;

		Debug.Log (" ====== db_ADFree loseCount ===== " + Singleton<DataManager>.Instance.loseCount);

		if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge)
		{	

			Debug.Log (" ====== db_ADFree  iSelectNowLv ===== " + DataManager.iSelectNowLv );

			// No interstitial is shown up to level 23. After that, players with db_BuyOneUp set
			// see one on every 5th counted loss and others on every 2nd; for example, a loseCount
			// of 4 shows one only for the second group.
			if (DataManager.iSelectNowLv <= 23) {
				return;
			}

			int isBuy = Singleton<DataManager>.Instance.GetDBKey("db_BuyOneUp",0);
			Debug.Log (" ====== db_ADFree  isBuy ===== " + isBuy );

			if (isBuy != 0) {
				if (Singleton<DataManager>.Instance.loseCount % 5 != 0) {
					return;
				}
			} else {
				if (Singleton<DataManager>.Instance.loseCount % 2 != 0) {
					return;
				}

			}
			Debug.Log (" ====== db_ADFree  showInterstitial =====fail " );
			AndroidJavaClass jo1 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			jo1 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jo2 = jo1.GetStatic<AndroidJavaObject>("currentActivity");
			jo2.Call("showInterstitial","fail");


			{
				string logtime = DateTime.Now.ToString("yyyyMMdd");

				int dFailNum = Singleton<DataManager>.Instance.GetDBKey("FB_inadsnum" + logtime, 0);
				dFailNum += 1;
				Singleton<DataManager>.Instance.SaveDBKey("FB_inadsnum" + logtime, dFailNum);
			}
		}
			
	}
	IEnumerator Call_RePlay(float time)
	{
		
		// Waits for the button animation, then tries the interstitial and uploads before changing
		// scene.
		yield return new WaitForSeconds(time);
		PlayWinInterstitial();
		Debug.Log("bLoseOpenSale = "+Singleton<DataManager>.Instance.bLoseOpenSale);
		GameController.Instance.upLevelDataForFirebase("3");
		DataManager.isreplay = true;
		// When bLoseOpenSale is on, the replay goes through LevelScene with bLoseOpenSaleReplay
		// set instead of restarting the level.
		if (Singleton<DataManager>.Instance.bLoseOpenSale)
		{
			Singleton<DataManager> .Instance.bLoseOpenSaleReplay = true;
			UI.Instance.ClosePanel(true, false);
			Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.LevelScene);

		}
		else
		{
			Singleton<DataManager>.Instance.GAEvent("Lose:Restart:Level_" + DataManager.iSelectNowLv);
			// Levels 1 and 2 restart directly in GameScene at the same index; later levels end the
			// game, set bReplay and iReplay to the current index and go to LevelScene.
			if (DataManager.iSelectNowLv <= 2)
			{
				Singleton<LevelManager>.Instance.iLevelIndex = DataManager.iSelectNowLv;
				Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.GameScene);
			}
			else
			{
				PassLevel.action.overlevelGame();
				Singleton<DataManager>.Instance.bReplay = true;
				Singleton<DataManager>.Instance.iReplay = Singleton<LevelManager>.Instance.iLevelIndex;
				Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.LevelScene);
			}
		}
	}
	public override void OnRetryt_Button()
	{
		// Both retry buttons start the same Call_RePlay and log the same option.
		StartCoroutine (Call_RePlay (DataManager.btnAnimationTime));

		FireBaseNew.Action.UpDataUserOption("7_1",DataManager.iSelectNowLv,LevelManager.iNowMove.ToString());
	}
	public override void OnRetryt_Button2()
	{
		StartCoroutine (Call_RePlay (DataManager.btnAnimationTime));
		FireBaseNew.Action.UpDataUserOption("7_1",DataManager.iSelectNowLv,LevelManager.iNowMove.ToString());
	}
	//退出回主菜单
	public override void OnS_CloseButton()
	{
		// Skips the sale check and the delay: it ends the game, sets bReplay and iReplay, tries an
		// interstitial and goes to LevelScene.
		PassLevel.action.overlevelGame();
		DataManager.isreplay = true;
		GameController.Instance.upLevelDataForFirebase("3");
		Singleton<DataManager>.Instance.SaveDBKey("FB_Leveltype", "normal");
		FireBaseNew.Action.UpDataUserOption("7_3",DataManager.iSelectNowLv,LevelManager.iNowMove.ToString());
		Singleton<DataManager>.Instance.bReplay = true;
		PlayWinInterstitial();
		Singleton<DataManager>.Instance.iReplay = Singleton<LevelManager>.Instance.iLevelIndex;
		Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.LevelScene);
	}
	public override void OnRestreBtn()
	{
		// In the Windows editor or player, or when DB_ReteryTime is 0, the panel closes and the
		// reward callback runs without a video; otherwise a video is requested and the panel stays
		// open.
		if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
		{
			UI.Instance.ClosePanel(true, false);
			PayManager.pay.VideoCallBack ("LosePanel");
		}
		else if ((Singleton<DataManager>.Instance.GetDBKey("DB_ReteryTime", 0) == 0) )
		{
			UI.Instance.ClosePanel(true, false);
			PayManager.pay.VideoCallBack("LosePanel");
		}
		else
		{
			PayManager.pay.showVideo("LosePanel");
		}
		GameController.Instance.upLevelDataForFirebase("3");
	}
}
