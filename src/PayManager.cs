using UnityEngine;
using System.Collections.Generic;

// Store purchases, rewarded videos and Google Play achievements, handed on to the Android activity; ResultPay and VideoCallBack grant what a paid purchase or a watched video gives.
public class PayManager : MonoBehaviour
{
	public static PayManager pay;

	void Awake()
	{
		pay = this;
		DontDestroyOnLoad(gameObject);
	}

	void Call(string method, params object[] args)
	{
		Debug.Log("PayManager." + method + " " + string.Join(",", args));
		if (Application.platform == RuntimePlatform.Android)
		{
			new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity").Call(method, args);
		}
	}

	public void Pay(string key) { Call("Pay", key); }

	public void PayChina(string key) { Call("PayChina", key); }

	public void showVideo(string key) { Call("showVideo", key); }

	public void Updatachengjiu() { Call("Updatachengjiu", Singleton<UserManager>.Instance.iNowPassLevelID); }

	public void UpdataPaiHangeBange() { Call("UpdataPaiHangeBange", Singleton<DataManager>.Instance.GetDBKey("DB_NowPssscore", 0)); }

	public void Updatechengjiucombo(int combo) { Call("Updatechengjiucombo", combo); }

	public void GuoQiVip() { Singleton<DataManager>.Instance.bvip = false; }

	// A paid store purchase: the goods of the key, the first top-up and the purchase analytics.
	public void ResultPay(string key)
	{
		int gold = Singleton<UserManager>.Instance.getGold();
		PayGive(key);
		Singleton<DataManager>.Instance.SaveDBKey("DBbFirstBuy", 1);
		Singleton<UserManager>.Instance.addTopUpCount();
		GameController.Instance.upIAPDataForFirebase(gold, Singleton<UserManager>.Instance.getGold(), key);
		if (LevelSceneUI.action)
		{
			LevelSceneUI.action.RefreshUI();
		}
	}

	// The goods of a pay key (the gold and infinite-lives minutes of its BuyGold row, or a pack's items of its PayGold row), logged as bought.
	public void PayGive(string key)
	{
		foreach (Dictionary<string, string> row in Singleton<DataManager>.Instance.dDataBuyGold.Values)
		{
			if (row["PayKey"] == key)
			{
				Singleton<UserManager>.Instance.addGold(int.Parse(row["iNum"]));
				if (int.Parse(row["unlimitedlives"]) > 0)
				{
					Singleton<UserManager>.Instance.AddLoveInfinite(int.Parse(row["unlimitedlives"]) / 60f);
				}
			}
		}
		Dictionary<string, string> pack;
		if (Singleton<DataManager>.Instance.dDataPayGold.TryGetValue(key, out pack) && pack["icon"] != string.Empty)
		{
			string[] icons = pack["icon"].Split('|');
			string[] counts = pack["inumber1"].Split('|');
			for (int i = 0; i < icons.Length; i++)
			{
				buyForIDSendRewardNoShow(int.Parse(icons[i]), int.Parse(counts[i]));
			}
		}
		Singleton<DataManager>.Instance.SaveDBKey("PayKeyLog" + key, 1);
	}

	// A rewarded video has been watched to the end.
	public void VideoCallBack(string key)
	{
		Debug.Log("PayManager.VideoCallBack " + key);
		switch (key)
		{
		case "FreePower":
		case "google":
			Singleton<UserManager>.Instance.RewordPower();
			break;
		case "loseBuyStep":
			LoseBuyStepPanel.panel.VideoBuyFree();
			break;
		case "winPlay":
			PassLevel.action.ResAdForWinUI();
			break;
		case "lottery":
			LotteryPanel.panel.ActivateTheLuckyDraw();
			break;
		case "BoxFree":
			SpecialAwardsPanel.panel.Award();
			break;
		case "LosePanel":
			Singleton<DataManager>.Instance.bSelectPlaySkill3 = true;
			Reward(11, 1);
			break;
		case "AdFree":
			int n = Singleton<DataManager>.Instance.GetDBKey("db_AwardCatalogueNumber", 0) % 9 + 1;
			Dictionary<string, string> row = Singleton<DataManager>.Instance.dDataAwardCatalogue[n.ToString()];
			Singleton<DataManager>.Instance.SaveDBKey("db_AwardCatalogueNumber", n);
			Reward(int.Parse(row["icon"]), int.Parse(row["inumber1"]));
			Singleton<UserManager>.Instance.SetAdCoolingTime();
			LevelSceneUI.action.LoadAdNeedTime();
			break;
		}
	}

	void Reward(int id, int count)
	{
		buyForIDSendRewardNoShow(id, count);
		BaseUIAnimation.action.ShowProp(new List<int> { id }, new List<int> { count });
	}

	// Grants count of item id (the ids of the boosters_icon_ sprites) without the reward popup.
	public void buyForIDSendRewardNoShow(int id, int count)
	{
		UserManager user = Singleton<UserManager>.Instance;
		if (id < 6 || (id >= 9 && id <= 11))
		{
			user.SendRewardSkill(0, count, (Put_SkillType)(id < 6 ? id : id - 3));
		}
		else if (id == 6 || id == 15)
		{
			user.addGold(count);
		}
		else if (id == 7)
		{
			user.addPower(count);
		}
		else if (id == 8 || id == 14)
		{
			user.AddLoveInfinite(0.5f * count);
		}
		else if (id == 12)
		{
			user.AddLove1(count);
		}
		else if (id == 13)
		{
			user.AddLove5(count);
		}
	}
}
