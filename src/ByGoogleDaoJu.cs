/*
 * Follows the same flow as the other shop item, but reads from dDataBuyDaojuGoogle. SetType loads
 * a row by key and lays out the labels. ClickBuyDaoju plays a button sound, stores the purchase
 * details in DataManager and opens ReadBuy. Both methods compare the stored DB_BuyInitlist0 value
 * with this item's Id, and when they match and are nonzero the gold column replaces price as the
 * amount.
 */
using UnityEngine;
using UnityEngine.UI;

public class ByGoogleDaoJu : MonoBehaviour {
    public int Id;
    public int IconID;//图标
    public bool btype;
    public int iCount;
    public int price;
    public int gold;
    public string dname;
    public string dintro;

    public Image iconObj;
    public Text Tprice;
    public Text Tprice1;
    public Text TCount;
    public Text GbText;
    public Sprite gbSp;
    public Image TypeImg;

    // Use this for initialization
    void Start() {

    }
    void Update() {

    }
    public void candy2() { }

    public void SetType(string index) {
        // Id keeps the row key as a number, separate from IconID from the iconid column; it is the
        // value compared against DB_BuyInitlist0.
        Id = int.Parse(index);
        var Jbtype = Singleton<DataManager>.Instance.dDataBuyDaojuGoogle[index];
        string t1 = Jbtype["btype"];
        iCount = int.Parse(Singleton<DataManager>.Instance.dDataBuyDaojuGoogle[index]["iCount"].ToString());
        IconID = int.Parse(Singleton<DataManager>.Instance.dDataBuyDaojuGoogle[index]["iconid"].ToString());
        price = int.Parse(Singleton<DataManager>.Instance.dDataBuyDaojuGoogle[index]["price"].ToString());//钻石价格
        gold = int.Parse(Singleton<DataManager>.Instance.dDataBuyDaojuGoogle[index]["gold"].ToString());//金币价格
        dname = Singleton<DataManager>.Instance.dDataBuyDaojuGoogle[index]["bname"].ToString();
        dintro = Singleton<DataManager>.Instance.dDataBuyDaojuGoogle[index]["intro"].ToString();
        iconObj.sprite = Util.GetResourcesSprite("Img/ShowIcon/boosters_icon_" + IconID, 284, 200);
        TCount.text = "x" + iCount.ToString();
        // For btype "0" only btype is cleared; the sprite and price labels keep whatever they
        // showed before this call.
        if (t1 == "0") {
            btype = false;
        } else {
            btype = true;
            TypeImg.sprite = gbSp;//用金币
            // 判断是第几次购买物品做判断，判断是否为0，将购买道具.第一次Int为0
            if (Singleton<DataManager>.Instance.GetDBKey("DB_BuyInitlist0", 0) == this.Id && Singleton<DataManager>.Instance.GetDBKey("DB_BuyInitlist0", 0) != 0) {
                TypeImg.sprite = gbSp;
                Tprice1.text = price.ToString();
                Tprice.text = gold.ToString();
                GbText.gameObject.SetActive(false);
            } else {// 普通货币   
                GbText.text = price.ToString();
                GbText.gameObject.SetActive(true);
                Tprice1.gameObject.SetActive(false);
                Tprice.gameObject.SetActive(false);
            }
        }
    }

    public void ClickBuyDaoju() {
        SoundController.Sound.playNow("button");
        Singleton<DataManager>.Instance.BuySkillCount = iCount;
        // Same test as in SetType, so the stored amount matches the layout: gold on a match (e.g.
        // stored 5 and Id 5), price otherwise.
        if (Singleton<DataManager>.Instance.GetDBKey("DB_BuyInitlist0", 0) == this.Id && Singleton<DataManager>.Instance.GetDBKey("DB_BuyInitlist0", 0) != 0) {
            Singleton<DataManager>.Instance.BuySkillMoney = gold;
        } else {
            Singleton<DataManager>.Instance.BuySkillMoney = price;
        }
        Singleton<DataManager>.Instance.BuySkillIndex = IconID;
        Singleton<DataManager>.Instance.BuySkillId = Id;
        if (btype) {
            Singleton<DataManager>.Instance.bBuySkillType = false;//金币购买
        } else {
            Singleton<DataManager>.Instance.bBuySkillType = true; // 美元购买 
        }
        Singleton<DataManager>.Instance.BuySkillName = dname;
        Singleton<DataManager>.Instance.BuySkillIntro = dintro;
        Singleton<UIManager>.Instance.OpenUI(EnumUIType.ReadBuy);
    }
}
