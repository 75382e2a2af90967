/*
 * Loads one tile-board level from JSON into this singleton and into static counters. The JSON
 * comes from a bundled text resource or from text downloaded by a coroutine. The data covers the
 * move budget, level type, targets, spawn weights, star thresholds and six per-cell string grids.
 * Init must run first, because it creates the lists that LoadLevelData clears and refills. When
 * DataManager.isLocalDataLeve is set, LoadLevelData resets state and hands off to LoadNetData,
 * whose coroutine calls LoadLevelData again with the downloaded text. Static helpers split
 * '#'-separated cell strings into fields, and AddScore turns the running score into stars and a
 * progress fraction for GamePanelUI.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using System.Linq;

/// <summary>
/// Holds the state of the level being played; every call to LoadLevelData overwrites it.
/// </summary>
public class LevelManager : Singleton<LevelManager>
{
    /// <summary>
    /// Root of the most recently parsed level JSON.
    /// </summary>
    public JsonData dJsonData;
    /// <summary>
    /// Visible board size in cells; it sets the dimensions of the six grid arrays.
    /// </summary>
    public struct Size
    {
        public int width;
        public int height;
    }

	public struct LObject {
		public string	key;
		public int 		value;
		public int      objtype;
	}

	/// <summary>
	/// Pairs a skill with the integer read from the level's optional RemainMoveChangeSkill object.
	/// </summary>
	public struct LevelMoveChangeSkill {
		public SkillType key;
		public int       value;
	}

	/// <summary>
	/// Key and integer pair used for targets, spawn weights and both wolf lists.
	/// </summary>
	public struct LevelObject {
		public string key;
		public int    value;
	}

	/// <summary>
	/// Target key paired with the animal type parsed from targetPeople.
	/// </summary>
	public struct LevelObjectPeople {
		public string           key;
		public SpritePeopleType value;
	}

	/// <summary>
	/// Set true once LoadLevelData has finished building the grids; this class never sets it back
	/// to false.
	/// </summary>
	public static bool isNetLoadOver = false;

	/// <summary>
	/// Creates the lists only while gemSpawnChance is null, so calling Init again keeps their
	/// contents. LoadLevelData calls Clear on every one of these lists and throws if Init has not
	/// run.
	/// </summary>
	public override void Init()
	{
		if (gemSpawnChance == null) {
			gemSpawnChanceAll = new List<LevelManager.LevelObject> ();
			gemSpawnChance = new List<LevelManager.LevelObject> ();
			ObjTarget = new List<LevelManager.LevelObject> ();
			ObjTargetPeople = new List<LevelManager.LevelObjectPeople> ();
			RemainMoveChangeSkill = new List<LevelManager.LevelMoveChangeSkill> ();
			ObjWolfTarget = new List<LevelManager.LevelObject> ();
			ObjWolfSkill = new List<LevelManager.LevelObject> ();
		}
	}

	/// <summary>
	/// True only when Objective.levelTpye is 4, a value that otherwise loads as COMMON.
	/// </summary>
	public bool bDIBAN;

	public bool isOpenGuide;

	/// <summary>
	/// Running score for the current level; AddScore adds to it and LoadLevelData sets it back to
	/// 0. Being static, it is shared rather than held per instance.
	/// </summary>
	static int LevelScore;
	//5rmb解锁逻辑
	public bool bBuySetup;
	//是否解锁第一个5rmb的，只能解锁一次
	public int bBuySetupOne;
    /// <summary>
    /// 0未付钱到账，1已经付钱到账
    /// </summary>
    public int videoSetup;
  
	//第一次点赞,下一次打开的关卡
	public bool bOpenNewLevel = false;

	/// <summary>
	/// Parsed from Objective.levelTpye: 2 is TIGER, 3 is WOLF, and any other value is COMMON.
	/// </summary>
	public LevelsType levelTpye;


	public bool isSingleRoom;

	/// <summary>
	/// 大恶狼
	/// </summary>
	public int wolfHp;

	/// <summary>
	/// Star count from 0 to 3, as last computed by AddScore.
	/// </summary>
	public int iStarResult;

	/// <summary>
	/// wolfbout and wolfHp above are assigned only for WOLF levels, so other levels keep the values
	/// of the previous one.
	/// </summary>
	public int wolfbout;

	/// <summary>
	/// One entry per key across all objects in Objective.target; iAllTarget counts the same
	/// entries.
	/// </summary>
	public List <LevelObject> ObjTarget;
	public List <LevelObjectPeople> ObjTargetPeople;

	public List <LevelMoveChangeSkill> RemainMoveChangeSkill;

	/// <summary>
	/// Filled from Objective.wolftarget, and the list below from Objective.wolfskill, only on WOLF
	/// levels.
	/// </summary>
	public List <LevelObject> ObjWolfTarget;

	public List <LevelObject> ObjWolfSkill;

	/// <summary>
	/// Score thresholds for one, two and three stars, all required fields in the JSON; AddScore
	/// expects them in ascending order.
	/// </summary>
	public int levelMasteryScore1;
	public int levelMasteryScore2;
	public int levelMasteryScore3;
	/// <summary>
	/// Moves as configured in the JSON; iNowMove starts from this value plus any retry bonus.
	/// </summary>
	public int iConfigMove;
	//当前移动步数
	public static int iNowMove = 0;

	/// <summary>
	/// Copy of iConfigMove without the retry bonus.
	/// </summary>
	public static int ilevelMove = 0;

	/// <summary>
	/// This value and addnum below are set to zero on every load.
	/// </summary>
	public static int ifiveadd = 0;

	public static int addnum;

	//总目标的数量
	public static int AllTargetNum = 0;
	//移除目标的数量
	public static int RemoveTargetNum = 0;

	/// <summary>
	/// These four counters, like AllTargetNum and RemoveTargetNum above, are set to zero on every
	/// load.
	/// </summary>
	public static int LoseTargetNum1 = 0;
	public static int LoseTargetNum2 = 0;
	public static int LoseTargetNum3 = 0;
	public static int LoseTargetNum4 = 0;

	//关卡类型
	public int editorlevelType;

	/// <summary>
	/// Weights come from the JSON gemSpawnChance object and may be raised after level 40 when the
	/// player keeps losing.
	/// </summary>
	public List<LevelManager.LevelObject> gemSpawnChance;  //随机生成的物体
	/// <summary>
	/// Always the six keys A to F with weight 1, whatever the JSON says.
	/// </summary>
	public List<LevelObject> gemSpawnChanceAll;             //随机生成的物体（物体有权值的）

	public bool bPower = true;

 

	/// <summary>
	/// Width and height read from board.visibleSize.
	/// </summary>
	public Size GribVisibleSize;

	public string LevelName;

	/// <summary>
	/// Like the other grids below, indexed [row, column] with JSON rows stored in reverse order, so
	/// row 0 holds the last JSON row.
	/// </summary>
	public string[,] sub;

	public string[,] top;

	public string[,] obj;

	public string[,] ice;

	public string[,] transfer;

	public string[,] barrier;

	/// <summary>
	/// 新手引导使用
	/// </summary>
	public string[,] GuideObj;
    /// <summary>
    /// Set to false on every load.
    /// </summary>
    public bool isPlayTipWinUI;
	

	/// <summary>
	///  目标数量，要移除元素数量
	/// </summary>
	public int iAllTarget = 0;
	/// <summary>
	/// 当前关卡ID
	/// </summary>
	public int iLevelIndex = 0;

	/// <summary>
	/// Taken from the JSON iPandaScore, or 50000 when that value is missing or unreadable.
	/// </summary>
	public int iPandaScore = 0;

	public int ResTime = 300;

	/// <summary>
	/// Set to true on every load.
	/// </summary>
	public bool bLose = true;

	public bool bPowerFlag = true;


	public void candy2(){
    }  

	//加载关卡数据
	public void LoadLevelData(bool bwww= false , string swwwstr = "")
	{
        //5rmb解锁逻辑
        bBuySetup = true;
        // Everything from here to the early return resets per-level state, so the deferred
        // download path also starts clean. That path resets everything a second time when the
        // coroutine calls back.
        bBuySetupOne = 0;
        videoSetup = 0;
        Singleton<DataManager>.Instance.bRateUsUIOpen = false;
        DataManager.NowPanda = false;
        DataManager.isPanda = false;
        if (Guide.action)
        {
            Guide.action.isOpenGuide = false;
        }
        DataManager.iPandaCount = 0;
        isSingleRoom = false;

        levelMasteryScore1 = 0;
        levelMasteryScore2 = 0;
        levelMasteryScore3 = 0;
        iStarResult = 0;

        isOpenGuide = false;
        isPlayTipWinUI = false;

        //点赞赠送计数
		PassLevel.isLevelStart = false;
        PassLevel.isWinFlag = false;
		LevelScore = 0;
        // The level to load is whatever DataManager.iSelectNowLv holds when the call is made.
        int tempLevelIndex = DataManager.iSelectNowLv;
        iNowMove = 0;
        iConfigMove = 0;
        bPowerFlag = true;

		// These Clear calls need the lists that Init creates.
		gemSpawnChance.Clear ();
		gemSpawnChanceAll.Clear ();

		ObjTarget.Clear ();
		ObjTargetPeople.Clear ();

		RemainMoveChangeSkill.Clear ();

		ObjWolfTarget.Clear ();
		ObjWolfSkill.Clear ();

		iLevelIndex = tempLevelIndex;
        ///清空当前关卡数据
        iAllTarget = 0;

        bPower = true;

        iPandaScore = 0;
        /// 当天总关卡
		if (DataManager.isLocalDataLeve && bwww == false) {

			// The coroutine calls back with bwww true, so this branch is skipped the second time;
			// nothing below runs on this first call.
			LoadNetData (tempLevelIndex);
			return;
		}
        // Per-day play counter keyed with a yyyyMMdd suffix. On the download path it is counted
        // once, on the callback.
        string nowDay = System.DateTime.Now.ToString("yyyyMMdd");
        int temp = Singleton<DataManager>.Instance.GetDBKey("FB_levelnum" + nowDay, 0);
        temp++;
        Singleton<DataManager>.Instance.SaveDBKey("FB_levelnum" + nowDay, temp);
        string jsonStr = string.Empty;
        string name = "lv" + tempLevelIndex;

        // The nine tables are refilled only by duquLevel for levels 1 and 2, so for every other
        // level they stay empty.
        Singleton<DataManager>.Instance.level1.Clear();
        Singleton<DataManager>.Instance.level2.Clear();
        Singleton<DataManager>.Instance.level3.Clear();
        Singleton<DataManager>.Instance.level4.Clear();
        Singleton<DataManager>.Instance.level5.Clear();
        Singleton<DataManager>.Instance.level6.Clear();
        Singleton<DataManager>.Instance.level7.Clear();
        Singleton<DataManager>.Instance.level8.Clear();
        Singleton<DataManager>.Instance.level9.Clear();
        //10关固定
        if (Singleton<DataManager>.Instance.GetDBKey("DB_Level_10_Type", 0) != 2)
        {
            // After this, DB_Level_10_Type reads 2, so the level 1 and 2 check below passes the
            // "_1" form to duquLevel.
            Singleton<DataManager>.Instance.SaveDBKey("DB_Level_10_Type", 2);
        }
        //9关固定
        if (Singleton<DataManager>.Instance.GetDBKey("DB_Level_Type", 0) == 0)
        {
            // Random.Range with integers excludes the upper bound, so this stores 1 or 2, chosen
            // once and kept from then on.
            int rantemp = Random.Range(1, 3);
            Singleton<DataManager>.Instance.SaveDBKey("DB_Level_Type", rantemp);
        }

        // Resource name: levels up to 25 always use the "_1" file, levels 26 to 100 use it only
        // when the stored type is 2, and higher levels use plain "lvN". For example, level 30 with
        // type 2 loads "lv30_1", while with type 1 it loads "lv30".
        if (tempLevelIndex > 25 && tempLevelIndex <= 100 && Singleton<DataManager>.Instance.GetDBKey("DB_Level_Type", 0) == 2)
            name += "_1";
        if (tempLevelIndex <= 25)
        {
            name += "_1";
        }
        if (tempLevelIndex <= 2)
        {
            if (Singleton<DataManager>.Instance.GetDBKey("DB_Level_10_Type", 0) == 2)
                duquLevel(tempLevelIndex.ToString() + "_1");
            else
                duquLevel(tempLevelIndex.ToString());
            
        }
        // Also falls back to the bundled file when downloaded text is empty, which is what a
        // failed download passes in.
        if (bwww == false || swwwstr == string.Empty)
        {
            TextAsset t = Resources.Load("Data/level/" + name, typeof(TextAsset)) as TextAsset;
            jsonStr = t.ToString();
        }
        else { 
        
            jsonStr = swwwstr;
        }
        
        

        // Fields read outside a try block are required; the try blocks below wrap the optional
        // ones.
        dJsonData = JsonMapper.ToObject(jsonStr);

        LevelName = dJsonData["name"].ToString();

        try
        {
            // The guide is enabled only when the value's text is exactly "1".
            if (dJsonData["isOpenGuide"] != null && dJsonData["isOpenGuide"].ToString() == "1")
            {
                isOpenGuide = true;
            }
        }
        catch (System.Exception)
        {

        }

        bLose = true;

		// Retry bonuses below are added on top of this value.
		iConfigMove = (int)dJsonData ["Objective"] ["imove"];
        iNowMove = iConfigMove;

        // Marks that no skill cell is selected yet.
        Singleton<DataManager>.Instance.SkillRow = -1;
        Singleton<DataManager>.Instance.SkillCol = -1;
        Singleton<DataManager>.Instance.bRetryAdd2Skill = false;
        //是否重玩
        if (Singleton<DataManager>.Instance.GetDBKey("FB_isreplay",0) == 1)
        {
            DataManager.isreplay = true;
        }
        // Replay bonuses are cancelled for any level already passed, that is, at or below
        // DB_iNowPassLevelID.
        if (tempLevelIndex <= Singleton<DataManager>.Instance.GetDBKey("DB_iNowPassLevelID", 0))
            DataManager.isreplay = false;
        if (DataManager.isreplay)
        {
            // Bonus moves depend on the level band and this level's stored loss count; the "else"
            // branches also catch a count of 0. For bands up to 151, every branch turns on
            // bSelectPlaySkill3 and increments skill_play3. Example: level 60 with 4 losses and
            // imove 20 gives iNowMove 25.
            int loseCount = Singleton<DataManager>.Instance.GetDBKey("FB_LevelLose" + DataManager.iSelectNowLv,0);
            if (tempLevelIndex <= 50)
            {
                if (loseCount == 1)
                {
                    Singleton<DataManager>.Instance.bSelectPlaySkill3 = true;
                    int num3temp = Singleton<DataManager>.Instance.GetDBKey("skill_play3",0);
                    num3temp++;
                    Singleton<DataManager>.Instance.SaveDBKey("skill_play3",num3temp);
                    iNowMove += 5;
                }
                else
                {
                    Singleton<DataManager>.Instance.bRetryAdd2Skill = true;
                    Singleton<DataManager>.Instance.bRetrySkill1 = true;
                    Singleton<DataManager>.Instance.bSelectPlaySkill3 = true;

                    int num3temp = Singleton<DataManager>.Instance.GetDBKey("skill_play3", 0);
                    num3temp++;
                    Singleton<DataManager>.Instance.SaveDBKey("skill_play3", num3temp);

                    iNowMove += 8;
                }
            }
            else if (tempLevelIndex > 50 && tempLevelIndex <= 100)
            {
                if (loseCount == 1)
                {
                    Singleton<DataManager>.Instance.bSelectPlaySkill3 = true;
                    int num3temp = Singleton<DataManager>.Instance.GetDBKey("skill_play3", 0);
                    num3temp++;
                    Singleton<DataManager>.Instance.SaveDBKey("skill_play3", num3temp);
                    iNowMove += 3;
                }
                else
                {
                    Singleton<DataManager>.Instance.bRetryAdd2Skill = true;
                    Singleton<DataManager>.Instance.bRetrySkill1 = true;
                    Singleton<DataManager>.Instance.bSelectPlaySkill3 = true;
                    int num3temp = Singleton<DataManager>.Instance.GetDBKey("skill_play3", 0);
                    num3temp++;
                    Singleton<DataManager>.Instance.SaveDBKey("skill_play3", num3temp);
                    iNowMove += 5;
                }
            }
            else if (tempLevelIndex <= 151 && tempLevelIndex > 100)
            {
                // In the 101 to 151 band, a first loss grants the skill flag but no extra moves.
                if (loseCount == 1)
                {
                    Singleton<DataManager>.Instance.bSelectPlaySkill3 = true;
                    int num3temp = Singleton<DataManager>.Instance.GetDBKey("skill_play3", 0);
                    num3temp++;
                    Singleton<DataManager>.Instance.SaveDBKey("skill_play3", num3temp);
                }
                else if (loseCount == 2)
                {
                    Singleton<DataManager>.Instance.bSelectPlaySkill3 = true;
                    int num3temp = Singleton<DataManager>.Instance.GetDBKey("skill_play3", 0);
                    num3temp++;
                    Singleton<DataManager>.Instance.SaveDBKey("skill_play3", num3temp);
                    iNowMove += 3;
                }
                else
                {
                    Singleton<DataManager>.Instance.bRetryAdd2Skill = true;
                    Singleton<DataManager>.Instance.bRetrySkill2 = true;
                    Singleton<DataManager>.Instance.bSelectPlaySkill3 = true;

                    int num3temp = Singleton<DataManager>.Instance.GetDBKey("skill_play3", 0);
                    num3temp++;
                    Singleton<DataManager>.Instance.SaveDBKey("skill_play3", num3temp);
                    iNowMove += 5;
                }
            }
            else if (tempLevelIndex > 151) {
                // Above level 151, no branch touches bSelectPlaySkill3 or skill_play3.
                if (loseCount == 1)
                {
                    iNowMove += 3;
                }
                else if (loseCount == 2)
                {
                    Singleton<DataManager>.Instance.bRetrySkill1 = true;
                    iNowMove += 3;
                }
                else
                {
                    Singleton<DataManager>.Instance.bRetrySkill1 = true;
                    Singleton<DataManager>.Instance.bRetrySkill2 = true;

                    iNowMove += 5;
                }
            }

        }

        // Reset before the type is parsed, since only type 4 sets it again.
        bDIBAN = false;

		// Holds the configured moves without the retry bonus.
		ilevelMove = iConfigMove;

		ifiveadd = 0;
		
		addnum = 0;

		AllTargetNum = 0;
		RemoveTargetNum = 0;

		LoseTargetNum1 = 0;
		LoseTargetNum2 = 0;
		LoseTargetNum3 = 0;
		LoseTargetNum4 = 0;

		int levelTpyes = (int)dJsonData ["Objective"] ["levelTpye"];

		if (levelTpyes == 2) {
			levelTpye = LevelsType.TIGER;
		} else if (levelTpyes == 3) {
			levelTpye = LevelsType.WOLF;
		} else if (levelTpyes == 4) {
			levelTpye = LevelsType.COMMON;
			bDIBAN = true;
		} else {
			levelTpye = LevelsType.COMMON;
		}

		if (levelTpye == LevelsType.WOLF) {
			wolfHp = (int)dJsonData["Objective"] ["wolfHp"];
			wolfbout = (int)dJsonData["Objective"] ["wolfbout"];
	
		}
		JsonData tempJsonData = null;
		if (levelTpye == LevelsType.WOLF) {
			// wolfskill and wolftarget are JSON objects, and each property becomes one entry.
			tempJsonData = dJsonData ["Objective"] ["wolfskill"];
			for (int j = 0; j < tempJsonData.Keys.Count; j++){
				string key = tempJsonData.Keys.ToArray()[j];
				LevelObject _object;
				_object.key = key;
				_object.value = (int)tempJsonData[key];
				ObjWolfSkill.Add(_object);
			}
			
			tempJsonData = dJsonData ["Objective"] ["wolftarget"];
			for (int j = 0; j < tempJsonData.Keys.Count; j++){
				string key = tempJsonData.Keys.ToArray()[j];
				LevelObject _object;
				_object.key = key;
				_object.value = (int)tempJsonData[key];
				ObjWolfTarget.Add(_object);
			}
		}

		if (levelTpye == LevelsType.COMMON || levelTpye == LevelsType.TIGER) {
			// target is an array of objects, and every key in every object becomes one target. For
			// example, [{"A":10},{"B":5,"C":3}] gives three entries and iAllTarget 3.
			tempJsonData = dJsonData ["Objective"] ["target"];
			for (int i = 0; i < tempJsonData.Count; i++)
            {
                for (int j = 0; j < tempJsonData[i].Keys.Count; j++)
                {
                    string key = tempJsonData[i].Keys.ToArray()[j];
                    LevelObject _object;
                    _object.key = key;
                    _object.value = (int)tempJsonData[i][key];
                    ObjTarget.Add(_object);
                    iAllTarget += 1;
                }
            }
            // Single-target levels are flagged only when exactly one entry was read.
            if (iAllTarget == 1) { 
                isSingleRoom = true;
            }
		}

		if (levelTpye == LevelsType.COMMON) {
			// Read outside a try block, so a COMMON level must provide targetPeople. Names map as
			// in GetPeopleType, and unknown names become cow.
			tempJsonData = dJsonData ["Objective"] ["targetPeople"];
			for (int j = 0; j < tempJsonData.Keys.Count; j++){
				string key = tempJsonData.Keys.ToArray()[j];
				LevelObjectPeople _object;
				_object.key = key;
				if(tempJsonData[key].ToString() == "cow")
				{
					_object.value = SpritePeopleType.cow;
				}else if(tempJsonData[key].ToString() == "dog"){
					_object.value = SpritePeopleType.dog;
				}else if(tempJsonData[key].ToString() == "elephant"){
					_object.value = SpritePeopleType.elephant;
				}else if(tempJsonData[key].ToString() == "leopard"){
					_object.value = SpritePeopleType.leopard;
				}else if(tempJsonData[key].ToString() == "penguin"){
					_object.value = SpritePeopleType.penguin;
				}else if(tempJsonData[key].ToString() == "crocodile"){
					_object.value = SpritePeopleType.crocodile;
				}else if(tempJsonData[key].ToString() == "eagle"){
					_object.value = SpritePeopleType.eagle;
				}else if(tempJsonData[key].ToString() == "hippo"){
					_object.value = SpritePeopleType.hippo;
				}else if(tempJsonData[key].ToString() == "owl"){
					_object.value = SpritePeopleType.owl;
				}else if(tempJsonData[key].ToString() == "sloth"){
					_object.value = SpritePeopleType.sloth;
				}else{
					_object.value = SpritePeopleType.cow;
				}
				ObjTargetPeople.Add(_object);
			}
		}
 
		

		// Optional block: any failure is swallowed, and entries added before the failure stay in
		// the list. V_SKILL and H_SKILL map directly, and any other key becomes C_5_SKILL.
		try{
			tempJsonData = dJsonData ["Objective"] ["RemainMoveChangeSkill"];
			for (int j = 0; j < tempJsonData.Keys.Count; j++){
				string key = tempJsonData.Keys.ToArray()[j];
				LevelMoveChangeSkill _object;
				_object.value = (int)tempJsonData[key];
				if(key == "V_SKILL"){
					_object.key = SkillType.V_SKILL;
				}else if(key == "H_SKILL"){
					_object.key = SkillType.H_SKILL;
				}else{
					_object.key = SkillType.C_5_SKILL;
				}
				RemainMoveChangeSkill.Add(_object);
			}
			
		}catch(System.Exception){

		}

		levelMasteryScore1 = (int)dJsonData ["levelMasteryScore1"];
		levelMasteryScore2 = (int)dJsonData ["levelMasteryScore2"];
		levelMasteryScore3 = (int)dJsonData ["levelMasteryScore3"];

        

        try
        {
            // Falls back to 50000 when the field is missing or unreadable.
            iPandaScore = (int)dJsonData["iPandaScore"];
        }
        catch(System.Exception)
        {
            iPandaScore = 50000;
        }
		//添加普通物体
		JsonData tempJsonData2 = dJsonData["gemSpawnChance"];
		// Each property of gemSpawnChance becomes one weighted spawn entry.
		for (int i = 0; i < tempJsonData2.Keys.Count; i++) {
			string key = tempJsonData2.Keys.ToArray()[i]; 
			LevelObject _object;
			_object.key = key;
			_object.value = (int)tempJsonData2[key];
			gemSpawnChance.Add(_object);
		}

		//处理大于40关的情况

		if (tempLevelIndex > 40) {
			// After level 40, the weight of the first entry whose dDataGameObj type is 6 or below
			// rises by 4 when levelLoseCount is above 7. Otherwise it rises by 2 when
			// levelLoseCount is above 5 or lastLoginTime is above 2. bflag limits the change to a
			// single entry.
			if (Singleton<DataManager>.Instance.levelLoseCount > 7)
            {
				bool bflag = false;
				for (int i = 0; i < gemSpawnChance.Count; i++) { 
					LevelObject key = gemSpawnChance[i];
					if(int.Parse(Singleton<DataManager>.Instance.dDataGameObj[key.key]["type"]) <= 6){
						if(!bflag){
							bflag = true;
							key.value = key.value + 4;
							// LevelObject is a struct, so the modified copy has to be written back
							// into the list.
							gemSpawnChance[i] = key;
						}
					}
				}
				
			} else if (Singleton<DataManager>.Instance.levelLoseCount > 5 || Singleton<DataManager>.Instance.lastLoginTime > 2) {
				bool bflag = false;
				for (int i = 0; i < gemSpawnChance.Count; i++) { 
					LevelObject key = gemSpawnChance[i];
					if(int.Parse(Singleton<DataManager>.Instance.dDataGameObj[key.key]["type"]) <= 6){
						if(!bflag){
							bflag = true;
							key.value = key.value + 2;
							gemSpawnChance[i] = key;
						}
					}
				}
			}
		}

		// Adds six equal-weight keys no matter what the level file says.
		string allKey = "A,B,C,D,E,F";
		for (int i = 0; i < allKey.Split (',').Length; i++) {
			string key = allKey.Split (',') [i];
			LevelObject _object;
			_object.key = key;
			_object.value = 1;
			gemSpawnChanceAll.Add (_object);
		}

        GribVisibleSize.width =  (int)dJsonData ["board"] ["visibleSize"] ["width"];
        GribVisibleSize.height = (int)dJsonData ["board"] ["visibleSize"] ["height"];
        // Arrays are sized [height, width]; every JSON layer needs at least that many rows and
        // columns, or indexing fails.
        sub = new string[GribVisibleSize.height, GribVisibleSize.width];
        top = new string[GribVisibleSize.height, GribVisibleSize.width];
        obj = new string[GribVisibleSize.height, GribVisibleSize.width];
        ice = new string[GribVisibleSize.height, GribVisibleSize.width];
        barrier = new string[GribVisibleSize.height, GribVisibleSize.width];
        transfer = new string[GribVisibleSize.height, GribVisibleSize.width];
        for (int y = 0; y < GribVisibleSize.height; y++) {
            for (int x = 0; x < GribVisibleSize.width; x++)
            {
                // JSON row y goes to array row height-1-y. For example, with height 9, JSON row 0
                // lands in row 8.
                sub[GribVisibleSize.height - y - 1, x] = dJsonData["board"]["sub"][y][x].ToString();
                top[GribVisibleSize.height - y - 1, x] = dJsonData["board"]["top"][y][x].ToString();
                obj[GribVisibleSize.height - y - 1, x] = dJsonData["board"]["obj"][y][x].ToString();
                ice[GribVisibleSize.height - y - 1, x] = dJsonData["board"]["ice"][y][x].ToString();
                transfer[GribVisibleSize.height - y - 1, x] = dJsonData["board"]["transfer"][y][x].ToString();
                barrier[GribVisibleSize.height - y - 1, x] = dJsonData["board"]["barrier"][y][x].ToString();
            }
        }
		// Reached only after a full parse; on the download path this happens on the callback.
		isNetLoadOver = true;
        Singleton<DataManager>.Instance.bLoseTip = false;
        // Called once per completed load.
        Singleton<UserManager>.Instance.delPower(1);
    }

	/// <summary>
	/// Maps an animal name to its type, with the same table as the targetPeople parsing; null or
	/// unknown names return cow.
	/// </summary>
	public SpritePeopleType GetPeopleType(string sName){
		if (sName == "cow")
		{
			return SpritePeopleType.cow;
		}
		else if(sName == "dog"){
			return SpritePeopleType.dog;
		}
		else if(sName == "elephant"){
			return SpritePeopleType.elephant;
		}
		else if(sName == "leopard"){
			return SpritePeopleType.leopard;
		}
		else if(sName == "penguin"){
			return SpritePeopleType.penguin;
		}
		else if(sName == "crocodile"){
			return SpritePeopleType.crocodile;
		}
		else if(sName == "eagle"){
			return SpritePeopleType.eagle;
		}
		else if(sName == "hippo"){
			return SpritePeopleType.hippo;
		}
		else if(sName == "owl"){
			return SpritePeopleType.owl;
		}
		else if(sName == "sloth"){
			return SpritePeopleType.sloth;
		}else{
			return SpritePeopleType.cow;
		}
	}

	/// <summary>
	/// Chooses one of four DataManager tables by the exact strings "1", "1_1", "2" or "2_1"; any
	/// other value does nothing. Rows are looked up by the keys "1" to "N", and each row's col text
	/// goes to SaveListLevel along with the row number.
	/// </summary>
	public void duquLevel(string strLevel)
	{
		if (strLevel == "1")
		{
			for (int i = 1; i <= Singleton<DataManager>.Instance.dDataLevel1.Count(); i++)
			{
				string col = Singleton<DataManager>.Instance.dDataLevel1[i.ToString()]["col"];
				SaveListLevel(col, i);
			}
		}
		else if (strLevel == "1_1")
		{
			for (int i = 1; i <= Singleton<DataManager>.Instance.dDataLevel1_1.Count(); i++)
			{
				string col = Singleton<DataManager>.Instance.dDataLevel1_1[i.ToString()]["col"];
				SaveListLevel(col, i);
			}
		}
		else if (strLevel == "2")
		{
			for (int i = 1; i <= Singleton<DataManager>.Instance.dDataLevel2.Count(); i++)
			{
				string col = Singleton<DataManager>.Instance.dDataLevel2[i.ToString()]["col"];
				SaveListLevel(col, i);
			}
		}
		else if (strLevel == "2_1")
		{
			for (int i = 1; i <= Singleton<DataManager>.Instance.dDataLevel2_1.Count(); i++)
			{
				string col = Singleton<DataManager>.Instance.dDataLevel2_1[i.ToString()]["col"];
				SaveListLevel(col, i);
			}
		}

	}

	/// <summary>
	/// Splits str on '|' and appends each piece to table level1 to level9, as chosen by i; an i
	/// outside 1 to 9 adds nothing. For example, "a|b|c" adds three items, and an empty string adds
	/// one empty item.
	/// </summary>
	public void SaveListLevel(string str, int i)
	{
		if (i == 1)
		{
			for (int j = 0; j < str.Split('|').Length; j++)
			{
				Singleton<DataManager>.Instance.level1.Add(str.Split('|')[j]);
			}
		}
		else if (i == 2)
		{
			for (int j = 0; j < str.Split('|').Length; j++)
			{
				Singleton<DataManager>.Instance.level2.Add(str.Split('|')[j]);
			}
		}
		else if (i == 3)
		{
			for (int j = 0; j < str.Split('|').Length; j++)
			{
				Singleton<DataManager>.Instance.level3.Add(str.Split('|')[j]);
			}
		}
		else if (i == 4)
		{
			for (int j = 0; j < str.Split('|').Length; j++)
			{
				Singleton<DataManager>.Instance.level4.Add(str.Split('|')[j]);
			}
		}
		else if (i == 5)
		{
			for (int j = 0; j < str.Split('|').Length; j++)
			{
				Singleton<DataManager>.Instance.level5.Add(str.Split('|')[j]);
			}
		}
		else if (i == 6)
		{
			for (int j = 0; j < str.Split('|').Length; j++)
			{
				Singleton<DataManager>.Instance.level6.Add(str.Split('|')[j]);
			}
		}
		else if (i == 7)
		{
			for (int j = 0; j < str.Split('|').Length; j++)
			{
				Singleton<DataManager>.Instance.level7.Add(str.Split('|')[j]);
			}
		}
		else if (i == 8)
		{
			for (int j = 0; j < str.Split('|').Length; j++)
			{
				Singleton<DataManager>.Instance.level8.Add(str.Split('|')[j]);
			}
		}
		else if (i == 9)
		{
			for (int j = 0; j < str.Split('|').Length; j++)
			{
				Singleton<DataManager>.Instance.level9.Add(str.Split('|')[j]);
			}
		}

	}

	/// <summary>
	/// Returns at once, and the level is built later when the coroutine calls LoadLevelData.
	/// </summary>
	public void LoadNetData(int iLev){
		CoroutineController.Instance.StartCoroutine(LoadAsset("lv" + iLev));
	}

	/// <summary>
	/// Fetches Net_Address + "/Data/level/lvN.txt", waits for the download and then for the end of
	/// the frame before parsing.
	/// </summary>
	private IEnumerator LoadAsset(string name)
	{
		string mapStringdata = string.Empty;
		string url = DataManager.Net_Address + "/Data/level/" + name + ".txt";
		WWW w = new WWW(url);
		yield return w;
		yield return new WaitForEndOfFrame();
		// A failed download passes no text, and the level is read from the game's own data.
		mapStringdata = string.IsNullOrEmpty(w.error) ? w.text : string.Empty;
		// The text has already been copied out, so the request can be released.
		w.Dispose();
		Debug.Log (mapStringdata + "qmz1111111");
		// Re-enters with bwww true so the local-data branch is skipped; empty text makes it load
		// the bundled resource.
		LoadLevelData (true, mapStringdata);
	}

	/// <summary>
	/// Cell strings are '#'-separated fields, and each getter returns one position: "a#b#c" yields
	/// "a", "b" and "c" at indexes 0 to 2. A string with too few fields throws
	/// IndexOutOfRangeException.
	/// </summary>
	public static string GetTopKeyByID(string str){

		return str.Split ('#')[0];
	}

	public static string GetTopIndexByID(string str){
		
		return str.Split ('#')[1];
	}

	public static string GetTopTransferByID(string str){

		return str.Split ('#')[2];
	}

	/// <summary>
	/// Reads an obj cell with four fields at positions 0 to 3; the action, color and skill getters
	/// below read positions 1 to 3 of the same format.
	/// </summary>
	public static string GetObjKeyByID(string str){
		return str.Split ('#')[0];
	}
	public static string GetObjCreateSkillByID(string str){
		return str.Split ('#')[1];
	}
	public static string GetObjPicByID(string str){
		return str.Split ('#')[2];
	}
	public static string GetObjCreateCandy(string str){
		return str.Split ('#')[3];
	}


	/// <summary>
	/// Maps 1 to H, 2 to V, 3 to L, 4 to T and 7 to C; every other id, including 5 and 6, maps to
	/// NONE.
	/// </summary>
	public static CreateSkillType GetCreateSkillTypeForID(int KeyID)
	{
		if (KeyID == 1) {
			return	CreateSkillType.H_SKILL; 
		} else if (KeyID == 2) {
			return CreateSkillType.V_SKILL; 
		} else if (KeyID == 3) {
			return CreateSkillType.L_SKILL; 
		} else if (KeyID == 4) {
			return CreateSkillType.T_SKILL; 
		} else if (KeyID == 7) {
			return CreateSkillType.C_SKILL; 
		} else {
			return CreateSkillType.NONE;
		}
	}

	public static string GetObjActionByID(string str){
		return str.Split ('#')[1];
	} 
	public static string GetObjColorByID(string str){
		return str.Split ('#')[2];
	}  
	public static string GetObjSkillByID(string str){
		return str.Split ('#')[3];
	}

	/// <summary>
	/// Sub cells carry key, color and origin at positions 0 to 2.
	/// </summary>
	public static string GetSubKeyByID(string str){
		return str.Split ('#')[0];
	}
	public static string GetSubColorByID(string str){
		return str.Split ('#')[1];
	}
	public static string GetSubOriginByID(string str){
		return str.Split ('#')[2];
	}

	/// <summary>
	/// Ice cells carry key and type at positions 0 and 1.
	/// </summary>
	public static string GetIceKeyByID(string str){
		return str.Split ('#')[0];
	}

	public static string GetIceTpyeByID(string str){
		return str.Split ('#')[1];
	}

	/// <summary>
	/// Adds to the running score and works out stars with strict greater-than checks against the
	/// three thresholds. Progress is the fraction of the way to the next threshold; past the third
	/// threshold it is the excess over 5000 and can exceed 1. For example, with thresholds 1000,
	/// 2000 and 3000, a score of 2500 gives 2 stars and progress 0.5, while exactly 2000 gives 1
	/// star and progress 1.0.
	/// </summary>
	public void AddScore (int iScore){
		float fProgressValue = 0;
		LevelScore += iScore;
		int iTempStar = 0;
		if (LevelScore > levelMasteryScore3) {
			iTempStar = 3;
			fProgressValue = (LevelScore - levelMasteryScore3 )/5000f;
		} else if (LevelScore > levelMasteryScore2) {
			iTempStar = 2;
			fProgressValue = (float)(LevelScore - levelMasteryScore2 )/(float)(levelMasteryScore3 - levelMasteryScore2);
		} else if (LevelScore > levelMasteryScore1) {
			iTempStar = 1;
			fProgressValue = (float)(LevelScore - levelMasteryScore1 )/(float)(levelMasteryScore2 - levelMasteryScore1);
		} else {
			iTempStar = 0;
			fProgressValue = (float)LevelScore/(float)levelMasteryScore1;
		}

		iStarResult = iTempStar;

		// Needs GamePanelUI.action to exist whenever points are added.
		GamePanelUI.action.UpdateScoreprogressUI(iTempStar,fProgressValue);


		GamePanelUI.action.GameScoreText.text = Singleton<LevelManager>.Instance.GetScore().ToString();
	}


	public void refreshStar() {
	}

	/// <summary>
	/// Returns the static running total that AddScore updates.
	/// </summary>
	public int GetScore (){
		return LevelScore;
	}
}
