/*
 * Controls one booster button on the pre-level screen. InitSkill stores the booster id (9, 10 or
 * 11 map to slots 1, 2 and 3), shows the icon and owned count, or locks the button when its
 * DB_SkillOpen flag is 1. ClickSelect either opens the BuySkill panel when none are owned or
 * toggles the matching bSelectPlaySkill flag in DataManager. ClickSelect relies on iSkillType, so
 * InitSkill must run first.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class SkillPlayBtn : MonoBehaviour { 

    public Text SkillOpenRemark;
	public Image SkillImg; 
    public Image RIcon;
    public Sprite []LSkillSprite;
    public Image BtnBg;
    public Text SkillCount; 

    public GameObject SelectImg;
    public GameObject addimage;
    public GameObject Prop;

    public GameObject xianshi;

    /// <summary>
    /// Booster id set by InitSkill; the mapping and lock labels handle 9, 10 and 11.
    /// </summary>
    int iSkillType = 0;
    /// <summary>
    /// Mirrors the DataManager bSelectPlaySkill flag for this slot; ClickSelect flips both
    /// together.
    /// </summary>
    public bool bSelect = false;
    //--------------------
    public void candy2() { }

	public void Lock()
	{
        string DB_Lang = "";

        // Language table lookup by text key, then by the current language.
        DB_Lang = Singleton<DataManager>.Instance.dDataLanguage["PLAY_UNLOCK"][DataManager.Language];

        // Each booster shows its own unlock level; any other id leaves the label unchanged.
        if (iSkillType == 9)
		{
            SkillOpenRemark.text = " Lv8 " + DB_Lang;
        }

        if (iSkillType == 10)
        {
            SkillOpenRemark.text = " Lv14 " + DB_Lang;
        }

        if (iSkillType == 11)
        {
            SkillOpenRemark.text = " Lv18 " + DB_Lang;
        }

        BtnBg.sprite = LSkillSprite[0];
        SkillImg.gameObject.SetActive(false);
    }  
    //-------------------- 
    public void ClickSelect()
    { 
		// A stored 1 means the booster is locked (InitSkill locks on the same value), so the click
		// does nothing.
		int iOpenSkill=Singleton<DataManager>.Instance.GetDBKey("DB_SkillOpen_" + iSkillType, 0);
        if (iOpenSkill == 1)
        {            
            return;
        }
        // Maps the booster id to the slot number UserManager expects: 9 to 1, 10 to 2, 11 to 3;
        // other ids pass through unchanged.
        int g = iSkillType;
        if(g==9)
        {
            g = 1;
        }
        if(g==10)
        {
            g = 2;
        }
        if(g==11)
        {
            g = 3;
        }

        int num = Singleton<UserManager>.Instance.getSkill_play(g,true);
        if (num <= 0)
		{
            // play1 is the default, so booster 9 and any unmapped id both open the shop on the
            // first booster.
            Put_SkillType putSType = Put_SkillType.play1;
            if (iSkillType == 10) putSType = Put_SkillType.play2;
            if (iSkillType == 11) putSType = Put_SkillType.play3;
            Singleton<DataManager>.Instance.OpenBuySkillSwitchIconType = putSType;

            List<UIPanelType> Llisttype=new List<UIPanelType>();
            UI.Instance.OpenPanel(UIPanelType.BuySkill, null);
		}
		else  
        { 
			// Deselecting shows the owned count again; selecting hides it behind the selection
			// marker.
			if(bSelect)
			{
                if (g == 1) Singleton<DataManager>.Instance.bSelectPlaySkill1 = false;
                if (g == 2) Singleton<DataManager>.Instance.bSelectPlaySkill2 = false;
                if (g == 3) Singleton<DataManager>.Instance.bSelectPlaySkill3 = false;

				bSelect = false;
				SelectImg.SetActive (false);  
                SkillCount.text = num.ToString();
                SkillCount.gameObject.SetActive(true);
            }
            else
			{
                if (g == 1) Singleton<DataManager>.Instance.bSelectPlaySkill1 = true;
                if (g == 2) Singleton<DataManager>.Instance.bSelectPlaySkill2 = true;
                if (g == 3)
                {
                    Singleton<DataManager>.Instance.bSelectPlaySkill3 = true;
                    // Selecting the third booster also clears DataManager.isreplay.
                    DataManager.isreplay=false;
                    int isreplay = Singleton<DataManager>.Instance.GetDBKey("FB_isreplay", 0);
                }
                bSelect = true;
				SelectImg.SetActive (true);  
                SkillCount.gameObject.SetActive(false);

            }  
		}
        SoundController.Sound.playNow("button");
    }
	//-------------------- 
	public void InitSkill(int index)
	{
        if (InitGame.isChina == false)
        {
            xianshi.SetActive(false);
        }
		iSkillType = index;
		SelectImg.SetActive (false);
        SkillImg.sprite=Util.GetResourcesSprite("Img/ShowIcon/boosters_icon_" + index, 284, 200);


        int g = index;
        if (g == 9)
        {
            g = 1;
        }
        if (g == 10)
        {
            g = 2;
        }
        if (g == 11)
        {
            g = 3;
        }

        int num = Singleton<UserManager>.Instance.getSkill_play(g, true);
        int iOpenSkill = Singleton<DataManager>.Instance.GetDBKey("DB_SkillOpen_" + index, 0);
        // A locked booster is shrunk to zero scale and skips the count display.
        if (iOpenSkill == 1)
        {
            Lock();
            Prop.gameObject.transform.localScale = new Vector3(0, 0, 0);
            return;
        }

        SkillCount.gameObject.SetActive(true);
        SkillOpenRemark.text = "";
        // With none owned, the add icon replaces the count.
        if (num <= 0)
        {
            addimage.SetActive(true);
            SkillCount.gameObject.SetActive(false);
        }
        else
        {
            SkillCount.text = num.ToString();
            addimage.SetActive(false);

            // The xianshi object is also hidden when the booster's play time is zero or less, in
            // addition to the non-China case above.
            if (Singleton<UserManager>.Instance.getSkill_playTime(g) <= 0)
            {
                xianshi.SetActive(false);
            }
        }
    }
	//-------------------- 
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
}
