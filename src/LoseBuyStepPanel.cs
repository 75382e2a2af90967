/*
 * Shows the out-of-moves offer, where the player buys five extra moves with gold while a close
 * countdown runs. When LevelManager.bLose is set on a non-China, Google, non-iOS build, a free
 * video option is also shown. InitUI sets the price and button layout, starts the UpdateClose
 * countdown and fills the tip block. OnBuy_Button, OnFreeBtn and OnS_CloseButton ignore presses
 * once the isExit latch is set. A paid buy or a video reward adds the moves, sets BuyStep and
 * closes the panel. OnExit then reads BuyStep to either resume play or open the Lose panel, and
 * OnPause and OnResume stop and restart the countdown.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;

public class LoseBuyStepPanel : LoseBuyStepPanelBase
{
	public GameObject Pay_Btn;
	public GameObject GoldObj;
	public Text GoldText;
	public Text CloseTime;
	public Text tIgold;
	public GameObject Lose1;
	public GameObject Lose2;
	public Text Lose1Text1;
	public Text Lose2Text1;
	public Text RemarkText;
	public Image Lose1Image;
	public Image ENIconObj;
	public Sprite IconObj;
	public GameObject CountObj;
	public GameObject FreeBtn;
	public Button freeBtn;
	public Text Guli;
	/// <summary>
	/// Handle of the running UpdateClose coroutine, kept so OnPause can stop that exact instance.
	/// </summary>
	Coroutine UC;
	/// <summary>
	/// Set to the most recently initialised instance in InitUI.
	/// </summary>
	public static LoseBuyStepPanel panel;
	public Text BuyTitle2;
	public Text BuyTitle3;
	public Text freetext;

	/// <summary>
	/// Set once a purchase, a video reward or a close goes through; while it is true the buy, free
	/// and close handlers return at once, so a second tap cannot grant moves twice or open Lose
	/// after a purchase.
	/// </summary>
	bool isExit = false;

	/// <summary>
	/// Gold cost of the five moves; InitUI overwrites it per region and VideoBuyFree sets it to 0.
	/// </summary>
	int price = 20;
	/// <summary>
	/// Time of the last free-button check; starting at -5 makes Time.time minus it exceed delayTime
	/// on the first frame, so Update checks at once and then every 3 seconds.
	/// </summary>
	float hasVideoTime = -5f;
	float delayTime = 3f;
	public void candy2(){
	}
	public override void InitUI()
	{
		panel = this;
		Singleton<DataManager>.Instance.AutoSetAllTextFont(this.gameObject,true,false);

		// Cleared on open and set again only in OnExit after moves were granted, so LosePanel can
		// tell a revived attempt from one that was not.
		Singleton<DataManager>.Instance.isBuyStep  = false;

		FireBaseNew.Action.UpDataUserOption("5",DataManager.iSelectNowLv,LevelManager.iNowMove.ToString());
		// Update reads freeBtn every frame, which depends on this assignment.
		freeBtn = FreeBtn.GetComponent<Button>();
		if(InitGame.isChina){
			price = 12;
			tIgold.text = price.ToString();
		}else{
			// The gold balance appears half a second later and only in the game scene; see
			// ShowGoldObj.
			StartCoroutine(ShowGoldObj());
			ENIconObj.sprite = IconObj;
			if (Singleton<LevelManager>.Instance.bBuySetupOne == 0)
			{
				price = 50;
			}
			else if (Singleton<LevelManager>.Instance.bBuySetupOne > 3)
			{
				price = 50;
			}
			else
			{
				price = 50;
			}
			tIgold.text = price.ToString();

			// bLose is consumed here, so the free option appears only when something sets it again
			// before the next opening. The pay button moves 200 units left to make room beside the
			// free button.
			if (Singleton<LevelManager>.Instance.bLose && Singleton<DataManager>.Instance.b_isGoolge)
			{
				Singleton<LevelManager>.Instance.bLose = false;
				if (!Singleton<DataManager>.Instance.b_isIOS)
				{
					FreeBtn.SetActive(true);
					Pay_Btn.transform.localPosition -= new Vector3(200, 0, 0);
				}

			}
		}
		CloseTime.gameObject.SetActive(true);
		CloseTime.text = iTimeCount.ToString ();
		// iTimeCount is a field, so after a pause and resume the countdown continues from the
		// remaining seconds rather than from 15.
		UC = StartCoroutine (UpdateClose ());

		Singleton<DataManager>.Instance.LoseBuyStepCount += 1;
		InitLanguageFont ();
		MovieIsShow (false);
		if (DataManager.Language == "English")
		{

		}
		else if (DataManager.Language == "Simplified_Chinese")
		{
		}
		ChangeLoseType();
	}

	void ChangeLoseType()
	{
		// bLoseTip is a one-shot flag cleared at the end. When set, Lose1 shows the count from
		// iLoseTipCount1, or PassLevel's olddibancount when bDIBAN is set, with the sprite chosen
		// by iLoseTipCount2; otherwise Lose2 is shown instead.
		if (Singleton<DataManager>.Instance.bLoseTip)
		{
			Lose1.gameObject.SetActive(true);
			Lose2.gameObject.SetActive(false);
			Lose1Text1.text = Singleton<DataManager>.Instance.iLoseTipCount1.ToString();
			if (Singleton<LevelManager>.Instance.bDIBAN) {
				Lose1Text1.text = PassLevel.action.olddibancount.ToString();	
			}
			Lose1Image.sprite = PassLevel.action.getNewSprite(Singleton<DataManager>.Instance.iLoseTipCount2);
		}
		else
		{
			Lose1.gameObject.SetActive(false);
			Lose2.gameObject.SetActive(true);

		}
		Singleton<DataManager>.Instance.bLoseTip = false;
	}
	void InitLanguageFont()
	{
		Singleton<DataManager>.Instance.SetLanguageFont(Lose2Text1, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[3], 0.068f, "BUY_MOVE_Lose2Text1", "Public");
		Singleton<DataManager>.Instance.SetLanguageFont(Guli, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[3], 0.068f, "BUY_MOVE_TEXT", "Public");

		Singleton<DataManager>.Instance.SetLanguageFont(BuyTitle2, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[3], 0.068f, "BUY_MOVE_TEXT_Only1", "Public");
		Singleton<DataManager>.Instance.SetLanguageFont(BuyTitle3, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[3], 0.068f, "BUY_MOVE_TEXT_Only2", "Public");
		Singleton<DataManager>.Instance.SetLanguageFont(freetext, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[3], 0.068f, "BUY_MOVE_TEXT_FreeMoves", "Public");
	}
	public IEnumerator ShowGoldObj()
	{
		yield return new WaitForSeconds(0.5f);
		// If the scene type is not GameScene after the wait, the gold object is left untouched.
		if (Singleton<DataManager>.Instance.ChangeSceneType == EnumSceneType.GameScene)
		{
			GoldObj.SetActive(true);
			GoldText.text = Singleton<UserManager>.Instance.getGold().ToString();
		}
	}
	IEnumerator UpdateClose()
	{
		yield return new WaitForSeconds (0.1f);
		// With iTimeCount at 15 the text shows 15, 14 … 0 one second apart and the loop ends when
		// the count reaches -1, about 16 seconds after start; setting BuyStep ends it early.
		while (iTimeCount>=0) {
			yield return new WaitForSeconds (1f);
			CloseTime.text = iTimeCount.ToString ();
			iTimeCount --;
			if (BuyStep) {
				yield break;
			}
		}
		// On timeout the Lose panel opens only when no moves are left; a positive move count ends
		// the countdown without opening anything.
		if(LevelManager.iNowMove>0){
			yield break;
		}
		FireBaseNew.Action.UpDataUserOption("5_4",DataManager.iSelectNowLv,LevelManager.iNowMove.ToString());
		UI.Instance.OpenPanel (UIPanelType.Lose);
	}

	void Update()
	{
		// While the free button is visible it is re-evaluated every delayTime seconds and made
		// clickable whenever PayManager.pay exists, which also re-enables it after OnFreeBtn
		// disabled it.
		if (freeBtn.gameObject.activeSelf && Time.time - hasVideoTime > delayTime) {
			hasVideoTime = Time.time;
			if (PayManager.pay) {
				freeBtn.interactable = true;
			} else {
				freeBtn.interactable = false;
			}
		}
	}
	public void MovieIsShow(bool isShow)
	{
		isShow = false;
		if (isShow)
		{
			Pay_Btn.SetActive(true);
			Pay_Btn.transform.localPosition -= new Vector3(136, 0, 0);
		}
		else
		{
			Pay_Btn.SetActive(true);
		}
		if(Singleton<DataManager>.Instance.b_isIOS){
		}

	}
	/// <summary>
	/// Seconds left on the close countdown; only UpdateClose decrements it and this class never
	/// resets it, so it carries across pause and resume.
	/// </summary>
	int iTimeCount = 15;
	/// <summary>
	/// Grants no moves itself: it only sets BuyStep and closes, leaving OnExit to resume the level.
	/// </summary>
	public void BuyFree()
	{
		SoundController.Sound.playNow("ui_shop_buy");
		BuyStep = true;
		UI.Instance.ClosePanel(true, false);
	}
	public void VideoBuyFree(){
		// Video reward path: it makes the same five-move grant as BuyMoeny, also raises
		// bBuySetupOne, so that counter includes video revivals, and sets price to 0.
		isExit = true;
		SoundController.Sound.playNow("ui_shop_buy");
		
		GamePanelUI.action.isOpenLoseBuyStep = false;
		FireBaseNew.Action.UpDataUserOption("5_1",DataManager.iSelectNowLv,LevelManager.iNowMove.ToString());
		Debug.Log("VideoBuyFree|isOpenLoseBuyStep = " + GamePanelUI.action.isOpenLoseBuyStep  + " | " + DateTime.Now);
		MusicController.Music.ReturnLevelMusic();
		LevelManager.iNowMove += 5;
		LevelManager.ilevelMove += 5;
		LevelManager.addnum += 1;
		GamePanelUI.action.SetMovesView(LevelManager.iNowMove,0.68f);
		// BuyStep has to be set before ClosePanel so that OnExit resumes play instead of opening
		// Lose.
		BuyStep = true;
		price = 0;
		Singleton<LevelManager>.Instance.videoSetup += 1;
		Singleton<LevelManager>.Instance.bBuySetupOne += 1;
		GameController.Instance.upLevelDataForFirebase("5_1_"+Singleton<LevelManager>.Instance.bBuySetupOne);
		UI.Instance.ClosePanel(true, false);
	}

	public override void OnBuy_Button()
	{
		if (isExit)
		{
			return;
		}
		// Taps less than 2 apart in Util.GetNowTime's units are ignored, and a stored 0 means
		// there was no earlier tap. The stamp is saved before the gold check, so a tap that only
		// opens the shop also restarts the window.
		int lastTime = Singleton<DataManager>.Instance.GetDBKey("DB_BuyMoenyLast", 0);
		int nowTime = Util.GetNowTime();
		if (lastTime > 0 && nowTime - lastTime < 2)
		{
			Debug.Log("点击频繁");
			return;
		}
		Singleton<DataManager>.Instance.SaveDBKey("DB_BuyMoenyLast", nowTime);
		// With too little gold a shop panel opens without setting isExit, so the player can
		// return, top up and press buy again.
		if (Singleton<UserManager>.Instance.getGold() < price)
		{
			if (Singleton<DataManager>.Instance.b_isGoolge)
			{
				UI.Instance.OpenPanel(UIPanelType.BuyGold);
			}
			else
			{
				UI.Instance.OpenPanel(UIPanelType.BuyChina);
			}
		}
		else
		{
			//增加步数
			isExit = true;
			BuyMoeny();
		}
	}
	public override void OnS_CloseButton()
	{
		if (isExit)
		{
			return;
		}
		// Declining the offer sets isOpenLoseBuyStep to true, unlike the grant paths, which set it
		// to false.
		isExit = true;
		Singleton<DataManager>.Instance.GAEvent("Revival:ExitRe_A:Level_" + DataManager.iSelectNowLv);
		FireBaseNew.Action.UpDataUserOption("5_3",DataManager.iSelectNowLv,LevelManager.iNowMove.ToString());

		GamePanelUI.action.isOpenLoseBuyStep = true;
		Debug.Log("OnS_CloseButton|isOpenLoseBuyStep = " + GamePanelUI.action.isOpenLoseBuyStep  + " | " + DateTime.Now);
		PassLevel.action.PlayLoseAn(false);
		UI.Instance.OpenPanel(UIPanelType.Lose);
	}
	public void BuyMoeny()
	{
		// bBuySetupOne is read before the increment below, so it selects the revival slot. For 2
		// to 5 the remaining target count goes into LoseTargetNum1 to 4; for example, 30 targets
		// with 22 removed stores 8. A value of 1 only logs and other values record nothing.
		if (Singleton<LevelManager>.Instance.bBuySetupOne == 1)
		{
			FireBaseNew.Action.UpDataUserOption("5_2_1",DataManager.iSelectNowLv,LevelManager.iNowMove.ToString());
		}
		else if (Singleton<LevelManager>.Instance.bBuySetupOne == 2)
		{
			FireBaseNew.Action.UpDataUserOption("5_2_2",DataManager.iSelectNowLv,LevelManager.iNowMove.ToString());
			LevelManager.LoseTargetNum1 = LevelManager.AllTargetNum - LevelManager.RemoveTargetNum;
		}
		else if (Singleton<LevelManager>.Instance.bBuySetupOne == 3)
		{
			LevelManager.LoseTargetNum2 = LevelManager.AllTargetNum - LevelManager.RemoveTargetNum;
			FireBaseNew.Action.UpDataUserOption("5_2_3",DataManager.iSelectNowLv,LevelManager.iNowMove.ToString());
		}
		else if(Singleton<LevelManager>.Instance.bBuySetupOne == 4) {
			FireBaseNew.Action.UpDataUserOption("5_2_4",DataManager.iSelectNowLv,LevelManager.iNowMove.ToString());
			LevelManager.LoseTargetNum3 = LevelManager.AllTargetNum - LevelManager.RemoveTargetNum;
		}
		else if(Singleton<LevelManager>.Instance.bBuySetupOne == 5) {
			FireBaseNew.Action.UpDataUserOption("5_2_5",DataManager.iSelectNowLv,LevelManager.iNowMove.ToString());
			LevelManager.LoseTargetNum4 = LevelManager.AllTargetNum - LevelManager.RemoveTargetNum;
		}

		SoundController.Sound.playNow("ui_shop_buy");

		Singleton<DataManager>.Instance.GAEvent("Revival:R_BuyRe_A:Level_" + DataManager.iSelectNowLv);

		BuyStep = true;
		MusicController.Music.ReturnLevelMusic();
		// Adds 5 to both the current and the level move totals, so LosePanel's moves-used figure
		// counts bought moves too.
		LevelManager.iNowMove += 5;
		LevelManager.ilevelMove += 5;
		LevelManager.addnum += 1;
		GamePanelUI.action.SetMovesView(LevelManager.iNowMove,0.68f);

		// Gold is deducted after the moves are granted, at the price set in InitUI.
		Singleton<UserManager>.Instance.buyMove(price);
		Singleton<LevelManager>.Instance.bBuySetupOne += 1;
		GameController.Instance.upLevelDataForFirebase("5_2_"+Singleton<LevelManager>.Instance.bBuySetupOne);
		UI.Instance.ClosePanel(true, false);
	}

	/// <summary>
	/// Set when moves were granted or by BuyFree; read by UpdateClose and OnExit, and cleared in
	/// OnExit.
	/// </summary>
	bool BuyStep = false;
	public override void OnExit()
	{
		// Runs when the panel closes. After a grant it resets BuyStep, sets isBuyStep, calls
		// PlayLoseAn with true and rechecks for a stalemate; otherwise the close counts as a
		// decline and Lose opens.
		if (SkillLevel.action)
		{
			SkillLevel.action.CloseSkill();
		}
		if (BuyStep)
		{
			BuyStep = false;
			Singleton<DataManager>.Instance.isBuyStep = true;
			PassLevel.action.PlayLoseAn(true);
			RemoveControlle.Controlle.CheckStalemateGoIEnumerator(true);
			GamePanelUI.action.isOpenLoseBuyStep = false;
		}
		else
		{
			Singleton<DataManager>.Instance.GAEvent("Revival:ExitRe_A:Level_" + DataManager.iSelectNowLv);
			PassLevel.action.PlayLoseAn(false);
			UI.Instance.OpenPanel(UIPanelType.Lose);
		}
	}

	public override void OnFreeBtn()
	{
		if (isExit)
		{
			return;
		}
		
		// In the Windows editor or player the reward callback is invoked directly with no video;
		// elsewhere the button is disabled until Update re-enables it and the video is requested.
		if (Application.platform == RuntimePlatform.WindowsEditor ||
			Application.platform == RuntimePlatform.WindowsPlayer)
		{
			PayManager.pay.VideoCallBack ("loseBuyStep");
		}
		else
		{
			freeBtn.interactable = false;
			PayManager.pay.showVideo("loseBuyStep");
		}
	}

	public override void OnResume ()
	{
		// Starts a fresh countdown from the remaining iTimeCount and, outside China, shows the
		// gold balance again.
		UC = StartCoroutine (UpdateClose ());
		if (!InitGame.isChina) {
			StartCoroutine (ShowGoldObj ());
		}
	}
	public override void OnPause ()
	{
		// Stops the countdown instance held in UC; OnResume starts a new one.
		StopCoroutine (UC);
	}
} 
