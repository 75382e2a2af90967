/*
 * Runs one level of the puzzle board from setup to result. Update waits until LevelManager reports
 * the level loaded, then loads the goals and builds one Bubble counter per goal; RemoveTarget and
 * ClearCommon count cleared pieces against those counters, and CheckPass decides when all goals
 * are met. CandyTipUpdate polls for an idle board, and StartCheckStalemate lifts the loose candies
 * out of CandySpawner.spawn.CandyObjArray and deals them again until the board has a move. A win
 * runs Win, PrepareKillSkill, OverGameCalc, KillSkill, PlayWinAnim, MoveWin, WinStar and
 * OpenNextBtn, in that order, while a loss runs PlayLoseAn, IEPlayLoseAn and OpenBuySetupUI. The
 * static fields action, isWinFlag, isLoseFlag and iMoveCount are the state that other classes
 * share with this one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Spine;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using AnimationState = Spine.AnimationState;
using Event = Spine.Event;

public class PassLevel : MonoBehaviour
{
	/// <summary>
	/// Instance reference set in Awake; the most recently awakened PassLevel overwrites it, and
	/// both other classes and this class's own coroutines (for example action.isRestChange) read
	/// through it.
	/// </summary>
	public static PassLevel action;

	private bool bStarMove;

	private bool bSpriteInRoom;

	private GameObject SpriteTmpBox;

	public GameObject[] RoleSprite;

	public GameObject[] RoleBossSprite;

	public static float fSpriteY = 7.3f;

	/// <summary>
	/// Seconds between successive leftover-move conversions in OverGameCalc; KillSkill then waits
	/// iNowMove * winDelayTime + 0.5, so 5 leftover moves give 0.2 * 5 + 0.5 = 1.5 seconds.
	/// </summary>
	private float winDelayTime = 0.2f;

	public GameObject winfreeObj;

	/// <summary>
	/// Number of 0.1-second ticks CandyTipUpdate counts before asking for a stalemate check; at 50
	/// that is about five seconds without a reset.
	/// </summary>
	public int bCheckTipTime = 50;

	/// <summary>
	/// Starts at -5 so the first Update poll of the free-video button runs at once; after that
	/// delayTime limits the poll to one every half second.
	/// </summary>
	private float hasVideoTime = -5f;

	private float delayTime = 0.5f;

	public GameObject Level_Parent;

	public GameObject TopParent;

	public List<Sprite_cow> lSprite_cow;

	public Sprite_cow Sprite_boss;

	/// <summary>
	/// Goal list copied from LevelManager by LoadPassLevellData: ObjTarget for COMMON and TIGER
	/// levels, ObjWolfTarget for WOLF levels.
	/// </summary>
	public List<LevelManager.LevelObject> AllTarget;

	/// <summary>
	/// One Bubble per goal, built by InitTarget in AllTarget order; each Bubble.value is the
	/// remaining count, and CheckPass treats the level as passed once no value is above zero.
	/// </summary>
	public List<Bubble> AllTargetBubbles;

	/// <summary>
	/// Only set from LevelManager in LoadPassLevellData; on WOLF levels CheckPass passes as soon as
	/// this is zero or below.
	/// </summary>
	private float wolfHp;

	private float wolfHpAll;

	/// <summary>
	/// Move interval for the wolf skill; WolfSkill fires on multiples of it and plays the ready
	/// animation one move earlier.
	/// </summary>
	private int wolfbout;

	/// <summary>
	/// For COMMON levels the total goal count from LevelManager; for TIGER levels the number of
	/// goals. CheckLoseType only shows its tip when this equals 1.
	/// </summary>
	public int iAllTarget;

	public int _ShowiAllTarget;

	public bool isUpdate = true;

	/// <summary>
	/// Static, so its value survives into the next level unless Start clears it. Once set, Win will
	/// not run again, ClearCommon ignores clears, the shuffle is skipped and CandyTipUpdate stops.
	/// </summary>
	public static bool isWinFlag;

	/// <summary>
	/// Also ends the CandyTipUpdate loop; Start clears it for every level.
	/// </summary>
	public static bool isLoseFlag;

	public GameObject parUI_ribbon;

	public static bool isLevelStart;

	public GameObject wolfUI;

	public WolfUI wolfui;

	public GameObject CenterBG;

	public GameObject GCandyIco;

	public GameObject CandyParent;

	/// <summary>
	/// Set back to true by IEWolfSkill once a wolf turn has been handled.
	/// </summary>
	public static bool isLevelSwitch = true;

	/// <summary>
	/// Move counter reset in LoadPassLevellData; WolfSkill and _WolfSkill key the wolf's turns off
	/// it.
	/// </summary>
	public static int iMoveCount;

	/// <summary>
	/// Values of iMoveCount at which _WolfSkill has already fired, so that a move can trigger it at
	/// most once.
	/// </summary>
	public List<int> SkillList;

	private int RoleIndex;

	private static bool bReadyWinUI;

	private int LeveNum = 3;

	private int LeveNumOnline = 3;

	/// <summary>
	/// Tick counter advanced by CandyTipUpdate; ResetNowbCheckTipTime returns it to zero, for
	/// example whenever CandyShuffle or CandyDeal runs.
	/// </summary>
	public int iNowbCheckTipTime;

	public Transform boxpos;

	public GameObject AwardBox;

	/// <summary>
	/// True while a reshuffle is in progress. CandyTipUpdate and IEWolfSkill hold back while it is
	/// set, and ResisRestChange clears it 1.5 seconds after a shuffle.
	/// </summary>
	public bool isRestChange;

	public static bool isScenceSprite = true;

	/// <summary>
	/// Set by InitTarget once the goal bubbles exist and reported by CheckStartMove.
	/// </summary>
	public bool isStartGame;

	public Sprite[] lSpecialSprite;

	public bool isWolfSkill;

	public GameObject TargetNumObj;

	/// <summary>
	/// Board cells (row, column) emptied by the last CandyShuffle; CandyDeal refills exactly these
	/// cells, in the same order.
	/// </summary>
	private List<Vector2> ShuffleOldPos;

	public Dictionary<string, int> dRemoveTime;

	/// <summary>
	/// Candies lifted off the board and waiting to be dealt. A trial deal removes entries from it
	/// at random.
	/// </summary>
	private List<CandyObj> DealList = new List<CandyObj>();

	/// <summary>
	/// Records the candies in the order a trial deal picked them, so the final animated deal can
	/// replay that exact arrangement.
	/// </summary>
	private List<CandyObj> DealListOver = new List<CandyObj>();

	public GameObject GameUIPanel;

	public GameObject ScreenPanel;

	public GameObject[] Star;

	public Text ScoreText;

	public GameObject Next_Btn;

	public GameObject Free_Btn;

	private Button freeBtn;

	public GameObject FreeImage;

	public GameObject _parUI_winStar;

	public GameObject ExitBtn;

	public GameObject Down;

	public Text ChinaAddText;

	public Text ChinaStarText;

	public GameObject Box;

	public GameObject startbg;

	public GameObject OpenBox;

	public GameObject GaveObj;

	public GameObject ScoreObj;

	public Text NextText;

	public GameObject GIRL;

	public Sprite win_letter_youwin_c;

	public Image YouWin;

	public GameObject Screen_play;

	public GameObject role_girl_win_dance_lizi;

	public Text GbNumberText;

	public GameObject awardObj;

	/// <summary>
	/// These three lists are filled in parallel by SetTargetRemaining, so the same index refers to
	/// the same sprite in each.
	/// </summary>
	public List<Vector3> _ltmpMyPos;

	public List<Vector3> _ltmpMyPosTo;

	public List<int> _ltmpMyPosIndex;

	/// <summary>
	/// Remaining cell count on bDIBAN levels as computed by RemoveTarget; it reaching zero is what
	/// triggers the win there.
	/// </summary>
	public int olddibancount;

	/// <summary>
	/// Counts down from 3; refreshTarget reports a progress event each time the total remaining
	/// goal count equals it.
	/// </summary>
	private int targetindex = 3;

	/// <summary>
	/// Set by CheckLine when the summed star total matches the previously saved total.
	/// </summary>
	private bool bChongfu;

	/// <summary>
	/// Row of dDataWinStartReward in use, taken from GetBoxCount by CheckLine.
	/// </summary>
	private int iGetBoxCount;

	/// <summary>
	/// Star progress toward the current box (total minus the row's baseline); iCount2_ holds the
	/// row's required stars.
	/// </summary>
	private int iCount1_;

	private int iCount2_;

	private GameObject OpenBoxObj;

	/// <summary>
	/// Once-only guard that keeps RewardChinaBox from paying twice if the spine event fires again.
	/// </summary>
	private bool bRewardChinaBox;

	/// <summary>
	/// Once-only guard for OpenBuySetupUI; PlayLoseAn clears it before each lose sequence.
	/// </summary>
	public bool bOpenBuySetupUI;

	private static TweenCallback qc;

	public void candy2()
	{
	}

	/// <summary>
	/// Runs before Start, so action is already available to every other component's Start.
	/// </summary>
	private void Awake()
	{
		action = this;
		dRemoveTime = new Dictionary<string, int>();
	}

	/// <summary>
	/// The static flags keep their values across scene loads, so each level starts by clearing them
	/// here before the ReadyGo panel opens and the tip timer starts.
	/// </summary>
	private void Start()
	{
		isLoseFlag = false;
		isStartGame = false;
		isScenceSprite = true;
		isUpdate = true;
		isWinFlag = false;
		UI.Instance.OpenPanel(UIPanelType.ReadyGo);
		ResetNowbCheckTipTime();
		StartCoroutine(CandyTipUpdate());
		freeBtn = Free_Btn.GetComponent<Button>();
		// Stores the skill count reading so MoveWin can send it with the level data; MoveWin
		// clears it afterwards.
		GameController.Instance.inProps = GameController.Instance.GetSkillCount();
		if (GameController.Instance.launchType == 1)
		{
			GameController.Instance.UpLaunchDataForFirebase("4-2-1");
		}
	}

	private void NewAwardBox()
	{
		awardObj = Instantiate(AwardBox, boxpos);
	}

	/// <summary>
	/// Polls the free-video button and, once per level, runs the setup that has to wait until the
	/// level data has loaded.
	/// </summary>
	private void Update()
	{
		if (freeBtn.gameObject.activeSelf && Time.time - hasVideoTime > delayTime)
		{
			// The button can be pressed only when PayManager.pay exists and this level's
			// DB_GoogleRewardFreeeBtn key is still 0; ResAdForWinUI sets that key to 1 once the
			// bonus is paid.
			hasVideoTime = Time.time;
			int num = int.Parse(GbNumberText.text);
			if ((bool)PayManager.pay && Singleton<DataManager>.Instance.GetDBKey("DB_GoogleRewardFreeeBtn" + Singleton<LevelManager>.Instance.iLevelIndex) == 0)
			{
				freeBtn.interactable = true;
			}
			else
			{
				freeBtn.interactable = false;
			}
		}
		// Runs once, because isUpdate is cleared first, and only after LevelManager.isNetLoadOver
		// is set and GamePanelUI.action exists. LoadPassLevellData must fill AllTarget and
		// _ShowiAllTarget before SetSprite_Num and InitTarget read them.
		if (isUpdate && LevelManager.isNetLoadOver && GamePanelUI.action != null)
		{
			isUpdate = false;
			GamePanelUI.action.SetMovesView(LevelManager.iNowMove);
			LoadPassLevellData();
			if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.COMMON)
			{
				GamePanelUI.action.SetSprite_Num(_ShowiAllTarget);
			}
			if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.TIGER)
			{
				GamePanelUI.action.SetSprite_Num(_ShowiAllTarget);
			}
			GamePanelUI.action._Start();
			InitTarget();
		}
	}

	/// <summary>
	/// Called for each cleared piece. While goals remain it either recounts the board (bDIBAN
	/// levels) or credits the piece to a matching goal; the special-candy effect further down plays
	/// even after the level is passed.
	/// </summary>
	public void RemoveTarget(Vector3 pos, int row, int col, string key, GameObject _obj = null, float ftime = 0.1f)
	{
		if (!CheckPass())
		{
			if (Singleton<LevelManager>.Instance.bDIBAN)
			{
				// Counts grid cells that exist, skipping those whose candy has one of the listed
				// keys, then subtracts the PDB barriers; for example 40 cells, 3 skipped and 30
				// PDB leave 7.
				int num = 0;
				for (int i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.height; i++)
				{
					for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.width; j++)
					{
						if (GribSpawner.spawn.CellObjArray[i, j] != null)
						{
							CandyObj candyObj = CandySpawner.spawn.CandyObjArray[i, j];
							if ((bool)candyObj && (candyObj.candy.Key == "FSQ" || candyObj.candy.Key == "GDFSQ" || candyObj.candy.Key == "FM" || candyObj.candy.Key == "JNFSQ1" || candyObj.candy.Key == "JNFSQ2" || candyObj.candy.Key == "JNFSQ3"))
							{
								continue;
							}
							num++;
						}
					}
				}
				int num2 = 0;
				for (int k = 0; k < Singleton<LevelManager>.Instance.GribVisibleSize.height; k++)
				{
					for (int l = 0; l < Singleton<LevelManager>.Instance.GribVisibleSize.width; l++)
					{
						if ((bool)GribSpawner.spawn.BarrierArray[k, l] && GribSpawner.spawn.BarrierArray[k, l].barrier.Key == "PDB")
						{
							num2++;
						}
					}
				}
				olddibancount = num - num2;
				for (int m = 0; m < AllTargetBubbles.Count; m++)
				{
					Bubble bubble = AllTargetBubbles[m];
					// Every goal bubble shows the same remainder, because on these levels the
					// remaining cells are the goal.
					bubble.SetBubbleNumber(num - num2);
				}
				// The !isWinFlag check stops a second clear at zero from starting another Win.
				if (olddibancount == 0 && !isWinFlag)
				{
					Debug.Log("Win~~~");
					StartCoroutine(Win());
				}
			}
			else
			{
				ClearCommon(pos, row, col, key, _obj);
			}
		}

		if ((bool)_obj)
		{
			// An empty key returns before the table lookup, so no effect plays for it.
			if (key == string.Empty)
			{
				return;
			}
			string text = Singleton<DataManager>.Instance.dDataGameObj[key]["special"];
			// Table value "Y" plays the cake effect, and "A" plays the pie effect with the number
			// from the "specialtype" column.
			if (text == "Y")
			{
				EffectSpawner.spawn.CakeAnimation(_obj, row, col);
			}
			if (text == "A")
			{
				int type = int.Parse(Singleton<DataManager>.Instance.dDataGameObj[key]["specialtype"]);
				EffectSpawner.spawn.PieAnimation(_obj, row, col, type);
			}
		}
	}

	/// <summary>
	/// With moves left it marks a reshuffle in progress and starts it; with no moves left it clears
	/// DataManager.bSkillIng and opens the result UI.
	/// </summary>
	public void StartCheckStalemate(bool bauto = false)
	{
		if (LevelManager.iNowMove > 0)
		{
			isRestChange = true;
			StartCoroutine(_StartCheckStalemate(bauto));
		}
		else
		{
			DataManager.bSkillIng = false;
			StartCoroutine(GamePanelUI.action.OpenResultUI());
		}
	}

	public bool CheckStartMove()
	{
		return isStartGame;
	}

	/// <summary>
	/// Reshuffles only when the board is fully at rest. Any pending removal, movement, wait state,
	/// shake or jumping top object ends the attempt and clears isRestChange, with nothing changed
	/// on the board.
	/// </summary>
	public IEnumerator _StartCheckStalemate(bool bauto = false)
	{
		bool isuseskill = action.isCanUseSkill(true);
		if (!isuseskill)
		{
			isRestChange = false;
			yield break;
		}
		for (int k = 0; k < Singleton<LevelManager>.Instance.GribVisibleSize.width; k++)
		{
			for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.height; j++)
			{
				if ((bool)TopSpawner.spawn.TopObjArray[j, k] && TopSpawner.spawn.TopObjArray[j, k].isJump)
				{
					isRestChange = false;
					yield break;
				}
			}
		}
		for (int i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.width; i++)
		{
			for (int h = 0; h < Singleton<LevelManager>.Instance.GribVisibleSize.height; h++)
			{
				if ((bool)CandySpawner.spawn.CandyObjArray[h, i] && (CandySpawner.spawn.CandyObjArray[h, i].candy.State == CandyState.REMOVE || CandySpawner.spawn.CandyObjArray[h, i].candy.State == CandyState.REMOVING || CandySpawner.spawn.CandyObjArray[h, i].candy.State == CandyState.REMOVEEND || CandySpawner.spawn.CandyObjArray[h, i].candy.State == CandyState.MOVE || CandySpawner.spawn.CandyObjArray[h, i].candy.State == CandyState.MOVING || CandySpawner.spawn.CandyObjArray[h, i].candy.State == CandyState.WAIT || CandySpawner.spawn.CandyObjArray[h, i].candy.isShake))
				{
					isRestChange = false;
					yield break;
				}
			}
		}
		if (bauto)
		{
			SoundController.Sound.playNow("candy_shuffling");
		}
		else
		{
			SoundController.Sound.playNow("candy_shuffle");
		}
		Debug.Log(string.Concat("   开始洗牌   ", DateTime.Now));
		if (!isWinFlag)
		{
			// Counts ordinary candies (CandyType below 7) per key. If no key has three or more,
			// for example {R: 2, B: 2}, the level ends with the Lose panel; {R: 3} lets the
			// shuffle go ahead.
			Dictionary<string, int> candylist = new Dictionary<string, int>();
			for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.width; j++)
			{
				for (int i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.height; i++)
				{
					CandyObj candyObj = CandySpawner.spawn.CandyObjArray[i, j];
					if (candyObj != null && candyObj.candy.CandyType < 7)
					{
						if (candylist.ContainsKey(candyObj.candy.Key))
						{
							candylist[candyObj.candy.Key] = candylist[candyObj.candy.Key] + 1;
						}
						else
						{
							candylist.Add(candyObj.candy.Key, 1);
						}
					}
				}
			}
			bool isLose = true;
			foreach (int value in candylist.Values)
			{
				if (value > 2)
				{
					isLose = false;
				}
			}
			if (isLose)
			{
				DataManager.bSkillIng = false;
				Debug.Log(string.Concat("   死局3 游戏结束   ", DateTime.Now));
				UI.Instance.OpenPanel(UIPanelType.Lose);
				yield break;
			}
			int num = Singleton<LevelManager>.Instance.GribVisibleSize.width;
			int maxY = Singleton<LevelManager>.Instance.GribVisibleSize.height;
			// Centre of the visible grid at 0.76 units per cell; a 9 by 9 grid gives (3.04, 3.04,
			// 0).
			Vector3 CenterPos = new Vector3((num - 1) * 0.76f / 2f, (float)(maxY - 1) * 0.76f / 2f, 0f);
			// A manual shuffle shows the shuffle overlay and waits for candy_in before lifting the
			// candies.
			if (!bauto)
			{
				CandyShuffleParent.action.ShowImgShuffle();
				CandyShuffleParent.action.UpdateImgPos(CenterPos);
				while (!CandyShuffleParent.action.candy_in)
				{
					yield return new WaitForSeconds(0.001f);
				}
			}
			// Lifts the candies and animates them to the collection point.
			CandyShuffle(true, bauto);
			if (bauto)
			{
				// candy_in is cleared first so the wait below is for the flight that just started,
				// not an earlier one.
				CandyShuffleParent.action.candy_in = false;
				while (!CandyShuffleParent.action.candy_in)
				{
					yield return new WaitForSeconds(0.001f);
				}
			}
			Debug.Log(string.Concat("   yc死局2  ", DateTime.Now));
			// Trial loop: CandyDeal(false) places candies at random without animation,
			// ReadCandyDeal judges the result, and a failed result is lifted again with
			// CandyShuffle(false). An accepted result is lifted once more and CandyDeal(true)
			// replays it with animation. After 20000 failed tries the Lose panel opens and the
			// loop stops.
			for (int i = 0; i < 80000; i++)
			{
				if (i >= 20000)
				{
					DataManager.bSkillIng = false;
					Debug.Log(string.Concat("   死局 游戏结束   ", DateTime.Now));
					UI.Instance.OpenPanel(UIPanelType.Lose);
					break;
				}
				CandyDeal(false);
				if (ReadCandyDeal(i))
				{
					if (!bauto)
					{
						while (!CandyShuffleParent.action.candy_out)
						{
							yield return new WaitForSeconds(0.01f);
						}
					}
					else
					{
						yield return new WaitForSeconds(0.2f);
					}
					CandyShuffle(false, bauto);
					CandyDeal(true, bauto);
					break;
				}
				CandyShuffle(false, bauto);
			}
		}
		// Gives the deal animation time to start before the 1.5-second wait in ResisRestChange.
		yield return new WaitForSeconds(0.1f);
		StartCoroutine(ResisRestChange());
	}

	/// <summary>
	/// Lifts every candy that may move: not a skill candy, not locked by
	/// RemoveControlle.isLockMove, marked "shuffle" = "Y" in the table, and CandyType 6 or below.
	/// Columns are scanned in the outer loop, so ShuffleOldPos is in column-major order. The board
	/// cell is set to null at once, so the board array no longer holds these candies while they are
	/// being dealt.
	/// </summary>
	public void CandyShuffle(bool bFly = true, bool bauto = false)
	{
		ShuffleOldPos = new List<Vector2>();
		int num = Singleton<LevelManager>.Instance.GribVisibleSize.width;
		int num2 = Singleton<LevelManager>.Instance.GribVisibleSize.height;
		float num3 = -0.96f;
		// Collection point below the grid: horizontally centred, at y -0.96.
		Vector3 vector = new Vector3((float)(num - 1) * 0.76f / 2f, num3);
		ResetNowbCheckTipTime();
		DealList = new List<CandyObj>();
		for (int i = 0; i < num; i++)
		{
			for (int j = 0; j < num2; j++)
			{
				CandyObj candyObj = CandySpawner.spawn.CandyObjArray[j, i];
				if (!candyObj)
				{
					continue;
				}
				if (candyObj.candy.skillType != 0)
				{
					continue;
				}
				if (RemoveControlle.Controlle.isLockMove(j, i))
				{
					continue;
				}
				if (Singleton<DataManager>.Instance.dDataGameObj[candyObj.candy.Key]["shuffle"] != "Y")
				{
					continue;
				}
				if (candyObj.candy.CandyType <= 6)
				{
					DealList.Add(candyObj);
					ShuffleOldPos.Add(new Vector2(j, i));
					// Marked here as switched high; CandyMoveDealEnd turns this off after the
					// final deal lands.
					CandySpawner.spawn.CandyObjArray[j, i].ChangeCandySwitchHigh(true);
					CandySpawner.spawn.CandyObjArray[j, i] = null;
					if (bFly)
					{
						BaseUIAnimation.action.CandyShuffle(candyObj.gameObject, vector, 0.67f, j, i, bauto);
					}
				}
			}
		}
		ResetNowbCheckTipTime();
	}

	/// <summary>
	/// For the first 1000 attempts a deal with a ready-made three-in-a-row is rejected; from
	/// attempt 1000 onward such a deal is allowed. In every case RemoveControlle.CheckStalemate
	/// must return a dictionary whose count is not 1, and a null result rejects the deal.
	/// </summary>
	public bool ReadCandyDeal(int i)
	{
		if (i < 1000 && RemoveControlle.Controlle.CheckThreeRemove())
		{
			return false;
		}
		Dictionary<Vector2, OrientationType> dictionary = RemoveControlle.Controlle.CheckStalemate();
		if (dictionary == null || dictionary.Count == 1)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// With bFly false this is a trial deal: each empty recorded cell takes a random candy from
	/// DealList, and the pick is saved in DealListOver. With bFly true, DealList becomes
	/// DealListOver and index 0 is always taken. Because the cells are visited in the same
	/// ShuffleOldPos order, each candy lands where the accepted trial put it.
	/// </summary>
	public void CandyDeal(bool bFly = false, bool bauto = false)
	{
		if (bFly)
		{
			// After this assignment both fields refer to the same list, so RemoveAt below empties
			// DealListOver as well.
			DealList = DealListOver;
		}
		else
		{
			DealListOver = new List<CandyObj>();
		}
		ResetNowbCheckTipTime();
		List<Vector2> ll = new List<Vector2>(ShuffleOldPos);
		for (int i = 0; i < ll.Count; i++)
		{
			Vector2 item = ll[i];
			int num = (int)item.x;
			int num2l = (int)item.y;
			CandyObj candyObj = CandySpawner.spawn.CandyObjArray[num, num2l];
			// Only cells that are still empty and still have a grid cell are filled, and nothing
			// happens once DealList runs out.
			if (candyObj == null)
			{
				if (GribSpawner.spawn.CellObjArray[num, num2l] == null)
				{
					continue;
				}
				if (DealList.Count == 0)
				{
					continue;
				}
				int num3 = 0;
				CandyObj candyObj2;
				if (bFly)
				{
					candyObj2 = DealList[num3];
				}
				else
				{
					num3 = UnityEngine.Random.Range(0, DealList.Count);
					DealListOver.Add(DealList[num3]);
					candyObj2 = DealList[num3];
				}
				CandySpawner.spawn.CandyObjArray[num, num2l] = candyObj2;
				// Candy positions use x for row and y for column, while the local position puts
				// the column on x: row 2, column 3 gives (2.28, 1.52).
				CandySpawner.spawn.CandyObjArray[num, num2l].candy.Position.x = num;
				CandySpawner.spawn.CandyObjArray[num, num2l].candy.Position.y = num2l;
				Vector3 position = new Vector3((float)num2l * 0.76f, (float)num * 0.76f, candyObj2.transform.localPosition.z);
				CandyObj candyObj3 = CandySpawner.spawn.CandyObjArray[num, num2l];
				if ((bool)candyObj3)
				{
					if (bFly)
					{
						BaseUIAnimation.action.CandyShuffleOut(candyObj3.gameObject, position, 0.67f, num, num2l, bauto);
						// The 1.58-second wait in IECandyMoveDealEnd gives the deal-out flight
						// time to end before the switch-high state is turned off.
						StartCoroutine(IECandyMoveDealEnd(candyObj3));
					}
					DealList.RemoveAt(num3);
				}
			}
		}
	}

	/// <summary>
	/// After a 1.5-second grace period the reshuffle flag is cleared; if the moves reached zero in
	/// the meantime, the result UI opens here instead.
	/// </summary>
	public IEnumerator ResisRestChange()
	{
		yield return new WaitForSeconds(1.5f);
		isRestChange = false;
		if (LevelManager.iNowMove == 0)
		{
			DataManager.bSkillIng = false;
			StartCoroutine(GamePanelUI.action.OpenResultUI());
		}
	}

	public IEnumerator IECandyMoveDealEnd(CandyObj Obj)
	{
		yield return new WaitForSeconds(1.58f);
		CandyMoveDealEnd(Obj);
	}

	/// <summary>
	/// The bool check skips candies that were destroyed during the flight; each candy that lands
	/// clears DataManager.bSkillIng.
	/// </summary>
	public void CandyMoveDealEnd(CandyObj Obj)
	{
		if ((bool)Obj)
		{
			Obj.ChangeCandySwitchHigh(false);
			DataManager.bSkillIng = false;
		}
	}

	/// <summary>
	/// Ticks every 0.1 seconds until a win or loss. When the counter reaches bCheckTipTime it asks
	/// RemoveControlle for a stalemate check, unless a reshuffle is running; then it moves the
	/// counter back 20 ticks, about two seconds. A counter pushed past the limit wraps to 0.
	/// </summary>
	public IEnumerator CandyTipUpdate()
	{
		while (true)
		{
			if (isWinFlag)
			{
				break;
			}
			if (isLoseFlag)
			{
				break;
			}
			yield return new WaitForSeconds(0.1f);
			iNowbCheckTipTime++;
			if (iNowbCheckTipTime > bCheckTipTime)
			{
				iNowbCheckTipTime = 0;
			}
			if (iNowbCheckTipTime == bCheckTipTime)
			{
				if (action.isRestChange)
				{
					iNowbCheckTipTime -= 20;
				}
				else
				{
					RemoveControlle.Controlle.CheckStalemateGoIEnumerator();
				}
			}
		}
	}

	public void ResetNowbCheckTipTime()
	{
		iNowbCheckTipTime = 0;
	}

	/// <summary>
	/// Waits 1.2 seconds, places the goal sprites and only then allows moves.
	/// </summary>
	public IEnumerator _SpriteCreate()
	{
		yield return new WaitForSeconds(1.2f);
		SpriteInRoom();
		isStartGame = true;
	}

	/// <summary>
	/// Reads the goals for the level type. Single-goal COMMON levels set LeveNum to 1 and all
	/// others to 3; TIGER counts its goals. WOLF also sets up HP and the skill interval and creates
	/// the wolf panel with one icon per goal.
	/// </summary>
	public void LoadPassLevellData()
	{
		iMoveCount = 0;
		if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.COMMON)
		{
			AllTarget = Singleton<LevelManager>.Instance.ObjTarget;
			if (AllTarget.Count == 1)
			{
				LeveNum = 1;
				LeveNumOnline = 1;
			}
			else
			{
				LeveNum = 3;
				LeveNumOnline = 3;
			}
			iAllTarget = Singleton<LevelManager>.Instance.iAllTarget;
			_ShowiAllTarget = iAllTarget;
		}
		if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.TIGER)
		{
			AllTarget = Singleton<LevelManager>.Instance.ObjTarget;
			iAllTarget = AllTarget.Count;
			_ShowiAllTarget = iAllTarget;
			LeveNum = 1;
			LeveNumOnline = 1;
		}
		if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.WOLF)
		{
			AllTarget = Singleton<LevelManager>.Instance.ObjWolfTarget;
			SkillList = new List<int>();
			wolfHp = Singleton<LevelManager>.Instance.wolfHp;
			wolfHpAll = wolfHp;
			wolfbout = Singleton<LevelManager>.Instance.wolfbout;
			// wolfui.lWolf needs at least as many entries as there are wolf goals, because icons
			// are filled by index.
			SpriteTmpBox = Instantiate(wolfUI);
			SpriteTmpBox.transform.SetParent(CenterBG.transform, false);
			SpriteTmpBox.transform.localPosition = new Vector3(198f, 74.6f, 0f);
			wolfui = SpriteTmpBox.GetComponent<WolfUI>();
			int num = 0;
			for (int i = 0; i < AllTarget.Count; i++)
			{
				LevelManager.LevelObject levelObject = AllTarget[i];
				Sprite newSprite = getNewSprite(levelObject.key);
				wolfui.lWolf[num].gameObject.GetComponent<SpriteRenderer>().sprite = newSprite;
				// Sprites wider than 80 pixels are given a local scale of 30 on x and y.
				if (newSprite.rect.width > 80f)
				{
					wolfui.lWolf[num].gameObject.transform.localScale = new Vector3(30f, 30f, 0f);
				}
				num++;
			}
		}
	}

	/// <summary>
	/// Types above 6 never count. COMMON and TIGER levels check only bubbles that still have a
	/// count, while other levels check the whole goal list; either way only keys whose cached
	/// dDataType is the zero value are compared on the table's "type" column.
	/// </summary>
	public bool isTargetCandy(int iCandyType)
	{
		if (iCandyType > 6)
		{
			return false;
		}
		if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.COMMON || Singleton<LevelManager>.Instance.levelTpye == LevelsType.TIGER)
		{
			for (int i = 0; i < AllTargetBubbles.Count; i++)
			{
				Bubble bubble = AllTargetBubbles[i];
				if (bubble.value <= 0)
				{
					continue;
				}
				dDataType dDataType = (dDataType)Singleton<DataManager>.Instance.htDataCache[bubble.key];
				if (dDataType != 0)
				{
					continue;
				}
				if (int.Parse(Singleton<DataManager>.Instance.dDataGameObj[bubble.key]["type"]) == iCandyType)
				{
					return true;
				}
			}
			return false;
		}
		for (int i = 0; i < AllTarget.Count; i++)
		{
			LevelManager.LevelObject levelObject = AllTarget[i];
			dDataType dDataType2 = (dDataType)Singleton<DataManager>.Instance.htDataCache[levelObject.key];
			if (dDataType2 != 0)
			{
				continue;
			}
			if (int.Parse(Singleton<DataManager>.Instance.dDataGameObj[levelObject.key]["type"]) == iCandyType)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Appends to the three parallel _ltmp lists so one index describes one sprite.
	/// </summary>
	public void SetTargetRemaining(Sprite_cow sprite_cow)
	{
		_ltmpMyPos.Add(sprite_cow.MyPos);
		_ltmpMyPosTo.Add(sprite_cow.MyPosToCreate);
		_ltmpMyPosIndex.Add(sprite_cow.iIndexLocal);
	}

	public void TargetRemaining()
	{
	}

	/// <summary>
	/// Every 0.01 seconds it drives drop-and-spawn and a removal check, until isCanUseSkill(true)
	/// reports a board at rest. Unless the level is already won, it then waits for any reshuffle to
	/// end before calling WolfSkill. isLevelSwitch is set in both cases.
	/// </summary>
	public IEnumerator IEWolfSkill(int row, int col, string key)
	{
		yield return new WaitForSeconds(0.01f);
		while (true)
		{
			yield return new WaitForSeconds(0.01f);
			DropController.Controlle._DropAndSpawn();
			RemoveControlle.Controlle._CheckRemove();
			bool isuseskill = isCanUseSkill(true);
			if (isuseskill)
			{
				if (!isWinFlag)
				{
					while (action.isRestChange)
					{
						yield return new WaitForSeconds(0.01f);
					}
					WolfSkill(row, col, key);
				}
				yield return new WaitForSeconds(0.1f);
				isLevelSwitch = true;
				break;
			}
		}
	}

	/// <summary>
	/// With wolfbout 3, moves 3, 6 and 9 fire the skill and moves 2, 5 and 8 play the ready
	/// animation; nothing happens before move 2.
	/// </summary>
	public void WolfSkill(int row, int col, string key)
	{
		if (iMoveCount % wolfbout == 0 && iMoveCount >= 2)
		{
			_WolfSkill(row, col, key);
		}
		else if ((iMoveCount + 1) % wolfbout == 0 && iMoveCount >= 2)
		{
			Sprite_boss.PlayAnimationForReady_Wolf();
		}
	}

	/// <summary>
	/// True means the cell cannot take a wolf icon: it has no candy, no grid cell, or a G or PIE1
	/// to PIE4 key.
	/// </summary>
	private bool bCheckLangSkill(int x, int y)
	{
		if (CandySpawner.spawn.CandyObjArray[x, y] == null)
		{
			return true;
		}
		if (GribSpawner.spawn.CellObjArray[x, y] == null)
		{
			return true;
		}
		string key = CandySpawner.spawn.CandyObjArray[x, y].candy.Key;
		if (key == "G" || key == "PIE2" || key == "PIE3" || key == "PIE4" || key == "PIE1")
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Fires at most once per move. It collects cells with no top object, a candy and a grid cell,
	/// excluding FM and QP. Then each goal bubble sends as many icons as its remaining value, each
	/// to a random accepted cell. A chosen cell leaves the list, so no cell gets two icons.
	/// </summary>
	public void _WolfSkill(int row, int col, string key)
	{
		bool flag = true;
		for (int i = 0; i < SkillList.Count; i++)
		{
			int num = SkillList[i];
			if (iMoveCount == num)
			{
				flag = false;
			}
		}
		if (!flag)
		{
			return;
		}
		isWolfSkill = true;
		Sprite_boss.PlayAnimationForSkill_Wolf();
		StartCoroutine(Sprite_boss.LangSkill());
		SkillList.Add(iMoveCount);
		List<Vector2> list = new List<Vector2>();
		for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.height; j++)
		{
			for (int i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.width; i++)
			{
				if (TopSpawner.spawn.TopObjArray[j, i] == null)
				{
					if (CandySpawner.spawn.CandyObjArray[j, i] == null)
					{
						continue;
					}
					if (GribSpawner.spawn.CellObjArray[j, i] == null)
					{
						continue;
					}
					string key2 = CandySpawner.spawn.CandyObjArray[j, i].candy.Key;
					if (key2 == "FM" || key2 == "QP")
					{
						continue;
					}
					Vector2 item = new Vector2(j, i);
					list.Add(item);
				}
			}
		}
		for (int k = 0; k < AllTargetBubbles.Count; k++)
		{
			int value = AllTargetBubbles[k].value;
			string text = AllTargetBubbles[k].key;
			for (int i = 0; i < value; i++)
			{
				Vector2 vector = list[UnityEngine.Random.Range(0, list.Count)];
				while (bCheckLangSkill(int.Parse(vector.x.ToString()), int.Parse(vector.y.ToString())))
				{
					vector = list[UnityEngine.Random.Range(0, list.Count)];
				}
				list.Remove(vector);
				Sprite newSprite = getNewSprite(text);
				GameObject gameObject = Instantiate(GCandyIco);
				gameObject.SetActive(false);
				CandyIco component = gameObject.GetComponent<CandyIco>();
				component.SetSprite(newSprite, text);
				gameObject.transform.SetParent(CandyParent.transform, false);
				// Icons start 2 units right of and 1.2 units above the boss target position, at z
				// -2.
				float x = (float)Sprite_boss.MyPosTo.x + 2f;
				float num = (float)Sprite_boss.MyPosTo.y;
				Vector3 localPosition = new Vector3(x, num + 1.2f, -2f);
				gameObject.transform.localPosition = localPosition;
				StartCoroutine(component.DotweenSkill(gameObject, vector, text));
			}
		}
	}

	public void UpdateBlood()
	{
		wolfui.UpdateBlood();
	}

	public void Sprite_boss_finishSpriteNumberLang()
	{
		Sprite_boss.finishSpriteNumberLang(0f);
	}

	public bool ClearCommon(Vector3 pos, int _index, int row, int col, string key, GameObject _obj = null)
	{
		bool result = false;
		return result;
	}

	/// <summary>
	/// Credits the cleared key to the first goal bubble that still needs pieces. CHO colour
	/// variants count as CHO; any ice key matches an ice goal, and a gathered barrier matches when
	/// the cleared key is CO1. COMMON and TIGER levels fly an icon, and the break means one piece
	/// never credits two goals. On WOLF levels each cleared candy of a wolf goal key takes one HP.
	/// </summary>
	public void ClearCommon(Vector3 pos, int row, int col, string key, GameObject _obj = null)
	{
		if (isWinFlag)
		{
			return;
		}
		if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.WOLF)
		{
			for (int i = 0; i < AllTarget.Count; i++)
			{
				if (AllTarget[i].key == key && wolfHp > 0f)
				{
					wolfHp -= 1f;
					wolfui.SetBlood((int)wolfHp, wolfHp / wolfHpAll);
					Sprite_boss.FinishSpriteNumber();
					if (wolfHp <= 0f)
					{
						StartCoroutine(Win());
					}
				}
			}
			return;
		}
		for (int i = 0; i < AllTargetBubbles.Count; i++)
		{
			Bubble bubble = AllTargetBubbles[i];
			if (bubble.value <= 0)
			{
				continue;
			}
			if (key == "CHO_ZI" || key == "CHO_LV" || key == "CHO_LAN" || key == "CHO_HUANG" || key == "CHO_HONG" || key == "CHO_CHENG")
			{
				key = "CHO";
			}
			if (key == bubble.key || IsICESprite(bubble.key, key) || IsCookieSprite(bubble.key, key))
			{
				if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.COMMON || Singleton<LevelManager>.Instance.levelTpye == LevelsType.TIGER)
				{
					if (_obj != null)
					{
						_obj.GetComponent<CandyObj>().PlayMachineAdd();
					}
					ClearCreateFlyNew(pos, row, col, key, bubble);
					StartCoroutine(RemoveControlle.Controlle.checkAddDangao());
				}
				break;
			}
		}
	}

	/// <summary>
	/// Creates the icon at the clear position and gives it, with the target bubble, to
	/// BaseUIAnimation.GatherAnimation.
	/// </summary>
	public void ClearCreateFlyNew(Vector3 pos, int row, int col, string key, Bubble buble)
	{
		GameObject iconObj = _RCandylInstantiate(pos, row, col, key);
		BaseUIAnimation.action.GatherAnimation(iconObj, pos, row, col, key, buble);
	}

	/// <summary>
	/// Exact key match against the goal bubbles, whether or not their counts are finished.
	/// </summary>
	public bool isTarget(string key)
	{
		for (int i = 0; i < AllTargetBubbles.Count; i++)
		{
			Bubble bubble = AllTargetBubbles[i];
			if (key == bubble.key)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Counts the grid cells that exist on the visible board; the result is 0 while CellObjArray is
	/// null.
	/// </summary>
	public int GetGridNumber()
	{
		int num = 0;
		int num2 = Singleton<LevelManager>.Instance.GribVisibleSize.width;
		int num3 = Singleton<LevelManager>.Instance.GribVisibleSize.height;
		for (int i = 0; i < num2; i++)
		{
			for (int j = 0; j < num3; j++)
			{
				if (GribSpawner.spawn.CellObjArray != null && GribSpawner.spawn.CellObjArray[j, i] != null)
				{
					num++;
				}
			}
		}
		return num;
	}

	/// <summary>
	/// Boards above 50 cells give C_5_SKILL unless fewer than 5 moves remain and the score is at
	/// most levelMasteryScore1; smaller boards give C_5_SKILL only in that low case, judged against
	/// levelMasteryScore2. For example, 64 cells, 3 moves and a low score give a random line skill.
	/// </summary>
	public SkillType GetRemainSkill(int iScore, int iMove)
	{
		if (GetGridNumber() > 50)
		{
			if (iMove < 5 && iScore <= Singleton<LevelManager>.Instance.levelMasteryScore1)
			{
				return GetRandomHV();
			}
			return SkillType.C_5_SKILL;
		}
		if (iMove < 5 && iScore <= Singleton<LevelManager>.Instance.levelMasteryScore2)
		{
			return SkillType.C_5_SKILL;
		}
		return GetRandomHV();
	}

	public SkillType GetRandomHV()
	{
		// The integer Range excludes its upper bound, so values 0 to 49 (V_SKILL) and 50 to 99
		// (H_SKILL) split evenly.
		int num = UnityEngine.Random.Range(0, 100);
		if (num < 50)
		{
			return SkillType.V_SKILL;
		}
		return SkillType.H_SKILL;
	}

	/// <summary>
	/// A zero pos means no position was given, so one is derived from the grid: column and row
	/// times DataManager.CandySzie, plus the icon's own offset from GetPos. A real position at the
	/// origin is handled the same way.
	/// </summary>
	public GameObject _RCandylInstantiate(Vector3 pos, int row, int col, string key)
	{
		Sprite newSprite = getNewSprite(key);
		GameObject gameObject = UnityEngine.Object.Instantiate(GCandyIco);
		CandyIco component = gameObject.GetComponent<CandyIco>();
		component.SetSprite(newSprite, key);
		Vector3 pos2 = component.GetPos(key);
		gameObject.transform.SetParent(CandyParent.transform, false);
		if (pos.x == 0f && pos.y == 0f && pos.z == 0f)
		{
			gameObject.transform.localPosition = new Vector3((float)col * DataManager.CandySzie, (float)row * DataManager.CandySzie, -2f) + pos2;
		}
		else
		{
			gameObject.transform.localPosition = new Vector3(pos.x, pos.y, -2f);
		}
		return gameObject;
	}

	public void FlyNew(GameObject gameObj, Vector3 pos, int row, int col, string key, Bubble bubble)
	{
		CandyIco component = gameObj.GetComponent<CandyIco>();
		// Reparenting to the bubble's parent puts the icon in the same space as
		// bubble.transform.localPosition, the target of its flight.
		gameObj.transform.SetParent(bubble.transform.parent);
		component.ClearRemoveDotweenNew(true, bubble.transform.localPosition, bubble);
	}

	/// <summary>
	/// Sets every GD bubble to num, then sums what remains across all goals. A progress event is
	/// reported the first time that total equals 3, 2 and 1 in turn, because targetindex steps down
	/// after each report.
	/// </summary>
	public void refreshTarget(int num)
	{
		for (int i = 0; i < AllTargetBubbles.Count; i++)
		{
			Bubble bubble = AllTargetBubbles[i];
			if (bubble.key == "GD")
			{
				bubble.SetBubbleNumber(num);
			}
		}
		int num2 = 0;
		for (int i = 0; i < AllTargetBubbles.Count; i++)
		{
			Bubble bubble = AllTargetBubbles[i];
			num2 += bubble.value;
		}
		if (targetindex == num2 && targetindex > 0)
		{
			GameController.Instance.upLevelDataForFirebase("6_" + targetindex);
			targetindex--;
		}
	}

	/// <summary>
	/// Picks the sprite for a key by its data category. The table's "type" numbers start at 1,
	/// hence the -1. A special candy uses its specialtype in lSpecialSprite, and any other category
	/// returns null.
	/// </summary>
	public Sprite getNewSprite(string key)
	{
		dDataType dDataType = (dDataType)Singleton<DataManager>.Instance.htDataCache[key];
		if (dDataType == dDataType.dDataGameCandy)
		{
			string text = Singleton<DataManager>.Instance.dDataGameObj[key]["special"];
			int num = int.Parse(Singleton<DataManager>.Instance.dDataGameObj[key]["type"]);
			if (text == "Y")
			{
				num = int.Parse(Singleton<DataManager>.Instance.dDataGameObj[key]["specialtype"]);
				return lSpecialSprite[num - 1];
			}
			return GameController.Instance.CandySprite[num - 1];
		}
		if (dDataType == dDataType.dDataGameBarrier)
		{
			int num = int.Parse(Singleton<DataManager>.Instance.dDataGameBarrier[key]["type"]);
			return GameController.Instance.BarrierSprite[num - 1];
		}
		if (dDataType == dDataType.dDataIce)
		{
			int num = int.Parse(Singleton<DataManager>.Instance.dDataIce[key]["resType"]);
			return GameController.Instance.IceSprite[num - 1];
		}
		if (dDataType == dDataType.dDataGameTop)
		{
			int num = int.Parse(Singleton<DataManager>.Instance.dDataGameTop[key]["type"]);
			return GameController.Instance.TopSprite[num - 1];
		}
		return null;
	}

	/// <summary>
	/// True only when both keys are ice, so any ice piece counts toward any ice goal.
	/// </summary>
	public bool IsICESprite(string key, string _key)
	{
		dDataType dDataType = (dDataType)Singleton<DataManager>.Instance.htDataCache[key];
		if (dDataType != dDataType.dDataIce)
		{
			return false;
		}
		dDataType = (dDataType)Singleton<DataManager>.Instance.htDataCache[_key];
		if (dDataType != dDataType.dDataIce)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Both keys must be barriers marked "gather" = "Y", and the removed key must be exactly CO1.
	/// </summary>
	public bool IsCookieSprite(string key, string _key)
	{
		dDataType dDataType = (dDataType)Singleton<DataManager>.Instance.htDataCache[key];
		if (dDataType != dDataType.dDataGameBarrier)
		{
			return false;
		}
		dDataType = (dDataType)Singleton<DataManager>.Instance.htDataCache[_key];
		if (dDataType != dDataType.dDataGameBarrier)
		{
			return false;
		}
		string text = Singleton<DataManager>.Instance.dDataGameBarrier[key]["gather"];
		if (text != "Y")
		{
			return false;
		}
		text = Singleton<DataManager>.Instance.dDataGameBarrier[_key]["gather"];
		if (text != "Y")
		{
			return false;
		}
		if (_key != "CO1")
		{
			return false;
		}
		return true;
	}

	public bool IsCandySprite(string key)
	{
		dDataType dDataType = (dDataType)Singleton<DataManager>.Instance.htDataCache[key];
		if (dDataType == dDataType.dDataGameCandy)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Loops until the board is at rest and no skill candies are left. Each pass drives
	/// drop-and-spawn and removal, and detonates the skill candies when the board is idle. If the
	/// first pass already finds both conditions, it goes straight on without yielding. It then
	/// plays the ribbon and starts OverGameCalc.
	/// </summary>
	public IEnumerator PrepareKillSkill()
	{
		bool bWhileBreak = true;
		while (bWhileBreak)
		{
			bWhileBreak = true;
			DropController.Controlle._DropAndSpawn();
			RemoveControlle.Controlle._CheckRemove();
			bool isuseskill = isCanUseSkill(true);
			bool ishaveskill = haveSkill();
			if (isuseskill && ishaveskill)
			{
				StartCoroutine(Fase_detonate());
				yield return new WaitForSeconds(0.1f);
			}
			else if (ishaveskill)
			{
				yield return new WaitForSeconds(0.1f);
			}
			else if (isuseskill && !ishaveskill)
			{
				bWhileBreak = false;
			}
			else
			{
				yield return new WaitForSeconds(0.1f);
			}
		}
		bReadyWinUI = false;
		PlayAnimationWin1();
		StartCoroutine(OverGameCalc());
	}

	/// <summary>
	/// Detonates skill candies other than C_SKILL one at a time in column-major order, 0.8 seconds
	/// apart.
	/// </summary>
	public IEnumerator Fase_detonate_()
	{
		yield return new WaitForSeconds(0.001f);
		for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.width; j++)
		{
			for (int i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.height; i++)
			{
				if ((bool)CandySpawner.spawn.CandyObjArray[i, j] && CandySpawner.spawn.CandyObjArray[i, j].candy.skillType != 0 && CandySpawner.spawn.CandyObjArray[i, j].candy.skillType != SkillType.C_SKILL)
				{
					// Each detonation starts with the combo and sound counters back at 1.
					CalcScore._iCombo = 1;
					SoundController.iSonudLv = 1;
					SoundController.iCombonTime = 1;
					CandySpawner.spawn.CandyObjArray[i, j].Destroy();
					yield return new WaitForSeconds(0.8f);
				}
			}
		}
	}

	/// <summary>
	/// Detonates every skill candy one at a time in column-major order, 0.2 seconds apart.
	/// </summary>
	public IEnumerator Fase_detonate()
	{
		yield return new WaitForSeconds(0.001f);
		for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.width; j++)
		{
			for (int i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.height; i++)
			{
				if ((bool)CandySpawner.spawn.CandyObjArray[i, j] && CandySpawner.spawn.CandyObjArray[i, j].candy.skillType != 0)
				{
					CalcScore._iCombo = 1;
					SoundController.iSonudLv = 1;
					SoundController.iCombonTime = 1;
					CandySpawner.spawn.CandyObjArray[i, j].Destroy();
					yield return new WaitForSeconds(0.2f);
				}
			}
		}
	}

	/// <summary>
	/// Counts skill candies other than C_SKILL; Get_DetonateCount below counts every skill candy.
	/// </summary>
	public int Get_DetonateCount_()
	{
		int num = 0;
		for (int i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.width; i++)
		{
			for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.height; j++)
			{
				if ((bool)CandySpawner.spawn.CandyObjArray[j, i] && CandySpawner.spawn.CandyObjArray[j, i].candy.skillType != 0 && CandySpawner.spawn.CandyObjArray[j, i].candy.skillType != SkillType.C_SKILL)
				{
					num++;
				}
			}
		}
		return num;
	}

	public int Get_DetonateCount()
	{
		int num = 0;
		for (int i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.width; i++)
		{
			for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.height; j++)
			{
				if ((bool)CandySpawner.spawn.CandyObjArray[j, i] && CandySpawner.spawn.CandyObjArray[j, i].candy.skillType != 0)
				{
					num++;
				}
			}
		}
		return num;
	}

	/// <summary>
	/// False while any candy is being removed, moving or waiting, is shaking high, is mid
	/// removal-move or cannot be touched. With isCheckShake, isShake also counts, as does any top
	/// object that is jumping or dropping. An empty board returns true.
	/// </summary>
	public bool isCanUseSkill(bool isCheckShake = false)
	{
		bool result = true;
		for (int i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.width; i++)
		{
			for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.height; j++)
			{
				if ((bool)CandySpawner.spawn.CandyObjArray[j, i])
				{
					if (CandySpawner.spawn.CandyObjArray[j, i].candy.State == CandyState.REMOVE || CandySpawner.spawn.CandyObjArray[j, i].candy.State == CandyState.REMOVING || CandySpawner.spawn.CandyObjArray[j, i].candy.State == CandyState.MOVE || CandySpawner.spawn.CandyObjArray[j, i].candy.State == CandyState.MOVING || CandySpawner.spawn.CandyObjArray[j, i].candy.State == CandyState.WAIT || CandySpawner.spawn.CandyObjArray[j, i].candy.State == CandyState.WAITREMOVE || CandySpawner.spawn.CandyObjArray[j, i].candyObjAnim.IsHighShaking || CandySpawner.spawn.CandyObjArray[j, i].candy.isRemoveMove || !CandySpawner.spawn.CandyObjArray[j, i].candy.isCanTouchMove)
					{
						result = false;
						continue;
					}
				}
				if (isCheckShake && (bool)CandySpawner.spawn.CandyObjArray[j, i] && CandySpawner.spawn.CandyObjArray[j, i].candy.isShake)
				{
					result = false;
				}
			}
		}
		for (int i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.width; i++)
		{
			for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.height; j++)
			{
				if ((bool)TopSpawner.spawn.TopObjArray[j, i])
				{
					if (TopSpawner.spawn.TopObjArray[j, i].isJump)
					{
						result = false;
					}
					if (TopSpawner.spawn.TopObjArray[j, i].isDrop)
					{
						result = false;
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// True as soon as any candy is shooting or ready to shoot.
	/// </summary>
	public bool isFsqShooting()
	{
		bool result = false;
		for (int i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.width; i++)
		{
			for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.height; j++)
			{
				if ((bool)CandySpawner.spawn.CandyObjArray[j, i])
				{
					if (CandySpawner.spawn.CandyObjArray[j, i].isFSQShooting || CandySpawner.spawn.CandyObjArray[j, i].isFSQReady)
					{
						return result = true;
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Marks only the first skill candy found in column-major order as REMOVE, one per call.
	/// </summary>
	public void _KillSkill()
	{
		for (int i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.width; i++)
		{
			for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.height; j++)
			{
				if ((bool)CandySpawner.spawn.CandyObjArray[j, i] && CandySpawner.spawn.CandyObjArray[j, i].candy.skillType != 0)
				{
					CalcScore._iCombo = 1;
					SoundController.iSonudLv = 1;
					SoundController.iCombonTime = 1;
					CandySpawner.spawn.CandyObjArray[j, i].candy.State = CandyState.REMOVE;
					return;
				}
			}
		}
	}

	public bool haveSkill()
	{
		for (int i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.width; i++)
		{
			for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.height; j++)
			{
				if ((bool)CandySpawner.spawn.CandyObjArray[j, i] && CandySpawner.spawn.CandyObjArray[j, i].candy.skillType != 0)
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Uses the same settle loop as PrepareKillSkill, but each idle pass destroys every skill candy
	/// not already being removed, numbering RemoveIndex 1, 2, 3 in column-major order. Once the
	/// board settles it saves stars and score, then opens the Unlook panel if open_skill reports an
	/// unlock, or plays the win screen otherwise.
	/// </summary>
	public IEnumerator KillSkill(float time)
	{
		yield return new WaitForSeconds(time);
		bool bWhileBreak = true;
		while (bWhileBreak)
		{
			bWhileBreak = true;
			DropController.Controlle._DropAndSpawn();
			RemoveControlle.Controlle._CheckRemove();
			bool isuseskill = isCanUseSkill(true);
			bool ishaveskill = haveSkill();
			if (isuseskill && ishaveskill)
			{
				int index = 0;
				for (int i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.width; i++)
				{
					for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.height; j++)
					{
						if ((bool)CandySpawner.spawn.CandyObjArray[j, i] && CandySpawner.spawn.CandyObjArray[j, i].candy.skillType != 0 && CandySpawner.spawn.CandyObjArray[j, i].candy.State != CandyState.REMOVE && CandySpawner.spawn.CandyObjArray[j, i].candy.State != CandyState.REMOVING)
						{
							index++;
							CalcScore._iCombo = 1;
							SoundController.iSonudLv = 1;
							SoundController.iCombonTime = 1;
							CandySpawner.spawn.CandyObjArray[j, i].candy.RemoveIndex = index;
							CandySpawner.spawn.CandyObjArray[j, i].Destroy();
						}
					}
				}
				yield return new WaitForSeconds(0.1f);
			}
			else if (ishaveskill)
			{
				yield return new WaitForSeconds(0.1f);
			}
			else if (isuseskill && !ishaveskill)
			{
				bWhileBreak = false;
			}
			else
			{
				yield return new WaitForSeconds(0.1f);
			}
		}
		Singleton<UserManager>.Instance.SetLevelStarAndScore(Singleton<LevelManager>.Instance.iLevelIndex, Singleton<LevelManager>.Instance.iStarResult, Singleton<LevelManager>.Instance.GetScore());
		FireBaseNew.Action.UpDataUserltv();
		yield return new WaitForSeconds(0.01f);
		if (open_skill())
		{
			UI.Instance.OpenPanel(UIPanelType.Unlook);
			yield break;
		}
		if (InitGame.isChina)
		{
			PlayWinAnim();
		}
		else
		{
			PlayWinAnim();
		}
	}

	/// <summary>
	/// Pays the star reward through the branch chosen by InitGame.isChina, hides the game panel and
	/// the girl (so WinStar can play her spawn again), then starts MoveWin.
	/// </summary>
	public void PlayWinAnim()
	{
		if (InitGame.isChina)
		{
			ShowChinaWinPanel();
		}
		else
		{
			GoogleRewardGBForWin();
		}
		Animator component = GamePanelUI.action.GetComponent<Animator>();
		component.SetTrigger("hide");
		GIRL.SetActive(false);
		StartCoroutine(MoveWin());
	}

	/// <summary>
	/// Swaps in the alternate win title and button text and shows the gift row instead of the
	/// score.
	/// </summary>
	private void ShowChinaWinPanel()
	{
		YouWin.sprite = win_letter_youwin_c;
		YouWin.SetNativeSize();
		Next_Btn.GetComponentInChildren<Text>().text = "下一关";
		GaveObj.SetActive(true);
		ScoreObj.SetActive(false);
		RewardGBForWin();
	}

	/// <summary>
	/// Stops the music, shows the win UI after 0.6 seconds and saves the session fields on
	/// GameController. The fields are then reset so the next level starts clean, and the board
	/// panels slide down to y -16 over 0.6 seconds.
	/// </summary>
	public IEnumerator MoveWin()
	{
		MusicController.Music.BG_Stop();
		SoundController.Sound.playNow("ui_win");
		yield return new WaitForSeconds(0.6f);
		hideBanner();
		Animator anim = GameUI.action.GetComponent<Animator>();
		anim.SetTrigger("show");
		GameController.Instance.endTime = DateTime.Now.ToString("yyyy:MM:dd HH:mm:ss");
		GameController.Instance.isWin = "1";
		GameController.Instance.star = Singleton<LevelManager>.Instance.iStarResult.ToString();
		// Appends "key#value" per bubble, joined by "|", with no separator after the last; bubbles
		// A at 0 and B at 2 add "A#0|B#2".
		for (int i = 0; i < action.AllTargetBubbles.Count; i++)
		{
			Bubble bubble = action.AllTargetBubbles[i];
			if (action.AllTargetBubbles.Count - 1 == i)
			{
				GameController instance = GameController.Instance;
				instance.order = instance.order + bubble.key + "#" + bubble.value;
			}
			else
			{
				GameController instance2 = GameController.Instance;
				instance2.order = instance2.order + bubble.key + "#" + bubble.value + "|";
			}
		}
		GameController.Instance.SaveLevelData();
		GameController.Instance.playTime = "0";
		GameController.Instance.startTime = "0";
		GameController.Instance.endTime = "0";
		GameController.Instance.isWin = "0";
		GameController.Instance.move = "0";
		GameController.Instance.star = "0";
		GameController.Instance.order = string.Empty;
		GameController.Instance.inProps = string.Empty;
		// Needs an object named TopParent1 in the scene, because it is found by name.
		GameObject.Find("TopParent1").transform.DOMoveY(-16f, 0.6f);
		GameUIPanel.transform.DOMoveY(-16f, 0.6f);
		ScreenPanel.transform.DOMoveY(-16f, 0.6f);
		ScoreText.text = Singleton<LevelManager>.Instance.GetScore() + string.Empty;
		GamePanelUI.action.left.gameObject.SetActive(false);
		GamePanelUI.action.right.gameObject.SetActive(false);
		GamePanelUI.action.topbgimage.SetActive(false);
		StartCoroutine(WinStar());
	}

	/// <summary>
	/// Plays the girl's spawn animation and then the looping dance. Stars appear 0.3 seconds apart,
	/// each fading in while scaling 5 to 0.9 to 1.1 to 1. Star must hold at least iStarResult
	/// entries.
	/// </summary>
	public IEnumerator WinStar()
	{
		yield return new WaitForSeconds(0.6f);
		GIRL.SetActive(true);
		SkeletonAnimation skelet = GIRL.GetComponent<SkeletonAnimation>();
		skelet.state.SetAnimation(0, "role_girl_generate", false);
		skelet.state.Complete += delegate
		{
			role_girl_win_dance_lizi.SetActive(true);
			skelet.state.SetAnimation(0, "role_girl_dance", true);
		};
		StartCoroutine(Singleton<DataManager>.Instance.WaitTime(GIRL));
		yield return new WaitForSeconds(0.2f);
		ExitBtn.SetActive(true);
		int iStar = Singleton<LevelManager>.Instance.iStarResult;
		float delay = 0f;
		for (int i = 0; i < iStar; i++)
		{
			GameObject obj = Star[i];
			obj.SetActive(true);
			obj.GetComponent<Image>().DOFade(0f, 0.7f).From().SetDelay(delay);
			obj.transform.localScale = new Vector3(5f, 5f, 5f);
			obj.transform.DOScale(new Vector2(0.9f, 0.9f), 0.2f).SetEase(Ease.InOutSine).SetDelay(delay);
			obj.transform.DOScale(new Vector2(1.1f, 1.1f), 0.06f).SetEase(Ease.OutSine).SetDelay(delay + 0.2f);
			obj.transform.DOScale(new Vector2(1f, 1f), 0.05f).SetEase(Ease.OutSine).SetDelay(delay + 0.26f);
			StartCoroutine(PlayStar(obj, i, iStar));
			delay += 0.3f;
		}
		// With no stars no PlayStar runs, so the buttons open right away; otherwise the last
		// PlayStar opens them.
		if (iStar == 0)
		{
			OpenNextBtn();
		}
	}

	public IEnumerator PlayStar(GameObject obj, int index, int index2)
	{
		// The 0.16 + index * 0.3 delay keeps each sound in step with its star's tween: for 3 stars
		// at 0.16, 0.46 and 0.76 seconds.
		yield return new WaitForSeconds(0.16f + (float)index * 0.3f);
		SoundController.Sound.playNow("ui_winStar_" + (index + 1));
		GameObject _parUI_winStar = Instantiate(this._parUI_winStar);
		_parUI_winStar.transform.SetParent(obj.transform, false);
		if (index == index2 - 1)
		{
			OpenNextBtn();
		}
	}

	/// <summary>
	/// Chooses between three button layouts. A coin text of 0 with the video already claimed hides
	/// the free button and shifts Next 150 to the right; if PayManager.pay exists the free button
	/// shows; otherwise the free button is hidden and Next shifts right. GbNumberText must parse as
	/// an integer.
	/// </summary>
	public void OpenNextBtn()
	{
		Next_Btn.SetActive(true);
		Free_Btn.SetActive(true);
		int num = int.Parse(GbNumberText.text);
		int num2 = Singleton<DataManager>.Instance.GetDBKey("DB_GoogleRewardFreeeBtn" + Singleton<LevelManager>.Instance.iLevelIndex);
		if (num == 0 && num2 == 1)
		{
			FreeImage.SetActive(false);
			Free_Btn.SetActive(false);
			Next_Btn.gameObject.transform.localPosition += new Vector3(150f, 0f, 0f);
		}
		else if ((bool)PayManager.pay)
		{
			FreeImage.SetActive(false);
			Free_Btn.SetActive(true);
		}
		else
		{
			FreeImage.SetActive(false);
			Free_Btn.SetActive(false);
			Next_Btn.gameObject.transform.localPosition += new Vector3(150f, 0f, 0f);
		}
		Singleton<DataManager>.Instance.AutoSetFont(NextText);
		if (InitGame.isChina)
		{
			CheckLine();
			Down.SetActive(true);
		}
	}

	/// <summary>
	/// Each star of each level has its own key. The current star count must be unpaid, and then
	/// every unpaid star from 1 to iStarResult pays one coin. A first clear at 1 star and a later
	/// one at 3 pay 1 and then 2; replaying at the same or a lower count pays nothing.
	/// </summary>
	public void GoogleRewardGBForWin()
	{
		int dBKey = Singleton<DataManager>.Instance.GetDBKey("DB_GoogleRewardGBForWin" + Singleton<LevelManager>.Instance.iLevelIndex + "Start_" + Singleton<LevelManager>.Instance.iStarResult);
		if (dBKey == 0 && Singleton<LevelManager>.Instance.iStarResult >= 1)
		{
			int num = 0;
			for (int i = 1; i <= Singleton<LevelManager>.Instance.iStarResult; i++)
			{
				dBKey = Singleton<DataManager>.Instance.GetDBKey("DB_GoogleRewardGBForWin" + Singleton<LevelManager>.Instance.iLevelIndex + "Start_" + i);
				if (dBKey == 0)
				{
					num++;
					Singleton<DataManager>.Instance.SaveDBKey("DB_GoogleRewardGBForWin" + Singleton<LevelManager>.Instance.iLevelIndex + "Start_" + i, 1);
				}
			}
			Singleton<UserManager>.Instance.addGold(num);
			GameController.Instance.upGoldDataForFirebase2("GoogleRewardGBForWin", true, num);
			GbNumberText.text = "+" + num;
		}
	}

	/// <summary>
	/// Windows editor and Windows player builds call the video callback directly; everywhere else
	/// the video is requested with the button disabled.
	/// </summary>
	public void OpenAdForWinUI()
	{
		if (Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.WindowsPlayer)
		{
			freeBtn.interactable = false;
			PayManager.pay.showVideo("winPlay");
		}
		else
		{
			PayManager.pay.VideoCallBack("winPlay");
		}
	}

	/// <summary>
	/// Pays 5 coins, marks this level's free-video key so Update keeps the button disabled, and
	/// hides the button and centres Next. It then pulses an icon and flies it to the coin text;
	/// when that ends, "+3" becomes "+ 8".
	/// </summary>
	public void ResAdForWinUI()
	{
		GameObject winfreeObjcopy = Instantiate(winfreeObj, FreeImage.transform.parent);
		winfreeObjcopy.transform.localPosition = new Vector3(0f, 150f, 0f);
		int Gb = int.Parse(GbNumberText.text);
		Singleton<UserManager>.Instance.addGold(5);
		Singleton<DataManager>.Instance.SaveDBKey("DB_GoogleRewardFreeeBtn" + Singleton<LevelManager>.Instance.iLevelIndex, 1);
		GameController.Instance.upGoldDataForFirebase2("ResAdForWinUI", true, 5);
		FreeImage.SetActive(false);
		Free_Btn.SetActive(false);
		Next_Btn.transform.localPosition = new Vector3(0f, -534f, 0f);
		DOTween.Sequence().Append(winfreeObjcopy.transform.DOScale(0.5f, 0.3f).SetEase(Ease.OutSine)).Append(winfreeObjcopy.transform.DOScale(0.8f, 0.3f).SetEase(Ease.InSine))
			.Append(winfreeObjcopy.transform.DOScale(1f, 0.3f).SetEase(Ease.OutSine))
			.Append(winfreeObjcopy.transform.DOMove(GbNumberText.transform.position, 0.5f).SetEase(Ease.OutSine).SetDelay(0.1f))
			.OnComplete(delegate
			{
				GbNumberText.text = "+ " + (Gb + 5);
				Destroy(winfreeObjcopy);
			});
	}

	/// <summary>
	/// The same per-star key scheme as GoogleRewardGBForWin, paying 2000 through AddcnGb for each
	/// unpaid star; two new stars show "x4000".
	/// </summary>
	public void RewardGBForWin()
	{
		int dBKey = Singleton<DataManager>.Instance.GetDBKey("DB_RewardGBForWin" + Singleton<LevelManager>.Instance.iLevelIndex + "Start_" + Singleton<LevelManager>.Instance.iStarResult);
		if (dBKey == 0 && Singleton<LevelManager>.Instance.iStarResult >= 1)
		{
			int num = 0;
			for (int i = 1; i <= Singleton<LevelManager>.Instance.iStarResult; i++)
			{
				dBKey = Singleton<DataManager>.Instance.GetDBKey("DB_RewardGBForWin" + Singleton<LevelManager>.Instance.iLevelIndex + "Start_" + i);
				if (dBKey == 0)
				{
					num += 2000;
					Singleton<UserManager>.Instance.AddcnGb(2000);
					Singleton<DataManager>.Instance.SaveDBKey("DB_RewardGBForWin" + Singleton<LevelManager>.Instance.iLevelIndex + "Start_" + i, 1);
				}
			}
			ChinaAddText.text = "x" + num;
			ChinaAddText.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Sums the stars over all levels, saves the total and reads the current box row: istart is the
	/// stars needed and istartcount is the baseline. With a total of 47, a baseline of 30 and 15
	/// needed, progress 17 reaches the goal, so the box opens once the counter reaches 15.
	/// </summary>
	public void CheckLine()
	{
		int nowStart = GetNowStart();
		if (nowStart == Singleton<DataManager>.Instance.GetDBKey("DB_LevelStar_AllCount"))
		{
			bChongfu = true;
		}
		Singleton<DataManager>.Instance.SaveDBKey("DB_LevelStar_AllCount", nowStart);
		iGetBoxCount = GetBoxCount();
		int num = int.Parse(Singleton<DataManager>.Instance.dDataWinStartReward[iGetBoxCount.ToString()]["istart"]);
		int num2 = int.Parse(Singleton<DataManager>.Instance.dDataWinStartReward[iGetBoxCount.ToString()]["istartcount"]);
		int num3 = nowStart - num2;
		bool flag = false;
		if (num3 >= num)
		{
			flag = true;
		}
		ChinaStarText.text = 0 + "/" + num;
		iCount1_ = num3;
		iCount2_ = num;
		StartCoroutine(AutoNumberRise(flag));
	}

	/// <summary>
	/// Counts the label up to the smaller of progress and need, 0.05 seconds per step. If the goal
	/// was reached, the box squashes, grows and moves, and then boxShow runs.
	/// </summary>
	private IEnumerator AutoNumberRise(bool bpassBox)
	{
		yield return new WaitForSeconds(0.1f);
		bool bStop = true;
		int i = 0;
		while (bStop)
		{
			if (i <= iCount1_ && i <= iCount2_)
			{
				ChinaStarText.text = i + "/" + iCount2_;
				i++;
				yield return new WaitForSeconds(0.05f);
			}
			else
			{
				bStop = false;
			}
		}
		if (bpassBox)
		{
			DOTween.Sequence().Append(Box.transform.DOScaleY(0.8f, 0.2f)).Append(Box.transform.DOScale(1.5f, 0.2f))
				.Join(Box.transform.DOLocalMove(new Vector3(4f, 22f, 0f), 0.6f))
				.SetEase(Ease.InSine)
				.OnComplete(delegate
				{
					boxShow(Box);
				});
		}
	}

	/// <summary>
	/// Replaces the static box with the spine OpenBox under Down, plays "add" and listens for its
	/// events; the reward is paid from the event handler.
	/// </summary>
	private void boxShow(GameObject Box)
	{
		Box.SetActive(false);
		OpenBoxObj = Instantiate(OpenBox);
		OpenBoxObj.transform.SetParent(Down.transform, false);
		OpenBoxObj.transform.localPosition = new Vector3(0f, 0f, 0f);
		OpenBoxObj.transform.localScale = new Vector3(100f, 100f, 100f);
		Spine.Unity.SkeletonAnimation component = OpenBoxObj.GetComponent<Spine.Unity.SkeletonAnimation>();
		component.state.SetAnimation(0, "add", false);
		component.state.Event += state_Event;
		int num = int.Parse(Singleton<DataManager>.Instance.dDataWinStartReward[(iGetBoxCount + 1).ToString()]["istart"]);
		StartCoroutine(AutoNumberRise2());
	}

	/// <summary>
	/// After 5 seconds, continues the label from need up to the full progress, for example from
	/// 15/15 to 17/15.
	/// </summary>
	private IEnumerator AutoNumberRise2()
	{
		yield return new WaitForSeconds(5f);
		bool bStop = true;
		int i = iCount2_;
		while (bStop)
		{
			if (i <= iCount1_)
			{
				ChinaStarText.text = i + "/" + iCount2_;
				i++;
				yield return new WaitForSeconds(0.05f);
			}
			else
			{
				bStop = false;
			}
		}
	}

	private void state_Event(AnimationState state, int trackIndex, Event e)
	{
		if (e.Data.Name == "use")
		{
			RewardChinaBox();
		}
	}

	/// <summary>
	/// Pays up to three rewards from the row; each is "id|count" such as "5|2", and empty or "0"
	/// entries are skipped. It then shows the props and advances ChinaBoxID, so the next CheckLine
	/// reads the next row.
	/// </summary>
	public void RewardChinaBox()
	{
		if (bRewardChinaBox)
		{
			return;
		}
		bRewardChinaBox = true;
		List<int> list = new List<int>();
		List<int> list2 = new List<int>();
		for (int i = 1; i <= 3; i++)
		{
			string text = Singleton<DataManager>.Instance.dDataWinStartReward[iGetBoxCount.ToString()]["reward" + i];
			if (text != string.Empty && text != "0")
			{
				int num = int.Parse(text.Split('|')[0]);
				int num2 = int.Parse(text.Split('|')[1]);
				PayManager.pay.buyForIDSendRewardNoShow(num, num2);
				list.Add(num);
				list2.Add(num2);
			}
		}
		BaseUIAnimation.action.ShowProp(list, list2);
		NextBoxCount();
	}

	public void NextBoxCount()
	{
		int dBKey = Singleton<DataManager>.Instance.GetDBKey("ChinaBoxID");
		Singleton<DataManager>.Instance.SaveDBKey("ChinaBoxID", dBKey + 1);
	}

	/// <summary>
	/// Sums DB_LevelStar_1, DB_LevelStar_2 and so on, stopping at the first level with no stars;
	/// stars of 3, 2, 0 and 3 give 5.
	/// </summary>
	public int GetNowStart()
	{
		int num = 0;
		for (int i = 1; i < 100000; i++)
		{
			int dBKey = Singleton<DataManager>.Instance.GetDBKey("DB_LevelStar_" + i);
			if (dBKey > 0)
			{
				num += dBKey;
				continue;
			}
			i = 100000;
			break;
		}
		return num;
	}

	/// <summary>
	/// A missing ChinaBoxID is saved as 1, so box rows start at 1.
	/// </summary>
	public int GetBoxCount()
	{
		int dBKey = Singleton<DataManager>.Instance.GetDBKey("ChinaBoxID");
		if (dBKey == 0)
		{
			Singleton<DataManager>.Instance.SaveDBKey("ChinaBoxID", 1);
			return 1;
		}
		return dBKey;
	}

	/// <summary>
	/// Increments the per-day success counter (keyed yyyyMMdd) and then changes scene. Levels 2 and
	/// below go straight to the next level's GameScene unless InitGame.isChina is set; level 2
	/// loads level 3. All other cases return to LevelScene.
	/// </summary>
	public void NextBtnCallBack()
	{
		if (GameController.Instance.launchType == 1)
		{
			GameController.Instance.UpLaunchDataForFirebase("4-2-4");
			GameController.Instance.launchType = 3;
		}
		action.overlevelGame();
		if ((bool)MusicController.Music)
		{
			MusicController.Music.BG_menu();
		}
		SoundController.Sound.playNow("button");
		UserManager.NowOverLevelOpenUI = 1;
		DataManager.iSelectNowLv = Singleton<LevelManager>.Instance.iLevelIndex;
		LevelManager.isNetLoadOver = false;
		PlayWinInterstitial();
		string text = DateTime.Now.ToString("yyyyMMdd");
		int num = Singleton<DataManager>.Instance.GetDBKey("FB_successnum" + text);
		num++;
		Singleton<DataManager>.Instance.SaveDBKey("FB_successnum" + text, num);
		Singleton<DataManager>.Instance.SaveDBKey("FB_Leveltype", "normal");
		if (DataManager.iSelectNowLv <= 2 && !InitGame.isChina)
		{
			DataManager.iSelectNowLv++;
			Singleton<LevelManager>.Instance.iLevelIndex = DataManager.iSelectNowLv;
			Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.GameScene);
		}
		else
		{
			Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.LevelScene);
		}
	}

	public void SaveFirebaseData()
	{
		int iLevelIndex = DataManager.iSelectNowLv;
		string dBKey = Singleton<DataManager>.Instance.GetDBKey("StartTimeLevel", string.Empty);
		string starttime = DateTime.Now.ToString("yyyyMMddHHmmss");
		string iswin = "1";
		// Moves used are the level's moves minus those left: 20 - 6 = 14.
		int iMove = LevelManager.ilevelMove - LevelManager.iNowMove;
		int ifiveadd = LevelManager.ifiveadd;
		int addnum = LevelManager.addnum;
		int iprops1 = 0;
		int iprops = 0;
		int iprops2 = 0;
		int iprops3 = 0;
		int iprops4 = 0;
		FireBaseNew.Action.UpdateLevelData(iLevelIndex, dBKey, starttime, iswin, iMove, ifiveadd, addnum, iprops1, iprops, iprops2, iprops3, iprops4);
	}

	/// <summary>
	/// Applies only once iNowPassLevelID reaches 5. It always saves the current time, but the
	/// interstitial call and the daily counter run only on Android with b_isGoolge set.
	/// </summary>
	private void PlayWinInterstitial()
	{
		if (Singleton<UserManager>.Instance.iNowPassLevelID < 5)
		{
			return;
		}
		int dBKey = Singleton<DataManager>.Instance.GetDBKey("DB_PayWinInterstitialLastTime");
		int nowTime = Util.GetNowTime();
		Singleton<DataManager>.Instance.SaveDBKey("DB_PayWinInterstitialLastTime", nowTime);
		Debug.Log("播放插屏");
		if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge)
		{
			AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
			androidJavaObject.Call("PlayInterstitialAd");
			string text = DateTime.Now.ToString("yyyyMMdd");
			int num = Singleton<DataManager>.Instance.GetDBKey("FB_inadsnum" + text);
			num++;
			Singleton<DataManager>.Instance.SaveDBKey("FB_inadsnum" + text, num);
		}
	}

	public void OnWinUIClose()
	{
		if (GameController.Instance.launchType == 1)
		{
			GameController.Instance.UpLaunchDataForFirebase("4-2-5");
			GameController.Instance.launchType = 3;
		}
		Singleton<LevelManager>.Instance.bOpenNewLevel = false;
		Singleton<DataManager>.Instance.GAEvent("WinUI:W_Exit:Level_" + DataManager.iSelectNowLv);
		PlayWinInterstitial();
		Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.LevelScene);
	}

	/// <summary>
	/// After 0.5 seconds it resets the lose count and stamps the play day. Without db_ADFree it
	/// counts the win, and on Android with b_isGoolge it shows an ad only past level 23: every
	/// fifth win with db_BuyOneUp set, otherwise every second. Level 30 with winCount 4 and no
	/// db_BuyOneUp shows one.
	/// </summary>
	public IEnumerator showInterstitial()
	{
		yield return new WaitForSeconds(0.5f);
		Singleton<DataManager>.Instance.levelLoseCount = 0;
		Singleton<DataManager>.Instance.lastLoginTime = 0;
		Singleton<DataManager>.Instance.SaveDBKey("DB_PlayGame", Util.GetNowTime_Day());
		if (Singleton<DataManager>.Instance.GetDBKey("db_ADFree") == 0)
		{
			Singleton<DataManager>.Instance.winCount++;
			if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge)
			{
				bool flag = true;
				if (DataManager.iSelectNowLv <= 23)
				{
					flag = false;
				}
				int dBKey = Singleton<DataManager>.Instance.GetDBKey("db_BuyOneUp");
				if (dBKey != 0)
				{
					if (Singleton<DataManager>.Instance.winCount % 5 != 0)
					{
						flag = false;
					}
				}
				else if (Singleton<DataManager>.Instance.winCount % 2 != 0)
				{
					flag = false;
				}
				if (flag)
				{
					AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
					androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
					AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
					androidJavaObject.Call("showInterstitial", "success");
					string text = DateTime.Now.ToString("yyyyMMdd");
					int num = Singleton<DataManager>.Instance.GetDBKey("FB_inadsnum" + text);
					num++;
					Singleton<DataManager>.Instance.SaveDBKey("FB_inadsnum" + text, num);
				}
			}
		}
	}

	/// <summary>
	/// Maps the passed level to a skill id: 3 to 1, 5 to 4, 8 to 3, 11 to 2 and 14 to 5; levels 7,
	/// 13 and 17 map above 5 and return false. A pending DB_SkillOpen flag is consumed, and ids 2
	/// and 4 are swapped when stored in FreeDropsID, so level 5 gives FreeDropsID 2.
	/// </summary>
	public bool open_skill()
	{
		int iNowPassLevelID = Singleton<UserManager>.Instance.iNowPassLevelID;
		if (iNowPassLevelID == 3 || iNowPassLevelID == 5 || iNowPassLevelID == 8 || iNowPassLevelID == 11 || iNowPassLevelID == 14 || iNowPassLevelID == 7 || iNowPassLevelID == 13 || iNowPassLevelID == 17)
		{
			int num = 1;
			switch (iNowPassLevelID)
			{
			case 3:
				num = 1;
				break;
			case 5:
				num = 4;
				break;
			case 8:
				num = 3;
				break;
			case 11:
				num = 2;
				break;
			case 14:
				num = 5;
				break;
			case 7:
				num = 9;
				break;
			case 13:
				num = 10;
				break;
			case 17:
				num = 11;
				break;
			}
			if (num > 5)
			{
				return false;
			}
			int dBKey = Singleton<DataManager>.Instance.GetDBKey("DB_SkillOpen_" + num);
			if (dBKey == 1)
			{
				Singleton<DataManager>.Instance.SaveDBKey("DB_SkillOpen_" + num, 0);
				if (num == 4)
				{
					num = 2;
				}
				else if (num == 2)
				{
					num = 4;
				}
				Singleton<DataManager>.Instance.FreeDropsID = num;
				return true;
			}
			return false;
		}
		return false;
	}

	public void PlayAnimationWin()
	{
	}

	public void PlayAnimationWin1()
	{
		GamePanelUI.action.DescMoves_Img();
		GameObject parUI_ribbon = Instantiate(this.parUI_ribbon);
		parUI_ribbon.transform.SetParent(GameObject.Find("TopParent1").transform, false);
		parUI_ribbon.transform.localPosition = new Vector3(0f, 0f, 0f);
		parUI_ribbon.SetActive(true);
	}

	/// <summary>
	/// Runs at most once: the flag is set before the first yield. After the TipWin panel opens, it
	/// polls every 0.1 seconds until LevelManager.isPlayTipWinUI is set, then starts
	/// PrepareKillSkill.
	/// </summary>
	public IEnumerator Win()
	{
		if (isWinFlag)
		{
			yield break;
		}
		isWinFlag = true;
		SpriteGirl.Instance.PlayAnimationForHappy_Wolf();
		UI.Instance.OpenPanel(UIPanelType.TipWin);
		GameController.Instance.upLevelDataForFirebase("2");
		yield return new WaitForSeconds(0.1f);
		while (true)
		{
			yield return new WaitForSeconds(0.1f);
			if (Singleton<LevelManager>.Instance.isPlayTipWinUI)
			{
				StartCoroutine(PrepareKillSkill());
				break;
			}
		}
	}

	public void hideBanner()
	{
		if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge)
		{
			AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
			androidJavaObject.Call("hideBanner");
		}
	}

	public void SetbReadyWinUI()
	{
		bReadyWinUI = true;
	}

	/// <summary>
	/// Cells that OverGameCalc may turn into skills: an ordinary candy (table type 6 or below) that
	/// is not already a skill and has no top object.
	/// </summary>
	public List<Vector2> GetSwitchSkillPos_White_List()
	{
		List<Vector2> list = new List<Vector2>();
		for (int i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.height; i++)
		{
			for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.width; j++)
			{
				if (CandySpawner.spawn.CandyObjArray[i, j] == null)
				{
					continue;
				}
				if (CandySpawner.spawn.CandyObjArray[i, j].candy.skillType != 0)
				{
					continue;
				}
				if (TopSpawner.spawn.TopObjArray[i, j] != null)
				{
					continue;
				}
				string key = CandySpawner.spawn.CandyObjArray[i, j].candy.Key;
				int num = int.Parse(Singleton<DataManager>.Instance.dDataGameObj[key]["type"]);
				if (num > 6)
				{
					continue;
				}
				if ((bool)TopSpawner.spawn.TopObjArray[i, j])
				{
					continue;
				}
				list.Add(new Vector2(i, j));
			}
		}
		return list;
	}

	/// <summary>
	/// Like the first list, but top objects are allowed, while key B and candies marked issuoding
	/// are excluded.
	/// </summary>
	public List<Vector2> GetSwitchSkillPos_White_List2()
	{
		List<Vector2> list = new List<Vector2>();
		for (int i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.height; i++)
		{
			for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.width; j++)
			{
				if (CandySpawner.spawn.CandyObjArray[i, j] == null)
				{
					continue;
				}
				if (CandySpawner.spawn.CandyObjArray[i, j].candy.skillType != 0)
				{
					continue;
				}
				string key = CandySpawner.spawn.CandyObjArray[i, j].candy.Key;
				if (key == "B")
				{
					continue;
				}
				int num = int.Parse(Singleton<DataManager>.Instance.dDataGameObj[key]["type"]);
				if (num > 6)
				{
					continue;
				}
				if (CandySpawner.spawn.CandyObjArray[i, j].issuoding)
				{
					continue;
				}
				list.Add(new Vector2(i, j));
			}
		}
		return list;
	}

	/// <summary>
	/// Same as the second list except that key B is allowed.
	/// </summary>
	public List<Vector2> GetSwitchSkillPos_White_List3()
	{
		List<Vector2> list = new List<Vector2>();
		for (int i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.height; i++)
		{
			for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.width; j++)
			{
				if (CandySpawner.spawn.CandyObjArray[i, j] == null)
				{
					continue;
				}
				if (CandySpawner.spawn.CandyObjArray[i, j].candy.skillType != 0)
				{
					continue;
				}
				string key = CandySpawner.spawn.CandyObjArray[i, j].candy.Key;
				int num = int.Parse(Singleton<DataManager>.Instance.dDataGameObj[key]["type"]);
				if (num > 6)
				{
					continue;
				}
				if (CandySpawner.spawn.CandyObjArray[i, j].issuoding)
				{
					continue;
				}
				list.Add(new Vector2(i, j));
			}
		}
		return list;
	}

	/// <summary>
	/// For each leftover move it counts the display down with a 0.2-second stagger and schedules a
	/// random eligible candy to become a skill with the same stagger, stopping early when no cell
	/// is left. Score and moves are read once at the start, so every conversion uses the same
	/// inputs to GetRemainSkill.
	/// </summary>
	public IEnumerator OverGameCalc()
	{
		yield return new WaitForSeconds(0.5f);
		int iSwitch_iScore = Singleton<LevelManager>.Instance.GetScore();
		FireBaseNew.Action.UpDataUserOption("2", DataManager.iSelectNowLv, LevelManager.iNowMove.ToString());
		SaveFirebaseData();
		int iSwitch_Move = LevelManager.iNowMove;
		List<Vector2> lWhite_List = GetSwitchSkillPos_White_List();
		GameController.Instance.move = LevelManager.iNowMove.ToString();
		for (int i = 0; i < LevelManager.iNowMove; i++)
		{
			GamePanelUI.action.SetMovesView(LevelManager.iNowMove - (i + 1), 0.2f * i);
			if (lWhite_List.Count == 0)
			{
				break;
			}
			int index = UnityEngine.Random.Range(0, lWhite_List.Count);
			Vector2 vector = lWhite_List[index];
			lWhite_List.Remove(vector);
			SkillType skill = GetRemainSkill(iSwitch_iScore, iSwitch_Move);
			StartCoroutine(WinChangeToSkill((int)vector.x, (int)vector.y, skill, i));
		}
		// The delay covers every conversion: 5 moves give 5 * 0.2 + 0.5 = 1.5 seconds before
		// detonation begins.
		StartCoroutine(KillSkill((float)LevelManager.iNowMove * winDelayTime + 0.5f));
	}

	public IEnumerator WinChangeToSkill(int row, int col, SkillType skill, int index)
	{
		yield return new WaitForSeconds((float)index * winDelayTime);
		// The cell can empty during the delay, so the candy is checked again before converting.
		if (CandySpawner.spawn.CandyObjArray[row, col] != null)
		{
			CandySpawner.spawn.CandyObjArray[row, col].ChangeToSkill(skill);
		}
	}

	public void overlevelGame()
	{
	}

	/// <summary>
	/// WOLF levels pass on HP alone; other levels pass only when no goal bubble has a count above
	/// zero, which is also true when there are no bubbles.
	/// </summary>
	public bool CheckPass()
	{
		if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.WOLF)
		{
			if (wolfHp <= 0f)
			{
				return true;
			}
			return false;
		}
		for (int i = 0; i < AllTargetBubbles.Count; i++)
		{
			if (AllTargetBubbles[i].value > 0)
			{
				return false;
			}
		}
		return true;
	}

	public void OutSprite()
	{
	}

	/// <summary>
	/// Creates one Bubble per goal under CenterBG, using fixed positions and posx values for 1 to 5
	/// goals; more than 5 goals receive neither. Each goal's count is added to
	/// LevelManager.AllTargetNum, which is not reset here.
	/// </summary>
	private void InitTarget()
	{
		AllTargetBubbles = new List<Bubble>();
		for (int i = 0; i < AllTarget.Count; i++)
		{
			Debug.Log("  目标  " + i + 1 + "   " + AllTarget[i].key);
			GameObject gameObject = Instantiate(TargetNumObj);
			gameObject.transform.SetParent(CenterBG.transform, false);
			Bubble component = gameObject.GetComponent<Bubble>();
			Vector3 localPosition = new Vector3(-55f, 0f, 0f);
			if (AllTarget.Count == 1)
			{
				gameObject.transform.localPosition = new Vector3(0.2f, 0.38f, 0f);
				component.posx = 3.4f;
			}
			else if (AllTarget.Count == 2)
			{
				if (i == 0)
				{
					gameObject.transform.localPosition = new Vector3(-0.6f, 0.38f, 0f);
					component.posx = 2.42f;
				}
				else
				{
					gameObject.transform.localPosition = new Vector3(0.6f, 0.38f, 0f);
					component.posx = 3.62f;
				}
			}
			else if (AllTarget.Count == 3)
			{
				if (i == 0)
				{
					gameObject.transform.localPosition = new Vector3(-1.3f, 0.38f, 0f);
					component.posx = -0.2f;
				}
				else if (i == 1)
				{
					gameObject.transform.localPosition = new Vector3(-0.15f, 0.38f, 0f);
					component.posx = 1f;
				}
				else if (i == 2)
				{
					gameObject.transform.localPosition = new Vector3(1f, 0.38f, 0f);
					component.posx = 2.2f;
				}
			}
			else if (AllTarget.Count == 4)
			{
				if (i == 0)
				{
					gameObject.transform.localPosition = new Vector3(-1.215f, 0.38f, 0f);
					component.posx = 1.03f;
				}
				else if (i == 1)
				{
					gameObject.transform.localPosition = new Vector3(-0.215f, 0.38f, 0f);
					component.posx = 2.02f;
				}
				else if (i == 2)
				{
					gameObject.transform.localPosition = new Vector3(0.785f, 0.38f, 0f);
					component.posx = 3.02f;
				}
				else if (i == 3)
				{
					gameObject.transform.localPosition = new Vector3(1.785f, 0.38f, 0f);
					component.posx = 4.02f;
				}
			}
			else if (AllTarget.Count == 5)
			{
				if (i == 0)
				{
					gameObject.transform.localPosition = new Vector3(-2.4f, 0.38f, 0f);
					component.posx = 0.63f;
				}
				else if (i == 1)
				{
					gameObject.transform.localPosition = new Vector3(-1.2f, 0.38f, 0f);
					component.posx = 1.82f;
				}
				else if (i == 2)
				{
					gameObject.transform.localPosition = new Vector3(0f, 0.38f, 0f);
					component.posx = 3.02f;
				}
				else if (i == 3)
				{
					gameObject.transform.localPosition = new Vector3(1.2f, 0.38f, 0f);
					component.posx = 4.23f;
				}
				else if (i == 4)
				{
					gameObject.transform.localPosition = new Vector3(2.4f, 0.38f, 0f);
					component.posx = 5.42f;
				}
			}
			component.SetBubbleStyle(AllTarget[i].key, getTargetObjType(AllTarget[i].key));
			component.SetBubbleNumber(AllTarget[i].value);
			LevelManager.AllTargetNum += AllTarget[i].value;
			AllTargetBubbles.Add(component);
		}
		isStartGame = true;
	}

	/// <summary>
	/// COMMON levels use three slots spaced 2.2 apart, or 1.8 when the screen aspect is 0.7 or
	/// narrower. A single goal takes the middle slot, and otherwise up to three goals walk in with
	/// delays 0, 1 and 2. TIGER and WOLF levels place one boss at the centre from the first goal.
	/// </summary>
	private void SpriteInRoom()
	{
		lSprite_cow = new List<Sprite_cow>();
		List<Vector3> list = new List<Vector3>();
		if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.COMMON)
		{
			float num = 2.2f;
			if ((float)Screen.width / (float)Screen.height <= 0.7f)
			{
				num = 1.8f;
			}
			else
			{
				num = 2.2f;
			}
			list.Add(new Vector3(0f - num, 0f, 0f));
			list.Add(new Vector3(0f, 0f, 0f));
			list.Add(new Vector3(num, 0f, 0f));
			if (AllTarget.Count == 1)
			{
				Vector3 posFrom = new Vector3(5.5f, 0f, 2f);
				Sprite_cow item = CreateSprite(posFrom, list[1], AllTarget[0].key, 1f, AllTarget[0].value, 2);
				lSprite_cow.Add(item);
			}
			else
			{
				for (int i = 0; i < AllTarget.Count; i++)
				{
					if (i <= 2)
					{
						Vector3 posFrom = new Vector3(5.5f, 0f, 2f);
						Sprite_cow item = CreateSprite(posFrom, list[i], AllTarget[i].key, i, AllTarget[i].value, i + 1);
						lSprite_cow.Add(item);
					}
				}
			}
		}
		if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.TIGER || Singleton<LevelManager>.Instance.levelTpye == LevelsType.WOLF)
		{
			list.Add(new Vector3(0f, 0f, 0f));
			for (int i = 0; i < AllTarget.Count; i++)
			{
				if (i <= 0)
				{
					LevelManager.LevelObject levelObject = AllTarget[i];
					Vector3 posFrom = new Vector3(5.5f, 0f, 2f);
					Sprite_boss = CreateSprite(posFrom, list[i], levelObject.key, i, levelObject.value, i + 1);
				}
			}
		}
		bSpriteInRoom = true;
	}

	/// <summary>
	/// TIGER levels use the first boss prefab and every other level type uses the second.
	/// </summary>
	public GameObject GetBossGameObject()
	{
		if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.TIGER)
		{
			return RoleBossSprite[0];
		}
		return RoleBossSprite[1];
	}

	/// <summary>
	/// COMMON levels take the prefab chosen by ObjTargetPeople[RoleIndex], and RoleIndex advances
	/// on every call. MyPosTo maps the slot into another space: with NowScale 1 and both resolution
	/// offsets 0, slot (2.2, 0) gives x = 2.2 - 0.5 + 3.02 = 4.72 and y = 0.
	/// </summary>
	public Sprite_cow CreateSprite(Vector3 Pos, Vector3 PosTo, string iBoxType, float idelay, int iSpriteNumber, int _iIndex = 1)
	{
		GameObject gameObject = null;
		if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.COMMON)
		{
			gameObject = RoleSprite[(int)Singleton<LevelManager>.Instance.ObjTargetPeople[RoleIndex].value];
			RoleIndex++;
		}
		else
		{
			gameObject = GetBossGameObject();
		}
		GameObject gameObject2 = Instantiate(gameObject);
		float num = 0.76f;
		num = 0.9f;
		gameObject2.transform.localScale = new Vector3(num, num, num);
		Sprite_cow component = gameObject2.GetComponent<Sprite_cow>();
		component.isOverSprite = false;
		component.sBoxKey = iBoxType;
		component.objType = getTargetObjType(iBoxType);
		Pos.z = 0f;
		component.MyPos = Pos;
		component.MyPosToCreate = PosTo;
		component.iIndexLocal = _iIndex;
		float num2 = PosTo.y;
		float num3 = PosTo.x;
		num2 = (num2 - DataManager.fSpriteYResolution_Y) / DataManager.NowScale;
		num3 = (num3 - 0.5f) / DataManager.NowScale;
		num3 += 3.02f;
		component.MyPosTo = new Vector3(num3 - DataManager.fSpriteXResolution_X, num2, PosTo.z);
		if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.COMMON || Singleton<LevelManager>.Instance.levelTpye == LevelsType.TIGER)
		{
			component.iSpriteNumber = iSpriteNumber;
			component.iSpriteNumberSum = iSpriteNumber;
		}
		gameObject2.transform.SetParent(Level_Parent.transform, false);
		gameObject2.transform.localPosition = Pos;
		SpriteMove(gameObject2, PosTo, idelay);
		component.isMoveing = false;
		return component;
	}

	public ObjType getTargetObjType(string key)
	{
		dDataType dDataType = (dDataType)Singleton<DataManager>.Instance.htDataCache[key];
		if (dDataType == dDataType.dDataGameCandy)
		{
			return ObjType.CANDY;
		}
		if (dDataType == dDataType.dDataGameBarrier)
		{
			return ObjType.BARRIER;
		}
		if (dDataType == dDataType.dDataIce)
		{
			return ObjType.ICE;
		}
		if (dDataType == dDataType.dDataGameTop)
		{
			return ObjType.TOP;
		}
		return ObjType.NONE;
	}

	/// <summary>
	/// Walks the sprite to its slot with a looping "walk" animation at speed 6, or 3 on WOLF and 2
	/// on TIGER levels; iTween sends SpriteCallMove when it arrives.
	/// </summary>
	public void SpriteMove(GameObject game, Vector3 posTo, float idelay)
	{
		float num = 6f;
		if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.WOLF)
		{
			num = 3f;
		}
		if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.TIGER)
		{
			num = 2f;
		}
		Hashtable hashtable = new Hashtable();
		hashtable.Add("speed", num);
		hashtable.Add("islocal", true);
		hashtable.Add("delay", idelay);
		hashtable.Add("position", posTo);
		hashtable.Add("oncomplete", "SpriteCallMove");
		hashtable.Add("EaseType", "linear");
		SkeletonAnimation component = game.GetComponent<SkeletonAnimation>();
		component.Initialize(true);
		component.state.SetAnimation(0, "walk", true);
		iTween.MoveTo(game, hashtable);
		game.transform.DOScale(game.transform.localScale, 0.01f).SetDelay(idelay).OnComplete(delegate
		{
		});
	}

	/// <summary>
	/// Does nothing while moves remain; otherwise it resets the panel guard and starts the lose
	/// sequence.
	/// </summary>
	public void PlayLoseAn(bool bcontinue = false)
	{
		if (LevelManager.iNowMove > 0)
		{
			return;
		}
		Debug.Log(" PlayLoseAn   " + bcontinue + "    " + DateTime.Now);
		bOpenBuySetupUI = false;
		StartCoroutine(IEPlayLoseAn(bcontinue));
	}

	/// <summary>
	/// Polls every 0.01 seconds, stopping if moves come back and waiting while icons are still
	/// flying (or stopping if a win arrives). Without bcontinue, COMMON waits for every goal sprite
	/// to rest in "static", TIGER needs "static", and WOLF accepts happy, ready or static; then the
	/// panel opens and the lose animations play. With bcontinue only the animations play.
	/// </summary>
	private IEnumerator IEPlayLoseAn(bool bcontinue = false)
	{
		yield return new WaitForSeconds(0.01f);
		bool bWhile = true;
		while (bWhile)
		{
			yield return new WaitForSeconds(0.01f);
			if (LevelManager.iNowMove > 0)
			{
				yield break;
			}
			if (BaseUIAnimation.action.flyCount > 0)
			{
				if (isWinFlag)
				{
					yield break;
				}
				continue;
			}
			if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.COMMON)
			{
				bool flag = true;
				for (int i = 0; i < lSprite_cow.Count; i++)
				{
					Sprite_cow sprite_cow = lSprite_cow[i];
					if (!bcontinue)
					{
						SkeletonAnimation component = sprite_cow.GetComponent<SkeletonAnimation>();
						if (component.AnimationName != "static")
						{
							flag = false;
						}
						continue;
					}
					sprite_cow.PlayLoseAn(bcontinue);
					bWhile = false;
				}
				if (bcontinue || !flag)
				{
					continue;
				}
				bWhile = false;
				OpenBuySetupUI();
				for (int j = 0; j < lSprite_cow.Count; j++)
				{
					Sprite_cow sprite_cow2 = lSprite_cow[j];
					sprite_cow2.PlayLoseAn(bcontinue);
				}
			}
			else if (!bcontinue)
			{
				SkeletonAnimation component2 = Sprite_boss.GetComponent<SkeletonAnimation>();
				if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.TIGER && component2.AnimationName == "static")
				{
					OpenBuySetupUI();
					Sprite_boss.PlayLoseAn(bcontinue);
					bWhile = false;
				}
				if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.WOLF && (component2.AnimationName == "happy" || component2.AnimationName == "ready" || component2.AnimationName == "static"))
				{
					OpenBuySetupUI();
					Sprite_boss.PlayLoseAn(bcontinue);
					bWhile = false;
				}
			}
			else
			{
				Sprite_boss.PlayLoseAn(bcontinue);
				bWhile = false;
			}
		}
	}

	/// <summary>
	/// Stops if moves remain, and opens at most once per lose sequence. When bBuySetup is set it
	/// records the lose tip and stops the music (clearing bBuySetup first when InitGame.isChina is
	/// set). Otherwise it opens Lose, and with InitGame.isChina it first sets bLoseOpenSale when
	/// the ChinaLoseCount key for Util.getInterNetTime() is below 2.
	/// </summary>
	public void OpenBuySetupUI()
	{
		if (LevelManager.iNowMove > 0)
		{
			bOpenBuySetupUI = false;
			return;
		}
		if (bOpenBuySetupUI)
		{
			return;
		}
		bOpenBuySetupUI = true;
		if (Singleton<LevelManager>.Instance.bBuySetup)
		{
			if (InitGame.isChina)
			{
				Singleton<LevelManager>.Instance.bBuySetup = false;
			}
			CheckLoseType();
			MusicController.Music.BG_Stop();
		}
		else if (InitGame.isChina)
		{
			string interNetTime = Util.getInterNetTime();
			if (Singleton<DataManager>.Instance.GetDBKey("ChinaLoseCount" + interNetTime) < 2)
			{
				Singleton<DataManager>.Instance.bLoseOpenSale = true;
			}
			UI.Instance.OpenPanel(UIPanelType.Lose);
		}
		else
		{
			UI.Instance.OpenPanel(UIPanelType.Lose);
		}
	}

	/// <summary>
	/// Only on non-WOLF levels where iAllTarget is 1, it saves the first unfinished bubble's
	/// remaining count and key for the lose tip.
	/// </summary>
	public void CheckLoseType()
	{
		if (iAllTarget == 1 && Singleton<LevelManager>.Instance.levelTpye != LevelsType.WOLF)
		{
			Singleton<DataManager>.Instance.bLoseTip = true;
			for (int i = 0; i < AllTargetBubbles.Count; i++)
			{
				Bubble bubble = AllTargetBubbles[i];
				if (bubble.value > 0)
				{
					if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.COMMON)
					{
						Singleton<DataManager>.Instance.iLoseTipCount1 = bubble.value;
						Singleton<DataManager>.Instance.iLoseTipCount2 = bubble.key;
					}
					else if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.TIGER)
					{
						Singleton<DataManager>.Instance.iLoseTipCount1 = bubble.value;
						Singleton<DataManager>.Instance.iLoseTipCount2 = bubble.key;
					}
					break;
				}
			}
		}
	}
}
