/*
 * Runs the level-map scene. Awake builds a screen position for every level from a 52-slot layout
 * table that repeats down the map, sets up the looping scroll and scrolls to the player's current
 * level. The checkLoadEnd coroutine polls until the map pieces report as loaded, then hides the
 * loading screen. After that, MoveCandyPeople either tweens the player icon to the newly unlocked
 * level button or goes straight to IEOPENUI. After a 0.4 s delay, IEOPENUI gathers popup panel
 * types into a list, using separate rules for China and other builds. The remaining methods keep
 * sale-rotation counters in DB keys, hand out rewards, poll Facebook app requests and refresh VIP
 * state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Facebook.Unity;
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;

public class MapController : MonoBehaviour
{
	/// <summary>
	/// Set to this in Awake, so it refers to the most recently awakened map. MoveCandyPeople and
	/// OpenNextLevelBtn reach NextLevelBtn through it rather than through the instance.
	/// </summary>
	public static MapController controller;

	public ScrollLoopController scroll;

	public Component MapUISceneCamera;

	/// <summary>
	/// Position of each level button, indexed by level ID from 1 to maxLevel; index 0 stays unset.
	/// Awake fills it by repeating the entries of mapposTmp2.
	/// </summary>
	public Vector2[] mapposTmp;

	/// <summary>
	/// One page-group layout of 52 button positions, read from dDataMapBtnConf keys "1" to "52" and
	/// stored at the matching index.
	/// </summary>
	public Vector2[] mapposTmp2;

	public GameObject MapScrollView;

	public int mapCount;

	public int maxLevel;

	public GameObject PeopleObjIcon;

	public GameObject NextLevelBtn;

	/// <summary>
	/// checkLoadEnd waits until this equals mapLoadEndCount and is nonzero. Awake resets it to 0,
	/// and this file never increments it.
	/// </summary>
	public int LoadMapCount;

	public int mapLoadEndCount;

	public bool bplayui = true;

	/// <summary>
	/// MoveCandyPeople plays a star animation on this button's MapBtn with
	/// TempSaveNowPassStarCount, so both must be set before OpenNewLevel is handled.
	/// </summary>
	public GameObject TempSaveNowPassBtn;

	public int TempSaveNowPassStarCount;

	public GameObject LeveStarAniObj;

	public GameObject parUI_levelUnlockObj;

	public GameObject parUI_levelSelectObj;

	public GameObject loadCloudUP;

	public GameObject loadCloudDown;

	private static FacebookDelegate<IGraphResult> rz;

	private static FacebookDelegate<IGraphResult> sa;

	public void candy2()
	{
	}

	private void Awake()
	{
		mapCount = DataManager.iMapSize;
		maxLevel = DataManager.iLevelMax;
		controller = this;
		LoadMapCount = 0;
		mapposTmp = new Vector2[maxLevel + 1];
		// Length 53 so that config keys 1 to 52 can be used directly as indices.
		mapposTmp2 = new Vector2[53];
		for (int i = 1; i <= 52; i++)
		{
			int num3 = int.Parse(Singleton<DataManager>.Instance.dDataMapBtnConf[i.ToString()]["x"]);
			// Config coordinates are shifted: x moves left by 360 and y is flipped against 1280.
			// For example, config (400, 1000) becomes (40, 280).
			num3 -= 360;
			int num4 = int.Parse(Singleton<DataManager>.Instance.dDataMapBtnConf[i.ToString()]["y"]);
			num4 = 1280 - num4;
			mapposTmp2[i] = new Vector2(num3, num4);
		}
		for (int j = 1; j <= DataManager.iLevelMax; j++)
		{
			// Level j reuses layout slot j % 52, with 0 mapped to 52. So level 52 uses slot 52,
			// level 53 uses slot 1, and level 104 uses slot 52 again.
			int num5 = j % 52;
			if (num5 == 0)
			{
				num5 = 52;
			}
			mapposTmp[j] = mapposTmp2[num5];
		}
		List<int> list = new List<int>();
		for (int k = 0; k < mapCount; k++)
		{
			list.Add(k);
		}
		scroll.initWithData(list);
		// At level 6 or below the map stays on page 0 at its default position, and the Facebook,
		// VIP and bLevelMoveing2 steps are skipped.
		if (Singleton<UserManager>.Instance.iNowPassLevelID <= 6)
		{
			scroll.SetMap(0, mapCount);
			StartCoroutine(checkLoadEnd());
			return;
		}
		// Past the last level, Awake returns before checkLoadEnd starts, so the loading UI is not
		// hidden and no popups are queued from here.
		if (Singleton<UserManager>.Instance.iNowPassLevelID > DataManager.iLevelMax)
		{
			return;
		}
		// Pages hold 13 levels each, so 52 slots span four 1280-unit pages. For level 27, (27 - 1)
		// / 13 gives page 2.
		int num6 = (Singleton<UserManager>.Instance.iNowPassLevelID - 1) / 13;
		scroll.SetMap(num6, mapCount);
		int num7 = (int)mapposTmp[Singleton<UserManager>.Instance.iNowPassLevelID].y;
		// The content is moved so the current level sits in view. For level 27 on page 2 with a
		// slot y of 300, local y becomes -2560 - 300 - 200 = -3060.
		MapScrollView.transform.localPosition = new Vector3(-360f, -1280 * num6 - num7 - 200, 0f);
		CheckFaceBookAskList();
		if (InitGame.isChina)
		{
			checkVipStateCN();
		}
		// Set while the map is being positioned. MoveCandyPeople or IEOPENUI clears it later.
		Singleton<DataManager>.Instance.bLevelMoveing2 = true;
		StartCoroutine(checkLoadEnd());
	}

	private void Start()
	{
	}

	/// <summary>
	/// Polls every 0.1 s with no timeout. If the counts never match, the loading UI stays up and
	/// MoveCandyPeople never runs.
	/// </summary>
	private IEnumerator checkLoadEnd()
	{
		bool isok = false;
		while (!isok)
		{
			yield return new WaitForSeconds(0.1f);
			if (LoadMapCount == mapLoadEndCount && LoadMapCount != 0)
			{
				isok = true;
			}
		}
		// The bool cast on a Unity object is false once that object has been destroyed.
		if ((bool)LoadingSceneUI.action)
		{
			LoadingSceneUI.action.HideLoadingSceneUI();
		}
		MoveCandyPeople();
	}

	private void MoveCandyPeople()
	{
		if (Singleton<UserManager>.Instance.OpenNewLevel)
		{
			// iNowPassLevelID / 13 equals ((iNowPassLevelID + 1) - 1) / 13, which is the page of
			// the next level. It converts NextLevelBtn's local position into map space: add 1280
			// per page, plus offsets of 360 and 125.
			int num = Singleton<UserManager>.Instance.iNowPassLevelID / 13;
			// At or past the last level there is no next button. Only bLevelMoveing2 is cleared,
			// OpenNewLevel stays true, and no popups open.
			if (Singleton<UserManager>.Instance.iNowPassLevelID >= DataManager.iLevelMax)
			{
				Singleton<DataManager>.Instance.bLevelMoveing2 = false;
				return;
			}
			// OpenNewLevel is cleared before the tween starts, so a later pass through here goes
			// down the plain popup branch instead.
			Singleton<UserManager>.Instance.OpenNewLevel = false;
			Singleton<DataManager>.Instance.bLevelMoveing = true;
			Vector3 a = controller.NextLevelBtn.transform.localPosition + new Vector3(360f, num * 1280 + 125);
			Vector3[] path = new Vector3[1] { a };
			// A one-point Catmull-Rom path moves the icon to the next button over 1 s.
			// OpenNextLevelBtn runs only when the tween completes.
			PeopleObjIcon.transform.DOLocalPath(path, 1f, PathType.CatmullRom, PathMode.TopDown2D).SetEase(Ease.InSine).OnComplete(delegate
			{
				OpenNextLevelBtn();
			});
			// The star animation for the level just passed plays while the icon is moving.
			MapBtn component = TempSaveNowPassBtn.GetComponent<MapBtn>();
			component.StarAni(TempSaveNowPassStarCount);
		}
		else
		{
			Singleton<DataManager>.Instance.bLevelMoveing2 = false;
			// No new level to reveal: the popup flow starts on the CoroutineController singleton
			// after its usual delay.
			DDOLSingleton<CoroutineController>.Instance.StartCoroutine(IEOPENUI());
		}
	}

	public void OpenNextLevelBtn()
	{
		// num is the level being unlocked, and num2 is its button type. Past the end of
		// dDataLevelSelect, num2 stays 1.
		int num = Singleton<UserManager>.Instance.iNowPassLevelID + 1;
		int num2 = 1;
		if (num > Singleton<DataManager>.Instance.dDataLevelSelect.Count)
		{
			num2 = 1;
		}
		else
		{
			num2 = int.Parse(Singleton<DataManager>.Instance.dDataLevelSelect[string.Empty + num]["type"].ToString());
			// The alternative "<level>_1" table entries replace the type for levels up to 25 when
			// DB_Level_10_Type is 2, or for levels 26 to 100 when DB_Level_Type is 2. For example,
			// level 30 with DB_Level_Type 2 reads key "30_1".
			if (Singleton<DataManager>.Instance.GetDBKey("DB_Level_10_Type", 0) == 2 && num <= 25)
			{
				num2 = int.Parse(Singleton<DataManager>.Instance.dDataLevelSelect[string.Empty + num + "_1"]["type"].ToString());
			}
			else if (Singleton<DataManager>.Instance.GetDBKey("DB_Level_Type", 0) == 2 && num > 25 && num <= 100)
			{
				num2 = int.Parse(Singleton<DataManager>.Instance.dDataLevelSelect[string.Empty + num + "_1"]["type"].ToString());
			}
		}
		// The button sprite is MapBtnType1[type - 1], so type 1 uses element 0.
		Image component = controller.NextLevelBtn.transform.GetComponent<Image>();
		if (num2 == 8)
		{
			component.sprite = GameController.Instance.MapBtnType1[num2 - 1];
		}
		else
		{
			component.sprite = GameController.Instance.MapBtnType1[num2 - 1];
		}
		controller.NextLevelBtn.transform.GetComponent<Button>().enabled = true;
		// Makes the unlocked level the one the Play panel will load, and resets the network-load
		// flag for it.
		DataManager.iSelectNowLv = num;
		LevelManager.isNetLoadOver = false;
		Singleton<LevelManager>.Instance.iLevelIndex = num;
		SoundController.Sound.playNow("ui_level_unlock");
		// Parenting with worldPositionStays set to false keeps (0, 15, 0) as the local position,
		// so both effects sit 15 units above the button's origin.
		GameObject gameObject = UnityEngine.Object.Instantiate(parUI_levelUnlockObj);
		gameObject.transform.position = new Vector3(0f, 15f, 0f);
		gameObject.transform.SetParent(controller.NextLevelBtn.transform, false);
		GameObject gameObject2 = UnityEngine.Object.Instantiate(parUI_levelSelectObj);
		gameObject2.name = "parUI_levelSelect";
		gameObject2.transform.position = new Vector3(0f, 15f, 0f);
		gameObject2.transform.SetParent(controller.NextLevelBtn.transform, false);
		// Passing true makes the regional popup method start its list with the Play panel.
		DDOLSingleton<CoroutineController>.Instance.StartCoroutine(IEOPENUI(true));
	}

	/// <summary>
	/// Both moving flags are cleared only after the 0.4 s wait, then the popup flow is chosen by
	/// region.
	/// </summary>
	private IEnumerator IEOPENUI(bool isUnlockLevel = false)
	{
		yield return new WaitForSeconds(0.4f);
		Singleton<DataManager>.Instance.bLevelMoveing = false;
		Singleton<DataManager>.Instance.bLevelMoveing2 = false;
		if (InitGame.isChina)
		{
			openChinaUI(isUnlockLevel);
		}
		else
		{
			openGoogleUI(isUnlockLevel);
		}
	}

	/// <summary>
	/// Panel types are appended in priority order. At the end, the last one appended is passed to
	/// OpenPanel along with the remaining list.
	/// </summary>
	public void openChinaUI(bool isUnlockLevel)
	{
		List<UIPanelType> list = new List<UIPanelType>();
		int iNowPassLevelID = Singleton<UserManager>.Instance.iNowPassLevelID;
		if (isUnlockLevel)
		{
			list.Add(UIPanelType.Play);
			// Maps passed levels to skill IDs: 5→4, 8→3, 11→2, 14→5, 7→9, 13→10 and 17→11. Level 3
			// maps to 1, and num != 1 then skips it.
			if (iNowPassLevelID == 3 || iNowPassLevelID == 5 || iNowPassLevelID == 8 || iNowPassLevelID == 11 || iNowPassLevelID == 14 || iNowPassLevelID == 7 || iNowPassLevelID == 13 || iNowPassLevelID == 17)
			{
				int num = 1;
				if (iNowPassLevelID == 3)
				{
					num = 1;
				}
				if (iNowPassLevelID == 5)
				{
					num = 4;
				}
				if (iNowPassLevelID == 8)
				{
					num = 3;
				}
				if (iNowPassLevelID == 11)
				{
					num = 2;
				}
				if (iNowPassLevelID == 14)
				{
					num = 5;
				}
				if (iNowPassLevelID == 7)
				{
					num = 9;
				}
				if (iNowPassLevelID == 13)
				{
					num = 10;
				}
				if (iNowPassLevelID == 17)
				{
					num = 11;
				}
				if (num != 1)
				{
					// A DB_SkillOpen value of 1 is consumed by resetting it to 0, so each
					// free-skill popup is shown only once.
					int dBKey = Singleton<DataManager>.Instance.GetDBKey("DB_SkillOpen_" + num);
					if (dBKey == 1)
					{
						Singleton<DataManager>.Instance.SaveDBKey("DB_SkillOpen_" + num, 0);
						// IDs 4 and 2 are swapped before display. Passing level 5 shows skill 2,
						// and passing level 11 shows skill 4.
						if (num == 4)
						{
							num = 2;
						}
						else if (num == 2)
						{
							num = 4;
						}
						Singleton<DataManager>.Instance.FreeDropsCount = 1;
						ShowSkillIcon(num, true);
						list.Add(UIPanelType.FreeDrops);
					}
				}
			}
			// After level 1, the sale with iSaleKey 5 is queued as long as
			// PayKeyLogCandyDay_BUYLB5 is not positive.
			if (iNowPassLevelID == 1 && Singleton<DataManager>.Instance.GetDBKey("PayKeyLogCandyDay_BUYLB5") <= 0)
			{
				Singleton<DataManager>.Instance.iSaleKey = 5;
				list.Add(UIPanelType.SaleChina);
			}
		}
		else if (Singleton<DataManager>.Instance.bReplay)
		{
			// A pending replay opens Play for iReplay and returns, so no other popup is queued on
			// this path.
			Singleton<DataManager>.Instance.bReplay = false;
			DataManager.iSelectNowLv = Singleton<DataManager>.Instance.iReplay;
			LevelManager.isNetLoadOver = false;
			Singleton<LevelManager>.Instance.iLevelIndex = Singleton<DataManager>.Instance.iReplay;
			UI.Instance.OpenPanel(UIPanelType.Play);
			return;
		}
		string nowTime_Day = Util.GetNowTime_Day();
		// Applies above level 20, on the first map entry of the session, with fewer than 5 sales
		// counted today. The purchase flags BUYLB3 and BUYLB9 plus the DB_LIBAO_INDEX step choose
		// the sale key and the next step.
		if (Singleton<UserManager>.Instance.iNowPassLevelID > 20 && Singleton<DataManager>.Instance.bFirstLoginMap && Singleton<DataManager>.Instance.GetDBKey("OpenChinaLogic1" + nowTime_Day) < 5)
		{
			Singleton<DataManager>.Instance.bFirstLoginMap = false;
			int dBKey2 = Singleton<DataManager>.Instance.GetDBKey("PayKeyLogCandyDay_BUYLB3");
			int dBKey3 = Singleton<DataManager>.Instance.GetDBKey("PayKeyLogCandyDay_BUYLB9");
			int dBKey4 = Singleton<DataManager>.Instance.GetDBKey("DB_LIBAO_INDEX");
			// Only BUYLB3 is set: step 0 shows key 10, or shows nothing when bvipcn is set; step 1
			// shows key 9. The index alternates between 0 and 1.
			if (dBKey2 == 1 && dBKey3 == 0)
			{
				if (dBKey4 == 0)
				{
					if (Singleton<DataManager>.Instance.bvipcn)
					{
						Singleton<DataManager>.Instance.SaveDBKey("DB_LIBAO_INDEX", 1);
					}
					else
					{
						AddOpen();
						Singleton<DataManager>.Instance.iSaleKey = 10;
						SetLogiclast(2);
						list.Add(UIPanelType.SaleChina);
						Singleton<DataManager>.Instance.SaveDBKey("DB_LIBAO_INDEX", 1);
					}
				}
				else if (dBKey4 == 1)
				{
					AddOpen();
					SetLogiclast(3);
					Singleton<DataManager>.Instance.iSaleKey = 9;
					list.Add(UIPanelType.SaleChina);
					Singleton<DataManager>.Instance.SaveDBKey("DB_LIBAO_INDEX", 0);
				}
			}
			else if (dBKey2 == 0 && dBKey3 == 1)
			{
				if (dBKey4 == 0)
				{
					AddOpen();
					Singleton<DataManager>.Instance.iSaleKey = 10;
					SetLogiclast(2);
					list.Add(UIPanelType.SaleChina);
					Singleton<DataManager>.Instance.SaveDBKey("DB_LIBAO_INDEX", 1);
				}
				else if (dBKey4 == 1)
				{
					AddOpen();
					SetLogiclast(3);
					Singleton<DataManager>.Instance.iSaleKey = 3;
					list.Add(UIPanelType.SaleChina);
					Singleton<DataManager>.Instance.SaveDBKey("DB_LIBAO_INDEX", 0);
				}
			}
			else if (dBKey2 == 0 && dBKey3 == 0)
			{
				if (dBKey4 == 0)
				{
					AddOpen();
					Singleton<DataManager>.Instance.iSaleKey = 3;
					SetLogiclast(1);
					list.Add(UIPanelType.SaleChina);
					Singleton<DataManager>.Instance.SaveDBKey("DB_LIBAO_INDEX", 1);
				}
				else if (dBKey4 == 1)
				{
					if (Singleton<DataManager>.Instance.bvipcn)
					{
						Singleton<DataManager>.Instance.SaveDBKey("DB_LIBAO_INDEX", 2);
					}
					else
					{
						AddOpen();
						Singleton<DataManager>.Instance.iSaleKey = 10;
						SetLogiclast(2);
						list.Add(UIPanelType.SaleChina);
						Singleton<DataManager>.Instance.SaveDBKey("DB_LIBAO_INDEX", 2);
					}
				}
				else if (dBKey4 == 2)
				{
					AddOpen();
					SetLogiclast(3);
					Singleton<DataManager>.Instance.iSaleKey = 9;
					list.Add(UIPanelType.SaleChina);
					Singleton<DataManager>.Instance.SaveDBKey("DB_LIBAO_INDEX", 0);
				}
			}
			else if (dBKey3 == 1 && dBKey2 == 1 && dBKey4 == 0)
			{
				if (Singleton<DataManager>.Instance.bvipcn)
				{
					Singleton<DataManager>.Instance.SaveDBKey("DB_LIBAO_INDEX", 0);
				}
				else
				{
					AddOpen();
					Singleton<DataManager>.Instance.iSaleKey = 10;
					SetLogiclast(2);
					list.Add(UIPanelType.SaleChina);
					Singleton<DataManager>.Instance.SaveDBKey("DB_LIBAO_INDEX", 0);
				}
			}
		}
		// A VIP reward panel is queued when today's DB_RewardChinaVIP key is still 0.
		if (Singleton<DataManager>.Instance.bvipcn)
		{
			string nowTime_Day2 = Util.GetNowTime_Day();
			int dBKey5 = Singleton<DataManager>.Instance.GetDBKey("DB_RewardChinaVIP_" + nowTime_Day2);
			if (dBKey5 == 0)
			{
				list.Add(UIPanelType.VipRewardChina);
			}
		}
		string nowTime_Day3 = Util.GetNowTime_Day();
		int dBKey6 = Singleton<DataManager>.Instance.GetDBKey("DB_in_map_openSale" + nowTime_Day3);
		// The China sign panel is queued at level 20 or higher when both of today's keys,
		// DB_in_map_openSale and DB_Sgin, are 0.
		if (dBKey6 == 0 && Singleton<UserManager>.Instance.iNowPassLevelID >= 20)
		{
			string nowTime_Day4 = Util.GetNowTime_Day();
			int dBKey7 = Singleton<DataManager>.Instance.GetDBKey("DB_Sgin_" + nowTime_Day4);
			if (dBKey7 == 0)
			{
				list.Add(UIPanelType.SignChina);
			}
		}
		if (list.Count == 0)
		{
			return;
		}
		// The last-queued type becomes the first argument to OpenPanel. A second argument is
		// passed only when other types remain in the list.
		UIPanelType interType = list[list.Count - 1];
		list.Remove(list[list.Count - 1]);
		if (list.Count > 0)
		{
			UI.Instance.OpenPanel(interType, list);
		}
		else
		{
			UI.Instance.OpenPanel(interType);
		}
	}

	public void openGoogleUI(bool isUnlockLevel)
	{
		List<UIPanelType> list = new List<UIPanelType>();
		int iNowPassLevelID = Singleton<UserManager>.Instance.iNowPassLevelID;
		if (isUnlockLevel)
		{
			list.Add(UIPanelType.Play);
			// Uses the same level-to-skill mapping and one-time consumption as openChinaUI.
			if (iNowPassLevelID == 3 || iNowPassLevelID == 5 || iNowPassLevelID == 8 || iNowPassLevelID == 11 || iNowPassLevelID == 14 || iNowPassLevelID == 7 || iNowPassLevelID == 13 || iNowPassLevelID == 17)
			{
				int num = 1;
				if (iNowPassLevelID == 3)
				{
					num = 1;
				}
				if (iNowPassLevelID == 5)
				{
					num = 4;
				}
				if (iNowPassLevelID == 8)
				{
					num = 3;
				}
				if (iNowPassLevelID == 11)
				{
					num = 2;
				}
				if (iNowPassLevelID == 14)
				{
					num = 5;
				}
				if (iNowPassLevelID == 7)
				{
					num = 9;
				}
				if (iNowPassLevelID == 13)
				{
					num = 10;
				}
				if (iNowPassLevelID == 17)
				{
					num = 11;
				}
				if (num != 1)
				{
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
						Singleton<DataManager>.Instance.FreeDropsCount = 1;
						ShowSkillIcon(num, true);
						list.Add(UIPanelType.FreeDrops);
					}
				}
			}
			if (!Singleton<DataManager>.Instance.b_isIOS)
			{
				// On non-iOS builds a rating prompt is queued at level 20 if DataManager.rate is
				// false, otherwise at every multiple of 40. Level 20 after rating gives no prompt,
				// because 20 % 40 is 20; level 80 gives one.
				if (iNowPassLevelID == 20 && !DataManager.rate)
				{
					list.Add(UIPanelType.RateUs);
				}
				else if (iNowPassLevelID % 40 == 0)
				{
					list.Add(UIPanelType.RateUs);
				}
			}
		}
		else if (Singleton<DataManager>.Instance.bReplay)
		{
			Singleton<DataManager>.Instance.bReplay = false;
			DataManager.iSelectNowLv = Singleton<DataManager>.Instance.iReplay;
			LevelManager.isNetLoadOver = false;
			Singleton<LevelManager>.Instance.iLevelIndex = Singleton<DataManager>.Instance.iReplay;
			UI.Instance.OpenPanel(UIPanelType.Play);
			return;
		}
		// The sign panel is queued at most once per session, since IsSignTan is cleared once it is
		// added. It also requires level 10 or higher and an unsigned day.
		if (Singleton<DataManager>.Instance.IsSignTan && Singleton<UserManager>.Instance.iNowPassLevelID >= 10)
		{
			string nowTime_Day2 = Util.GetNowTime_Day();
			int dBKey2 = Singleton<DataManager>.Instance.GetDBKey("DB_Sgin_" + nowTime_Day2);
			if (dBKey2 == 0)
			{
				list.Add(UIPanelType.Sign);
				Singleton<DataManager>.Instance.IsSignTan = false;
			}
		}
		if (list.Count == 0)
		{
			return;
		}
		UIPanelType interType = list[list.Count - 1];
		list.Remove(list[list.Count - 1]);
		if (list.Count > 0)
		{
			UI.Instance.OpenPanel(interType, list);
		}
		else
		{
			UI.Instance.OpenPanel(interType);
		}
	}

	/// <summary>
	/// Opens the key-3 sale directly and returns true only in China builds, when BUYLB3 is not
	/// positive and the level is at least 9. Otherwise it returns false and nothing opens.
	/// </summary>
	public bool open_yiyuantehui()
	{
		if (!InitGame.isChina)
		{
			return false;
		}
		if (Singleton<DataManager>.Instance.GetDBKey("PayKeyLogCandyDay_BUYLB3") > 0)
		{
			return false;
		}
		if (Singleton<UserManager>.Instance.iNowPassLevelID >= 9)
		{
			Singleton<DataManager>.Instance.iSaleKey = 3;
			UI.Instance.OpenPanel(UIPanelType.SaleChina);
			return true;
		}
		return false;
	}

	/// <summary>
	/// In China builds, from level 1 onward and while BUYLB5 is not positive, this sets iSaleKey to
	/// 5 and returns true without opening any panel.
	/// </summary>
	public bool open_NewLB()
	{
		if (!InitGame.isChina)
		{
			return false;
		}
		if (Singleton<UserManager>.Instance.iNowPassLevelID < 1)
		{
			return false;
		}
		if (Singleton<DataManager>.Instance.GetDBKey("PayKeyLogCandyDay_BUYLB5") > 0)
		{
			return false;
		}
		Singleton<DataManager>.Instance.iSaleKey = 5;
		return true;
	}

	public bool open_LBLogic()
	{
		return false;
	}

	/// <summary>
	/// Uses the same level mapping, but returns false for IDs 5 and below. Only levels 7, 13 and 17
	/// can consume their DB_SkillOpen flag, set FreeDropsCount to 1 and return true.
	/// </summary>
	public bool open_skill()
	{
		int iNowPassLevelID = Singleton<UserManager>.Instance.iNowPassLevelID;
		if (iNowPassLevelID == 3 || iNowPassLevelID == 5 || iNowPassLevelID == 8 || iNowPassLevelID == 11 || iNowPassLevelID == 14 || iNowPassLevelID == 7 || iNowPassLevelID == 13 || iNowPassLevelID == 17)
		{
			int num = 1;
			if (iNowPassLevelID == 3)
			{
				num = 1;
			}
			if (iNowPassLevelID == 5)
			{
				num = 4;
			}
			if (iNowPassLevelID == 8)
			{
				num = 3;
			}
			if (iNowPassLevelID == 11)
			{
				num = 2;
			}
			if (iNowPassLevelID == 14)
			{
				num = 5;
			}
			if (iNowPassLevelID == 7)
			{
				num = 9;
			}
			if (iNowPassLevelID == 13)
			{
				num = 10;
			}
			if (iNowPassLevelID == 17)
			{
				num = 11;
			}
			if (num <= 5)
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
				Singleton<DataManager>.Instance.FreeDropsCount = 1;
				return true;
			}
			return false;
		}
		return false;
	}

	public void ShowSkillIcon(int iSkillID, bool bHideRewardIcon = false)
	{
		Singleton<DataManager>.Instance.FreeDropsID = iSkillID;
	}

	/// <summary>
	/// IDs 1 to 5 and 9 to 11 grant skill items, 6 grants gold, 7 grants power and 8 grants
	/// infinite love for 0.5 × count (count 4 gives 2.0). Any other ID only plays the sound.
	/// </summary>
	public void SendReward(int iOverResultiRewardID, int iOverResultiRewardCount)
	{
		SoundController.Sound.playNow("reward");
		if (iOverResultiRewardID == 1)
		{
			Singleton<UserManager>.Instance.SendRewardSkill(0, iOverResultiRewardCount, Put_SkillType.skill_spoon);
		}
		if (iOverResultiRewardID == 2)
		{
			Singleton<UserManager>.Instance.SendRewardSkill(0, iOverResultiRewardCount, Put_SkillType.skill_xipai);
		}
		if (iOverResultiRewardID == 3)
		{
			Singleton<UserManager>.Instance.SendRewardSkill(0, iOverResultiRewardCount, Put_SkillType.skill_brush);
		}
		if (iOverResultiRewardID == 4)
		{
			Singleton<UserManager>.Instance.SendRewardSkill(0, iOverResultiRewardCount, Put_SkillType.skill_dropper);
		}
		if (iOverResultiRewardID == 5)
		{
			Singleton<UserManager>.Instance.SendRewardSkill(0, iOverResultiRewardCount, Put_SkillType.skill_cream);
		}
		if (iOverResultiRewardID == 9)
		{
			Singleton<UserManager>.Instance.SendRewardSkill(0, iOverResultiRewardCount, Put_SkillType.play1);
		}
		if (iOverResultiRewardID == 10)
		{
			Singleton<UserManager>.Instance.SendRewardSkill(0, iOverResultiRewardCount, Put_SkillType.play2);
		}
		if (iOverResultiRewardID == 11)
		{
			Singleton<UserManager>.Instance.SendRewardSkill(0, iOverResultiRewardCount, Put_SkillType.play3);
		}
		if (iOverResultiRewardID == 6)
		{
			Singleton<UserManager>.Instance.addGold(iOverResultiRewardCount);
			GameController.Instance.upGoldDataForFirebase2("Reward", true, iOverResultiRewardCount);
			if ((bool)LevelSceneUI.action)
			{
				StartCoroutine(LevelSceneUI.action.CreateGoldIcon(iOverResultiRewardCount));
			}
		}
		if (iOverResultiRewardID == 7)
		{
			Singleton<UserManager>.Instance.addPower(iOverResultiRewardCount, true);
			GameController.Instance.upLifeDataForFirebase("send", iOverResultiRewardCount.ToString());
			if ((bool)LevelSceneUI.action)
			{
				LevelSceneUI.action.RefreshUI();
			}
		}
		if (iOverResultiRewardID == 8)
		{
			Singleton<UserManager>.Instance.AddLoveInfinite(0.5f * (float)iOverResultiRewardCount);
		}
	}

	public IEnumerator IEOpenChinaLogic()
	{
		yield return new WaitForSeconds(0.2f);
		OpenChinaLogic();
	}

	/// <summary>
	/// Limited to 2 sales counted per day and to the first map entry of the session. It tries slots
	/// 1 to 6, skips the two most recently used values, and opens the first sale whose purchase key
	/// is 0.
	/// </summary>
	public void OpenChinaLogic()
	{
		string nowTime_Day = Util.GetNowTime_Day();
		if (Singleton<UserManager>.Instance.iNowPassLevelID > 20 && Singleton<DataManager>.Instance.bFirstLoginMap && Singleton<DataManager>.Instance.GetDBKey("OpenChinaLogic1" + nowTime_Day) < 2)
		{
			Singleton<DataManager>.Instance.bFirstLoginMap = false;
			for (int i = 1; i <= 6; i++)
			{
				// Only 1, 2 or 3 are ever stored as the most recent values, so slots 4 to 6 are
				// never skipped. If last1 = 1 and last2 = 2 and BUYLB9 is set, slot 3 fails and
				// slot 4 opens key 3.
				if (Singleton<DataManager>.Instance.GetDBKey("OpenChinaLogiclast1") == i)
				{
					continue;
				}
				if (Singleton<DataManager>.Instance.GetDBKey("OpenChinaLogiclast2") == i)
				{
					continue;
				}
				if ((i == 1 || i == 4) && Singleton<DataManager>.Instance.GetDBKey("PayKeyLogCandyDay_BUYLB3") == 0)
				{
					AddOpen();
					Singleton<DataManager>.Instance.iSaleKey = 3;
					SetLogiclast(1);
					UI.Instance.OpenPanel(UIPanelType.SaleChina);
					break;
				}
				if ((i == 2 || i == 5) && Singleton<DataManager>.Instance.GetDBKey("PayKeyLogCandyDay_BUYLB10") == 0)
				{
					AddOpen();
					Singleton<DataManager>.Instance.iSaleKey = 10;
					SetLogiclast(2);
					UI.Instance.OpenPanel(UIPanelType.SaleChina);
					break;
				}
				if ((i == 3 || i == 6) && Singleton<DataManager>.Instance.GetDBKey("PayKeyLogCandyDay_BUYLB9") == 0)
				{
					AddOpen();
					SetLogiclast(3);
					Singleton<DataManager>.Instance.iSaleKey = 9;
					UI.Instance.OpenPanel(UIPanelType.SaleChina);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Increments today's sale counter. openChinaUI stops at 5 and OpenChinaLogic stops at 2.
	/// </summary>
	public void AddOpen()
	{
		string nowTime_Day = Util.GetNowTime_Day();
		int dBKey = Singleton<DataManager>.Instance.GetDBKey("OpenChinaLogic1" + nowTime_Day);
		Singleton<DataManager>.Instance.SaveDBKey("OpenChinaLogic1" + nowTime_Day, dBKey + 1);
	}

	/// <summary>
	/// Keeps the two latest sale indices. A call made while last1 is 0 only fills last1. Calls with
	/// 1, 2 and 3 leave (last1, last2) as (1, 0), then (2, 1), then (3, 2).
	/// </summary>
	private void SetLogiclast(int index)
	{
		if (Singleton<DataManager>.Instance.GetDBKey("OpenChinaLogiclast1") == 0)
		{
			Singleton<DataManager>.Instance.SaveDBKey("OpenChinaLogiclast1", index);
			return;
		}
		Singleton<DataManager>.Instance.SaveDBKey("OpenChinaLogiclast2", Singleton<DataManager>.Instance.GetDBKey("OpenChinaLogiclast1"));
		Singleton<DataManager>.Instance.SaveDBKey("OpenChinaLogiclast1", index);
	}

	public void CheckVip()
	{
	}

	/// <summary>
	/// Each key counts 0 to 3 and wraps. It returns true only when the stored value is 0 (and
	/// stores 1), so it answers true once every four calls: stored 0→true, 1→false, 2→false,
	/// 3→false and back to 0.
	/// </summary>
	public bool GetOpenCount(int i)
	{
		int num = Singleton<DataManager>.Instance.GetDBKey("DB_MapCount_" + i);
		if (num == 0)
		{
			num++;
			Singleton<DataManager>.Instance.SaveDBKey("DB_MapCount_" + i, num);
			return true;
		}
		if (++num == 4)
		{
			num = 0;
		}
		Singleton<DataManager>.Instance.SaveDBKey("DB_MapCount_" + i, num);
		return false;
	}

	public void OpenSign()
	{
	}

	private IEnumerator IEOpenSig()
	{
		yield return new WaitForSeconds(1f);
	}

	public void LevelMapUpdate()
	{
	}

	private void RePlay()
	{
	}

	/// <summary>
	/// Unlike ShowSkillIcon, this also sets a count of 1 and opens the FreeDrops panel at once.
	/// </summary>
	public void ShowSkillIconForSuperSaleUI(int iSkillID)
	{
		Singleton<DataManager>.Instance.FreeDropsID = iSkillID;
		Singleton<DataManager>.Instance.FreeDropsCount = 1;
		UI.Instance.OpenPanel(UIPanelType.FreeDrops);
	}

	public void CheckFaceBookAskList()
	{
		int dBKey = Singleton<DataManager>.Instance.GetDBKey("DB_FacebookLogin", 0);
		if (global::Facebook.Unity.FB.IsLoggedIn)
		{
			// Runs only when logged in. Errors and empty responses are ignored.
			global::Facebook.Unity.FB.API("/me/apprequests", HttpMethod.GET, delegate(IGraphResult result)
			{
				if (!string.IsNullOrEmpty(result.Error) || string.IsNullOrEmpty(result.RawResult))
				{
					return;
				}
				JsonData jsonData = JsonMapper.ToObject(result.RawResult);
				for (int i = 0; i < jsonData["data"].Count; i++)
				{
					FaceBookMessage fbms;
					fbms.id = jsonData["data"][i]["id"].ToString();
					fbms.from_id = jsonData["data"][i]["from"]["id"].ToString();
					fbms.from_name = jsonData["data"][i]["from"]["name"].ToString();
					fbms.message = jsonData["data"][i]["message"].ToString();
					fbms.created_time = jsonData["data"][i]["created_time"].ToString();
					Debug.Log("Map _FaceBookMessage.message = " + fbms.message);
					// For each request that carries the ask text, a successful SendLoveList
					// deletes the request. A false result sets DB_FacebookLogin to 1, opens the
					// Lives panel and stops the loop.
					if (fbms.message == FaceBookApi.FacebookAskString)
					{
						Debug.Log("Map 1 _FaceBookMessage.message = " + fbms.message);
						if (FaceBookApi.Action.SendLoveList(fbms.from_id))
						{
							global::Facebook.Unity.FB.API(fbms.id, HttpMethod.DELETE, delegate
							{
							});
						}
						else
						{
							Singleton<DataManager>.Instance.SaveDBKey("DB_FacebookLogin", 1);
							UI.Instance.OpenPanel(UIPanelType.Lives);
							return;
						}
					}
				}
			});
		}
	}

	public IEnumerator IEOpenSignChinaUI()
	{
		yield return new WaitForSeconds(0.2f);
		UI.Instance.OpenPanel(UIPanelType.SaleChina);
	}

	/// <summary>
	/// A dbVipOpenTime of 0 means no VIP. Otherwise dbVipCloseTime is compared with
	/// Util.GetNowTime. On expiry, GuoQiVip is called, and on Android with b_isGoolge set, queryVip
	/// is invoked on the current activity.
	/// </summary>
	private void checkVipState()
	{
		int dBKey = Singleton<DataManager>.Instance.GetDBKey("dbVipOpenTime");
		if (dBKey == 0)
		{
			Singleton<DataManager>.Instance.bvip = false;
		}
		else
		{
			int now = Util.GetNowTime();
			int dBKey2 = Singleton<DataManager>.Instance.GetDBKey("dbVipCloseTime");
			if (dBKey2 > now)
			{
				Singleton<DataManager>.Instance.bvip = true;
			}
			else
			{
				PayManager.pay.GuoQiVip();
				if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge)
				{
					new AndroidJavaClass("com.unity3d.player.UnityPlayer");
					AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
					AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
					androidJavaObject.Call("queryVip");
				}
			}
		}
	}

	/// <summary>
	/// CnVipOverTime is compared with Util.GetNowTime. An active VIP sets ResTime to 150 and
	/// iLoveMaxAll to 35. A key of 0 or a past time sets 300 and 30.
	/// </summary>
	public void checkVipStateCN()
	{
		int dBKey = Singleton<DataManager>.Instance.GetDBKey("CnVipOverTime");
		if (dBKey == 0)
		{
			Singleton<DataManager>.Instance.bvipcn = false;
			Singleton<LevelManager>.Instance.ResTime = 300;
			Singleton<DataManager>.Instance.iLoveMaxAll = 30;
			return;
		}
		int now = Util.GetNowTime();
		int dBKey2 = Singleton<DataManager>.Instance.GetDBKey("CnVipOverTime");
		if (dBKey2 > now)
		{
			Singleton<DataManager>.Instance.bvipcn = true;
			Singleton<LevelManager>.Instance.ResTime = 150;
			Singleton<DataManager>.Instance.iLoveMaxAll = 35;
		}
		else
		{
			Singleton<DataManager>.Instance.bvipcn = false;
			Singleton<LevelManager>.Instance.ResTime = 300;
			Singleton<DataManager>.Instance.iLoveMaxAll = 30;
		}
	}
}
