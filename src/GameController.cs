/*
 * Keeps one persistent controller that holds shared sprites, fonts and UI prefabs, plus helpers
 * for touch hits, toasts and the pay-loading overlay. It also holds a set of reporting methods.
 * Each one forwards game state to a Java method on the current Android activity, reached through
 * the UnityPlayer class, and only runs on Android when DataManager.b_isGoolge is true. Most of
 * these read their numbers from DataManager's stored keys, such as level, gold and lives, at the
 * moment of the call. Pausing and resuming the app send a login event automatically.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameController : MonoBehaviour 
{
	public Sprite[] CandySprite;
	public Sprite[] SpecialCandySprite;
	public Sprite[] CellSprite;
	public Sprite[] TopSprite;
	public Sprite[]	BarrierSprite;
	public GameObject CandyMachine;
	public Sprite[] IceSprite;
	public Sprite[] Skill_H;
	public Sprite[] Skill_V;
	public Sprite[] Skill_L;
	public Sprite[] Skill_T;
	public Sprite[] Skill_SL;
	public Sprite[] Skill_ST;
	public Sprite Skil_G_7;
	public Sprite[] IceSpriteSkill2;

	/// <summary>
	/// Nested string dictionary; no code here fills or reads it.
	/// </summary>
	public Dictionary<string ,Dictionary<string,string>> dDataBuyGold;

	public bool IsEditor;

	public Sprite[] lNumber;

	public GameObject PlayUI;
	public GameObject PauseUI;
	public GameObject WinUI;
	public GameObject[] lFontObj;
	public GameObject jellyObj;
	public GameObject jellyMachineObj;
	public GameObject wheellObj;
	public GameObject par_door_in;
	public GameObject par_door_out;
	public Sprite Cake_Shadow;
	public Sprite[] MapBtnType1;
	public Sprite[] MapBtnType2;
    public Font[] LanguageFonts;

    public GameObject ShortMessageCanvasObj;
    public GameObject PayLoadingCanvasObj;

	/// <summary>
	/// Holds the first instance that woke; later copies destroy themselves in Awake.
	/// </summary>
	public static GameController Instance = null;

    public int launchType = 0;

	public string playTime = "0";
	public string startTime = "0";
	public string endTime = "0";
	
	public string isWin = "0";
	public string move = "0";
	public string star = "0";
	public string order = string.Empty;
	public string inProps = string.Empty;
	public void candy2(){
		
	}

    void Awake()
    {
		if (Instance == null)
        {
			// The first instance survives scene loads, so Instance stays valid across scenes.
			DontDestroyOnLoad(gameObject);
			Instance = this;
        } 
        else if (Instance != this)
        {
			// A duplicate brought in by a reloaded scene removes itself, which keeps one
			// controller.
			Destroy(gameObject); 
        }
    }

    void Start()
    {
    }
	
    /// <summary>
    /// Returns the object whose 2D collider covers the point, or null if there is none. The point
    /// is expected in world space, since OverlapPoint tests world coordinates.
    /// </summary>
    public GameObject TouchChecker(Vector3 mouseposition)
    {

        if (Physics2D.OverlapPoint(mouseposition))
        {
            // OverlapPoint is queried a second time here, so the hit is looked up twice.
            return Physics2D.OverlapPoint(mouseposition).gameObject;
        } 
		return null;
	}


    public void ShowToast(string message)
    {
        GameObject gam = (GameObject)GameObject.Instantiate(ShortMessageCanvasObj);
        ShortMessage sm = gam.GetComponent<ShortMessage>();
        // The message is padded with four spaces on each side before it is shown.
        sm.SetText("    " + message +"    ");
    }

    public void ShowPayLoading()
    {
        GameObject gam = (GameObject)GameObject.Instantiate(PayLoadingCanvasObj);
        // The static flag lets other code know that the loading overlay is up.
        DataManager.payLoadingShow = true;
    }

    public void DestroyObj(BasePanel panel)
    {
        GameObject.DestroyObject(panel.gameObject);
    }

    public string GetSkillCount()
    {
        int spoon = Singleton<DataManager>.Instance.GetDBKey("skill_spoon", 0);
        int xipai = Singleton<DataManager>.Instance.GetDBKey("skill_xipai", 0);
        int brush = Singleton<DataManager>.Instance.GetDBKey("skill_brush", 0);
        int dropper = Singleton<DataManager>.Instance.GetDBKey("skill_dropper", 0);
        int cream = Singleton<DataManager>.Instance.GetDBKey("skill_cream", 0);

        int play1 = Singleton<DataManager>.Instance.GetDBKey("skill_play1", 0);
        int play2 = Singleton<DataManager>.Instance.GetDBKey("skill_play2", 0);
        int play3 = Singleton<DataManager>.Instance.GetDBKey("skill_play3", 0);

        // Produces pairs of the form index#count, joined by "|". For example, with 3 spoons and
        // all other counts at 0 it gives "1#3|2#0|3#0|4#0|5#0|6#0|7#0|8#0".
        return "1#" + spoon + "|2#" + xipai + "|3#" + brush + "|4#" + dropper + "|5#" + cream + "|6#" + play1 + "|7#" + play2 + "|8#" + play3;
    }

	public void SaveLevelData()
	{
		
	}

	public void UpLaunchDataForFirebase(string state)
	{
        Debug.Log(" ==== game  UpLaunchDataForFirebase == " + state);
		if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge == true) 
		{
			// Gets the running Android activity through UnityPlayer.currentActivity, so the named
			// Java method must exist on that activity.
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject> ("currentActivity");
			activity.Call ("upLaunchDataForFirebase",new object[] {state});
		}
	}
	
	public void UpSceneDataForFirebase(int state)
	{
		Debug.Log(" ==== game  UpLaunchDataForFirebase == " + state);
		if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge == true) 
		{
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject> ("currentActivity");
			// Sends the state together with UserManager's current pass level.
			activity.Call ("upSceneDataForFirebase",new object[] {state,Singleton<UserManager>.Instance.iNowPassLevelID});
		}
	}
	
	void OnApplicationPause(bool isPause) 
	{
		// Going into the background reports 2; coming back reports 1.
		if (isPause) {
			upLoginDataForFirebase (2);
		} else {
			upLoginDataForFirebase (1);
		}
	}
	public void upLoginDataForFirebase(int state)
	{
	            
		Debug.Log(" ==== game  upLoginDataForFirebase == " + state);
		if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge == true) 
		{
			int iNowPassLevelID = Singleton<DataManager>.Instance.GetDBKey("DB_iNowPassLevelID", 0);
			int gold = Singleton<DataManager>.Instance.GetDBKey("db_gold", 0);
			int heart = Singleton<DataManager>.Instance.GetDBKey("DB_LoveCount", 0);
			
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject> ("currentActivity");
			activity.Call ("upLoginDataForFirebase",new object[] {state,iNowPassLevelID,gold,heart});
		}

	}

	public void upLevelDataForFirebase(string state)
	{
		Debug.Log(" ==== game  upLevelDataForFirebase == " + state);
		if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge == true) 
		{
			int levelID = DataManager.iSelectNowLv;
			// A negative selected level means none is chosen, so the stored highest passed level
			// is used instead.
			if(levelID < 0 )
			{
				levelID = Singleton<DataManager>.Instance.GetDBKey("DB_iNowPassLevelID", 0);
			}

			int gold = Singleton<DataManager>.Instance.GetDBKey("db_gold", 0);
			int heart = Singleton<DataManager>.Instance.GetDBKey("DB_LoveCount", 0);

			int liveType = Singleton<DataManager>.Instance.GetDBKey("DB_Level_Type", 0);
			// A stored level type of 0 is sent as 1.
			if(liveType == 0)
			{
				liveType = 1;
			}


			int move = LevelManager.iNowMove;
			string type = "normal";
			// The play type is "retry" when DataManager.bRetry is set, otherwise "normal".
			if(Singleton<DataManager>.Instance.bRetry)
			{
				type = "retry";
			}
			
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject> ("currentActivity");

			activity.Call ("upLevelDataForFirebase",new object[] {state,levelID,gold,heart,type,move,liveType});
		}
	}

	public void GetLevelType()
	{
		if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge == true) 
		{

			// The native request is made only while no level type is stored; once DB_Level_Type is
			// nonzero, this method does nothing.
			if(Singleton<DataManager>.Instance.GetDBKey("DB_Level_Type", 0) != 0)
			{
				return;
			}

			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject> ("currentActivity");
			activity.Call ("GetLevelType",new object[] {});
		}
	}



	public void upVideoDataForFirebase(int state,string str)
	{
		Debug.Log(" ==== game  upVideoDataForFirebase == " + state);
		if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge == true) 
		{
			int levelID = DataManager.iSelectNowLv;
            if (levelID < 0)
            {
                levelID = Singleton<DataManager>.Instance.GetDBKey("DB_iNowPassLevelID", 0);
            }
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject> ("currentActivity");
			activity.Call ("upVideoDataForFirebase",new object[] {state,levelID,str});
		}
		
	}

	public void upGuidStepForFirebase(string state)
	{
		Debug.Log(" ==== game  upVideoDataForFirebase == " + state);
		if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge == true) 
		{
			int levelID = DataManager.iSelectNowLv;
			if(levelID < 0 )
			{
				levelID = Singleton<DataManager>.Instance.GetDBKey("DB_iNowPassLevelID", 0);
			}
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject> ("currentActivity");
			activity.Call ("upGuidStepForFirebase",new object[] {state,levelID});
		}
		
	}

	public void upGoldDataForFirebase2(string state,bool isAdd,int gold)
	{
		Debug.Log(" ==== game  upGoldDataForFirebase2 == " + state);
		if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge == true) 
		{
			int startGold = Singleton<DataManager>.Instance.GetDBKey("db_gold", 0);
			int nowGold = Singleton<DataManager>.Instance.GetDBKey("db_gold", 0);
			// Both values start from the stored gold. With isAdd true, nowGold is stored minus
			// gold; otherwise it is stored plus gold. For example, stored 500 and gold 100 with
			// isAdd gives nowGold 400 and startGold 500.
			if(isAdd)
			{
				nowGold = startGold - gold;
			}
			else
			{
				nowGold = startGold + gold;
			}
			int levelID = Singleton<DataManager>.Instance.GetDBKey("DB_iNowPassLevelID", 0);

			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject> ("currentActivity");
			activity.Call ("upGoldDataForFirebase",new object[] {state,levelID,isAdd,gold,nowGold,startGold});
		}
		
	}

	public void upIAPDataForFirebase(int startGold,int nowGold,string iapID)
	{
		Debug.Log(" ==== game  upIAPDataForFirebase == " + iapID);
		if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge == true) 
		{
			
			int levelID = Singleton<DataManager>.Instance.GetDBKey("DB_iNowPassLevelID", 0);
			int gold = Singleton<DataManager>.Instance.GetDBKey("db_gold", 0);
			int heart = Singleton<DataManager>.Instance.GetDBKey("DB_LoveCount", 0);
			
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject> ("currentActivity");
			// Sends the startGold argument, but the current stored gold is sent in the place of
			// nowGold.
			activity.Call ("upIAPDataForFirebase",new object[] {levelID,heart,startGold,gold,iapID});
		}
		
	}

	public void upPropsDataForFirebase(string id,string source,string num)
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			if(Singleton<DataManager>.Instance.b_isGoolge == true)
			{
			}
		}
	}
	
	public void upLifeDataForFirebase(string source,string num)
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			if(Singleton<DataManager>.Instance.b_isGoolge == true)
			{
			}
		}
	}
}
