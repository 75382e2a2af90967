/*
 * Builds the challenge list. It reads up to three challenge IDs from saved keys, clones one card
 * per positive ID under ChallengeFather, and shows a placeholder card when there are none. InitUI
 * must run first, because it fills the cached IDs and card scripts that Resbtn2 and SetLbTime use.
 * The bnull flag lets AddNull add a placeholder at most once, and InitUI leaves it false when it
 * has already added one. SetLbTime is a coroutine that counts the second card's timer down once
 * per second.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class ChallengePanel : ChallengePanelBase
{
    public static ChallengePanel panel;
    public GameObject ChallengeFather;
	public GameObject ChallengeObj;
	public GameObject NullObj;
    public Text title;
	/// <summary>
	/// Card instances by slot; an entry stays null when that slot's challenge ID is zero.
	/// </summary>
	private GameObject[] tmp;
    ChallengeObj ChallengeObjScript1; 
    ChallengeObj ChallengeObjScript2;
    ChallengeObj ChallengeObjScript3;
    /// <summary>
    /// Zero means the slot has no challenge; only positive saved values replace it.
    /// </summary>
    int ChallengeID1=0;
    int ChallengeID2=0;
    int ChallengeID3=0;
    /// <summary>
    /// True while AddNull may still add a placeholder card; cleared once a placeholder exists.
    /// </summary>
    bool bnull = true;

	public int iCount=0; 

    int _xTime=0;
    public override void InitUI()
    {
        panel = this;
		tmp = new GameObject[3];
        setChallengeID();
		// Hide the template; Instantiate copies its inactive state, so each clone is activated
		// explicitly after setup.
		ChallengeObj.SetActive (false);
        if (ChallengeID1 > 0)
        {
            iCount++;
			tmp[0]=(GameObject)Instantiate(ChallengeObj);
			tmp[0].transform.SetParent(ChallengeFather.transform,false);
            ChallengeObjScript1 = tmp[0].GetComponent<ChallengeObj>();
            // The second argument is the fixed slot number 1–3, not the card's position among
            // created cards: with IDs 0, 7, 9 the two cards get slots 2 and 3.
            ChallengeObjScript1.InitObj(ChallengeID1,1);
			tmp[0].SetActive(true);
        }
        if (ChallengeID2 > 0)
        {
            iCount++;
			tmp[1]=(GameObject)Instantiate(ChallengeObj);
			tmp[1].transform.SetParent(ChallengeFather.transform,false);
			ChallengeObjScript2 = tmp[1].GetComponent<ChallengeObj>();
            ChallengeObjScript2.InitObj(ChallengeID2, 2);
			tmp[1].SetActive(true);
        }
        if (ChallengeID3 > 0)
        {
            iCount++;
			tmp[2]=(GameObject)Instantiate(ChallengeObj);
			tmp[2].transform.SetParent(ChallengeFather.transform,false);
			ChallengeObjScript3 = tmp[2].GetComponent<ChallengeObj>();
            ChallengeObjScript3.InitObj(ChallengeID3, 3);
			tmp[2].SetActive(true);
        }
		NullObj.SetActive (false);
		// iCount counts the created cards. With none, a localized placeholder clone is shown and
		// bnull is cleared so AddNull will not add a second one.
		if (iCount > 0)
        {
			NullObj.SetActive (false);
            bnull = true;
        }
        else
        {
			GameObject tmp2=(GameObject)Instantiate(NullObj);
			Text tmpText2= tmp2.GetComponentInChildren<Text>();
			Singleton<DataManager>.Instance.SetLanguageFont(tmpText2,Singleton<DataManager>.Instance.LanguageColor[3],Singleton<DataManager>.Instance.LanguageColor[3],0,"Challenge_objtitle","Public");
			tmp2.transform.SetParent(ChallengeFather.transform,false);	
			tmp2.SetActive(true);
            bnull = false;
        }
        InitLanguageFont();
    }
	public void InitLanguageFont()
    { 
        Singleton<DataManager>.Instance.SetLanguageFont(title,Singleton<DataManager>.Instance.LanguageColor[3],Singleton<DataManager>.Instance.LanguageColor[3],0,"Challenge_Title","Public");
    }
    public void setChallengeID()
    {
        int IsOpen = Singleton<DataManager>.Instance.GetDBKey("DB_ChallengeOpen", 0);
        // With the challenge switch off, all three IDs keep their zero default and InitUI shows
        // only the placeholder.
        if (IsOpen == 0) return;
        int tmp = 0;
        tmp = Singleton<DataManager>.Instance.GetDBKey("DB_ChallengeID1", 0);
        if (tmp > 0)
        {
            ChallengeID1 = tmp;
        }
        tmp = 0;
        tmp = Singleton<DataManager>.Instance.GetDBKey("DB_ChallengeID2", 0);
        if (tmp > 0)
        {
            ChallengeID2 = tmp;
        }

        tmp = 0;
        tmp = Singleton<DataManager>.Instance.GetDBKey("DB_ChallengeID3", 0);
        if (tmp > 0)
        {
            ChallengeID3 = tmp;
        }
    }
    /// <summary>
    /// Each tick splits _xTime seconds into hours, minutes and seconds, padded to two digits: 3725
    /// becomes "01:02:05". TimeSpan.Hours drops whole days, so 90000 seconds shows "01:00:00". The
    /// loop includes zero, so "00:00:00" stays for one second before jiesuo on the second card is
    /// hidden.
    /// </summary>
    public IEnumerator SetLbTime()
    {
        while (_xTime >= 0)
        {
            System.TimeSpan ts = new System.TimeSpan(0, 0, _xTime);
            int iF_ = ts.Minutes;
            int iH_ = ts.Hours;
            int iM_ = ts.Seconds;
            string sF = iF_.ToString();
            string sH = iH_.ToString();
            string sM = iM_.ToString();
            if (iF_ < 10)
            {
                sF = "0" + sF;
            }
            if (iH_ < 10)
            {
                sH = "0" + sH;
            }
            if (iM_ < 10)
            {
                sM = "0" + sM;
            }

            if (ChallengeObjScript2.H24Text)
            {
                ChallengeObjScript2.H24Text.text = sH + ":" + sF + ":" + sM;
            }
            _xTime--;
            yield return new WaitForSeconds(1);
        }
        if (ChallengeObjScript2.jiesuo)
        {
            ChallengeObjScript2.jiesuo.SetActive(false);
        }
    }
    public void AddNull()
    {
        // Re-reads the saved IDs instead of the cached fields and adds the placeholder if any slot
        // is empty. The flag is cleared first, so repeated calls do nothing.
        if (bnull)
        {
            bnull = false;
            int tmpId1 = Singleton<DataManager>.Instance.GetDBKey("DB_ChallengeID1", 0);
            int tmpId2 = Singleton<DataManager>.Instance.GetDBKey("DB_ChallengeID2", 0);
            int tmpId3 = Singleton<DataManager>.Instance.GetDBKey("DB_ChallengeID3", 0);
            if (tmpId1 == 0 || tmpId2 == 0 || tmpId3 == 0)
            {
                GameObject tmp = (GameObject)Instantiate(NullObj);
                Text tmpText= tmp.GetComponentInChildren<Text>();
			    Singleton<DataManager>.Instance.SetLanguageFont(tmpText,Singleton<DataManager>.Instance.LanguageColor[3],Singleton<DataManager>.Instance.LanguageColor[3],0,"Challenge_objtitle","Public");
                tmp.transform.SetParent(ChallengeFather.transform, false);                
			    tmp.SetActive(true); 
            }

        }
    }

    /// <summary>
    /// Forwards the refresh to every created card and skips slots without a challenge.
    /// </summary>
    public void Resbtn2()
    {
        if (ChallengeObjScript1 != null)
        {
            ChallengeObjScript1.Resbtn2();
        }
        if (ChallengeObjScript2 != null)
        {
            ChallengeObjScript2.Resbtn2();
        }
        if (ChallengeObjScript3 != null)
        {
            ChallengeObjScript3.Resbtn2();
        }
    }
}
