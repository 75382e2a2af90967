/*
 * Drives one row of the daily challenge panel. InitObj loads a challenge by id from dDataChallenge
 * and shows its title, progress bar and rewards. It sets brewardok once progress reaches the
 * target. Btn1 claims the rewards, then reloads the row with the id stored in its slot or destroys
 * it. Btn2 spends 10 gold, at most once per day, to swap the row for a random challenge that
 * differs from all three slots. The slot number index and the day string from Start form the save
 * keys shared by these methods.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class ChallengeObj : MonoBehaviour {
	public Image objbg;
	public Text objTitle;
	public Text objTitle2;
	public Image objImg;

	public Image imgline;
    public Sprite[] BgImg; 
    public GameObject Img3Lv;
    public Text imglineText;

	public Text btn1text;
	public Text btn2text;
	public Text btn3text;
    public GameObject reward;
    public Image btn2Obj;
    public Sprite btn2Sp;
    public GameObject jiesuo;

	public Text H24Text;

    public Image ClaimButton;

	int iNowID;

	bool brewardok = false;

    /// <summary>
    /// Day string used as a suffix for the per-day save keys; it stays "" until Start has run.
    /// </summary>
    string stimetemp = "";
	void Start () {
        stimetemp = Util.GetNowTime_Day();

        // If today's reroll was already used, the skip button starts in its greyed look.
        if(Singleton<DataManager>.Instance.GetDBKey("DB_ChallengeRes"+ stimetemp, 0)==1)
        {
            btn2Obj.sprite = btn2Sp;
            btn2text.GetComponent<Outline>().effectColor=Color.gray;
            btn3text.GetComponent<Outline>().effectColor = Color.gray;
        }        
    }
    //--------------------
    public void candy2() { }

    // Update is called once per frame
    void Update () {
    }

    /// <summary>
    /// Slot number of this row, paired with "DB_ChallengeID" + index; Btn2 reads slots 1 to 3 and
    /// InitObj overwrites this value.
    /// </summary>
    int index = 1;

    public void Btn1( )
	{
        SoundController.Sound.playNow("button");
        // Claiming works only after InitObj has found progress at or above the target.
        if (brewardok == false)
		{
			return;
		}
		int _iOpenToDayUI = Singleton<DataManager>.Instance.GetDBKey("DB_OpenToDayUI" + stimetemp, 0);
		// Clears this slot's stored id before the calls below run. iNextID is read back
		// afterwards, so it is 0, and the row is destroyed, unless one of those calls writes a new
		// id into the slot.
		Singleton<DataManager>.Instance.SaveDBKey ("DB_ChallengeID" + index,0);
        
        string titlekey = Singleton<DataManager>.Instance.dDataChallenge[iNowID.ToString()]["titlekey"];
        Singleton<DataManager>.Instance.SetChallenge(titlekey, 0,true,iNowID); 

        // Only while today's DB_OpenToDayUI flag is 0 does a claim try AddChallenge, and the flag
        // is set only when it returns true.
        if (_iOpenToDayUI == 0)
		{
            if (InitGame.Action.AddChallenge(false))
            {
                Singleton<DataManager>.Instance.SaveDBKey("DB_OpenToDayUI" + stimetemp, 1);
            }
		}
		int iNextID = Singleton<DataManager>.Instance.GetDBKey ("DB_ChallengeID" + index,0);

		List<int> nums=new List<int>();     
		List<int> rums=new List<int>(); 
        string reward1 = Singleton<DataManager>.Instance.dDataChallenge[iNowID.ToString()]["reward1"];
        string reward2 = Singleton<DataManager>.Instance.dDataChallenge[iNowID.ToString()]["reward2"];
        
        // reward1 and reward2 are parallel '|' lists. For example, "3|5" with "2|1" grants item 3
        // twice and item 5 once. reward2 needs at least as many entries as reward1, or the index
        // throws.
        for (int i = 0; i < reward1.Split('|').Length;i++ )
        {
            int rid = int.Parse(reward1.Split('|')[i]);
            int value = int.Parse(reward2.Split('|')[i]);
            nums.Add(rid);
            rums.Add(value);
            MapController.controller.SendReward(rid, value); 
        } 
		 
		BaseUIAnimation.action.ShowProp (nums,rums,ChallengePanel.panel.gameObject);
  
		 
		LevelSceneUI.action.ResChallenge ();

        // With a positive next id the same object is reused for the new challenge; otherwise it is
        // destroyed.
        if (iNextID > 0)
		{
			InitObj(iNextID,index);
		}
		else
		{
			Destroy(gameObject);
		}

        //--------------------------
        if (ChallengePanel.panel.iCount == 1)
        {
            ChallengePanel.panel.AddNull();
        }
        if (iNextID <= 0)
        {
            ChallengePanel.panel.iCount--;
        }
    }
    public void Resbtn2()
    {
        btn2Obj.sprite = btn2Sp;
        btn2text.GetComponent<Outline>().effectColor = Color.gray;
        btn3text.GetComponent<Outline>().effectColor = Color.gray;
    }
	public void Btn2()
	{
        SoundController.Sound.playNow("button");
        // One reroll per day, tracked by DB_ChallengeRes plus the day string.
        if (Singleton<DataManager>.Instance.GetDBKey("DB_ChallengeRes" + stimetemp, 0) == 1)
        {
            return;
        }

        // Below 10 gold, the BuyGold panel opens instead and nothing is charged.
        if (Singleton<UserManager>.Instance.getGold() < 10)
        {
            Singleton<DataManager>.Instance.bOpenChallengeOpen = false;
            UI.Instance.OpenPanel(UIPanelType.BuyGold, null);
            return;
        }
        Singleton<UserManager>.Instance.buyResChallenge(10);
        btn2Obj.sprite = btn2Sp;
        btn2text.GetComponent<Outline>().effectColor = Color.gray;
        btn3text.GetComponent<Outline>().effectColor = Color.gray;
        ChallengePanel.panel.Resbtn2();

        // Marks the reroll as used before the new challenge is picked.
        Singleton<DataManager>.Instance.SaveDBKey("DB_ChallengeRes" + stimetemp, 1);

        // The int overload of Random.Range excludes its maximum, so candidate ids are 2 to 20.
        int iRnum = Random.Range(2, 21);
        bool newISok = true;
        // Keeps drawing until the id is in none of the three slots and its titlekey differs from
        // theirs; an empty slot (id 0) contributes "". The loop ends only if some id in 2 to 20
        // passes both tests.
        while (newISok)
        {
            iRnum = Random.Range(2, 21);

            int i1 = Singleton<DataManager>.Instance.GetDBKey("DB_ChallengeID1", 0);
            int i2 = Singleton<DataManager>.Instance.GetDBKey("DB_ChallengeID2", 0);
            int i3 = Singleton<DataManager>.Instance.GetDBKey("DB_ChallengeID3", 0);
            string titlekey1 = "";
            string titlekey2 = "";
            string titlekey3 = "";

            if (i1 > 0)
            {
                titlekey1 = Singleton<DataManager>.Instance.dDataChallenge[i1.ToString()]["titlekey"];
            }
            if (i2 > 0)
            {
                titlekey2 = Singleton<DataManager>.Instance.dDataChallenge[i2.ToString()]["titlekey"];
            }
            if (i3 > 0)
            {
                titlekey3 = Singleton<DataManager>.Instance.dDataChallenge[i3.ToString()]["titlekey"];
            }
            string titlekeyNew = Singleton<DataManager>.Instance.dDataChallenge[iRnum.ToString()]["titlekey"];
            if (Singleton<DataManager>.Instance.GetDBKey("DB_ChallengeID1", 0) == iRnum || Singleton<DataManager>.Instance.GetDBKey("DB_ChallengeID2", 0) == iRnum || Singleton<DataManager>.Instance.GetDBKey("DB_ChallengeID3", 0)==iRnum)
            {
                newISok = true;
            }
            else if (titlekeyNew == titlekey1 || titlekeyNew == titlekey2 || titlekeyNew == titlekey3)
            {
                newISok = true;
            }
            else
            {
                newISok = false;
            }
        }        
        string titlekey = Singleton<DataManager>.Instance.dDataChallenge[iRnum.ToString()]["titlekey"];
        Singleton<DataManager>.Instance.SetChallenge(titlekey,0,true,iRnum);

        titlekey = Singleton<DataManager>.Instance.dDataChallenge[iNowID.ToString()]["titlekey"];
        Singleton<DataManager>.Instance.SetChallenge(titlekey, 0, true, iNowID); 
        // Saves the new id in this slot before redrawing the row with it.
        Singleton<DataManager>.Instance.SaveDBKey ("DB_ChallengeID" + index,iRnum);
		InitObj (iRnum, index);
    }
    //--------------------
	public void InitObj(int indexID,int _index)
	{
        // Clears the claim flag so that a reused row does not keep the previous challenge's state.
        brewardok = false;
		iNowID = indexID;
		index = _index;
		string title = Singleton<DataManager>.Instance.dDataChallenge[indexID.ToString()]["title"];
		string titlekey = Singleton<DataManager>.Instance.dDataChallenge[indexID.ToString()]["titlekey"];
		string number = Singleton<DataManager>.Instance.dDataChallenge[indexID.ToString()]["number"];

        string reward1 = Singleton<DataManager>.Instance.dDataChallenge[indexID.ToString()]["reward1"];
		string reward2 = Singleton<DataManager>.Instance.dDataChallenge[indexID.ToString()]["reward2"];
		string lv  = Singleton<DataManager>.Instance.dDataChallenge[indexID.ToString()]["lv"];
		string icon  = Singleton<DataManager>.Instance.dDataChallenge[indexID.ToString()]["icon"];
		objTitle.text = title;

		InitLanguageFont(indexID);

        objImg.sprite=Util.GetResourcesSprite("Img/challenge/"+icon,72,71);


        int challenge = Singleton<DataManager>.Instance.getChallenge(titlekey,indexID);
        imglineText.text=challenge+ " / "+number;
		int lint = int.Parse (number);

		// For example, progress 7 against number "5" makes the row claimable; progress 4 does not.
		if (challenge >= lint)
		{ 
			brewardok=true;
		}
        // While the challenge is unfinished, the skip button shows and the claim button takes the
        // btn2Sp sprite.
        if(brewardok==false)
        {
            ClaimButton.sprite = btn2Sp;
            btn2Obj.gameObject.SetActive(true);
        }
        else
        {
            btn2Obj.gameObject.SetActive(false);
        }
		// The factors of 100 cancel, so this is progress divided by target: 3 of 10 gives 0.3.
		float iline = challenge * 100f / (lint * 100f);
		imgline.fillAmount = iline;  

		// Entry i fills the child named "reward" + (i + 1), so the reward object needs a child for
		// each entry.
		for (int i = 0; i < reward1.Split ('|').Length; i++)
        {
			int id=int.Parse(reward1.Split('|')[i]);
			int iVe=int.Parse(reward2.Split('|')[i]);
			reward.transform.Find("reward"+(i+1)).gameObject.GetComponent<Image>().sprite=
                Util.GetResourcesSprite("Img/ShowIcon/boosters_icon_" + id, 284, 200);

			reward.transform.Find("reward" + (i + 1)).Find("Text").GetComponent<Text>().text = "x" + iVe;
			reward.transform.Find("reward" + (i + 1)).gameObject.SetActive(true);
		}
		// Only the two-entry case hides reward3; with one entry, reward2 and reward3 keep their
		// earlier state.
		if(reward1.Split('|').Length==2)
		{
			reward.transform.Find("reward3").gameObject.SetActive(false);
		}
		else
		{
		}
	}
	/// <summary>
	/// Sets localized text and colours for the titles and buttons through per-id keys such as
	/// "challenge" + indexID.
	/// </summary>
	public void InitLanguageFont(int indexID)
	{
		Singleton<DataManager>.Instance.SetLanguageFont(objTitle,Singleton<DataManager>.Instance.LanguageColor[0],Singleton<DataManager>.Instance.LanguageColor[2],0,"challenge"+indexID,"Public");
		Singleton<DataManager>.Instance.SetLanguageFont(objTitle2,Singleton<DataManager>.Instance.LanguageColor[0],Singleton<DataManager>.Instance.LanguageColor[2],0,"achallenge"+indexID,"Public");
		Singleton<DataManager>.Instance.SetLanguageFont(btn1text,Singleton<DataManager>.Instance.LanguageColor[0],Singleton<DataManager>.Instance.LanguageColor[2],0,"Challenge_Claim","Public");
		Singleton<DataManager>.Instance.SetLanguageFont(btn3text,Singleton<DataManager>.Instance.LanguageColor[0],Singleton<DataManager>.Instance.LanguageColor[2],0,"Challenge_Skip","Public");
	}

	public void getIconImg (string stitlekey)
	{ 
		if(stitlekey=="start")
		{  
		}
        if (stitlekey=="killlv")
	    { 
        }
        if (stitlekey=="usecai")
	    {
        }
        if (stitlekey == "skilli")
		{
        }
        if (stitlekey=="pass")
		{
        }
        if (stitlekey=="killhong")
		{ 
        }
        if (stitlekey=="pass3")
		{
        }
        if (stitlekey == "usegb")
        { 
        }
        if (stitlekey == "uselove")
        { 
        }
        if (stitlekey == "killtz")
        {
        }
        if (stitlekey == "killbg")
        {
        }
        if (stitlekey=="killxg")
		{
        }
        if(stitlekey=="killqkl")
		{
        }
        if(stitlekey=="killhuang")
		{
        }
        if(stitlekey=="passstart")
		{
        } 
        if(stitlekey=="useskill")
		{
        } 
        if(stitlekey=="createcai")
		{
        } 
	}
}
