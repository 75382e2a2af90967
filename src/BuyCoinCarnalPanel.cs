/*
 * Shows a tiered discount offer based on the stored "DB_huoDongStar_" count, and OnPayButton picks
 * the matching product from the same count. The thresholds 10, 20, 45, 60 and 70 appear in both
 * methods, so changing a tier means editing both.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class BuyCoinCarnalPanel : BuyCoinCarnalPanelBase
{
	public static BuyCoinCarnalPanel panel;

	public Image RebateImage;

	public Sprite rebate1;

	public Sprite rebate2;

	public Sprite rebate3;

	public Sprite rebate4;

	public Sprite rebate5;

	public Sprite rebate6;

	public Text Allcount;

	public Text ZKText;

	public Text payText;

	public GameObject zkOBJ;

	public void candy2()
	{
	}

	public override void InitUI()
	{
		panel = this;
		int dBKey = Singleton<DataManager>.Instance.GetDBKey("DB_huoDongStar_", 0);
		Allcount.text = dBKey + string.Empty;
		// The checks run in ascending order without else, so the last threshold met wins. A count
		// of 50 passes 0, 10, 20 and 45 and ends with rebate4, "50%off" and "$10.00"; a negative
		// count sets only the count text.
		if (dBKey >= 0)
		{
			RebateImage.sprite = rebate1;
			zkOBJ.SetActive(false);
			payText.text = "$20.00";
		}
		if (dBKey >= 10)
		{
			RebateImage.sprite = rebate2;
			zkOBJ.SetActive(true);
			ZKText.text = "20%off";
			payText.text = "$16.00";
		}
		if (dBKey >= 20)
		{
			RebateImage.sprite = rebate3;
			zkOBJ.SetActive(true);
			ZKText.text = "30%off";
			payText.text = "$14.00";
		}
		if (dBKey >= 45)
		{
			RebateImage.sprite = rebate4;
			zkOBJ.SetActive(true);
			ZKText.text = "50%off";
			payText.text = "$10.00";
		}
		if (dBKey >= 60)
		{
			RebateImage.sprite = rebate5;
			zkOBJ.SetActive(true);
			ZKText.text = "60%off";
			payText.text = "$8.00";
		}
		if (dBKey >= 70)
		{
			RebateImage.sprite = rebate6;
			zkOBJ.SetActive(true);
			ZKText.text = "75%off";
			payText.text = "$5.00";
		}
	}

	public override void OnPayButton()
	{
		int dBKey = Singleton<DataManager>.Instance.GetDBKey("DB_huoDongStar_", 0);
		// The nested checks select the same tiers as InitUI. A count of 50 passes the 45 check,
		// fails the 60 check and pays the product ending in 03, while a negative count pays
		// nothing.
		if (dBKey >= 0)
		{
			if (dBKey >= 10)
			{
				if (dBKey >= 20)
				{
					if (dBKey >= 45)
					{
						if (dBKey >= 60)
						{
							if (dBKey >= 70)
							{
								PayManager.pay.Pay("CandyGoogleCoinsDay05");
							}
							else
							{
								PayManager.pay.Pay("CandyGoogleCoinsDay04");
							}
						}
						else
						{
							PayManager.pay.Pay("CandyGoogleCoinsDay03");
						}
					}
					else
					{
						PayManager.pay.Pay("CandyGoogleCoinsDay02");
					}
				}
				else
				{
					PayManager.pay.Pay("CandyGoogleCoinsDay01");
				}
			}
			else
			{
				PayManager.pay.Pay("CandyGoogleCoinsDay00");
			}
		}
	}
}
