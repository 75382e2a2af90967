/*
 * Plays the level-win tip when the panel opens: clears the replay flag in memory and storage,
 * picks the Spine animation by region, checks challenge unlocks, plays sounds and records the
 * level's stars and score. After 1.8 s it sets LevelManager.isPlayTipWinUI and closes itself.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class TipWinPanel : TipWinPanelBase {

	public static TipWinPanel panel;

	public void candy2(){

	}

	public override UIType GetUIType() { return UIType.STATIC; }

	public override void InitUI()
	{
        panel = this;
        DataManager.isreplay = false; //遊戟完成後，就關掉重玩的機制
        Singleton<DataManager>.Instance .SaveDBKey("FB_isreplay", 0);
		if (InitGame.isChina) {
			detail.ui_candyday_SkeletonAnimation.AnimationName = "add2";
		} else {
			detail.ui_candyday_SkeletonAnimation.AnimationName = "add";
		}
		// This runs before the stars are recorded, so it reads the level index as it stands.
		CheckChallenge();
		SoundController.Sound.playNow ("cheer");
        MusicController.Music.BG_Win_play();
        Singleton<UserManager>.Instance.SetLevelStarAndScore(Singleton<LevelManager>.Instance.iLevelIndex, Singleton<LevelManager>.Instance.iStarResult, Singleton<LevelManager>.Instance.GetScore());
		StartCoroutine (IEClose ());

    }

	public IEnumerator IEClose()
	{
		yield return new WaitForSeconds (1.8f);
		Singleton<LevelManager>.Instance.isPlayTipWinUI = true;
		UI.Instance.ClosePanel(true, false);
	}

	void CheckChallenge()
	{
		//檢查是否開啟破關達標
		int DB_ChallengeOpen = Singleton<DataManager>.Instance.GetDBKey ("DB_ChallengeOpen", 0);
		// The unlock happens at most once: it needs level index 25 or more, so 24 leaves it locked
		// and 25 saves 1 and adds the challenge. With no LevelManager the index stays 0.
		if (DB_ChallengeOpen == 0) {
			int iLevelIndex = 0;
			if (Singleton<LevelManager>.Instance != null) {
				iLevelIndex = Singleton<LevelManager>.Instance.iLevelIndex;
			}
			if (iLevelIndex >= 25) {
				Singleton<DataManager> .Instance.SaveDBKey ("DB_ChallengeOpen", 1);
				DB_ChallengeOpen = 1;
				InitGame.Action.AddChallenge (true);
			}
		}

		//檢查是否開啟活動達標主頁
		if (DB_ChallengeOpen == 1 && !Singleton<DataManager>.Instance.bOpenChallenge) {
			string nowTime = Util.GetNowTime_Day ();
			// The day string from GetNowTime_Day is part of the key, so each new day starts a
			// fresh flag at 0, and the first check that day saves 1.
			int DB_OpenChallengeUI = Singleton<DataManager>.Instance.GetDBKey ("DB_OpenChallengeUI" + nowTime, 0);
			if (DB_OpenChallengeUI == 0) {
				Singleton<DataManager>.Instance.SaveDBKey ("DB_OpenChallengeUI" + nowTime, 1);
			}
		}
	}


}
