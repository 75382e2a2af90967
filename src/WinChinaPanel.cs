/*
 * Runs the win screen: InitUI sets labels and scores, starts the timed star animation, and in the
 * China build grants coins for new stars and fills the chest progress bar. Star animation
 * coroutines call OpenNextBtn after the last star, which shows the buttons and may show an
 * interstitial. The bar coroutine AutoLine can trigger the chest tween, whose Spine "use" event
 * pays out the chest rewards and advances the saved chest index. The fields bChongfu,
 * iGetBoxCount, iCount1_ and iCount2_ are set in CheckLine and read later by AutoLine, boxShow and
 * RewardChinaBox, so CheckLine must run first.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
using Facebook.Unity;
using Spine.Unity;

public class WinChinaPanel : WinChinaPanelBase
{
	public static WinChinaPanel panel;

	public Image[]				star;
	public Text					best_score;
	public Text					score;
	public GameObject			parUI_winStar;
	public Text					Win_InterFace_Next;
	public Text					Win_InterFace_HighScore;
	public Text					Win_InterFace_Score;
	public Text					Win_InterFace_Share;
	public Text					Level_Interface_Level_S;

	public GameObject[] LGameStar;
	public GameObject Close_Btn;
	
	public GameObject Next_Btn;
	public GameObject Share_Btn;
	public GameObject win_lightP;
	public GameObject win_light;
	public GameObject FacebookRank;

	public Image GameCenterObj;
	public Sprite WinBossImg;
	public int iparUI_winStar							= 1;
	/// <summary>
	/// Entry point; stores this instance in the static panel field and sets up everything shown
	/// after a level is won.
	/// </summary>
	public override void InitUI ()
	{
		panel = this;
		if(Share_Btn)
		{
			Share_Btn.SetActive(false);
		}
		DataManager.Instance.bHaoPin = true;
		if(LevelManager.Instance.levelTpye == LevelsType.TIGER || LevelManager.Instance.levelTpye == LevelsType.WOLF) {
			GameCenterObj.sprite = WinBossImg;
		}
		CreateWin_light();
		InitLanguageFont();

		MusicController.Music.BG_Stop();

		int iResult = LevelManager.Instance.iStarResult;

		try
		{
		}
		catch (Exception hh)
		{

		}
		// The star coroutine waits 0.5 s before touching the stars, so the SetActive(false) calls
		// below always hide all three stars before any earned one is shown again.
		StartAnimation_WinUI(gameObject,iResult,parUI_winStar,LGameStar);
		LGameStar[0].SetActive(false);
		LGameStar[1].SetActive(false);
		LGameStar[2].SetActive(false);
		if(best_score){
			int iNowScore = Singleton<DataManager>.Instance.GetDBKey("DB_LevelScore_"+LevelManager.Instance.iLevelIndex,0);
			best_score.text = iNowScore.ToString();
		}
		if(score){
			score.text = LevelManager.Instance.GetScore()+"";
		}
		
		// Only the non-China branch calls CreateButton, and it uses Share_Btn without the null
		// check the China branch has.
		if(InitGame.isChina){
			if(Share_Btn)
			{
				Share_Btn.SetActive(false);
			}
		}
		else{
			BaseUIAnimation.action.CreateButton(Share_Btn.gameObject,true);
		}

		AdManager.action.PlatformShowInterstitial();

		// Coins and the chest bar belong only to the China build; CheckChallenge and the analytics
		// events below run in every build.
		if(InitGame.isChina){
			RewardGBForWin();
			CheckLine();
		}


		CheckChallenge();

		DataManager.Instance.GAEventLevelStatus(2,""+DataManager.iSelectNowLv);
		DataManager.Instance.GAEvent("WinUI:Win:Level_"+LevelManager.iNowMove+"_"+DataManager.iSelectNowLv);
		if(DataManager.Instance.isBuyStep){
			DataManager.Instance.GAEvent("WinUI:W_Win_Re1_A:Level_"+DataManager.iSelectNowLv);
		}
	}

	public void InitLanguageFont(){
		DataManager.Instance.SetLanguageFont(Win_InterFace_HighScore,DataManager.Instance.LanguageColor[3],DataManager.Instance.LanguageColor[3],0f,"Win_InterFace_HighScore","Public");
		DataManager.Instance.SetLanguageFont(Win_InterFace_Score,DataManager.Instance.LanguageColor[3],DataManager.Instance.LanguageColor[3],0f,"Win_InterFace_Score","Public");
		DataManager.Instance.SetLanguageFont(Win_InterFace_Next,DataManager.Instance.LanguageColor[0],DataManager.Instance.LanguageColor[2],0.02f,"Win_InterFace_Next","Public");
		DataManager.Instance.SetLanguageFont(Win_InterFace_Share,DataManager.Instance.LanguageColor[0],DataManager.Instance.LanguageColor[1],0.02f,"Win_InterFace_Share","Public");
		DataManager.Instance.SetLanguageFont(Level_Interface_Level_S,DataManager.Instance.LanguageColor[0],DataManager.Instance.LanguageColor[2],0.2f,"Level_Interface_Level","Public");
		// The localized level label holds a "%s" placeholder; for level 12 it is replaced with
		// "12".
		string str = DataManager.Instance.dDataLanguage["Level_Interface_Level"][DataManager.Language];
		str = str.Replace("%s",""+LevelManager.Instance.iLevelIndex);
		Level_Interface_Level_S.text = str;
	}
	public void CreateWin_light(){
		StartCoroutine(IECreateWin_light());
	}
	
	/// <summary>
	/// Waits 0.5 s, then places a new copy of the light prefab at the centre of its parent.
	/// </summary>
	IEnumerator IECreateWin_light(){
		yield return new WaitForSeconds(0.5f);
		GameObject win_lightObj = Instantiate(win_light) as GameObject;
		win_lightObj.transform.SetParent(win_lightP.transform,false);
		win_lightObj.transform.localPosition = new Vector3(0,0,0);
	}
	/// <summary>
	/// Grants 2000 coins for each star tier of this level not rewarded before, with one saved flag
	/// per level and tier. The outer check uses the tier just reached, so nothing is paid when that
	/// tier is already flagged. Example: an earlier 1-star win set tier 1; a 3-star win now pays
	/// tiers 2 and 3, which adds 4000 and shows "x4000".
	/// </summary>
	public void RewardGBForWin(){
		int iTemp = Singleton<DataManager>.Instance.GetDBKey("DB_RewardGBForWin"+LevelManager.Instance.iLevelIndex+"Start_"+LevelManager.Instance.iStarResult,0);
		if(iTemp == 0)
		{
			if(LevelManager.Instance.iStarResult >= 1)
			{
				int iGB = 0;
				for(int i = 1; i <= LevelManager.Instance.iStarResult ; i++){
					iTemp = Singleton<DataManager>.Instance.GetDBKey("DB_RewardGBForWin"+LevelManager.Instance.iLevelIndex+"Start_"+i,0);
					if(iTemp == 0)
					{
						iGB += 2000;
						UserManager.Instance.AddcnGb(2000);
						Singleton<DataManager>.Instance.SaveDBKey("DB_RewardGBForWin"+LevelManager.Instance.iLevelIndex+"Start_"+i,1);
					}
				}
				ChinaAddText.text = "x"+iGB;
				ChinaAddText.gameObject.SetActive(true);
			}	
		}
		else
		{
			
		}	
	}
	
	
	/// <summary>
	/// Computes chest progress before and after this win and animates the bar between them.
	/// Example: stars total 14, chest row istart=10, istartcount=5, 3 stars won: after-win progress
	/// is 9, so the bar ends at 0.9 and bpassBox is false. Before-win progress is 9-3=6, so the bar
	/// starts at 0.6 showing "6/10".
	/// </summary>
	public void CheckLine(){
		int iNumber = GetNowStart();
		int iOldNumber = Singleton<DataManager>.Instance.GetDBKey("DB_LevelStar_AllCount",0);
		// An unchanged total star count means this win added no stars; bChongfu then keeps the
		// start value equal to the end value, so the bar does not move.
		if(iNumber == iOldNumber)
		{
			bChongfu = true;
		}
		Singleton<DataManager>.Instance.SaveDBKey("DB_LevelStar_AllCount",iNumber);
		iGetBoxCount = GetBoxCount();
		
		
		int iMax = int.Parse(Singleton<DataManager>.Instance.dDataWinStartReward[iGetBoxCount.ToString()]["istart"]);
		int iBoxMax = int.Parse(Singleton<DataManager>.Instance.dDataWinStartReward[iGetBoxCount.ToString()]["istartcount"]);
		int iNumberCount = iNumber - iBoxMax;
		
		// Multiplying both sides by 100 leaves the ratio unchanged; it is the fraction of the
		// current chest's star target that has been reached.
		float fCount = (float)(iNumberCount * 100) / (float)(iMax * 100);
		
		bool bpassBox = false;
		if(iNumberCount >= iMax)
		{
			bpassBox = true;
		}
		iAddStar = bChongfu ? LevelManager.Instance.iStarResult : Mathf.Min(iNumber-iOldNumber,LevelManager.Instance.iStarResult);
		iNumberCount = iNumberCount-iAddStar;
		
		if(bChongfu)
		{
			iNumberCount = iNumberCount+LevelManager.Instance.iStarResult;
		}
		
		float fCount2 = (float)(iNumberCount * 100) / (float)(iMax * 100);
		// Both fractions are capped at 1 so the fill never goes past full once the target is
		// passed.
		if(fCount2>= 1f){
			fCount2 =1f;
		}
		if(fCount>= 1f){
			fCount =1f;
		}
		
		ChinaImage.fillAmount = fCount2;
		
		ChinaStarText.text = iNumberCount+"/"+iMax;
		
		iCount1_ = iNumberCount;
		iCount2_ = iMax;
		
		StartCoroutine(AutoLine(fCount2,fCount,bpassBox));
	}
	
	/// <summary>
	/// Raises the fill by 0.005 every 0.1 s until it reaches f2; going from 0.6 to 0.9 takes 60
	/// steps, about 6 s. Then it adds this win's new stars to the counter text unless bChongfu is set.
	/// </summary>
	IEnumerator AutoLine(float f1,float f2,bool bpassBox){
		yield return new WaitForSeconds(0.1f);
		bool b = true;
		while(b){
			if(f1 < f2){
				f1 += 0.005f;
				ChinaImage.fillAmount = f1;
				yield return new WaitForSeconds(0.1f);
			}
			else{
				b = false;
				if(!bChongfu)
				{
					iCount1_ = iCount1_+iAddStar;
				}
				ChinaStarText.text = iCount1_+"/"+iCount2_;
			}
		}
		// On reaching the chest target, the chest squashes, grows and moves, and boxShow runs when
		// the tween completes.
		if(bpassBox){
			Sequence sequence = DOTween.Sequence();
			sequence.Append(Box.transform.DOScaleY(0.8f, 0.2f));
			sequence.Append(Box.transform.DOScale(1.5f, 0.2f));
			sequence.Join(Box.transform.DOLocalMove(new Vector3(4,22,0),0.6f,false))
			.SetEase(Ease.InSine).OnComplete(delegate{boxShow(Box);}); 
		}
	}
	/// <summary>
	/// Adds up DB_LevelStar_1, DB_LevelStar_2 and so on, stopping at the first level whose saved
	/// value is 0. Any levels after that gap are not counted.
	/// </summary>
	public int GetNowStart(){
		int iNum = 0;
		for(int i = 1; i <100000;i++){
			int iKey = Singleton<DataManager>.Instance.GetDBKey("DB_LevelStar_"+i,0);
			if(iKey >0)
			{
				iNum +=iKey;
			}
			else{
				i = 100000;
				break;
			}
			
		}
		
		return iNum;
	}
	
	/// <summary>
	/// Unlocks the challenge mode once the saved passed-level ID is at least 25, saving a flag so
	/// this happens only once. After that, while bOpenChallenge is false, it saves a per-day key
	/// the first time this screen runs that day.
	/// </summary>
	private void CheckChallenge()
	{
		int DB_ChallengeOpen = Singleton<DataManager>.Instance.GetDBKey("DB_ChallengeOpen",0);
		if(DB_ChallengeOpen == 0)
		{
			int iNumLv = Singleton<DataManager>.Instance.GetDBKey("DB_iNowPassLevelID",0);
			if(iNumLv >= 25){
				Singleton<DataManager>.Instance.SaveDBKey("DB_ChallengeOpen",1);
				DB_ChallengeOpen = 1;
				InitGame.Action.AddChallenge(true);
			}
		}
		
		if(DB_ChallengeOpen == 1 && !Singleton<DataManager>.Instance.bOpenChallenge){
			string strDay = Util.GetNowTime_Day();
			int iNum = Singleton<DataManager>.Instance.GetDBKey("DB_OpenChallengeUI"+strDay,0);
			if(iNum == 0){
				Singleton<DataManager>.Instance.SaveDBKey("DB_OpenChallengeUI"+strDay,1);
			}
		}
	}
	
	public Text						ChinaAddText;
	public Text						ChinaStarText;
	public Image					ChinaImage;
	public GameObject				Box;
	public GameObject				OpenBox;
	
	
	private bool bChongfu;
	private int iAddStar;
	private int iGetBoxCount;
	
	private int iCount1_;
	private int iCount2_;
	
	/// <summary>
	/// Returns the saved chest index; on the first run the key is 0, so it saves 1 and returns 1,
	/// which makes the chest rows start at "1".
	/// </summary>
	public int GetBoxCount(){
		int iTemp = Singleton<DataManager>.Instance.GetDBKey("ChinaBoxID",0);
		if(iTemp == 0)
		{
			Singleton<DataManager>.Instance.SaveDBKey("ChinaBoxID",1);
			return 1;
		}		
		else
		{
			return iTemp;	
		}
		
	}
	
	/// <summary>
	/// Replaces the chest with its Spine opening animation under Panel/bg/Down and subscribes to
	/// its events. The bar then resets toward the next chest's target (row iGetBoxCount+1), because
	/// NextBoxCount does not change the cached iGetBoxCount.
	/// </summary>
	private void boxShow(GameObject Box){
		Box.SetActive(false);
		bquit = true;
		OpenBoxObj = Instantiate(OpenBox) as GameObject;
		GameObject temp2 = transform.Find("Panel/bg/Down").gameObject;
		OpenBoxObj.transform.SetParent(temp2.transform,false);
		OpenBoxObj.transform.localPosition = new Vector3(0,0,0);
			
		// The scale of 100 is applied to the Spine object after it is parented to the UI
		// hierarchy.
		OpenBoxObj.transform.localScale = new Vector3(100f,100f,100f);

		SkeletonAnimation skeletonAnimation = OpenBoxObj.GetComponent<SkeletonAnimation>();
		skeletonAnimation.state.SetAnimation(0, "add", false);

		skeletonAnimation.state.Event += state_Event;
		
        int iBoxMax = int.Parse(Singleton<DataManager>.Instance.dDataWinStartReward[(iGetBoxCount+1).ToString()]["istart"]);
        // Example: iCount2_=10 and iCount1_=12 give |12-10| = 2.
        int iNumberCount =Mathf.Abs(iCount1_-iCount2_);
		ChinaStarText.text = iNumberCount+"/"+iBoxMax;
		float fCount = (float)(iNumberCount * 100) / (float)(iBoxMax * 100);


		StartCoroutine(AutoLine2(ChinaImage.fillAmount,fCount));
	}
	
	bool bquit;
	private GameObject OpenBoxObj;
	
	/// <summary>
	/// Lowers the fill by 0.05 every 0.01 s until it is at or below f2; the last step may go up to
	/// 0.05 below f2.
	/// </summary>
	IEnumerator AutoLine2(float f1,float f2){
		yield return new WaitForSeconds(0.1f);
		bool b = true;
		while(b){
			if(f1 > f2){
				f1 -= 0.05f;
				ChinaImage.fillAmount = f1;
				yield return new WaitForSeconds(0.01f);
			}
			else{
				b = false;
			}
		}
	}
	
	/// <summary>
	/// Only the "use" event of the chest animation pays out the rewards.
	/// </summary>
	void state_Event (Spine.AnimationState state, int trackIndex, Spine.Event e)
	{
		if(e.Data.Name == "use")
		{
			RewardChinaBox();
		}
	}
	bool bRewardChinaBox;
	/// <summary>
	/// The bRewardChinaBox flag makes the payout run only once per screen, however often the "use"
	/// event fires.
	/// </summary>
	public void			RewardChinaBox(){
		if(bRewardChinaBox)
		{
			return;	
		}
		bRewardChinaBox = true;
		List<int> ResultList1 = new List<int>();
		List<int> ResultList2 = new List<int>();
		for(int i =1; i<=3;i++){
			// Each of reward1..reward3 is either empty, "0", or "id|count"; the two parts are
			// passed to PayManager and collected for the single ShowProp popup.
			string strReward = Singleton<DataManager>.Instance.dDataWinStartReward[iGetBoxCount.ToString()]["reward"+i];
			if(strReward != string.Empty && strReward != "0")
			{
				int iID = int.Parse(strReward.Split('|')[0]);
				int iID2 =int.Parse(strReward.Split('|')[1]);
				PayManager.pay.buyForIDSendRewardNoShow(iID,iID2);
				ResultList1.Add(iID);
				ResultList2.Add(iID2);
			}
		}
		
		BaseUIAnimation.action.ShowProp(ResultList1,ResultList2,null);
		
		// Advancing the saved chest index here means the next win starts measuring toward the next
		// chest row.
		NextBoxCount();
	}
	
	public void NextBoxCount(){
		int iTemp = Singleton<DataManager>.Instance.GetDBKey("ChinaBoxID",0);
		Singleton<DataManager>.Instance.SaveDBKey("ChinaBoxID",iTemp+1);
	}
	
	/// <summary>
	/// Called when the last star finishes; in the China build it hides Share and centres Next on
	/// the x axis.
	/// </summary>
	public void OpenNextBtn(){
		Next_Btn.SetActive(true);
		if(InitGame.isChina){
			if(Share_Btn)
			{
				Share_Btn.SetActive(false);
			}
			Next_Btn.transform.localPosition = new Vector3(0,Next_Btn.transform.localPosition.y,Next_Btn.transform.localPosition.z);
		}
		else
		{
			if(Share_Btn)
			{
				Share_Btn.SetActive(true);
			}
		}

		StartCoroutine(showInterstitial());
	}
	/// <summary>
	/// After 0.5 s it resets the lose counter and login time and saves today as the last play day.
	/// Players without the ad-free key get winCount raised. On Android with b_isGoolge, an ad is
	/// shown only above level 23 and on every 5th win if db_BuyOneUp is set, otherwise on every 2nd
	/// win.
	/// </summary>
	public IEnumerator showInterstitial(){
		yield return new WaitForSeconds(0.5f);
		Singleton<DataManager>.Instance.levelLoseCount = 0;
		Singleton<DataManager>.Instance.lastLoginTime = 0;
		
		Singleton<DataManager>.Instance.SaveDBKey("DB_PlayGame",Util.GetNowTime_Day());
		
		
		if(Singleton<DataManager>.Instance.GetDBKey("db_ADFree",0) == 0)
		{	
			Singleton<DataManager>.Instance.winCount ++ ;
			if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge)
			{	
				bool bShow = true;
				if(DataManager.iSelectNowLv <= 23)
				{
					bShow = false;
				}
				
				int iBuyOneUp = Singleton<DataManager>.Instance.GetDBKey("db_BuyOneUp",0);
				if(iBuyOneUp != 0)
				{
					if(Singleton<DataManager>.Instance.winCount % 5 != 0)
					{
						bShow = false;
					}
				}
				else
				{
					if(Singleton<DataManager>.Instance.winCount % 2 != 0)
					{
						bShow = false;
					}
				}
				
				
				if (bShow) {
					AndroidJavaClass unityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
					unityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
					AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject> ("currentActivity");
					// Calls the Android activity's showInterstitial method through JNI, then
					// raises a per-day counter whose key uses the date as yyyyMMdd.
					currentActivity.Call ("showInterstitial","success");
					
					string nowData = System.DateTime.Now.ToString("yyyyMMdd");
					int iAdsNUM = Singleton<DataManager>.Instance.GetDBKey("FB_inadsnum"+nowData,0);
					iAdsNUM+=1;
					Singleton<DataManager>.Instance.SaveDBKey("FB_inadsnum"+nowData,iAdsNUM);
				}
			}
		}
	}
	public override void OnS_CloseButton ()
	{
		DataManager.Instance.GAEvent("WinUI:W_Exit:Level_"+DataManager.iSelectNowLv);
		Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.LevelScene);
	}

	/// <summary>
	/// Waits for the button animation, then ends the level. Outside the China build, after level 1
	/// or 2 it loads the next game level directly; every other case returns to level selection.
	/// </summary>
	IEnumerator Call_NextLevel(float time)
	{
		yield return new WaitForSeconds(time);

		PassLevel.action.overlevelGame();

		UserManager.NowOverLevelOpenUI = 1;
		DataManager.iSelectNowLv = LevelManager.Instance.iLevelIndex;
		LevelManager.isNetLoadOver = false;
		if(DataManager.iSelectNowLv <= 2 && !InitGame.isChina)
		{
			DataManager.iSelectNowLv +=1;
			LevelManager.Instance.iLevelIndex = DataManager.iSelectNowLv;
			Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.GameScene);
		}
		else
		{
			Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.LevelScene);
		}
	}

	public override void OnNextBtn ()
	{
		DataManager.Instance.GAEvent("WinUI:W_NextLevel:Level_"+DataManager.iSelectNowLv);
		StartCoroutine(Call_NextLevel(DataManager.btnAnimationTime));
	}

	public void StartAnimation_WinUI(GameObject obj,int iStar,GameObject parUI_winStar,GameObject[] LGameStar)
	{
		StartCoroutine(this._StartAnimation_WinUI(obj,iStar,parUI_winStar,LGameStar));
	}

	public IEnumerator _StartAnimation_WinUI(GameObject obj,int iStar,GameObject parUI_winStar,GameObject[] LGameStar)
	{
		yield return new WaitForSeconds(0.5f);

		float delay = 0;

		// WinStarX starts at -188 per star and each PlayStar adds 188, so after the last star it
		// is 0; for 3 stars it goes -564, -376, -188, 0.
		WinStarX = (-188)*iStar;

		SoundController.Sound.playNow("ui_win");

		// Each star starts 0.8 s after the one before. It fades in from transparent and drops from
		// scale 5 to 0.9, then 1.1, then 1 at 0.2 s and 0.26 s into its turn.
		for(int i=0; i<iStar; i++)
		{
			GameObject obj2 = LGameStar[i];

			obj2.SetActive (true);
			obj2.GetComponent<Image> ().DOFade (0, 0.7f).From ().SetDelay(delay);
			obj2.transform.localScale = new Vector3(5f,5f,5f);
			obj2.transform.DOScale (new Vector2 (0.9f,0.9f), 0.2f).SetEase (Ease.InOutSine).SetDelay(delay);
			obj2.transform.DOScale (new Vector2 (1.1f,1.1f), 0.06f).SetEase (Ease.OutSine).SetDelay(delay+0.2f);
			obj2.transform.DOScale (new Vector2 (1f,1f), 0.05f).SetEase (Ease.OutSine).SetDelay(delay+0.26f);

			StartCoroutine(PlayStar(obj2,parUI_winStar,LGameStar,i,iStar));

			delay += 0.8f;
		}
	}

	/// <summary>
	/// Runs 0.16 s into its star's turn, plays the next numbered star sound ("ui_winStar_1", then
	/// 2, then 3), and attaches a particle copy to the star. Only the last star (index == index2-1)
	/// opens the Next button.
	/// </summary>
	public IEnumerator			PlayStar(GameObject		obj,GameObject _parUI_winStar,GameObject[] LGameStar,int index,int index2){
		yield return new WaitForSeconds(0.16f+index*0.8f);
		if(obj == null)
		{
			yield break;	
		}
		if(LGameStar == null)
		{
			yield break;	
		}
		if(_parUI_winStar == null)
		{
			yield break;	
		}
		
		SoundController.Sound.playNow("ui_winStar_"+iparUI_winStar);
		iparUI_winStar++;
		WinStarX +=188;
		GameObject GparUI_winStar = Instantiate(_parUI_winStar) as GameObject;
		GparUI_winStar.transform.SetParent(LGameStar[index].transform,false);
		if(index == index2-1)
		{
			OpenNextBtn();
		}
	}

	/// <summary>
	/// Reset to -188 times the star count at the start of each star animation.
	/// </summary>
	static public int WinStarX = -564;
}
