/*
 * A panel whose pay button requests the second fixed product from PayManager; InitUI only stores
 * the instance in the static panel field.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class BuyDaojuLb2Panel : BuyDaojuLb2PanelBase
{
	public static BuyDaojuLb2Panel panel;

	public void candy2()
	{
	}

	public override void InitUI()
	{
		panel = this;
	}

	public override void OnPayButton()
	{
		int dBKey = Singleton<DataManager>.Instance.GetDBKey("PayKeyLogCandyGoogleLB2", 0);
		PayManager.pay.Pay("CandyGoogleLB2");
	}
}
