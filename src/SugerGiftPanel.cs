/*
 * The buy button passes the sugar gift product ID to PayManager.pay.Pay; InitUI only registers the
 * instance in the static panel field.
 */
using UnityEngine;
using UnityEngine.UI;


public class SugerGiftPanel : SugerGiftPanelBase {
    public static SugerGiftPanel panel;

	public void candy2(){
	}

    public override void InitUI() {
        SugerGiftPanel.panel = this;
    }

    public override void OnBuyButton() {
        PayManager.pay.Pay("CandyGoogle_SugarGift");
    }

}
