/*
 * Fills one shop item from the dDataBuyDaojuChina table for a given key. When clicked, it copies
 * the item's count, price, icon id, name, intro and payment kind into DataManager, then opens the
 * ReadBuy UI. SetType must run first, since ClickBuyDaoju only reads the fields it sets. The row's
 * btype column chooses between a gbSp-sprite layout with one price and a layout that shows both
 * price labels only when price1 is above zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyChinaDaoju : MonoBehaviour {
    public int IconID;//图标
    public bool btype;
    public int iCount;
    public int price;
    public int price1;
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
        // IconID is first set from the key but overwritten below by the iconid column; int.Parse
        // throws on a non-numeric key or value, and a missing key throws from the dictionary.
        IconID = int.Parse(index);
        var Jbtype = Singleton<DataManager>.Instance.dDataBuyDaojuChina[index];
        string t1 = Jbtype["btype"];
        iCount = int.Parse(Singleton<DataManager>.Instance.dDataBuyDaojuChina[index]["iCount"].ToString());
        IconID = int.Parse(Singleton<DataManager>.Instance.dDataBuyDaojuChina[index]["iconid"].ToString());
        price = int.Parse(Singleton<DataManager>.Instance.dDataBuyDaojuChina[index]["price"].ToString());
        price1 = int.Parse(Singleton<DataManager>.Instance.dDataBuyDaojuChina[index]["price1"].ToString());
        dname = Singleton<DataManager>.Instance.dDataBuyDaojuChina[index]["bname"].ToString();
        dintro = Singleton<DataManager>.Instance.dDataBuyDaojuChina[index]["intro"].ToString();
        // The icon path is built from IconID, e.g. iconid 3 loads Img/ShowIcon/boosters_icon_3.
        iconObj.sprite = Util.GetResourcesSprite("Img/ShowIcon/boosters_icon_" + IconID, 284, 200);
        TCount.text = "x" + iCount.ToString();
        // btype "0" clears btype and shows only GbText with price on the gbSp sprite; any other
        // value sets btype.
        if (t1 == "0") {
            btype = false;
            TypeImg.sprite = gbSp;
            GbText.text = price.ToString();
            GbText.gameObject.SetActive(true);
            Tprice1.gameObject.SetActive(false);
            Tprice.gameObject.SetActive(false);
        } else {
            // A positive price1 fills both Tprice1 and Tprice and hides GbText, otherwise the
            // single GbText layout is used; the price labels are not activated here, so their
            // visibility carries over from before this call.
            if (price1 > 0) {
                btype = true;
                Tprice1.text = price1.ToString();
                Tprice.text = price.ToString();
                GbText.gameObject.SetActive(false);
            } else {
                btype = true;
                GbText.text = price.ToString();
                GbText.gameObject.SetActive(true);
                Tprice1.gameObject.SetActive(false);
                Tprice.gameObject.SetActive(false);
            }
        }
    }

    public void ClickBuyDaoju() {
        Singleton<DataManager>.Instance.BuySkillCount = iCount;
        Singleton<DataManager>.Instance.BuySkillMoney = price;
        Singleton<DataManager>.Instance.BuySkillIndex = IconID;
        // bBuySkillType ends up as the inverse of btype: true for rows whose btype column is "0",
        // false for all others.
        Singleton<DataManager>.Instance.bBuySkillType = true;
        if (btype) {
            Singleton<DataManager>.Instance.bBuySkillType = false;
        }
        Singleton<DataManager>.Instance.BuySkillName = dname;
        Singleton<DataManager>.Instance.BuySkillIntro = dintro;
        Singleton<UIManager>.Instance.OpenUI(EnumUIType.ReadBuy);
    }
}
