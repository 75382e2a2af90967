/*
 * Builds a twelve-slot inventory grid from the player's item counts and timed skill entries, and
 * shows a short-lived detail popup when a slot is tapped. Res gathers parallel lists of icon ids
 * and amounts. On a rerun it destroys the previous slot objects, then clones the DaojuObj template
 * twelve times under DaojuObjF and hands each clone its pair or an empty (0, 0) pair. ShowRemark,
 * IEHideRemark and the use handlers share bRShow, icon_ and _beibaoScript_ to open, time out and
 * close the popup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class BeiBaoPanel : BeiBaoPanelBase
{
	public static BeiBaoPanel panel;

	public GameObject RemarkObk;

	public Text RemarkName;

	public Text RemarkRemark;

	public Image Icon;

	private GameObject[] DaojuObj_ = new GameObject[12];

	public GameObject DaojuObj;

	public GameObject DaojuObjF;

	public GameObject useBtn;

	private bool bres;

	public beibaoScript _beibaoScript_;

	public int icon_;

	public bool bRShow;

	public override void InitUI()
	{
		panel = this;
		Res();
	}

	public void Res()
	{
		// list holds icon ids and list2 the amounts at the same index. Ids 1-5 and 9-13 come from
		// UserManager counts, and ids 101-112 come from the timed entries below.
		List<int> list = new List<int>();
		List<int> list2 = new List<int>();
		if (Singleton<UserManager>.Instance.getSkill_spoon(true) > 0)
		{
			list.Add(1);
			list2.Add(Singleton<UserManager>.Instance.getSkill_spoon(false));
		}
		if (Singleton<UserManager>.Instance.getSkill_xipai(true) > 0)
		{
			list.Add(2);
			list2.Add(Singleton<UserManager>.Instance.getSkill_xipai(false));
		}
		if (Singleton<UserManager>.Instance.getSkill_brush(true) > 0)
		{
			list.Add(3);
			list2.Add(Singleton<UserManager>.Instance.getSkill_brush(false));
		}
		if (Singleton<UserManager>.Instance.getSkill_dropper(true) > 0)
		{
			list.Add(4);
			list2.Add(Singleton<UserManager>.Instance.getSkill_dropper(false));
		}
		if (Singleton<UserManager>.Instance.getSkill_cream(true) > 0)
		{
			list.Add(5);
			list2.Add(Singleton<UserManager>.Instance.getSkill_cream(false));
		}
		if (Singleton<UserManager>.Instance.getSkill_play(1, true) > 0)
		{
			list.Add(9);
			list2.Add(Singleton<UserManager>.Instance.getSkill_play(1, false));
		}
		if (Singleton<UserManager>.Instance.getSkill_play(2, true) > 0)
		{
			list.Add(10);
			list2.Add(Singleton<UserManager>.Instance.getSkill_play(2, false));
		}
		if (Singleton<UserManager>.Instance.getSkill_play(3, true) > 0)
		{
			list.Add(11);
			list2.Add(Singleton<UserManager>.Instance.getSkill_play(3, false));
		}
		if (Singleton<UserManager>.Instance.getLove1() > 0)
		{
			list.Add(12);
			list2.Add(Singleton<UserManager>.Instance.getLove1());
		}
		if (Singleton<UserManager>.Instance.getLove5() > 0)
		{
			list.Add(13);
			list2.Add(Singleton<UserManager>.Instance.getLove5());
		}
		for (int i = 1; i <= 12; i++)
		{
			// Timed entries are stored as comma-separated numbers, and an empty string means there
			// are none for this slot number.
			string dBKey = Singleton<DataManager>.Instance.GetDBKey("DB_Skill_Count_Time_" + i, string.Empty);
			if (!(dBKey != string.Empty))
			{
				continue;
			}
			for (int j = 0; j < dBKey.Split(',').Length; j++)
			{
				string text = dBKey.Split(',')[j];
				// Pieces of three characters or fewer are skipped, so empty pieces from stray
				// commas do not reach int.Parse.
				if (text.Length <= 3)
				{
					continue;
				}
				int num = int.Parse(text);
				// The amount is the stored value minus the current time, and only values above 60
				// are listed. For example, a stored value 90 above Util.GetNowTime() adds id i +
				// 100 with amount 90.
				num -= Util.GetNowTime();
				if (num > 60)
				{
					list.Add(i + 100);
					list2.Add(num);
				}
			}
		}
		// bres records that slots already exist, so a second Res call destroys the earlier twelve
		// clones before creating new ones.
		if (bres)
		{
			for (int k = 1; k <= 12; k++)
			{
				UnityEngine.Object.Destroy(DaojuObj_[k - 1]);
			}
		}
		for (int l = 1; l <= 12; l++)
		{
			DaojuObj_[l - 1] = UnityEngine.Object.Instantiate(DaojuObj);
			DaojuObj_[l - 1].transform.SetParent(DaojuObjF.transform, false);
			DaojuObj_[l - 1].SetActive(true);
			beibaoScript component = DaojuObj_[l - 1].GetComponent<beibaoScript>();
			// Items beyond the twelfth collected get no slot, and slots past the end of the list
			// are shown empty through SetIcon(0, 0).
			if (list.Count > l - 1)
			{
				component.SetIcon(list[l - 1], list2[l - 1]);
			}
			else
			{
				component.SetIcon(0, 0);
			}
		}
		bres = true;
	}

	/// <summary>
	/// Only ids 12 and 13 act here, calling Res on the tapped slot with 1 or 5. The popup and its
	/// use button are hidden for any id.
	/// </summary>
	public void UseLove()
	{
		if (icon_ == 12)
		{
			_beibaoScript_.Res(1);
		}
		if (icon_ == 13)
		{
			_beibaoScript_.Res(5);
		}
		bRShow = false;
		RemarkObk.SetActive(false);
		useBtn.SetActive(false);
	}

	public void ShowRemark(beibaoScript beibaoScript_, string str1, string str2, int icon)
	{
		_beibaoScript_ = beibaoScript_;
		RemarkName.text = str1;
		RemarkRemark.text = str2;
		icon_ = icon;
		Icon.sprite = Util.GetResourcesSprite("Img/ShowIcon/boosters_icon_" + icon, 284, 200);
		// While a popup is open, a new tap still updates the text, icon and icon_, but it does not
		// restart the timer or change the use button.
		if (bRShow)
		{
			Debug.Log("bRShow return");
			return;
		}
		if (icon_ == 12 || icon_ == 13)
		{
			useBtn.SetActive(true);
		}
		else
		{
			useBtn.SetActive(false);
		}
		RemarkObk.SetActive(true);
		bRShow = true;
		StartCoroutine(IEHideRemark());
	}

	/// <summary>
	/// Waits up to 2.1 seconds (one wait plus twenty, 0.1 seconds each) while bRShow stays true. If
	/// a use handler clears bRShow first, the remaining steps finish without waiting and nothing is
	/// hidden again.
	/// </summary>
	private IEnumerator IEHideRemark()
	{
		if (bRShow)
		{
			yield return new WaitForSeconds(0.1f);
		}
		for (int i = 0; i < 20; i++)
		{
			if (bRShow)
			{
				yield return new WaitForSeconds(0.1f);
			}
		}
		if (bRShow)
		{
			bRShow = false;
			RemarkObk.SetActive(false);
			useBtn.SetActive(false);
		}
	}

	/// <summary>
	/// Runs the same steps as UseLove, reached through the base class button hook.
	/// </summary>
	public override void OnUseBtn()
	{
		if (icon_ == 12)
		{
			_beibaoScript_.Res(1);
		}
		if (icon_ == 13)
		{
			_beibaoScript_.Res(5);
		}
		bRShow = false;
		RemarkObk.SetActive(false);
		useBtn.SetActive(false);
	}
}
