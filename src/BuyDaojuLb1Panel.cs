/*
 * A panel whose pay button requests one fixed product from PayManager; InitUI only stores the
 * instance in the static panel field.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class BuyDaojuLb1Panel : BuyDaojuLb1PanelBase
{
	public static BuyDaojuLb1Panel panel;

	public void candy2()
	{
	}

	public override void InitUI()
	{
		panel = this;
	}

	public override void OnPayButton()
	{
		int dBKey = Singleton<DataManager>.Instance.GetDBKey("PayKeyLogCandyGoogleLB1", 0);
		PayManager.pay.Pay("CandyGoogleLB1");
	}
}
