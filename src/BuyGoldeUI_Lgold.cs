/*
 * Shows one gold purchase offer and starts or completes its payment. InitGoldUI reads one row of
 * DataManager's dDataBuyGold table by index and fills in the price, amount texts, hours label and
 * icon. It also stores the row's pay key in the hidden PayKeyTextObj, which is the only link to
 * the payment step, so InitGoldUI must run before Pay. Pay waits for the button animation and then
 * runs CallPay. CallPay either starts a purchase through PayManager.pay.Pay or, when isok is set,
 * reports the result for one of six known pay keys.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;

public class BuyGoldeUI_Lgold : MonoBehaviour {  
    //-------------------------
    //-------------------------  
    public GameObject Pay_Btn; 
    /// <summary>
    /// Sprites chosen by the row's iconType column, parsed as an integer index, so the array needs
    /// an entry for every iconType value in the table.
    /// </summary>
    public Sprite[] liCon;
    public GameObject IconObj;
    public Text MMoney;
    public Text Sremark;  
    public GameObject SaleObj;
    public List<GameObject> LBuyGoldeUI_Huodong;     
    /// <summary>
    /// Hidden text that carries the current offer's pay key from InitGoldUI to CallPay.
    /// </summary>
    public Text PayKeyTextObj; 
    /// <summary>
    /// When true, the next CallPay reports a result for the stored pay key instead of starting a
    /// new purchase; a matching branch sets it back to false.
    /// </summary>
    public bool isok=false;

	public Text GBnumberText;
    public Text LivenumberText;
    //-------------------------
    public void candy2() { }
    //-------------------------
    void Start () {        
	}   
    //-------------------------
    public void Pay()
	{ 
		// The delay lets the button animation play before the payment logic runs.
		StartCoroutine(CallPay(DataManager.btnAnimationTime));
	}
    //-------------------------
    public void CloseFirstSendPower() { }
    //-------------------------
    IEnumerator CallPay(float time)
    { 
        yield return new WaitForSeconds (time);
        // Two paths: with isok set, the key is matched against six fixed pay keys; otherwise a new
        // purchase is started for whatever key is stored.
        if (isok == true)
        {
            // Every branch clears isok and each later branch tests isok first, so at most one of
            // these blocks runs per call; a key matching none of them leaves isok true.
            if (isok&&PayKeyTextObj.text == "CandyDay_199_01")
            {
                PayManager.pay.ResultPay("CandyDay_199_01");
				int resgb=Singleton<DataManager>.Instance.GetDBKey ("db_BuyGold199",0);
				// Writes 0 under the db key for this price tier, for example "db_BuyGold199" for
				// "CandyDay_199_01".
				Singleton<DataManager>.Instance.SaveDBKey("db_BuyGold199",0);
				resgb=Singleton<DataManager>.Instance.GetDBKey ("db_BuyGold199",0);
				isok = false;
            } 
			if(isok&&PayKeyTextObj.text == "CandyDay_499_01")
			{
                PayManager.pay.ResultPay("CandyDay_499_01");
				int resgb=Singleton<DataManager>.Instance.GetDBKey ("db_BuyGold499",0);
				Singleton<DataManager>.Instance.SaveDBKey("db_BuyGold499",0);
				resgb=Singleton<DataManager>.Instance.GetDBKey ("db_BuyGold499",0);
				isok = false;
			}
			if(isok&&PayKeyTextObj.text == "CandyDay_999_01")
			{
                PayManager.pay.ResultPay("CandyDay_999_01");
				int resgb=Singleton<DataManager>.Instance.GetDBKey ("db_BuyGold999",0);
				Singleton<DataManager>.Instance.SaveDBKey("db_BuyGold999",0);
				resgb=Singleton<DataManager>.Instance.GetDBKey ("db_BuyGold999",0);
				isok = false;
            }
            //1999
            if (isok && PayKeyTextObj.text == "CandyDay_1999_01")
            {
                PayManager.pay.ResultPay("CandyDay_1999_01");
                int resgb = Singleton<DataManager>.Instance.GetDBKey("db_BuyGold1999", 0);
                Singleton<DataManager>.Instance.SaveDBKey("db_BuyGold1999", 0);
                resgb = Singleton<DataManager>.Instance.GetDBKey("db_BuyGold1999", 0);
                isok = false;
            }
            //4999
            if (isok && PayKeyTextObj.text == "CandyDay_4999_01")
            {
                PayManager.pay.ResultPay("CandyDay_4999_01");
                int resgb = Singleton<DataManager>.Instance.GetDBKey("db_BuyGold4999", 0);
                Singleton<DataManager>.Instance.SaveDBKey("db_BuyGold4999", 0);
                resgb = Singleton<DataManager>.Instance.GetDBKey("db_BuyGold4999", 0);
                isok = false;
            }
            //9999
            if (isok && PayKeyTextObj.text == "CandyDay_9999_01")
            {
                PayManager.pay.ResultPay("CandyDay_9999_01");
                int resgb = Singleton<DataManager>.Instance.GetDBKey("db_BuyGold9999", 0);
                Singleton<DataManager>.Instance.SaveDBKey("db_BuyGold9999", 0);
                resgb = Singleton<DataManager>.Instance.GetDBKey("db_BuyGold9999", 0);
                isok = false;
            }
        }
		else
		{ 
            // Passes the stored key to the payment manager; an empty key is passed as is.
            PayManager.pay.Pay(PayKeyTextObj.text.ToString());
		}
		// Logs the key on both paths.
		Debug.Log (PayKeyTextObj.text.ToString());
    }
    //-------------------------
    public void InitGoldUI(int index)
    {
        gameObject.SetActive(true); 
        // Rows are keyed by the index as a string, so index 3 reads row "3"; an index with no row
        // throws.
        string iNum = Singleton<DataManager>.Instance.dDataBuyGold[index.ToString()]["iNum"];
        string iMoney = null;
        string remark = Singleton<DataManager>.Instance.dDataBuyGold[index.ToString()]["remark"];

        if (InitGame.isChina == true)
        {
            remark = Singleton<DataManager>.Instance.dDataBuyGold[index.ToString()]["remarkcn"];
        }

        string iconType = Singleton<DataManager>.Instance.dDataBuyGold[index.ToString()]["iconType"];
        string PayKey = Singleton<DataManager>.Instance.dDataBuyGold[index.ToString()]["PayKey"];
        string tip = Singleton<DataManager>.Instance.dDataBuyGold[index.ToString()]["tip"];
        // Without a loaded price dictionary the price falls back to the table's EnglishiMoney
        // text.
        if (Singleton<DataManager>.Instance.CommodityPricesDic == null)
        {
            iMoney = Singleton<DataManager>.Instance.dDataBuyGold[index.ToString()]["EnglishiMoney"];
        }
        else
        {
            // Two-step lookup: PayKey gives the GooglePay id in dDataPayGold, and that id is the
            // key into CommodityPricesDic.
            iMoney = Singleton<DataManager>.Instance.CommodityPricesDic[Singleton<DataManager>.Instance.dDataPayGold[PayKey]["GooglePay"]];
        }
        
        if (index == 16)
        {
        }
        
        SaleObj.SetActive(false);

        int livenum = int.Parse(Singleton<DataManager>.Instance.dDataBuyGold[index.ToString()]["unlimitedlives"]);
        // int.Parse throws a FormatException if the unlimitedlives or tip column is not a whole
        // number.
        int count = int.Parse(Singleton<DataManager>.Instance.dDataBuyGold[index.ToString()]["tip"]);

        // Only tip "1" shows the sale badge; every other value leaves it hidden by the earlier
        // SetActive(false).
        if (tip == "1")
        {
            SaleObj.SetActive(true);
        }
        else if (tip == "2")
        {
        }
        else
        {
            if (SaleObj != null)
                SaleObj.gameObject.SetActive(false);
        }
        if (livenum == 0)
        { 
        }
        else if (livenum == -30)
        { 
        }
        else if (livenum == -1)
        { 
        }
        else if (livenum == -2)
        {
        } 
        
        PayKeyTextObj.text = PayKey;
        PayKeyTextObj.transform.gameObject.SetActive(false);

        Sremark.text = remark;
        // The remark amount selects the hours label; a remark outside these six values leaves the
        // label's previous text.
        if (int.Parse(remark) == 100 )
        {
            LivenumberText.text = "0H";
        }else if   (int.Parse(remark) == 330 )
        {
            LivenumberText.text = "0H";
        }
        else if (int.Parse(remark) == 660 )
        {
            LivenumberText.text = "0.5H";
        }
        else if(int.Parse(remark) == 1320)
        {
            LivenumberText.text = "1H";
        }
        else if (int.Parse(remark) == 4400)
        {
            LivenumberText.text = "2H";
        }
        else if (int.Parse(remark) == 8800)
        {
            LivenumberText.text = "5H";
        }
        string Num = "0";
        string iRNum="0";
        // Splits the remark amount into a base amount and a bonus, for example 660 shows 600 in
        // Sremark and 60 in GBnumberText. An unknown amount shows "0" in both.
        switch (int.Parse(remark))
        {
          case 100:
                iRNum = "100";
                Num = "0";
                break;
            case 330:
                iRNum = "300";
                Num = "30";
                break;
          case 660:
                iRNum = "600";
                Num = "60";
                break;
          case 1320:
                iRNum = "1200";
                Num = "120";
                break;
            case 4400:
                iRNum = "4000";
                Num = "400";
                break;
            case 8800:
                iRNum = "8000";
                Num = "800";
                break;
            default:
                remark = "0";
                Num = "0";
                break;  
        }

        // Replaces the raw remark assigned earlier with the base amount.
        Sremark.text = iRNum;
        GBnumberText.text = Num;

        if (GameActivity.activity.isopeninfinite_power)
        {
        }
        if (int.Parse(iNum) > 25)
        {      
          
        }

        if (index == 1)
        {  
        }
        
        MMoney.text = iMoney;
        if (index == 2)
        {
        }
        // For example, iconType "1" shows liCon[1]; a value outside the array throws.
        IconObj.GetComponent<Image>().sprite = liCon[int.Parse(iconType)];
        if (int.Parse(iconType) >= 2)
        {
           
        }
        
    }
    //-------------------------
    void Update () {        
	}
}
