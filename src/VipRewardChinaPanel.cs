/*
 * Grants a daily VIP gold reward. InitUI clears two DataManager flags. The button grants 15 gold
 * once per day; otherwise it closes the panel after a delay.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using DG.Tweening;

public class VipRewardChinaPanel : VipRewardChinaPanelBase {


	public static VipRewardChinaPanel panel;

	public override void InitUI()
	{
        panel = this;
		Singleton<DataManager>.Instance.OpenVipTemp = false;
		Singleton<DataManager>.Instance.bBuyok = false;
	}

	public override void OnRetrytBtn()
	{
		// The key carries the day string, so the first press that day saves 1, adds 15 gold and
		// spawns gold icons, and later presses just close after 1.5 s.
		int DB_RewardChinaVIP = Singleton<DataManager>.Instance.GetDBKey ("DB_RewardChinaVIP_" + Util.GetNowTime_Day(), 0);
		if (DB_RewardChinaVIP == 1) {
			StartCoroutine (IECLOSE ());
			return;
		}else{
			Singleton<DataManager> .Instance.SaveDBKey ("DB_RewardChinaVIP_" + Util.GetNowTime_Day(), 1);
			Singleton<UserManager>.Instance.addGold (15);
			StartCoroutine (LevelSceneUI.action.CreateGoldIcon (15));
			UI.Instance.ClosePanel (true, false);
		}
	}

	IEnumerator IECLOSE()
	{
		yield return new WaitForSeconds (1.5f);
		UI.Instance.ClosePanel (true, false);
	}
}
