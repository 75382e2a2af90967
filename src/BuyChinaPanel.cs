/*
 * Runs a three-tab shop. InitBuyUI clones the DaojuSon template nine times with types "1" to "9",
 * and ClickBtnSelect switches tabs by swapping the button sprites and title outline colours.
 * InitUI opens the tab stored in DataManager.iSelectBuyChinaType and then resets that field to 2,
 * so a later opening shows tab 2 unless a caller sets the field again. Buttons route either to
 * Pay, which passes a product key to PayManager, or to Buy, which spends gold when
 * InitGame.isChina is set.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class BuyChinaPanel : BuyChinaPanelBase
{
	public static BuyChinaPanel panel;

	public GameObject[] BtnList;

	public GameObject[] PanelList;

	public Text[] Titletext;

	public Sprite[] btnSprite;

	public GameObject DaojuSon;

	public GameObject DaojuSonF;

	public override void InitUI()
	{
		panel = this;
		InitBuyUI();
		// The stored tab is read before the reset on the next line; swapping the two lines would
		// discard the caller's choice.
		ClickBtnSelect(Singleton<DataManager>.Instance.iSelectBuyChinaType);
		Singleton<DataManager>.Instance.iSelectBuyChinaType = 2;
	}

	public void InitBuyUI()
	{
		for (int i = 1; i <= 9; i++)
		{
			GameObject obj = UnityEngine.Object.Instantiate(DaojuSon);
			obj.transform.SetParent(DaojuSonF.transform, false);
			obj.SetActive(true);
			BuyChinaDaoju component = obj.GetComponent<BuyChinaDaoju>();
			component.SetType(i.ToString());
		}
	}

	public void ClickBtnSelect(int index)
	{
		// Indexes 0 to 2 cover the three tab buttons. The selected one gets btnSprite[1] and a
		// blue outline, and the others get btnSprite[0] and an orange outline.
		for (int i = 0; i <= 2; i++)
		{
			if (index == i)
			{
				PanelList[i].gameObject.SetActive(true);
				BtnList[i].GetComponent<Image>().sprite = btnSprite[1];
				((Shadow)Titletext[i].GetComponent<Outline>()).effectColor = new Color(28f / 255f, 177f / 255f, 237f / 255f);
			}
			else
			{
				PanelList[i].gameObject.SetActive(false);
				BtnList[i].GetComponent<Image>().sprite = btnSprite[0];
				((Shadow)Titletext[i].GetComponent<Outline>()).effectColor = new Color(250f / 255f, 144f / 255f, 9f / 255f);
			}
		}
		// Tab 2 has two alternative pages, PanelList[2] and PanelList[3]. Both are hidden first
		// and at most one is shown again, so PanelList needs four entries.
		PanelList[2].gameObject.SetActive(false);
		PanelList[3].gameObject.SetActive(false);
		if (index == 2)
		{
			// A nonzero "DBbFirstBuy" value shows page 3, while zero, the default passed to
			// GetDBKey, shows page 2.
			if (bFirstBuy())
			{
				PanelList[2].gameObject.SetActive(false);
				PanelList[3].gameObject.SetActive(true);
			}
			else
			{
				PanelList[2].gameObject.SetActive(true);
				PanelList[3].gameObject.SetActive(false);
			}
		}
	}

	private bool bFirstBuy()
	{
		int dBKey = Singleton<DataManager>.Instance.GetDBKey("DBbFirstBuy", 0);
		if (dBKey == 0)
		{
			return false;
		}
		return true;
	}

	public void Pay(string key)
	{
		PayManager.pay.PayChina(key);
	}

	public void Buy(string key)
	{
		Debug.Log("key=" + key);
		// Outside isChina this does nothing. The price comes from the "money" column of
		// dDataPayGoldChina. If gold is below the price the call returns quietly; otherwise the
		// gold is deducted before PayGive grants the key and the level UI refreshes.
		if (InitGame.isChina)
		{
			int num = int.Parse(Singleton<DataManager>.Instance.dDataPayGoldChina[key]["money"]);
			if (Singleton<UserManager>.Instance.getGold() < num)
			{
				return;
			}
			Singleton<UserManager>.Instance.delGold(num);
			PayManager.pay.PayGive(key);
			LevelSceneUI.action.RefreshUI();
		}
	}

	public override void OnS_lbButton()
	{
		Buy("CandyDay_LB1");
	}

	public override void OnS_lbButton2()
	{
		Buy("CandyDay_LB2");
	}

	public override void OnS_lbButton3()
	{
		Buy("CandyDay_LB3");
	}

	public override void OnS_btnButton()
	{
		Pay("CandyDay_1");
	}

	public override void OnS_btnButton1()
	{
		Pay("CandyDay_2");
	}

	public override void OnS_btnButton2()
	{
		Pay("CandyDay_3");
	}

	public override void OnS_btnButton3()
	{
		Pay("CandyDay_4");
	}

	public override void OnS_btnButton4()
	{
		Pay("CandyDay_5");
	}

	public override void OnS_btnButton5()
	{
		Pay("CandyDay_6");
	}

	/// <summary>
	/// The zs2 buttons send the same keys as the btn buttons; for example, both OnS_btnButton and
	/// OnS_zs2Button pay "CandyDay_1".
	/// </summary>
	public override void OnS_zs2Button()
	{
		Pay("CandyDay_1");
	}

	public override void OnS_zs2Button1()
	{
		Pay("CandyDay_2");
	}

	public override void OnS_zs2Button2()
	{
		Pay("CandyDay_3");
	}

	public override void OnS_zs2Button3()
	{
		Pay("CandyDay_4");
	}

	public override void OnS_zs2Button4()
	{
		Pay("CandyDay_5");
	}

	public override void OnS_zs2Button5()
	{
		Pay("CandyDay_6");
	}

	public override void OnS_TButton()
	{
		ClickBtnSelect(0);
	}

	public override void OnS_TButton1()
	{
		ClickBtnSelect(1);
	}

	public override void OnS_TButton2()
	{
		ClickBtnSelect(2);
	}

	public override void OnExit()
	{
		// When leaving during the game scene, the skill icons on the game panel are reset if that
		// panel exists.
		if (Singleton<DataManager>.Instance.ChangeSceneType == EnumSceneType.GameScene)
		{
			if (GamePanelUI.action != null)
			{
				GamePanelUI.action.ResetSkillIconAll();
			}
		}
	}
}
