/*
 * Provides a persistent singleton that runs the DOTween animations for UI panels, buttons, reward
 * pop-ups, win stars and board pieces, and decides what opens next when a panel closes. Open
 * animations slide a child named "Panel" in from off-screen. Close animations slide it out and
 * then call End, which closes the UI through UIManager and checks a chain of DataManager flags to
 * choose the next panel, scene or map action. Candy collection is counted in the shared flyCount,
 * which rises in GatherAnimation and falls in EndFlyNew. Reward pop-ups share one bgmaskObj, so
 * the award that creates the mask must start before the others.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;

public class BaseUIAnimation : MonoBehaviour
{
	/// <summary>
	/// Set by the first instance in Awake and used by callers as the shared entry point.
	/// </summary>
	public static BaseUIAnimation action; // Singleton
	public GameObject Bgmask;
	public GameObject AwardImgObj;
	public GameObject lightObj_;
	public GameObject BoxRewardObj;
	public int flyCount;
	private int propNum;
	private GameObject bgmaskObj;

	/// <summary>
	/// Numbers the win-star sound clips, 1 for the first star. PlayStar advances it, and
	/// StartAnimation_CenterUI and ReadWinStart reset it to 1.
	/// </summary>
	public static int iparUI_winStar = 1;
	/// <summary>
	/// Starts at -564, the value that -188 * iStar gives for three stars. _StartAnimation_WinUI
	/// resets it and each PlayStar adds 188, so three stars step it -564, -376, -188, 0.
	/// </summary>
	public static int WinStarX = -188 * 3;

	public delegate string UserFunctionCB(string res);

	public void candy2()
	{

	}
	public void Start()
	{
		flyCount = 0;
	}

	/// <summary>
	/// Keeps the first instance alive across scene loads and destroys every later copy, so only one
	/// animator and its fields survive.
	/// </summary>
	void Awake()
	{
		if (action == null)
		{
			DontDestroyOnLoad (gameObject);
			action = this;
		}
		else if (action != this)
		{
			Destroy (gameObject);
		}
	}

	/// <summary>
	/// Pops obj in from zero scale to its current scale over 0.5 s. With bloop set, it then passes
	/// obj to ButtonPingpong for an endless breathing loop.
	/// </summary>
	public void CreateButton(GameObject obj,bool bloop = true)
	{

        if (obj != null)
        {
            if (bloop)
            {
				obj.transform.DOScale(new Vector3(0,0,1),0.5f)
							.From().SetEase(Ease.OutBack)
							.OnComplete(()=>{
								ButtonPingpong(obj);
							});
            }
            else
            {
				obj.transform.DOScale(new Vector3(0,0,1),0.5f)
							.From().SetEase(Ease.OutBack);
            }
        }
	}
	/// <summary>
	/// Runs one 2.2 s squash cycle. It squashes to (1.04, 0.95) over 1 s, then after a 1 s delay
	/// stretches to (0.95, 1.04) over 1.2 s. The second tween's completion calls this method again,
	/// so the loop has no end condition of its own.
	/// </summary>
	void ButtonPingpong(GameObject obj)
	{
		DG.Tweening.DOTween.To(()=> obj.transform.localScale,
				        x=> obj.transform.localScale = x,new Vector3(1.04f,0.95f,1),1f)
						.SetEase(Ease.InOutSine);
		DG.Tweening.DOTween.To(()=> obj.transform.localScale,
				        x=> obj.transform.localScale = x,new Vector3(0.95f,1.04f,1),1.2f)
						.SetEase(Ease.InOutSine)
						.SetDelay(1f)
						.OnComplete(()=>{
							ButtonPingpong(obj);
						});
	}

	/// <summary>
	/// Blocks further clicks through DataManager.bClick, plays the button sound and runs a
	/// squash-and-bounce sequence. The sequence steps last 0.1 + 0.1167 + 0.1167 + 0.083 + 0.083 +
	/// 0.334 s, about 0.83 s in total.
	/// </summary>
	public void ClickButton(GameObject obj)
    {
        // 防呆
        DataManager.bClick = false;
		// 音效
		SoundController.Sound.playNow("button");
		// 动画
		Sequence clickSequence = DOTween.Sequence();
		clickSequence.Append(obj.transform.DOScale(new Vector3(0.7f, 0.7f, 1f), 0.1f));
		clickSequence.Append(obj.transform.DOScale(new Vector3(0.7f, 0.95f, 1f), (0.1f + 0.0167f)));
		clickSequence.Append(obj.transform.DOScale(new Vector3(0.8f, 0.7f, 1f), (0.1f + 0.0167f)));
		clickSequence.Append(obj.transform.DOScale(new Vector3(0.75f, 0.85f, 1f), 0.083f));
		clickSequence.Append(obj.transform.DOScale(new Vector3(0.8f, 0.8f, 1f), 0.083f));
		clickSequence.Append(obj.transform.DOScale(new Vector3(1f, 1f, 1f), 0.334f).SetEase(Ease.OutBounce));

		// Clicks come back after 0.5 s, before the 0.83 s sequence ends, so a second click can
		// restart the bounce on a button that is still moving.
		StartCoroutine(SetClickState());
	}
	IEnumerator SetClickState()
	{
		yield return new WaitForSeconds(0.5f); // 延时再开启按钮点击功能
		DataManager.bClick = true;
	}
    public string bbb()
    {
        return "msgggg";
    }

	public void StartAnimation_WIN(GameObject obj)
	{
		StartAnimation(obj);
	}

	/// <summary>
	/// Opens the play panel and gives the share child and its bg parent their own canvases for the
	/// entry motion. bg takes sorting order 2001 and the share child 1001. Destroy_Canvas removes
	/// both canvases again.
	/// </summary>
	public void StartAnimation_PLAY(GameObject obj)
	{
		StartAnimation(obj);
		// Expects the path Panel/bg/WinUI_FacebookShare. If any step is missing, Find returns null
		// and the .gameObject access throws.
		GameObject go = obj.transform.Find("Panel").Find("bg").Find("WinUI_FacebookShare").gameObject;
		if (go.GetComponent<Canvas>() == null)
		{
			go.AddComponent<Canvas>();
		}
		Canvas canvas = go.GetComponent<Canvas>();
		canvas.overrideSorting = true;
		canvas.sortingOrder = 1001;

		GameObject go1 = obj.transform.Find("Panel").Find("bg").gameObject;
		if (go1.GetComponent<Canvas>() == null)
		{
			go1.AddComponent<Canvas>();
		}
		canvas = go1.GetComponent<Canvas>();
		canvas.overrideSorting = true;
		canvas.sortingOrder = 2001;

		// When the player is not logged in, the canvases are removed at once. Otherwise the share
		// child is tweened to y = -211, and a second From tween started 0.2 s later with OutBack
		// removes the canvases when it finishes.
		if(!Facebook.Unity.FB.IsLoggedIn)
		{
			Destroy_Canvas(obj);
		}else{
			go.transform.DOLocalMoveY(-211,0.2f,false);

			go.transform.DOLocalMoveY(-211,0.2f,false).From().SetDelay(0.2f).SetEase(Ease.OutBack).OnComplete(()=>{
				Destroy_Canvas(obj);
			});	
		}
	}
	
	/// <summary>
	/// Removes the Canvas components found on bg and on its share child. StartAnimation_PLAY adds
	/// these canvases and this method undoes that.
	/// </summary>
	public void Destroy_Canvas(GameObject obj)
	{
		GameObject go = obj.transform.Find("Panel").Find("bg").gameObject;
		Canvas canvas = go.GetComponent<Canvas>();
		Destroy(canvas);
		go = obj.transform.Find("Panel").Find("bg").Find("WinUI_FacebookShare").gameObject;
		canvas = go.GetComponent<Canvas>();
		Destroy(canvas);
	}

	/// <summary>
	/// Parks the panel at y = 1500, off-screen above, before the coroutine starts, so the panel is
	/// not seen at its layout position during the 0.01 s wait.
	/// </summary>
	public void StartAnimation(GameObject obj)
	{
		RectTransform rectTrans = obj.transform.Find("Panel").GetComponent<RectTransform>();
		rectTrans.localPosition = new Vector2(0,1500);
		StartCoroutine(StartAnimation1(obj));
	}

	/// <summary>
	/// After one short wait, turns on the main camera's BlurBehind at radius 0.5 when it has one.
	/// The panel then drops from 1500 past its rest point to -50 over 0.2 s and settles back to 0
	/// over 0.1 s after a 0.2 s delay.
	/// </summary>
	public IEnumerator StartAnimation1(GameObject obj)
	{
		yield return new WaitForSeconds(0.01f);

        if (GameObject.FindGameObjectWithTag("MainCamera").GetComponent<BlurBehind>() != null)
		{
			BlurBehind blurBehind = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<BlurBehind>();
			blurBehind.radius = 0.5f;
		}
           RectTransform rectTrans = obj.transform.Find("Panel").GetComponent<RectTransform>();
           rectTrans.localPosition = new Vector2(0,1500);
           rectTrans.DOLocalMoveY(-50, 0.2f, false)
           .SetEase(Ease.OutSine);
           rectTrans.DOLocalMoveY(0, 0.1f, false)
           .SetEase(Ease.InSine).SetDelay(0.2f);    
    }

	public void ClosePlayUI(GameObject obj)
	{
		StartCoroutine(IEClosePlayUI(obj));
	}
    /// <summary>
    /// Waits 0.5 s, then moves to the game scene and refreshes LevelSceneUI. With local level data,
    /// it also waits frame by frame until LevelManager.isNetLoadOver is true, so the scene change
    /// is held back until loading reports done.
    /// </summary>
    public IEnumerator IEClosePlayUI(GameObject obj)
	{
		yield return new WaitForSeconds(0.5f);
		if (DataManager.isLocalDataLeve)
		{
			while(!LevelManager.isNetLoadOver)
			{
				yield return null;
			}
			// 游戏场景
			Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.GameScene);
			LevelSceneUI.action.RefreshUI ();
		}
		else
		{
			// 加载关卡场景，并刷新关卡UI界面
			Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.GameScene);
			LevelSceneUI.action.RefreshUI ();
		}
	}

	/// <summary>
	/// 释放（关闭）界面的动画
	/// </summary>
	public void ReleaseAnimation(GameObject obj, EnumUIType enumUIType)
    {
		// Clears the blur that StartAnimation1 set, so the scene behind is sharp again while the
		// panel leaves.
		if (GameObject.FindGameObjectWithTag("MainCamera").GetComponent<BlurBehind>() != null)
		{
			BlurBehind blurBehind = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<BlurBehind>();
			blurBehind.radius = 0;
		}
		RectTransform rectTrans = obj.transform.Find("Panel").GetComponent<RectTransform>();
		rectTrans.DOLocalMoveY(50, 0.1f, false)
		.SetEase(Ease.OutSine);
        // This 0.2 s drop to -1500 starts after the 0.1 s lift to 50 has finished. Its completion
        // runs End, so the follow-up UI logic runs only after the panel is off-screen.
        rectTrans.DOLocalMoveY(-1500, 0.2f, false)
        .SetEase(Ease.InSine).SetDelay(0.1f).OnComplete(() => {
			End (enumUIType);
		});

    }

	IEnumerator IEENDS(EnumUIType enumUIType)
	{
		yield return new WaitForSeconds(1.5f);
		Singleton<UIManager>.Instance.CloseUI(enumUIType);
	}

	/// <summary>
	/// Closes enumUIType, then checks DataManager flags in a fixed order to pick a follow-up.
	/// Branches that return stop all later checks, so order decides priority. Branches without
	/// return can stack, so one close may open more than one UI.
	/// </summary>
	void End(EnumUIType enumUIType)
	{
		Singleton<UIManager>.Instance.CloseUI(enumUIType);

		// Closing SaleChinaUI while iSaleKey is 3 reopens PlayUI and skips every other rule.
		if(Singleton<DataManager>.Instance.iSaleKey == 3 && enumUIType == EnumUIType.SaleChinaUI)
		{
			Singleton<UIManager>.Instance.OpenUI(EnumUIType.PlayUI);
			return;
		}

		// 打开挑战界面
		if(Singleton<DataManager>.Instance.bOpenChallengeOpen)
		{
			// The challenge flag is cleared before PlayUI opens, so it triggers on one close only.
			Singleton<DataManager>.Instance.bOpenChallengeOpen = false;
			Singleton<UIManager>.Instance.OpenUI(EnumUIType.PlayUI);
		}
		// When SignChinaUI closes, a VIP player with no sign-in record for today gets
		// VipRewardChinaUI, and the checks go on. Any other case hands off to
		// MapController.OpenChinaLogic and stops.
		if(enumUIType == EnumUIType.SignChinaUI)
		{
			if(Singleton<DataManager>.Instance.bvipcn)
			{
				// 签到vip
				int isign = Singleton<DataManager>.Instance.GetDBKey("DB_RewardChinaVIP_"+Util.GetNowTime_Day() ,0);
				// 没有签到
				if(isign == 0)
				{
					// 打开签到刷新
					Singleton<UIManager>.Instance.OpenUI(EnumUIType.VipRewardChinaUI);
				}else{
					MapController.controller.OpenChinaLogic();
					return;
				}
			}else{
				MapController.controller.OpenChinaLogic();
				return;
			}
		}
		// After a loss in China mode with the lose-sale flag set, processing stops while the
		// stored count under "ChinaLoseCount" plus the internet time string is below 2. Only from
		// the second recorded loss do the later rules run.
		if(Singleton<DataManager>.Instance.bLoseOpenSale && enumUIType == EnumUIType.LoseUI && InitGame.isChina)
		{
			// 获取打开时间
			string sTime = Util.getInterNetTime();
			// 获取失败计数
			if(Singleton<DataManager>.Instance.GetDBKey("ChinaLoseCount"+sTime , 0) < 2)
			{
				return;
			}
		}
		// 关闭优惠券打开购买生命
		if(Singleton<DataManager>.Instance.bCloseSale && enumUIType == EnumUIType.SaleChinaUI && Singleton<DataManager>.Instance.iSaleKey == 4)
		{
			// 购买生命界面
			Singleton<UIManager>.Instance.OpenUI(EnumUIType.BuyLivesChinaUI);
		}
		// 关卡界面打开
		if(Singleton<DataManager>.Instance.bLoseOpenSale && enumUIType == EnumUIType.SaleChinaUI)
		{
			if(Singleton<DataManager>.Instance.bLoseOpenSaleReplay)
			{
				// Levels 1 and 2 restart straight in the game scene. Higher levels end the level,
				// restore the level music, record iReplay from the current level index and go back
				// to the level scene. Both paths clear bLoseOpenSale so the branch does not
				// repeat.
				if(DataManager.iSelectNowLv<=2)
				{
					DataManager.iSelectNowLv = DataManager.iSelectNowLv;
					Singleton<LevelManager>.Instance.iLevelIndex = DataManager.iSelectNowLv;
					Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.GameScene);
					Singleton<DataManager>.Instance.bLoseOpenSale = false;
				}
				else
				{
					PassLevel.action.overlevelGame();
					MusicController.Music.ReturnLevelMusic();
					Singleton<DataManager>.Instance.bReplay = true;
					Singleton<DataManager>.Instance.iReplay = Singleton<LevelManager>.Instance.iLevelIndex;
					Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.LevelScene);
					Singleton<DataManager>.Instance.bLoseOpenSale = false;
				}
			}
			else
			{
				Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.LevelScene);
				Singleton<DataManager>.Instance.bLoseOpenSale = false;
			}
		}
		// 打开优惠券界面
		if(Singleton<DataManager>.Instance.OpenSaleChina && enumUIType == EnumUIType.PlayUI)
		{
		    Singleton<UIManager>.Instance.OpenUI(EnumUIType.SaleChinaUI);
		    return;
		}
		// 打开谷歌视频
		if(Singleton<DataManager>.Instance.b_openGoolgeVideo && enumUIType == EnumUIType.PlayUI)
		{
			Singleton<UIManager>.Instance.OpenUI(EnumUIType.GoogleVideoUI);
			return;
		}
		// 谷歌视频打开购买生命
		if(Singleton<DataManager>.Instance.bBuyLivesUI && enumUIType == EnumUIType.GoogleVideoUI)
		{
			Singleton<UIManager>.Instance.OpenUI(EnumUIType.BuyLivesUI);
			return;
		}


		// The combined sale-then-play flag is cleared before the scene change, so it launches the
		// game once.
		if(Singleton<DataManager>.Instance.OpenSaleChinaAndPlay && enumUIType == EnumUIType.SaleChinaUI)
		{
			Singleton<DataManager>.Instance.OpenSaleChinaAndPlay = false;
			Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.GameScene);
			return;
		}

		if(enumUIType == EnumUIType.VipRewardChinaUI)
			MapController.controller.OpenChinaLogic ();

		// 退出打开确认
		if(enumUIType == EnumUIType.PauseUI && Singleton<DataManager>.Instance.bOpenExitUI)
		{
			Singleton<DataManager>.Instance.bOpenExitUI = false;
			Singleton<UIManager>.Instance.OpenUI(EnumUIType.ExitUI);
		}

		// 打开修改过优惠券界面
		if(enumUIType == EnumUIType.SaleChinaUI)
		{
			// An icloseOpenID of 1 opens BuyChinaUI and is reset to 0. The later iSaleKey rules (5
			// reopens PlayUI, 10 with a purchase opens the VIP reward) and iSaleKeyOpenPlay are
			// then skipped.
			if(Singleton<DataManager>.Instance.icloseOpenID>0 && Singleton<DataManager>.Instance.icloseOpenID == 1)
			{
				Singleton<UIManager>.Instance.OpenUI(EnumUIType.BuyChinaUI);
				Singleton<DataManager>.Instance.icloseOpenID = 0;
				return;
			}
			if(Singleton<DataManager>.Instance.iSaleKey == 5)
			{
				Singleton<UIManager>.Instance.OpenUI(EnumUIType.PlayUI);
				return;
			}
			if(Singleton<DataManager>.Instance.iSaleKey == 10 && Singleton<DataManager>.Instance.bBuyok)
			{
				Singleton<UIManager>.Instance.OpenUI(EnumUIType.VipRewardChinaUI);
				return;
			}
			if(Singleton<DataManager>.Instance.iSaleKeyOpenPlay)
			{
				Singleton<DataManager>.Instance.iSaleKeyOpenPlay = false;
				Singleton<UIManager>.Instance.OpenUI(EnumUIType.PlayUI);
				return;
			}
		}

		if(enumUIType==EnumUIType.LoveSaleUI && Singleton<DataManager>.Instance.bOpenShopUI)
		{
			Singleton<DataManager>.Instance.bOpenShopUI = false;
			Singleton<UIManager>.Instance.OpenUI(EnumUIType.BuyGoldUI);
		}

		if(enumUIType==EnumUIType.SignUI && Singleton<DataManager>.Instance.bOpenSign)
		{
			Singleton<DataManager>.Instance.bOpenSign = false;
			Singleton<UIManager>.Instance.OpenUI(EnumUIType.FriendsUI);
		}

		if(enumUIType==EnumUIType.FriendsUI && Singleton<DataManager>.Instance.bCloseFB)
		{
			Singleton<DataManager>.Instance.bCloseFB = false;
			// Random.Range with ints excludes the upper bound, so iFlag is 1 to 3999. Values 1–999
			// open LoveSaleUI, 1000–1999 SuperSaleUI, 2000–2999 BuyDaojuLbUI1 and 3000–3999
			// BuyDaojuLbUI2, so the last test always passes when reached.
			int iFlag = UnityEngine.Random.Range(1,4000);
			if(iFlag<1000)
			{
				Singleton<UIManager>.Instance.OpenUI(EnumUIType.LoveSaleUI);
			}else
			if(iFlag<2000)
			{
				Singleton<UIManager>.Instance.OpenUI(EnumUIType.SuperSaleUI);
			}else
			if(iFlag<3000)
			{
				Singleton<UIManager>.Instance.OpenUI(EnumUIType.BuyDaojuLbUI1);
			}else
			if(iFlag<=4000)
			{
				Singleton<UIManager>.Instance.OpenUI(EnumUIType.BuyDaojuLbUI2);
			}
		}

		if(enumUIType==EnumUIType.FreeDropsUI)
		{
			// Closing FreeDropsUI reopens PlayUI unless bFreeDrops is set, and the flag is cleared
			// in both cases.
			if(!Singleton<DataManager>.Instance.bFreeDrops)
			{
				Singleton<UIManager>.Instance.OpenUI(EnumUIType.PlayUI);
			}
			Singleton<DataManager>.Instance.bFreeDrops = false;
		}

		// After BuyGoldUI closes with free drops pending and a MapController present, the
		// free-drop count is set to 1 and the skill icon for FreeDropsID is shown.
		if(enumUIType==EnumUIType.BuyGoldUI && Singleton<DataManager>.Instance.bFreeDrops && MapController.controller)
		{
			Singleton<DataManager>.Instance.FreeDropsCount = 1;
			MapController.controller.ShowSkillIcon(Singleton<DataManager>.Instance.FreeDropsID);
		}

		if(enumUIType==EnumUIType.SignUI)
		{
			MapController.controller.CheckVip();
		}

		// This check runs on every close whatever the UI type, and the flag is not cleared here.
		// VipReward2UI opens after each close for as long as OpenVipTemp stays true.
		if(Singleton<DataManager>.Instance.OpenVipTemp)
		{
			Singleton<UIManager>.Instance.OpenUI(EnumUIType.VipReward2UI);
		}
	}

	IEnumerator IEOPEN()
	{
		yield return new WaitForSeconds(0.5f);
		Singleton<UIManager>.Instance.OpenUI(EnumUIType.PlayUI);
	}

	/// <summary>
	/// 打开居中界面的动画（商店界面，排行界面，关卡开启界面,暂停界面）
	/// </summary>
	public void StartAnimation_CenterUI(GameObject obj, bool bpandaImg = false)
	{
		// Resets the star sound counter alongside the slide-in, so the next win screen starts
		// again at clip 1.
		StartWinEndPanel(obj);
		iparUI_winStar = 1;


	}

	public void ReadWinStart()
	{
		iparUI_winStar = 1;
	}

	public IEnumerator _StartAnimation_WinUI(GameObject obj, int iStar, GameObject parUI_winStar, GameObject[] LGameStar)
	{
		StartAnimation_WIN(obj);

		yield return new WaitForSeconds(0.5f);

		// 适配守护者
		Canvas canvas = obj.transform.GetComponent<Canvas>();
		// Switches the win canvas to camera space on GameLogic's main camera once the 0.5 s entry
		// wait is over.
		canvas.renderMode = RenderMode.ScreenSpaceCamera;
		canvas.worldCamera = GameLogic.action.mainCameraS.GetComponent<Camera>();
		
		float delay = 0;
		// With iStar 2, WinStarX starts at -376, and two PlayStar calls bring it to 0.
		WinStarX = -188*iStar;
		
		SoundController.Sound.playNow("ui_win");
		
		// LGameStar must hold at least iStar entries. Each star starts 0.8 s after the one before.
		for (int a = 0; a < iStar; a++)
		{
			GameObject go = LGameStar[a];
			
			go.SetActive(true);
			// The star fades in from alpha 0 over 0.7 s. Its scale starts at 5, shrinks to 0.9 by
			// +0.2 s, overshoots to 1.1 by +0.26 s and settles at 1 by +0.31 s, all counted from
			// its delay.
			go.GetComponent<Image>().DOFade(0f,0.7f).From().SetDelay(delay);
			go.transform.localScale = new Vector3(5f,5f,5f);
			go.transform.DOScale(new Vector2(0.9f,0.9f),0.2f).SetEase(Ease.InOutSine).SetDelay(delay);
			go.transform.DOScale(new Vector2(1.1f,1.1f),0.06f).SetDelay(delay+0.2f).SetEase(Ease.OutSine);
			go.transform.DOScale(new Vector2(1f,1f),0.05f).SetDelay(delay+0.26f).SetEase(Ease.OutSine);
			StartCoroutine(PlayStar(go,parUI_winStar, LGameStar,a, iStar));

			delay += 0.8f;
		}
	}


	public IEnumerator PlayStar(GameObject obj, GameObject _parUI_winStar, GameObject[] LGameStar, int index, int index2)
	{
		// The wait of 0.16 + index * 0.8 s lines up with the star's own delay, so the sound and
		// particle arrive as the star shrinks in. If the star, the list or the particle prefab has
		// been destroyed in the meantime, the coroutine stops without effect.
		yield return new WaitForSeconds(0.16f + index*0.8f);
		if (obj == null) yield break;
		if (LGameStar == null) yield break;
		if (_parUI_winStar == null) yield break;


		SoundController.Sound.playNow("ui_winStar_"+iparUI_winStar);

		iparUI_winStar++;

		WinStarX += 188;
		// A copy of the particle prefab is parented to the star with worldPositionStays false, so
		// it keeps its prefab-local placement under the star.
		GameObject GparUI_winStar = GameObject.Instantiate(_parUI_winStar) as GameObject;
		GparUI_winStar.transform.SetParent(LGameStar[index].transform, false);
	}
	/// <summary>
	/// 打开Win
	/// </summary>
	public void StartAnimation_WinUI(GameObject obj, int iStar, GameObject parUI_winStar, GameObject[] LGameStar)
	{
		// Runs the win sequence as a coroutine on this persistent singleton.
		StartCoroutine(_StartAnimation_WinUI(obj, iStar, parUI_winStar, LGameStar));
	}

	public IEnumerator aa()
	{
		yield return new WaitForSeconds(1);
	}

	/// <summary>
	/// 释放（关闭）居中界面的动画 （商店界面，排行界面，关卡开启界面,暂停界面）
	/// </summary>
	public void ReleaseAnimation_CenterUI(GameObject obj, EnumUIType enumUIType)
	{
		ReleaseWinEndPanel(obj, enumUIType);


	}

	public void ReleaseAnimation_WinUI(GameObject obj, EnumUIType enumUIType)
	{
		ReleaseWinEndPanel(obj, enumUIType);
	}

	/// <summary>
	/// Fades the child "mask" image to alpha 0.2 and slides Panel in from y = 1500 to its layout
	/// position, both over 0.5 s.
	/// </summary>
	void StartWinEndPanel(GameObject obj)
	{
		Image mask = obj.transform.Find("mask").GetComponent<Image>();
		mask.DOFade(0.2f,0.5f).SetEase(Ease.InSine);
		RectTransform rectTrans = obj.transform.Find("Panel").GetComponent<RectTransform>();
		rectTrans.DOLocalMoveY(1500, 0.5f, false).From().SetEase(Ease.OutSine);


	}

	/// <summary>
	/// Fades the mask out and drops Panel to -1500 over 0.5 s. End runs only on completion, so the
	/// UI is closed after it has left the screen.
	/// </summary>
	void ReleaseWinEndPanel(GameObject obj, EnumUIType enumUIType)
	{
		Image mask = obj.transform.Find("mask").GetComponent<Image>();
		mask.DOFade(0,0.5f).SetEase(Ease.OutSine);
		RectTransform rectTrans = obj.transform.Find("Panel").GetComponent<RectTransform>();
		rectTrans.DOLocalMoveY(-1500, 0.5f, false)
			.SetEase(Ease.InSine).OnComplete(()=>{
				End (enumUIType);
		});

	}

	/// <summary>
	/// Runs the close follow-up logic for ReadyWinUI at once, with no slide-out animation.
	/// </summary>
	public void ReadWinEnd()
	{
		End (EnumUIType.ReadyWinUI);
	}

	/// <summary>
	/// Grows obj to 1.2 over 0.2 s, then shrinks it back to 1 over the next 0.2 s.
	/// </summary>
	public void BubbleAnimation(GameObject obj)
	{
		float time = .2f;
		Vector3 vector3 = new Vector3(1,1,1);
		Vector3 vector3Scale = new Vector3(1.2f, 1.2f, 1f);
		obj.transform.DOScale(vector3Scale, time).SetEase(Ease.OutSine);
		obj.transform.DOScale(vector3, time).SetDelay(time).SetEase(Ease.InSine);
	}

	#region Pass
	/// <summary>
	/// Resets gameObj to half scale and grows it to 1.1 over 0.1 s, then hands it to
	/// PassLevel.FlyNew.
	/// </summary>
	public void GatherAnimation(GameObject gameObj,Vector3 pos,int row,int col,string key,Bubble bubble)
	{
		gameObj.transform.localScale = new Vector3(0.5f, 0.5f, 1f);
		float fScale = 1.1f;
		float time = 0.1f;
		// Counts candies in flight. EndFlyNew decrements it when a candy lands.
		flyCount++;

		Sequence mysequence=DOTween.Sequence();
		mysequence.Append(gameObj.transform.DOScale(new Vector3(fScale,fScale,1f),time).SetEase(Ease.InBack)
						  .OnComplete(()=>{
							EndAnimation(gameObj,pos,row,col,key,bubble);
						}));
	}

	void EndAnimation(GameObject gameObj,Vector3 pos,int row,int col,string key,Bubble bubble)
	{
		PassLevel.action.FlyNew(gameObj,pos,row,col,key,bubble);
	}

	/// <summary>
	/// Clamps fspeed to the range 4.3–6.3, with anything above 6.3 set to 5.3, then divides by 5.2
	/// to get the path duration in seconds. For example, 3 becomes 4.3, about 0.83 s; 7 becomes
	/// 5.3, about 1.02 s; 5 stays 5, about 0.96 s.
	/// </summary>
	public void FlyAnimationNew(GameObject obj, Vector3[] pos, float fspeed, Bubble bubble)
	{
        if(fspeed < 4.3f)
        {
            fspeed = (fspeed + 4.3f - fspeed);
        }
        if(fspeed > 6.3f)
        {
            fspeed = 5.3f;
        }
		fspeed = fspeed/5.2f;
        obj.transform.DOLocalPath(pos, fspeed, PathType.CatmullRom, PathMode.Sidescroller2D, 10).SetEase(Ease.InSine).OnComplete(()=>{
			EndFlyNew(obj,bubble);
        });
	}

	/// <summary>
	/// Runs when a candy reaches its target. It lowers the bubble's count by one, updates
	/// LevelManager's removal counter, plays the landing sound, destroys the candy and checks for a
	/// win.
	/// </summary>
	void EndFlyNew(GameObject candy,Bubble bubble)
	{
		bubble.SetBubbleNumber(bubble.value-1);

		// When the bubble reaches zero, the counter jumps to AllTargetNum before the increment
		// below, so with AllTargetNum 20 it ends at 21.
		if(bubble.value==0)
		{
			// 判断完成目标 直接设置为最大
			LevelManager.RemoveTargetNum = LevelManager.AllTargetNum;
		}

		LevelManager.RemoveTargetNum++;

		// Keys "A" to "F" also raise the persisted counter DB_NowPsscandy by one for each candy
		// that lands.
		if(bubble.key == "A"||bubble.key == "B"||bubble.key == "C"||bubble.key == "D"||bubble.key == "E"||bubble.key == "F" )
		{
			int icandyCount = Singleton<DataManager>.Instance.GetDBKey("DB_NowPsscandy", 0);
			icandyCount++;
			Singleton<DataManager>.Instance.SaveDBKey("DB_NowPsscandy" , icandyCount);
		}

		// The candy must carry a CandyIco component. Icon type "CO1" plays "ui_box2" and every
		// other type plays "fly_in".
		string sIco = candy.GetComponent<CandyIco>().icoType;
		if(sIco == "CO1")
		{
			SoundController.Sound.play("ui_box2" , 200);
		}else{
			SoundController.Sound.play("fly_in", 200);
		}

		Destroy(candy);

		flyCount--;

		// The level counts as won only when no target bubble has a value above zero. PassLevel.Win
		// then starts on this object.
		bool isWin = true;
		for(int i=0; i<PassLevel.action.AllTargetBubbles.Count; i++)
		{
			if(PassLevel.action.AllTargetBubbles[i].value>0)
			{
				isWin = false;
			}
		}

		if(isWin)
		{
			Debug.Log("Win~~~2");
			StartCoroutine(PassLevel.action.Win());
		}
	}
	#endregion


	/// <summary>
	/// Moves every particle renderer under the child "particle" to sorting layer "UI" at order 6,
	/// so the effect draws above the sprites in front of it, then destroys the box after 2 s.
	/// </summary>
	public void effectsBox(GameObject SpriteTmpBox)
	{
		foreach (Transform child in SpriteTmpBox.transform.Find("particle")) {
			ParticleSystemRenderer PSR = child.GetComponent<ParticleSystemRenderer>();
			PSR.sortingLayerName = "UI";
			PSR.sortingOrder = 6;
		}
		Destroy (SpriteTmpBox, 2f);
	}


	/// <summary>
	/// Scales the "render" child down from 2 and fades its sprite in from alpha 0, over 1 s and 0.5
	/// s.
	/// </summary>
	public void TopAnimation(GameObject obj)
	{
		obj.transform.Find("render").transform.DOScale(new Vector3(2,2,1),1).From();
		obj.transform.Find("render").transform.GetComponent<SpriteRenderer>().DOFade(0,0.5f).From();
	}



	public void DestroyTopAnimation(GameObject obj,int x,int y)
	{
		obj.transform.Find("render").transform.DOScale(new Vector3(0,0,1),0.2f).SetEase(Ease.OutBack).OnComplete(()=>{
			EndTop(obj,x,y);
		});
	}

	/// <summary>
	/// Clears the cell of TopSpawner.spawn.TopObjArray at (x, y) before destroying the object.
	/// DestroyTopAnimation2 destroys the object without touching the grid.
	/// </summary>
	void EndTop(GameObject obj,int x, int y)
	{
		TopSpawner.spawn.TopObjArray[x, y] = null;
		Destroy(obj);
	}

	public void DestroyTopAnimation2(GameObject obj,int x,int y)
	{
		obj.transform.Find("render").transform.DOScale(new Vector3(0,0,1),0.2f).SetEase(Ease.OutBack).OnComplete(()=>{
			EndTop2(obj,x,y);
		});
	}
	void EndTop2(GameObject obj,int x, int y)
	{
		Destroy(obj);
	}

	/// <summary>
	/// Waits a random 0–0.5 s, scales up from zero over 0.5 s, then 1 s after that delay flies to
	/// pos over 0.5 s. Each coin therefore lands between 1.5 s and 2 s after the call, which
	/// spreads a burst of coins. On landing, LevelSceneUI gets iPercentage.
	/// </summary>
	public void GoldAnimation(GameObject obj,Vector3 pos, int iPercentage)
	{
		float delay = UnityEngine.Random.Range(0f,0.5f);
		obj.transform.localScale = new Vector2(0f,0f);
		obj.transform.DOScale(new Vector3(1,1,1),0.5f).SetDelay(delay);
		obj.transform.DOLocalMove(pos,0.5f).SetDelay(1f+delay).OnComplete(()=>{
			EndGoldAnimation(obj,iPercentage);
		});
	}

	public void LiveAnimation(GameObject obj,Vector3 pos, int iPercentage)
	{
		float delay = UnityEngine.Random.Range(0f,0.5f);
		obj.transform.localScale = new Vector2(0f,0f);
		obj.transform.DOScale(new Vector3(1,1,1),0.5f).SetDelay(delay);
		obj.transform.DOLocalMove(pos,0.5f).SetDelay(1f+delay).OnComplete(()=>{
			EndLiveAnimation(obj,iPercentage);
		});
	}

	public void EndGoldAnimation(GameObject obj, int iPercentage)
	{
		Destroy(obj);
		LevelSceneUI.action.IEUpdateGold(iPercentage);
	}

	/// <summary>
	/// Only destroys the flown object. Unlike EndGoldAnimation, it sends no value to LevelSceneUI.
	/// </summary>
	public void EndLiveAnimation(GameObject obj, int iPercentage)
	{
		Destroy(obj);
	}

	public void StarAnimation(Image obj)
	{
		SoundController.Sound.playNow("ui_life");
		obj.transform.DOScale(new Vector3(0,0,0),0.2f).From().SetEase(Ease.OutBack);
	}

	/// <summary>
	/// The six background wrappers each pass a single object as bg, so only the fade part of the
	/// merged open or close method applies.
	/// </summary>
	public void OpenSkillblackBackgroundTop(GameObject bgTop)
	{
		MergeOpenSkillAnmation(null,null,bgTop);
	}
	public void OpenSkillblackBackgroundCenter(GameObject bgCenter)
	{
		MergeOpenSkillAnmation(null,null,bgCenter);
	}
	public void OpenSkillblackBackgroundDown(GameObject bgDown1)
	{
		MergeOpenSkillAnmation(null,null,bgDown1);
	}

	public void CloseSkillblackBackgroundbgTop(GameObject bgTop)
	{
		MergeCloseSkillAnmation(null,null,bgTop);
	}
	public void CloseSkillblackBackgroundCenter(GameObject bgCenter)
	{
		MergeCloseSkillAnmation(null,null,bgCenter);
	}
	public void CloseSkillblackBackgroundDown(GameObject bgDown1)
	{
		MergeCloseSkillAnmation(null,null,bgDown1);
	}

	public void OpenSkillIcon(GameObject SkillObj, GameObject btn)
	{
		MergeOpenSkillAnmation(SkillObj,btn,null);
	}
	public void CloseSkillIcon(GameObject SkillObj, GameObject btn)
	{
	
		MergeCloseSkillAnmation(SkillObj,btn,null);
	}

	/// <summary>
	/// Animates whichever arguments are non-null. The skill object bounces in from zero over 0.7 s
	/// with a sound, the button pops in 0.4 s later over 0.5 s, and the background fades in from
	/// alpha 0 over 0.5 s.
	/// </summary>
	public void MergeOpenSkillAnmation(GameObject skillObj = null, GameObject btn = null, GameObject bg = null)
	{
		if(skillObj)
		{
			SoundController.Sound.playNow("item_use");
			skillObj.transform.DOScale(new Vector3(0,0,0),0.7f).From().SetEase(Ease.OutBounce);
		}
		if(btn)
		{
			btn.GetComponent<RectTransform>().DOScale(new Vector3(0,0,0),0.5f).From().SetEase(Ease.OutBack).SetDelay(0.4f);
		}
		if(bg)
		{
			bg.GetComponent<Image>().DOFade(0f,0.5f).From();
		}
	}
	
	/// <summary>
	/// The body is empty, so CloseSkillIcon and the Close background wrappers change nothing.
	/// </summary>
	public void MergeCloseSkillAnmation(GameObject SkillObj = null, GameObject btn = null, GameObject bg = null)
	{

	}


	/// <summary>
	/// Sends a piece along a Catmull-Rom path. By default the path runs through an arc point 5
	/// units above the midpoint and a point 8 above CenterPos, then ends at CenterPos.
	/// </summary>
	public void CandyShuffle(GameObject obj,Vector3 CenterPos,float fDuration,int x=0, int y=0, bool bAuto = false)
	{
		Vector3 pos1 = GetCenterPost(obj.transform.localPosition, CenterPos, 5);
		Vector3 pos2 = CenterPos + new Vector3(0, 8, 0);

		Vector3[] v3Pos = new Vector3[]{obj.transform.localPosition, pos1, pos2, CenterPos };

		// In auto mode CenterPos is replaced by the board centre, the arc lowered to 1, and
		// completion marks CandyShuffleParent.candy_in.
		if(bAuto)
		{
			int _row = Singleton<LevelManager>.Instance.GribVisibleSize.width;
			int _col = Singleton<LevelManager>.Instance.GribVisibleSize.height;

			// Uses a cell spacing of 0.76, so a 9×9 visible grid gives a centre of (3.04, 3.04,
			// 0).
			CenterPos = new Vector3((_row - 1)* 0.76f/2, (_col - 1)* 0.76f/2, 0); // 棋盘中心店位置坐标 
			pos1 = GetCenterPost(obj.transform.localPosition, CenterPos, 1);
			v3Pos = new Vector3[]{obj.transform.localPosition, pos1, CenterPos };

			obj.transform.DOLocalPath(v3Pos, fDuration, PathType.CatmullRom, PathMode.TopDown2D, 10).SetEase(Ease.InSine).OnComplete(()=>{
				CandyMoveEnd();
			});
		}
		else
		{	
			obj.transform.DOLocalPath(v3Pos, fDuration, PathType.CatmullRom, PathMode.TopDown2D, 10).SetEase(Ease.InSine);
		}
		// Once 0.2 s have passed, the candy at (x, y) gets ChangeCandySwitchHigh(true, 101) if
		// that cell still holds one.
		StartCoroutine(_ChangeCandySwitchHigh(x,y));
	}
	void CandyMoveEnd()
	{
		CandyShuffleParent.action.candy_in = true;
	}
	IEnumerator _ChangeCandySwitchHigh(int x, int y)
	{
		yield return new WaitForSeconds(0.2f);
		if(CandySpawner.spawn.CandyObjArray[x, y])
		{
			CandySpawner.spawn.CandyObjArray[x, y].ChangeCandySwitchHigh(true, 101);
		}
	}

	public void CandyShuffleOut(GameObject obj, Vector3 ToPos,float fDuration,int x, int y, bool bauto = false)
	{
		// Applies ChangeCandySwitchHigh(true, 101) at once, so a candy must exist at (x, y).
		CandySpawner.spawn.CandyObjArray[x, y].ChangeCandySwitchHigh(true, 101);
		Vector3 pos1 = GetCenterPost(obj.transform.localPosition, ToPos, 5);
		Vector3[] v3Pos = new Vector3[]{obj.transform.localPosition, pos1, ToPos};
		if(bauto)
		{
			pos1 = GetCenterPost(obj.transform.localPosition, ToPos, 2);
			v3Pos = new Vector3[]{obj.transform.localPosition, pos1, ToPos};
		}
		float distance = Vector3.Distance (obj.transform.localPosition, ToPos);
		// Subtracting a negative adds distance / 10, so longer trips run slower. For example, 0.5
		// s over a distance of 20 becomes 2.5 s.
		fDuration -= ((distance / 10) * -1);
		obj.transform.DOLocalPath(v3Pos, fDuration, PathType.CatmullRom, PathMode.TopDown2D, 10).SetEase(Ease.InSine);
	}

	/// <summary>
	/// Returns the midpoint of Start and End with r added to y and z set to 0. For example, (0,0)
	/// to (4,2) with r 5 gives (2,6,0).
	/// </summary>
	public Vector3 GetCenterPost(Vector3 Start, Vector3 End, float r)
	{
		float x;
		if (Start.x < End.x) {
			x = Start.x + (End.x - Start.x) / 2;
		} else {
			x = End.x + (Start.x - End.x) / 2;
		}

		float y;
		if (Start.y < End.y) {
			y = Start.y + (End.y - Start.y) / 2 + r ;
		} else {
			y = End.y + (Start.y - End.y) / 2 + r;
		}


		return new Vector3 (x, y, 0);
	}
	
	/// <summary>
	/// Offsets the midpoint sideways from the line by the half-length divided by r, turned 90° one
	/// way or the other by _bOrientation, and sets z to -2. For example, (0,0) to (4,0) with r 2
	/// gives (2,1,-2) when true and (2,-1,-2) when false.
	/// </summary>
	public Vector3 GetCenterPost(Vector3 Start, Vector3 End, float r, bool _bOrientation)
	{
		float x = 0;
		float y = 0;
		
		
		// 获取中点坐标
		float cpx = (Start.x + End.x) / 2;
		float cpy = (Start.y + End.y) / 2;
		
		// 旋转前对比中点坐标
		x = cpx - Start.x;
		// x and y now hold the vector from Start to the midpoint. wi saves x before it is
		// overwritten.
		y = cpy - Start.y;
		float wi = 0;
		wi = x;
		// Swapping the components and negating one rotates the half-vector by 90°, and dividing by
		// r shortens it.
		if(_bOrientation)
		{
			x = y/r;
			y =-wi/r;
		}else{
			x =-y/r;
			y =wi/r;
		}
		
		// 旋转后对比中点坐标
		x = cpx - x;
		// Subtracting the rotated vector from the midpoint gives the side point.
		y = cpy - y;
		
		
		// The returned z of -2 differs from the z of 0 in the other overload.
		return new Vector3 (x, y,-2);
	}

	/// <summary>
	/// Sets the "show" and "hide" animator bools to opposite values.
	/// </summary>
	public void LevelOpenBtn(GameObject ExtendObj, GameObject obj1, GameObject obj2, GameObject obj3, GameObject obj4, GameObject obj5)
    {
		SoundController.Sound.playNow("button_menu_show");
		Animator anmInit = ExtendObj.GetComponent<Animator>();
		anmInit.SetBool("show", true);
		anmInit.SetBool("hide", false);
		// Clears LevelSceneUI.Opening at once, without waiting for the Animator transition to
		// finish.
		EndHideBtn();
    }

    public void LevelHideBtn(GameObject ExtendObj, GameObject obj1, GameObject obj2, GameObject obj3, GameObject obj4, GameObject obj5)
    {
		SoundController.Sound.playNow("button_menu_show");
		Animator anmInit = ExtendObj.GetComponent<Animator>();
		anmInit.SetBool("show", false);
		anmInit.SetBool("hide", true);
		EndHideBtn();
    }

	public void EndHideBtn()
	{
		LevelSceneUI.Opening = false;
	}
	public void OpenBgFrozen(GameObject obj)
	{
		obj.SetActive(true);
		// A zero-duration fade sets alpha to 0 first, so the half-second fade-in always starts
		// from transparent.
		obj.transform.GetComponent<Image>().DOFade(0,0);
		obj.transform.GetComponent<Image>().DOFade(1,0.5f).SetEase(Ease.InSine);
	}

	/// <summary>
	/// The object is deactivated only when the 0.5 s fade-out completes.
	/// </summary>
	public void CloseBgFrozen(GameObject obj)
	{
		obj.transform.GetComponent<Image>().DOFade(0,0.5f).SetEase(Ease.OutSine).OnComplete(()=>{EndFrozen(obj);});
	}

	void EndFrozen(GameObject obj)
	{
		obj.SetActive(false);
	}

	public void ShowLoadingSceneUI(GameObject obj)
	{
		obj.SetActive(true);
	}

	public void EndShowLoadingSceneUI(GameObject obj)
	{
		
	}

	public void HideLoadingSceneUI(GameObject obj)
	{
		obj.SetActive(false);
	}

	/// <summary>
	/// Scales obj from 0.1 up to 1.3 over 0.2 s, then back to 1 over 0.1 s.
	/// </summary>
	public void BoxCreateAnimation(GameObject obj)
	{
		obj.transform.localScale = new Vector3(0.1f,0.1f,1f);
		obj.SetActive(true);
		obj.transform.DOScale(new Vector2(1.3f,1.3f),0.2f);
		obj.transform.DOScale(new Vector2(1f,1f),0.1f).SetDelay(0.2f);
	}

	/// <summary>
	/// Lays out one to six reward icons in fixed slots, each delayed 0.4 s more than the last. Any
	/// other count creates nothing. Lnum must be at least as long as Ltype. Four items, for
	/// example, form a 2×2 grid at x = ±150 and y = 250 and 0.
	/// </summary>
	public void ShowProp(List<int> Ltype, List<int> Lnum, GameObject obj = null)
	{
		// Stored in the field so HideBuy can stretch the fade-out to the number of items shown.
		propNum = Ltype.Count;
		if(propNum == 1){
			CreatAward(obj,Ltype[0],Lnum[0],new Vector3(0,150 , 0),.1f,true);
		}
		else if(propNum == 2){
			CreatAward(obj,Ltype[0],Lnum[0],new Vector3(-150,150,0),.1f,true);
			CreatAward(obj,Ltype[1],Lnum[1],new Vector3(150,150,0),.5f);
		}
		else if(propNum == 3){
			CreatAward(obj,Ltype[0],Lnum[0],new Vector3(-250,150,0),.1f,true);
			CreatAward(obj,Ltype[1],Lnum[1],new Vector3(0,150,0),.5f);
			CreatAward(obj,Ltype[2],Lnum[2],new Vector3(250,150.5f,0),1f);
		}
		else if(propNum == 4){
			CreatAward(obj,Ltype[0],Lnum[0],new Vector3(-150,250,0),.1f,true);
			CreatAward(obj,Ltype[1],Lnum[1],new Vector3(150,250,0),.5f);
			CreatAward(obj,Ltype[2],Lnum[2],new Vector3(-150,0,0),1f);
			CreatAward(obj,Ltype[3],Lnum[3],new Vector3(150,0,0),1.5f);
		}
		else if(propNum == 5){
			CreatAward(obj,Ltype[0],Lnum[0],new Vector3(-250,250,0),.1f,true);
			CreatAward(obj,Ltype[1],Lnum[1],new Vector3(0,250,0),.5f);
			CreatAward(obj,Ltype[2],Lnum[2],new Vector3(250,250,0),1f);
			CreatAward(obj,Ltype[3],Lnum[3],new Vector3(-150,0,0),1.5f);
			CreatAward(obj,Ltype[4],Lnum[4],new Vector3(150,0,0),2f);
		}
		else if(propNum == 6){
			CreatAward(obj,Ltype[0],Lnum[0],new Vector3(-250,250,0),.1f,true);
			CreatAward(obj,Ltype[1],Lnum[1],new Vector3(0,250,0),.5f);
			CreatAward(obj,Ltype[2],Lnum[2],new Vector3(250,250,0),1f);
			CreatAward(obj,Ltype[3],Lnum[3],new Vector3(-250,0,0),1.5f);
			CreatAward(obj,Ltype[4],Lnum[4],new Vector3(0,0,0),2f);
			CreatAward(obj,Ltype[5],Lnum[5],new Vector3(250,0,0),2.5f);
		}
	}

	/// <summary>
	/// Runs one reward pop-up as a coroutine, fTime seconds after the call. Only the call with
	/// bAddMask true creates a new bgmaskObj; the rest reuse the latest one. That call must
	/// therefore run first, and ShowProp gives it the smallest delay.
	/// </summary>
	public void CreatAward(GameObject obj,int type ,int num ,Vector3 pos,float fTime = .1f,bool bAddMask = false)
	{
		StartCoroutine(IECreatAward(obj,type,num,pos,fTime,bAddMask));
	}

	IEnumerator IECreatAward (GameObject obj,int type ,int num ,Vector3 pos,float fTime,bool bAddMask = false)
	{
		// With no parent given, the object named "Canvas" is used.
		if(obj == null)
		{
			obj = GameObject.Find("Canvas");
		}
		bool bFlag = false;
		bool bIsOneRow = false;
		int iUp = 10;
		// bFlag is forced true and bIsOneRow stays false, so iUp becomes 0 and only the full-scale
		// (bFlag) branches below run.
		bFlag = true;
		if(bFlag)
		{
			iUp = 0;
		}
		yield return new WaitForSeconds(fTime);

		if(bAddMask)
		{
			bgmaskObj = Instantiate(Bgmask) as GameObject;
			bgmaskObj.transform.SetParent(obj.transform);
			bgmaskObj.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
			bgmaskObj.transform.localPosition = new Vector3(0,0,0);
            if (bIsOneRow)
            {
				bgmaskObj.transform.localPosition = new Vector3(0,iUp,0);
            }
		}

		// Both the light and the icon are parented to the shared bgmaskObj, so they fade and are
		// destroyed with it in HideBuy.
		GameObject lightObj =  Instantiate(lightObj_) as GameObject;
		lightObj.transform.SetParent(bgmaskObj.transform);
		lightObj.transform.localPosition =  pos;
		if(bIsOneRow)
		{
			lightObj.transform.localPosition = new Vector3(0,iUp,0);
			lightObj.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
		}
        else if(bFlag)
        {
			lightObj.transform.localScale = new Vector3(1f, 1f, 1f);
        }
         else
        {
			lightObj.transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
        }

		GameObject _Obj = Instantiate(AwardImgObj) as GameObject;
		_Obj.transform.SetParent(bgmaskObj.transform);
		if(bIsOneRow)
		{
			_Obj.transform.localPosition = new Vector3(0,iUp,0);
			_Obj.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
		}
        else if(bFlag)
        {
			_Obj.transform.localPosition = pos;
			_Obj.transform.localScale = new Vector3(1f, 1f, 1f);
        }
        else
        {
			_Obj.transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
        }

		// The icon sprite is loaded from Img/ShowIcon/boosters_icon_ followed by the type number.
		_Obj.GetComponent<Image>().sprite = Util.GetResourcesSprite("Img/ShowIcon/boosters_icon_"+type,284,200);
		// 如果是必通就不显示
		if(num == 0 )
		{
			// A count of 0 hides the label. The values -24 and -2 are shown as "+1"; every other
			// count is shown as "+" followed by the number.
			_Obj.transform.Find("num").gameObject.SetActive(false);
		}else{
			if(num == -24 || num ==-2 ){
				num = 1;
			}
			_Obj.transform.Find("num").GetComponent<Text>().text = "+"+num.ToString();
		}

		if(bIsOneRow)
		{
			Sequence mysequence=DOTween.Sequence();
			mysequence.Append(_Obj.transform.DOScale(0.15f,0.3f).SetEase(Ease.OutSine))
				.Join(_Obj.transform.Find("num").DOScale(0.15f,0.3f).SetEase(Ease.OutSine).SetDelay(0.1f))
					.Append(_Obj.transform.DOScale(0.08f,0.3f).SetEase(Ease.InSine))
				.Join(_Obj.transform.Find("num").DOScale(0.08f,0.3f).SetEase(Ease.OutSine).SetDelay(0.1f))
					.Append(_Obj.transform.DOScale(0.1f,0.3f).SetEase(Ease.OutSine))
				.Join(_Obj.transform.Find("num").DOScale(0.1f,0.3f).SetEase(Ease.OutSine).SetDelay(0.1f))
					.OnComplete(()=>{
						HideBuy(_Obj,fTime,propNum);
					});
		}else if(bFlag)
		{
			UnityEngine.Debug.Log("道具大小1="+_Obj.transform.localScale);
			Sequence mysequence=DOTween.Sequence();
			// The icon and its label grow to 1.5, shrink to 0.8 and settle at 1, 0.3 s per step,
			// with the label starting each step 0.1 s later. HideBuy runs when the sequence ends.
			mysequence.Append(_Obj.transform.DOScale(1.5f,0.3f).SetEase(Ease.OutSine))	
				.Join(_Obj.transform.Find("num").DOScale(1.5f,0.3f).SetEase(Ease.OutSine).SetDelay(0.1f))
					.Append(_Obj.transform.DOScale(0.8f,0.3f).SetEase(Ease.InSine))
				.Join(_Obj.transform.Find("num").DOScale(0.8f,0.3f).SetEase(Ease.OutSine).SetDelay(0.1f))
					.Append(_Obj.transform.DOScale(1.0f,0.3f).SetEase(Ease.OutSine))
				.Join(_Obj.transform.Find("num").DOScale(1f,0.3f).SetEase(Ease.OutSine).SetDelay(0.1f))
					.OnComplete(()=>{
						HideBuy(_Obj,fTime,propNum);
					});
		}else{
			Sequence mysequence=DOTween.Sequence();
			mysequence.Append(_Obj.transform.DOScale(.015f,0.3f).SetEase(Ease.OutSine))
				.Join(_Obj.transform.Find("num").DOScale(.015f,0.3f).SetEase(Ease.OutSine).SetDelay(0.1f))
					.Append(_Obj.transform.DOScale(.008f,0.3f).SetEase(Ease.InSine))
				.Join(_Obj.transform.Find("num").DOScale(.008f,0.3f).SetEase(Ease.OutSine).SetDelay(0.1f))
					.Append(_Obj.transform.DOScale(.010f,0.3f).SetEase(Ease.OutSine))
				.Join(_Obj.transform.Find("num").DOScale(.010f,0.3f).SetEase(Ease.OutSine).SetDelay(0.1f))
					.OnComplete(()=>{
						HideBuy(_Obj,fTime,propNum);
					});
		}


		// The light effect is removed after 1 s.
		Destroy(lightObj,1);
	}

	public void HideBuy(GameObject obj,float Ftime,float propNum)
	{

		// The fade starts 0.5 * propNum + 0.5 s after the call, and the mask is destroyed 1 s
		// after that. For three items the fade begins at 2.0 s and the mask is destroyed at 3.0 s.
		// The propNum parameter hides the field of the same name.
		bgmaskObj.transform.GetComponent<CanvasGroup>().DOFade(0,0.5f).SetDelay(0.5f*propNum + 0.5f);


		Destroy(bgmaskObj,0.5f*propNum + 1.5f);
	}

	/// <summary>
	/// Squashes the Y scale to 0 over 0.16 s, waits 0.32 s, then restores it over 0.16 s, for 0.64
	/// s in total.
	/// </summary>
	public void fanpai(GameObject obj)
	{
		Sequence mysequence=DOTween.Sequence();
		mysequence.Append(obj.transform.DOScaleY(0,0.16f).SetEase(Ease.OutSine))
				.Append(obj.transform.DOScaleY(1,0.16f).SetDelay(0.32f).SetEase(Ease.OutSine));
	}
    
}
