/*
 * Owns the grid of candy objects for a match-three board. It plans a starting layout of keys,
 * instantiates candies from the prefab, spawns refill candies that drop into emptied cells, and
 * decides what a player's swap of two candies does. CandyInit runs in two passes: it first fills
 * the string grid _CandyObjArray with keys chosen so that no three in a line match, then builds
 * CandyObj instances from those keys, and the b_CandyObjArray flag tells GetMapKey which of the
 * two grids to read during that change-over. Refill routines share the scratch key grid
 * CandyDropObjArray, which ClearCandyDropObjArray empties. RuleChecker handles a swap: skill pairs
 * go through SkillSwitch, ordinary pairs are tested with CheckCanRemvoe and RuleCheckerFour, and
 * an accepted swap starts the CandyProcess coroutine, while SwapCandyPosition keeps grid slots and
 * candy positions in step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CandySpawner : MonoBehaviour
{

	public GameObject GuideParent;

	public void candy2()
    {
    }

    /// <summary>
    /// Set in Awake. GetMapKey and SwapCandyPosition reach the grid through this static reference
    /// rather than through this, so they act on whichever instance ran Awake last.
    /// </summary>
    public static CandySpawner spawn = null;
    /// <summary>
    /// Awake runs before Start on scene objects, so other components can use spawn from their Start
    /// methods.
    /// </summary>
    public void Awake()
    {
        spawn = this;
    }

    public static CandySpawner spawnShuffle;

	void Start ()
    {
    }

    /// <summary>
    /// Raises the sprites of every cell whose guide entry parses to a number above zero. The candy
    /// goes to sorting order 1001, and the cell, barrier and skill-ball parts go to 1000, so they
    /// draw above sprites left at the orders GuideRestoreSprite uses. Each GuideObj entry must
    /// parse as an integer or int.Parse throws, and unlike the restore there is no null check on
    /// GuideObj here.
    /// </summary>
    public void GuideEnhanceSprite()
    {
        for (int row = 0; row < LevelManager.Instance.GribVisibleSize.height; row++) {
			for (int col = 0; col < LevelManager.Instance.GribVisibleSize.width; col++) {
				if ( int.Parse(Guide.action.GuideObj[row, col]) > 0  )
				{
                    if (CandyObjArray[row, col] != null) CandyObjArray[row, col].render.GetComponent<SpriteRenderer>().sortingOrder = 1001;
                    if (GribSpawner.spawn.CellObjArray[row, col] != null) GribSpawner.spawn.CellObjArray[row, col].render.GetComponent<SpriteRenderer>().sortingOrder = 1000;
                    if (GribSpawner.spawn.BarrierArray[row, col] != null) GribSpawner.spawn.BarrierArray[row, col].GetComponent<SpriteRenderer>().sortingOrder = 1000;
                    // The skill-ball component is looked up only when a candy is present, and a
                    // null result skips the ball and base sprites.
                    var skill_ballObj = CandyObjArray[row, col] != null ? CandyObjArray[row, col].skill_ballObj.GetComponent<skill_ball>() : null;
                    if (skill_ballObj != null) {
                        skill_ballObj.ball.GetComponent<SpriteRenderer>().sortingOrder = 1000;
                        skill_ballObj.di.GetComponent<SpriteRenderer>().sortingOrder = 1000;
                    }
					
				}
			}
		}
    }

    /// <summary>
    /// Reverses GuideEnhanceSprite on the same marked cells: candies go back to order 2, and cells,
    /// barriers and skill-ball parts go back to 0. GuideObj must still hold the same marks as
    /// during the enhance call, or some raised sprites keep their high order.
    /// </summary>
    public void GuideRestoreSprite()
    {
        // With no guide grid there is nothing to restore, so it returns before indexing.
        if (Guide.action.GuideObj == null)  return;
		for (int row = 0; row < LevelManager.Instance.GribVisibleSize.height; row++) {
			for (int col = 0; col < LevelManager.Instance.GribVisibleSize.width; col++) {
				if ( int.Parse(Guide.action.GuideObj[row, col]) > 0  )
				{

                    if (CandyObjArray[row, col] != null) CandyObjArray[row, col].render.GetComponent<SpriteRenderer>().sortingOrder = 2;
                    if (GribSpawner.spawn.CellObjArray[row, col] != null) GribSpawner.spawn.CellObjArray[row, col].render.GetComponent<SpriteRenderer>().sortingOrder = 0;
                    if (GribSpawner.spawn.BarrierArray[row, col] != null) {
                        GribSpawner.spawn.BarrierArray[row, col].GetComponent<SpriteRenderer>().sortingOrder = 0;
                    }
                    var skill_ballObj = CandyObjArray[row, col] != null ? CandyObjArray[row, col].skill_ballObj.GetComponent<skill_ball>() : null;
                    if (skill_ballObj != null) {
                        skill_ballObj.ball.GetComponent<SpriteRenderer>().sortingOrder = 0;
                        skill_ballObj.di.GetComponent<SpriteRenderer>().sortingOrder = 0;
                    }

                }
			}
		}
	}

    /// <summary>
    /// Live board indexed [row, col], where row is below GribVisibleSize.height and col is below
    /// GribVisibleSize.width; a null slot holds no candy.
    /// </summary>
    public CandyObj[,] CandyObjArray;
    /// <summary>
    /// Keys drawn during a refill, read back by GetDropTmpKey so that each new draw can avoid
    /// lining up with earlier draws in the same batch.
    /// </summary>
    public string[,] CandyDropObjArray;

    /// <summary>
    /// True while CandyInit is choosing keys. GetMapKey then reads _CandyObjArray instead of
    /// CandyObjArray, which has not been rebuilt yet.
    /// </summary>
    public bool b_CandyObjArray;
    /// <summary>
    /// Planned key per cell from CandyInit's first pass; null marks a cell that gets no candy.
    /// </summary>
    public string[,] _CandyObjArray;
    /// <summary>
    /// Skill type per cell taken from level data and cast to int when the candy is built. Cells the
    /// level leaves alone keep the enum's default value, whose integer is 0.
    /// </summary>
    public CreateSkillType[,] _CandySkillObjArray;

    public GameObject CandyParent;
    public GameObject CandyPrefab;
    /// <summary>
    /// Result of the most recent RuleChecker call, kept in a static field.
    /// </summary>
    public static bool isSwitch = false;

    /// <summary>
    /// Midpoint between two swapped C_SKILL candies, set by SkillSwitch.
    /// </summary>
    public Vector3     CCpos;

    /// <summary>
    /// Holds the most recently instantiated candy GameObject.
    /// </summary>
    private GameObject ObjTmp;

	/// <summary>
	/// Builds the starting board and returns true when it could not. That happens when a random key
	/// gave up after the retry limit, or when the stalemate check returns null or a one-item list.
	/// It returns false once every planned candy exists. The first pass calls CandyInstantiate with
	/// an empty key, which only records keys, so nothing is instantiated until the planned layout
	/// has passed the stalemate check.
	/// </summary>
	public bool CandyInit()
	{
        

        // Must be set before the first pass, so that RandomCandy's neighbour tests through
        // GetMapKey read the keys being planned and not the old CandyObjArray.
        b_CandyObjArray = true;

        string sTmpArray = string.Empty;
        // Fresh planning grids on each call, so keys from an earlier attempt do not carry into
        // this one.
        _CandyObjArray = new string[LevelManager.Instance.GribVisibleSize.height, LevelManager.Instance.GribVisibleSize.width];
        _CandySkillObjArray = new CreateSkillType[LevelManager.Instance.GribVisibleSize.height, LevelManager.Instance.GribVisibleSize.width];
        for (int row = 0; row < LevelManager.Instance.GribVisibleSize.height; row++)
        {
            for (int col = 0; col < LevelManager.Instance.GribVisibleSize.width; col++)
            {

                if (GribSpawner.spawn.CellObjArray[row, col] != null)
                {
                    // Cells keyed "K" and missing cells get no key, and their _CandyObjArray slot
                    // stays null.
                    if(GribSpawner.spawn.CellObjArray[row, col].cell.Key != "K")
                    sTmpArray = CandyInstantiate(row, col);
                }
                    
                // sTmpArray keeps its last value across skipped cells, but only the "CreateError"
                // marker is tested, and it stops the build at the first failure.
                if (sTmpArray == "CreateError")
                    return true;
            }
        }

        // The stalemate check runs against the planned keys, because b_CandyObjArray is still true
        // at this point.
        var Tmp = RemoveControlle.Controlle.CheckStalemate(false);
        if (Tmp == null || Tmp.Count == 1) {
            return true;
        }
        // Cleared before the rebuild so that later GetMapKey calls read live candies.
        b_CandyObjArray = false;

        // Allocated before any candy is created, because CandyInstantiate with a key writes
        // straight into this array.
        CandyObjArray = new CandyObj[LevelManager.Instance.GribVisibleSize.height, LevelManager.Instance.GribVisibleSize.width];

        for (int row = 0; row < LevelManager.Instance.GribVisibleSize.height; row++) {
            for (int col = 0; col < LevelManager.Instance.GribVisibleSize.width; col++) {
                if(_CandyObjArray[row,col] != null) {

                    // The -1 is replaced at once by the stored skill value, so the candy receives
                    // the enum's integer, which is 0 for cells that were never set.
                    int createSkillenumValue = -1;
                    createSkillenumValue = (int)_CandySkillObjArray[row, col];

                    // The picture id for the same cell is passed as CandyInstantiate's index
                    // argument.
                    string sTmpPic = LevelManager.GetObjPicByID(LevelManager.Instance.obj[row, col]);
                    CandyInstantiate(row, col, _CandyObjArray[row, col], createSkillenumValue, sTmpPic);
                }
            }
        }
        return false;

        

    }

    /// <summary>
    /// True when the position lies past the board's height or width, or has no cell object. Only
    /// the upper bounds are checked, so a negative row or col throws on the array access.
    /// </summary>
    public bool isNullGrid(int row,int col)
    {

        if (row >= LevelManager.Instance.GribVisibleSize.height)
            return true;

        if(col >= LevelManager.Instance.GribVisibleSize.width)
            return true;

        if (GribSpawner.spawn.CellObjArray[row,col] != null)
            return false;

        return true;

    }

    /// <summary>
    /// Works in two modes. With a non-empty skey it instantiates a candy under CandyParent, stores
    /// it in CandyObjArray (which must already be allocated) and returns an empty string. With the
    /// default empty skey it creates nothing: it only decides the cell's entries in _CandyObjArray
    /// and _CandySkillObjArray, then returns that key, or "CreateError" when RandomCandy gave up.
    /// </summary>
    public string CandyInstantiate(int row, int col,string skey = "",int iCreateSkillType = -1,string index = "0")
    {
        if (skey != string.Empty)
        {
            GameObject newobj = (GameObject)Instantiate(CandyPrefab);
            newobj.transform.SetParent(CandyParent.transform, false);
            ObjTmp = newobj.gameObject;
            var candyscript = ObjTmp.GetComponent<CandyObj>();
            CandyObjArray[row, col] = candyscript;
            candyscript.InitCandyObj(row, col,skey, iCreateSkillType, index);
            return string.Empty;
        }


        string sKey = LevelManager.GetObjKeyByID(LevelManager.Instance.obj[row, col]);
        string sTmpKey = string.Empty;

        // An object key of "@" means the level does not fix the candy here. The create-candy field
        // then either names a key or is "@" again, which asks for a random one.
        if (sKey == "@")
        {
            string sCreateCandy = LevelManager.GetObjCreateCandy(LevelManager.Instance.obj[row, col]);
            if (sCreateCandy == "@")
            {
                sTmpKey = RandomCandy(row, col);
                // Equal strings always have equal lengths, so this is just a test for the
                // "CreateError" marker, which goes back to CandyInit.
                if("CreateError" == sTmpKey && "CreateError".Length == sTmpKey.Length) {
                    return sTmpKey;
                }
			}else {
                sTmpKey = sCreateCandy;
			}
		
        }else {
            // A fixed key from the level is used as it stands. A create-skill field other than "@"
            // is parsed as an integer id and turned into the cell's skill type.
            sTmpKey = sKey;
            string sCreateSkill = LevelManager.GetObjCreateSkillByID(LevelManager.Instance.obj[row, col]);
            if (sCreateSkill != "@")
            {
                _CandySkillObjArray[row, col] = LevelManager.GetCreateSkillTypeForID(int.Parse(sCreateSkill));   
            }
        }

        // A create-candy value of "G" leaves the planned slot null, so CandyInit creates no candy
        // there even though a key is returned.
        string sKeyData = LevelManager.GetObjCreateCandy(LevelManager.Instance.obj[row, col]);
        if (sKeyData != "G")
        {
            _CandyObjArray[row, col] = sTmpKey;
        }
        else {
            _CandyObjArray[row, col] = null;
        }

        return sTmpKey;
	}

	/// <summary>
	/// Gives the key that the match checks use at (x, y), where x is the row and y the column, and
	/// returns "ERROR" for off-board coordinates instead of throwing. It reads planned keys while
	/// b_CandyObjArray is true and live candies otherwise, falling back to the level's object key
	/// for an empty slot. Keys "A_B" to "F_B" are reported as "A" to "F", so for example a "C_B"
	/// and a "C" beside a cell make RandomCandy reject "C" there.
	/// </summary>
	public string GetMapKey(int x, int y)
	{
		if (x < 0 || y < 0)
			return "ERROR";
		
		if (x >= LevelManager.Instance.GribVisibleSize.height)
			return "ERROR";
		
		if (y >= LevelManager.Instance.GribVisibleSize.width)
			return "ERROR";

        // The flag is read through the static spawn instance rather than through this object.
        if(!CandySpawner.spawn.b_CandyObjArray)
        {
            if (CandyObjArray[x, y] == null)
            {
                if (LevelManager.GetObjKeyByID(LevelManager.Instance.obj[x, y]) == "A_B")
                    return "A";

                if (LevelManager.GetObjKeyByID(LevelManager.Instance.obj[x, y]) == "B_B")
                    return "B";

                if (LevelManager.GetObjKeyByID(LevelManager.Instance.obj[x, y]) == "C_B")
                    return "C";

                if (LevelManager.GetObjKeyByID(LevelManager.Instance.obj[x, y]) == "D_B")
                    return "D";

                if (LevelManager.GetObjKeyByID(LevelManager.Instance.obj[x, y]) == "E_B")
                    return "E";

                if (LevelManager.GetObjKeyByID(LevelManager.Instance.obj[x, y]) == "F_B")
                    return "F";

                return LevelManager.GetObjKeyByID(LevelManager.Instance.obj[x, y]);
            }
            else
            {
                if (CandyObjArray[x, y].candy.Key == "A_B")
                    return "A";

                if (CandyObjArray[x, y].candy.Key == "B_B")
                    return "B";

                if (CandyObjArray[x, y].candy.Key == "C_B")
                    return "C";

                if (CandyObjArray[x, y].candy.Key == "D_B")
                    return "D";

                if (CandyObjArray[x, y].candy.Key == "E_B")
                    return "E";
                if (CandyObjArray[x, y].candy.Key == "F_B")
                    return "F";

                return CandyObjArray[x, y].candy.Key;
            }



        }else
        {
            if (_CandyObjArray[x, y] == null)
            {

                if (LevelManager.GetObjKeyByID(LevelManager.Instance.obj[x, y]) == "A_B")
                    return "A";

                if (LevelManager.GetObjKeyByID(LevelManager.Instance.obj[x, y]) == "B_B")
                    return "B";

                if (LevelManager.GetObjKeyByID(LevelManager.Instance.obj[x, y]) == "C_B")
                    return "C";

                if (LevelManager.GetObjKeyByID(LevelManager.Instance.obj[x, y]) == "D_B")
                    return "D";

                if (LevelManager.GetObjKeyByID(LevelManager.Instance.obj[x, y]) == "E_B")
                    return "E";
                if (LevelManager.GetObjKeyByID(LevelManager.Instance.obj[x, y]) == "F_B")
                    return "F";

                return LevelManager.GetObjKeyByID(LevelManager.Instance.obj[x, y]);

            }
            else
            {
                if (_CandyObjArray[x, y] == "A_B")
                    return "A";

                if (_CandyObjArray[x, y] == "B_B")
                    return "B";

                if (_CandyObjArray[x, y] == "C_B")
                    return "C";

                if (_CandyObjArray[x, y] == "D_B")
                    return "D";

                if (_CandyObjArray[x, y] == "E_B")
                    return "E";
                if (_CandyObjArray[x, y] == "F_B")
                    return "F";

                return _CandyObjArray[x, y];
            }

        }

	}

	/// <summary>
	/// Draws a random key for cell (x, y) that would not complete three in a line with the keys
	/// GetMapKey reports. A draw is rejected when it equals the keys at x+1 and x+2, at x-1 and
	/// x-2, at y+1 and y+2, at y-1 and y-2, or on both sides along either axis. For example, with
	/// "B" at (x+1, y) and (x+2, y), a draw of "B" is thrown away and drawn again. A non-empty mkey
	/// is refused too. The spawn list must not be empty, or indexing it throws.
	/// </summary>
	public string RandomCandy(int x, int y,string mkey = "")
	{
		int index = -1;
		string key = "A";
        int randomCount = 0;

        string keyTmp = "Error_Key";

        List<LevelManager.LevelObject> listObject = LevelManager.Instance.gemSpawnChance;

        // After a won level, draws come from gemSpawnChanceAll instead; every random draw in this
        // class uses the same switch.
        if (PassLevel.action != null && PassLevel.isWinFlag) listObject = LevelManager.Instance.gemSpawnChanceAll;

        while (true) {
            // Random.Range with int bounds excludes the upper bound, so each pass picks a valid
            // list index uniformly.
            index = Random.Range(0, listObject.Count);
            key = listObject[index].key;
            keyTmp = key;
            bool okFlag = false;

			if(key == GetMapKey(x+1, y) && key == GetMapKey(x+2, y))
            {
                okFlag = true;
			}else if (key == GetMapKey(x-1, y) && key == GetMapKey(x-2, y)) {
                okFlag = true;
			}
			else if (key == GetMapKey(x, y+1) && key == GetMapKey(x, y+2)) {
                okFlag = true;
			}
			else if (key == GetMapKey(x, y-1) && key == GetMapKey(x, y-2)) {
                okFlag = true;
			}
			else if (key == GetMapKey(x-1, y) && key == GetMapKey(x+1, y)) {
                okFlag = true;
			}
			else if (key == GetMapKey(x, y-1) && key == GetMapKey(x, y+1)) {
                okFlag = true;
			} 

            if (!okFlag)
            {
                if (mkey != string.Empty)
                {
                    if (mkey != key)
                        return key;
                }
                else {
                    return key;
                }

            }
                


            // Only rejected draws reach this point, so the 1001st rejection logs an error and
            // returns the "CreateError" marker.
            randomCount++;
            if (randomCount > 1000)
            {
                Debug.LogError("create Candy Error 100+");
                return "CreateError";
            }

        }
	}

    /// <summary>
    /// Works like RandomCandy, except that keys whose "type" in DataManager's object table is above
    /// 6 are skipped. Those skips jump back before the counter is incremented, so they never count
    /// toward the rejection limit. Every key in the spawn list needs a table entry with a parseable
    /// "type".
    /// </summary>
    public string RandomCandy2(int x, int y,string mkey = "")
    {
        int index = -1;
        string key = "A";
        int randomCount = 0;

        string keyTmp = "Error_Key";

        List<LevelManager.LevelObject> listObject = LevelManager.Instance.gemSpawnChance;

        if (PassLevel.action != null && PassLevel.isWinFlag) listObject = LevelManager.Instance.gemSpawnChanceAll;

        while (true)
        {
            index = Random.Range(0, listObject.Count);
            key = listObject[index].key;

            int _type = int.Parse(DataManager.Instance.dDataGameObj[key]["type"]);
            if(_type > 6){
                continue;
            }
            keyTmp = key;
            bool okFlag = false;

            if (key == GetMapKey(x + 1, y) && key == GetMapKey(x + 2, y))
            {
                okFlag = true;
            }
            else if (key == GetMapKey(x - 1, y) && key == GetMapKey(x - 2, y))
            {
                okFlag = true;
            }
            else if (key == GetMapKey(x, y + 1) && key == GetMapKey(x, y + 2))
            {
                okFlag = true;
            }
            else if (key == GetMapKey(x, y - 1) && key == GetMapKey(x, y - 2))
            {
                okFlag = true;
            }
            else if (key == GetMapKey(x - 1, y) && key == GetMapKey(x + 1, y))
            {
                okFlag = true;
            }
            else if (key == GetMapKey(x, y - 1) && key == GetMapKey(x, y + 1))
            {
                okFlag = true;
            }

            if (!okFlag)
            {
                if (mkey != string.Empty)
                {
                    if (mkey != key)
                        return key;
                }
                else {
                    return key;
                }

            }



            randomCount++;
            if (randomCount > 1000)
            {
                Debug.LogError("create Candy Error 100+");
                return "CreateError";
            }

        }
    }
	/// <summary>
	/// Reallocates the refill scratch grid with every slot null, which GetDropTmpKey reports as
	/// "ERROR", so earlier refill draws stop constraining new ones.
	/// </summary>
	public void ClearCandyDropObjArray()
	{
        CandyDropObjArray = new string[LevelManager.Instance.GribVisibleSize.height, LevelManager.Instance.GribVisibleSize.width];
    }

	/// <summary>
	/// Picks a key uniformly from the spawn list, with no match avoidance, and passes it to the
	/// overload below.
	/// </summary>
	public void createCandyByRowAndCol(int row, int col)
	{
		List<LevelManager.LevelObject> list = LevelManager.Instance.gemSpawnChance;

		if (PassLevel.action != null && PassLevel.isWinFlag) list = LevelManager.Instance.gemSpawnChanceAll;

		int _index = 0;
		_index = Random.Range(0, list.Count);
		string key = list[_index].key;
		createCandyByRowAndCol(row, col, key);


	}

	/// <summary>
	/// Instantiates a candy at (row, col) with the given key, replaces whatever that CandyObjArray
	/// slot held, and marks the new candy protected.
	/// </summary>
	public void createCandyByRowAndCol(int row, int col, string key)
	{

        GameObject newobj = (GameObject)Instantiate(CandyPrefab);
        newobj.transform.SetParent(CandyParent.transform, false);
        ObjTmp = newobj.gameObject;
        var candyscript = ObjTmp.GetComponent<CandyObj>();
        CandyObjArray[row, col] = candyscript;

        candyscript.InitCandyObj(row, col, key);

        candyscript.candy.isProtect = true;


    }

    /// <summary>
    /// Returns the key the current refill stored at (x, y), or "ERROR" for off-board positions and
    /// for null or empty slots.
    /// </summary>
    public string GetDropTmpKey(int x, int y)
    {
        if (x < 0 || y < 0)
            return "ERROR";

        if (x >= LevelManager.Instance.GribVisibleSize.height)
            return "ERROR";

        if (y >= LevelManager.Instance.GribVisibleSize.width)
            return "ERROR";

        if (CandyDropObjArray[x, y] == null)
            return "ERROR";

        if (CandyDropObjArray[x, y] == string.Empty)
            return "ERROR";

        return CandyDropObjArray[x, y];

    }
    /// <summary>
    /// Spawns one refill candy that drops into (row, col). Up to ten draws try to avoid four equal
    /// keys in a line among this batch's draws; if all ten fail, the last draw is kept and an error
    /// is logged. Level data, a pending "DG" count and scripted per-column keys can then override
    /// the draw. The candy starts at row position height - 1 + index, and DropTo moves it to its
    /// cell.
    /// </summary>
    public void createAndDropObjByPoint(int index,int row, int col,int type)
    {

        List<LevelManager.LevelObject> list = LevelManager.Instance.gemSpawnChance;

        if (PassLevel.action != null && PassLevel.isWinFlag) list = LevelManager.Instance.gemSpawnChanceAll;

        int _index = 0;
        // This first draw is always replaced inside the loop, which runs at least once.
        _index = Random.Range(0, list.Count);
        string key = list[_index].key;

        bool bCreateFlag = false;
        for(int i = 0; i < 10; i++)
        {
            bCreateFlag = false;

            _index = Random.Range(0, list.Count);
            key = list[_index].key;

            // Each draw is stored before it is checked, so the slot keeps the last draw, and later
            // spawns in the same batch compare against it.
            CandyDropObjArray[row, col] = key;

            // The eight tests cover every four-cell window through the cell along both axes: three
            // neighbours on one side, or a two-and-one split. For example, "A" already drawn at
            // row+1, row+2 and row+3 in this column rejects "A" here. A run of three is not
            // prevented.
            if (key == GetDropTmpKey(row + 1, col) && key == GetDropTmpKey(row + 2, col) && key == GetDropTmpKey(row + 3, col))
            {
                bCreateFlag = true;
            }
            else if (key == GetDropTmpKey(row - 1, col) && key == GetDropTmpKey(row - 2, col) && key == GetDropTmpKey(row - 3, col))
            {
                bCreateFlag = true;
            }
            else if (key == GetDropTmpKey(row, col + 1) && key == GetDropTmpKey(row, col + 2) && key == GetDropTmpKey(row, col + 3))
            {
                bCreateFlag = true;
            }
            else if (key == GetDropTmpKey(row, col - 1) && key == GetDropTmpKey(row, col - 2) && key == GetDropTmpKey(row, col - 3))
            {
                bCreateFlag = true;
            }

            else if (key == GetDropTmpKey(row - 1, col) && key == GetDropTmpKey(row + 1, col) && key == GetDropTmpKey(row + 2, col))
            {
                bCreateFlag = true;
            }
            else if (key == GetDropTmpKey(row, col - 1) && key == GetDropTmpKey(row, col + 1) && key == GetDropTmpKey(row, col + 2))
            {
                bCreateFlag = true;
            }
            else if (key == GetDropTmpKey(row - 2, col) && key == GetDropTmpKey(row - 1, col) && key == GetDropTmpKey(row + 1, col))
            {
                bCreateFlag = true;
            }
            else if (key == GetDropTmpKey(row, col - 2) && key == GetDropTmpKey(row, col - 1) && key == GetDropTmpKey(row, col + 1))
            {
                bCreateFlag = true;
            }


            if (!bCreateFlag)
            {
                break;
            }
        }

        if (bCreateFlag)
        {
            Debug.LogError("Create  10+");
        }


        // A create-candy value other than "@" or "G" fixes the key for this cell and overrides the
        // random draw.
        string sTmpKey = LevelManager.GetObjCreateCandy(LevelManager.Instance.obj[row, col]);
        if (sTmpKey != "@" && sTmpKey  != "G")
        {
            key = sTmpKey;
        }

        // While addDangao is positive, a "DG" key replaces the draw and uses up one from the
        // count. Row height - 1 always qualifies. Any other row must be an "X" cell, which must
        // exist here, with no other "X" cell at a larger row in the column; rows DropController
        // reports as empty and row height - 1 itself are ignored. Example: on a 9-row board, an
        // "X" at row 3 with another "X" at row 6 gets no "DG", but an "X" at row 3 with the only
        // other one at row 8 does.
        if(RemoveControlle.Controlle.addDangao > 0)
        {
            if (row == LevelManager.Instance.GribVisibleSize.height - 1)
            {
                RemoveControlle.Controlle.addDangao -= 1;
                key = "DG";
            }
            else if (GribSpawner.spawn.CellObjArray[row, col].cell.Key == "X")
            {
                bool bCreateDG = true;
                for (int b5 = row + 1; b5 < LevelManager.Instance.GribVisibleSize.height; b5++)
                {
                    if (b5 >= LevelManager.Instance.GribVisibleSize.height - 1) continue;
                    if (DropController.Controlle.isNullGrid(b5, col)) continue;

                    if (GribSpawner.spawn.CellObjArray[b5, col].cell.Key == "X")
                    {
                        bCreateDG = false;
                    }
                }

                if (bCreateDG)
                {
                    RemoveControlle.Controlle.addDangao -= 1;
                    key = "DG";
                }
            }

        }



        GameObject newobj = (GameObject)Instantiate(CandyPrefab);
        newobj.transform.SetParent(CandyParent.transform, false);
        ObjTmp = newobj.gameObject;
        var candyscript = ObjTmp.GetComponent<CandyObj>();
        CandyObjArray[row, col] = candyscript;


        // A key queued for this column in DataManager overrides everything above, including a "DG"
        // key whose count was already reduced.
        string sTmpKey2 = ChangeKey(col);
        if (sTmpKey2 != string.Empty)
        {
            candyscript.InitCandyObj(row, col, sTmpKey2);
        }else
        {
            candyscript.InitCandyObj(row, col, key);
        }

        

        // For index 1 on a 9-row board this is row 9, one step past the last visible row, and each
        // further index starts one more row out.
        candyscript.transform.localPosition = Ulti.GetPositionByRowCol(LevelManager.Instance.GribVisibleSize.height - 1 + index, col);


        candyscript.DropTo(row, col, type, 1);



    }

    /// <summary>
    /// Shifts the zero-based column to the one-based queue number, so column 0 reads
    /// DataManager.level1.
    /// </summary>
    public string ChangeKey(int col)
    {
        return GetKeyFromData(col + 1);

    }

    /// <summary>
    /// Takes and removes the first key from queue number col, from 1 to 9. Any other number, or an
    /// empty queue, gives an empty string, which createAndDropObjByPoint treats as no scripted key.
    /// Each call consumes one entry, so a column's keys come out in list order.
    /// </summary>
    public string GetKeyFromData(int col)
    {

        string sTmpKey = string.Empty;
        if (col == 1)
        {
            if (DataManager.Instance.level1.Count > 0)
            {
                sTmpKey = DataManager.Instance.level1[0];
                DataManager.Instance.level1.RemoveAt(0);
                return sTmpKey;
            }
        }else if (col == 2)
        {
            if (DataManager.Instance.level2.Count > 0)
            {
                sTmpKey = DataManager.Instance.level2[0];
                DataManager.Instance.level2.RemoveAt(0);
                return sTmpKey;
            }
        }else if (col == 3)
        {
            if (DataManager.Instance.level3.Count > 0)
            {
                sTmpKey = DataManager.Instance.level3[0];
                DataManager.Instance.level3.RemoveAt(0);
                return sTmpKey;
            }
        }else if (col == 4)
        {
            if (DataManager.Instance.level4.Count > 0)
            {
                sTmpKey = DataManager.Instance.level4[0];
                DataManager.Instance.level4.RemoveAt(0);
                return sTmpKey;
            }
        }else if (col == 5)
        {
            if (DataManager.Instance.level5.Count > 0)
            {
                sTmpKey = DataManager.Instance.level5[0];
                DataManager.Instance.level5.RemoveAt(0);
                return sTmpKey;
            }
        }else if (col == 6)
        {
            if (DataManager.Instance.level6.Count > 0)
            {
                sTmpKey = DataManager.Instance.level6[0];
                DataManager.Instance.level6.RemoveAt(0);
                return sTmpKey;
            }
        }else if (col == 7)
        {
            if (DataManager.Instance.level7.Count > 0)
            {
                sTmpKey = DataManager.Instance.level7[0];
                DataManager.Instance.level7.RemoveAt(0);
                return sTmpKey;
            }
        }else if (col == 8)
        {
            if (DataManager.Instance.level8.Count > 0)
            {
                sTmpKey = DataManager.Instance.level8[0];
                DataManager.Instance.level8.RemoveAt(0);
                return sTmpKey;
            }
        }else if (col == 9)
        {
            if (DataManager.Instance.level9.Count > 0)
            {
                sTmpKey = DataManager.Instance.level9[0];
                DataManager.Instance.level9.RemoveAt(0);
                return sTmpKey;
            }
        }
        return sTmpKey;
    }

    /// <summary>
    /// Coroutine that places a new candy at a given position without dropping it. Its ten-draw
    /// check reads CandyDropObjArray like the other refill routine, but it never writes its own
    /// draw there, and it ignores the "DG" count and the scripted column keys. All the work happens
    /// on the first step; the single yield only delays the coroutine's end by a frame.
    /// </summary>
    public IEnumerator createAndDropObjByPoint(Vector3 pos, int row, int col)
    {
        List<LevelManager.LevelObject> list = LevelManager.Instance.gemSpawnChance;

        if (PassLevel.action != null && PassLevel.isWinFlag) list = LevelManager.Instance.gemSpawnChanceAll;

        int _index = 0;
        _index = Random.Range(0, list.Count);
        string key = list[_index].key;

        bool bCreateFlag = false;
        for (int i = 0; i < 10; i++)
        {
            bCreateFlag = false;

            _index = Random.Range(0, list.Count);
            key = list[_index].key;
            if (key == GetDropTmpKey(row + 1, col) && key == GetDropTmpKey(row + 2, col) && key == GetDropTmpKey(row + 3, col))
            {
                bCreateFlag = true;
            }
            else if (key == GetDropTmpKey(row - 1, col) && key == GetDropTmpKey(row - 2, col) && key == GetDropTmpKey(row - 3, col))
            {
                bCreateFlag = true;
            }
            else if (key == GetDropTmpKey(row, col + 1) && key == GetDropTmpKey(row, col + 2) && key == GetDropTmpKey(row, col + 3))
            {
                bCreateFlag = true;
            }
            else if (key == GetDropTmpKey(row, col - 1) && key == GetDropTmpKey(row, col - 2) && key == GetDropTmpKey(row, col - 3))
            {
                bCreateFlag = true;
            }

            else if (key == GetDropTmpKey(row - 1, col) && key == GetDropTmpKey(row + 1, col) && key == GetDropTmpKey(row + 2, col))
            {
                bCreateFlag = true;
            }
            else if (key == GetDropTmpKey(row, col - 1) && key == GetDropTmpKey(row, col + 1) && key == GetDropTmpKey(row, col + 2))
            {
                bCreateFlag = true;
            }
            else if (key == GetDropTmpKey(row - 2, col) && key == GetDropTmpKey(row - 1, col) && key == GetDropTmpKey(row + 1, col))
            {
                bCreateFlag = true;
            }
            else if (key == GetDropTmpKey(row, col - 2) && key == GetDropTmpKey(row, col - 1) && key == GetDropTmpKey(row, col + 1))
            {
                bCreateFlag = true;
            }


            if (!bCreateFlag)
            {
                break;
            }
        }

        if (bCreateFlag)
        {
            Debug.LogError("Create  10+");
        }


        string _DropObj = LevelManager.GetObjCreateCandy(LevelManager.Instance.obj[row, col]);
        if (_DropObj != "@" && _DropObj != "G")
        {
            key = _DropObj;
        }

 


        GameObject candy = (GameObject)Instantiate(CandyPrefab);
        candy.transform.SetParent(CandyParent.transform, false);
        ObjTmp = candy.gameObject;
        var candyscript = ObjTmp.GetComponent<CandyObj>();
        CandyObjArray[row, col] = candyscript;
        candyscript.InitCandyObj(row, col, key);
        candyscript.transform.localPosition = pos;

        yield return null;
    }


	/// <summary>
	/// Converts the screen point through Camera.main, drops z, and returns the GameObject of a 2D
	/// collider covering that point, or null. OverlapPoint is queried twice and returns only one
	/// collider when several overlap.
	/// </summary>
	public GameObject CandyTouchChecker( Vector3 mouseposition) 
    {
        Vector3 pos = Camera.main.ScreenToWorldPoint(mouseposition);
        Vector2 pos2 = new Vector2(pos.x, pos.y);
        if (Physics2D.OverlapPoint(pos2))
        {
            return Physics2D.OverlapPoint(pos2).gameObject;
        }

        return null;

	}

	/// <summary>
	/// True when the two candies' grid positions are at most 1 apart, which means the same cell or
	/// an orthogonal neighbour. A diagonal neighbour is about 1.41 away and fails. Both objects
	/// must carry a CandyObj.
	/// </summary>
	public bool DistanceChecker(GameObject obj1, GameObject obj2)
	{
		Vector2 _pos1 = obj1.GetComponent<CandyObj>().candy.Position;
		Vector2 _pos2 = obj2.GetComponent<CandyObj>().candy.Position;

		if(Vector2.Distance(_pos1, _pos2) <= 1){
            return true;
		}
        return false;

	}

	/// <summary>
	/// Exchanges two candies on the grid, so each takes the other's Position and CandyObjArray
	/// slot. Example: jewel1 at (2,3) and jewel2 at (2,4) end with jewel1.Position at (2,4),
	/// CandyObjArray[2,4] = jewel1 and CandyObjArray[2,3] = jewel2. Transforms are not moved, so
	/// callers pair this with MoveTo. A second call restores the original state, which RuleChecker
	/// uses to try a swap and undo it.
	/// </summary>
	public void SwapCandyPosition(CandyObj jewel1, CandyObj jewel2)
	{
		CandyObj _jewel1 = jewel1.GetComponent<CandyObj>();
        CandyObj _jewel2 = jewel2.GetComponent<CandyObj>();

        Vector2 _tempPosition = _jewel1.candy.Position;
        _jewel1.candy.Position = _jewel2.candy.Position;
        _jewel2.candy.Position = _tempPosition;

        // Positions are already exchanged here, so these indices name the new cells; the final two
        // assignments decide what each slot ends up holding.
        CandyObj _temp = CandySpawner.spawn.CandyObjArray[(int)_jewel1.candy.Position.x, (int)_jewel1.candy.Position.y];

        CandySpawner.spawn.CandyObjArray[(int)_jewel1.candy.Position.x, (int)_jewel1.candy.Position.y] = jewel2;
        CandySpawner.spawn.CandyObjArray[(int)_jewel1.candy.Position.x, (int)_jewel1.candy.Position.y].candy.Position = jewel2.candy.Position;

        CandySpawner.spawn.CandyObjArray[(int)_jewel2.candy.Position.x, (int)_jewel2.candy.Position.y] = _temp;
        CandySpawner.spawn.CandyObjArray[(int)_jewel2.candy.Position.x, (int)_jewel2.candy.Position.y].candy.Position = _temp.candy.Position;

		CandyObj _jewel11 = _jewel1;
         

		CandySpawner.spawn.CandyObjArray[(int)_jewel2.candy.Position.x, (int)_jewel2.candy.Position.y] = _jewel2;
		CandySpawner.spawn.CandyObjArray[(int)_jewel2.candy.Position.x, (int)_jewel2.candy.Position.y].candy.Position = _jewel2.candy.Position;
	 
		CandySpawner.spawn.CandyObjArray[(int)_jewel1.candy.Position.x, (int)_jewel1.candy.Position.y] = _jewel11;
		CandySpawner.spawn.CandyObjArray[(int)_jewel1.candy.Position.x, (int)_jewel1.candy.Position.y].candy.Position = _jewel11.candy.Position;

	}

	/// <summary>
	/// Tests whether obj1 moved to obj2's cell would match: true when the column or row list that
	/// CandyObj gives for that cell and obj1's CandyType has two or more entries. There is one
	/// exception: if obj1's "specialtype" is "100" and every entry in both lists is specialtype 100
	/// too, the move is refused. Example: an obj1 of type 100 with two type-100 candies in the
	/// column and an empty row gives false, while one ordinary candy in either list gives true.
	/// </summary>
	public bool CheckCanRemvoe(CandyObj obj1,CandyObj obj2)
	{
		if (obj1.GetCollumn(obj2.candy.Position, obj1.candy.CandyType).Count >= 2 || obj1.GetRow(obj2.candy.Position, obj1.candy.CandyType).Count >= 2)
		{

            int icount = 0;
            if(obj1.GetCollumn(obj2.candy.Position, obj1.candy.CandyType).Count > 0)
            {
                icount = 0;
                for (int j = 0; j < obj1.GetCollumn(obj2.candy.Position, obj1.candy.CandyType).Count; j++)
                {
                    // Empty "specialtype" values are skipped before int.Parse, so only non-empty
                    // values have to be integers.
                    if (DataManager.Instance.dDataGameObj[obj1.GetCollumn(obj2.candy.Position, obj1.candy.CandyType)[j].candy.Key]["specialtype"] != (string.Empty))
                    {
                        var _type = int.Parse(DataManager.Instance.dDataGameObj[obj1.GetCollumn(obj2.candy.Position, obj1.candy.CandyType)[j].candy.Key]["specialtype"]);
                        if (_type == 100)
                        {
                            icount = icount + 1;
                        }
                    }
                }
            }
            int icount2 = 0;
            if(obj1.GetRow(obj2.candy.Position, obj1.candy.CandyType).Count > 0)
            {
                icount2 = 0;

                for (int j = 0; j < obj1.GetRow(obj2.candy.Position, obj1.candy.CandyType).Count; j++)
                {
                    if (DataManager.Instance.dDataGameObj[obj1.GetRow(obj2.candy.Position, obj1.candy.CandyType)[j].candy.Key]["specialtype"] != (string.Empty))
                    {
                        var _type = int.Parse(DataManager.Instance.dDataGameObj[obj1.GetRow(obj2.candy.Position, obj1.candy.CandyType)[j].candy.Key]["specialtype"]);
                        if (_type == 100)
                        {
                            icount2 = icount2 + 1;
                        }
                    }
                }
            }

            var sKeySpecial = DataManager.Instance.dDataGameObj[obj1.candy.Key]["specialtype"];
            if (sKeySpecial == "100" 
                && icount == obj1.GetCollumn(obj2.candy.Position, obj1.candy.CandyType).Count
                && icount2 == obj1.GetRow(obj2.candy.Position, obj1.candy.CandyType).Count)
            {
                return false;
            }

            return true;
		} 

		return false;

	}

	public bool CheckSkillHV(CandyObj Candy1)
	{
        if (Candy1.candy.skillType == SkillType.H_SKILL)
            return true;

        if (Candy1.candy.skillType == SkillType.V_SKILL)
            return true;

        return false;

	}

    public bool CheckSkillType(CandyObj Candy, SkillType Type)
    {
        if (Candy.candy.skillType == Type)
            return true;

        return false;

    }

	/// <summary>
	/// Handles a player swap of obj1 with obj2 and returns whether it was accepted. The steps run
	/// in order: clear the QP flags, compute both match lists, take the debug shortcut, let
	/// SkillSwitch resolve skill pairs, try a normal match with CheckCanRemvoe, then make a trial
	/// swap for RuleCheckerFour. A rejected swap plays a sound and animates both candies back, with
	/// the grid left as it was.
	/// </summary>
	public bool RuleChecker(GameObject obj1, GameObject obj2)
	{
        ClearisQingpingList();

		CandyObj _candy1 = obj1.GetComponent<CandyObj>();
		CandyObj _candy2 = obj2.GetComponent<CandyObj>();

		

		// obj1 is flagged as the selected candy and obj2 is cleared.
		_candy1.candy.isSelect = true;
		_candy2.candy.isSelect = false;

		// Built before any swap, from each candy's type tested at the other's position;
		// CandyProcess later uses only their sizes.
		List<CandyObj> list1 = Ulti.ListPlus(_candy1.GetCollumn(_candy2.candy.Position, _candy1.candy.CandyType), _candy1.GetRow(_candy2.candy.Position, _candy1.candy.CandyType), _candy1);
		List<CandyObj> list2 = Ulti.ListPlus(_candy2.GetCollumn(_candy1.candy.Position, _candy2.candy.CandyType), _candy2.GetRow(_candy1.candy.Position, _candy2.candy.CandyType), _candy2);
        isSwitch = false;

        // In debug play, or while the panda flag is on with iPandaCount at 1, the swap is carried
        // out with no match test, yet false is returned.
        if (DataManager.isPlayDebug || ((DataManager.isPanda) && (DataManager.iPandaCount == 1)))
        {
            _candy1.MoveTo(_candy2.transform.localPosition);
            _candy2.MoveTo(_candy1.transform.localPosition);
            SwapCandyPosition(_candy1, _candy2);
            return false;
        }

        if (DataManager.iPandaCount == 2) DataManager.iPandaCount = 0;

        // Two candies without skills skip SkillSwitch and go straight to the match tests below.
        if (_candy1.candy.skillType == SkillType.NONE && _candy2.candy.skillType == SkillType.NONE &&
            _candy1.candy.skillType != SkillType.C_SKILL && _candy2.candy.skillType != SkillType.C_SKILL )
        {
            

        }else {
            // When either candy is C_SKILL, a partner that is not C_SKILL and has CandyType above
            // 6 makes the swap bounce back with false.
            if (_candy1.candy.skillType == SkillType.C_SKILL || _candy2.candy.skillType == SkillType.C_SKILL)
            {
                if (_candy1.candy.CandyType > 6 && _candy1.candy.skillType != SkillType.C_SKILL)
                {
                    _candy1.SetBackAnimation(obj2);
                    _candy2.SetBackAnimation(obj1);
                    return false;
                }
                if (_candy2.candy.CandyType > 6 && _candy2.candy.skillType != SkillType.C_SKILL)
                {
                    _candy1.SetBackAnimation(obj2);
                    _candy2.SetBackAnimation(obj1);
                    return false;
                }
                // A false result falls through to the ordinary match tests below.
                if (SkillSwitch(obj1, obj2))
                    return true;
            }
            else
            {
                if (SkillSwitch(obj1, obj2))
                    return true;
            }
        }

            

        // Either direction is enough, since each candy may complete a line at the other's cell.
        if (CheckCanRemvoe(_candy1, _candy2) || CheckCanRemvoe(_candy2, _candy1))
        {
            RemoveControlle.Controlle.isChange = true;
            _candy1.MoveTo(_candy2.transform.localPosition);
            _candy2.MoveTo(_candy1.transform.localPosition);
            SwapCandyPosition(_candy1, _candy2);

            // CandyProcess waits for the move animation before it removes matches.
            StartCoroutine(CandyProcess(list1, list2, obj1, obj2));

            isSwitch = true;
            return true;
        }

        // isSwitch is always false at this point, so this is a trial swap that lets
        // RuleCheckerFour see the board as it would be after the move.
        if (!isSwitch) SwapCandyPosition(_candy1, _candy2);

        // If either candy yields more than one entry, the trial swap is kept and shown; otherwise
        // the else branch swaps back.
        if(RemoveControlle.Controlle.RuleCheckerFour(_candy1).Count > 1 || RemoveControlle.Controlle.RuleCheckerFour(_candy2).Count > 1)
        {
            RemoveControlle.Controlle.isChange = true;
            _candy1.MoveTo(_candy2.transform.localPosition);
            _candy2.MoveTo(_candy1.transform.localPosition);


            StartCoroutine(CandyProcess(list1, list2, obj1, obj2));

            isSwitch = true;

        }
        else
        {
            SwapCandyPosition(_candy1, _candy2);
        }

        if (!isSwitch)
        {
            SoundController.Sound.playNow("switch_sound_2");
            _candy1.SetBackAnimation(obj2);
            _candy2.SetBackAnimation(obj1);
        }





        return isSwitch;


	}


    /// <summary>
    /// Resets every entry of isQingpingList on each candy keyed "QP", so those flags start cleared
    /// for the new swap.
    /// </summary>
    private void ClearisQingpingList()
    {
        List<CandyObj> list = new List<CandyObj>();

        for (int col = 0; col < LevelManager.Instance.GribVisibleSize.width; col++)
        {
            for (int row = 0; row < LevelManager.Instance.GribVisibleSize.height; row++)
            {
                if (CandySpawner.spawn.CandyObjArray[row, col] != null)
                {
                    if (CandySpawner.spawn.CandyObjArray[row, col].candy.Key == "QP")
                    {
                        for (int k = 0; k < CandySpawner.spawn.CandyObjArray[row, col].isQingpingList.Length;k ++)
                        {
                            CandySpawner.spawn.CandyObjArray[row, col].isQingpingList[k] = false;
                        }


                    }
                       
                }


            }
        }
    }

	/// <summary>
	/// Waits one animation period of the first candy, or of the second if the first has no
	/// CandyObj. It then runs RemoveControlle.CheckObj for each candy whose list had two or more
	/// entries and clears isChange. isJelly is set at the end even when a candy is missing.
	/// </summary>
	public IEnumerator CandyProcess(List<CandyObj> list1, List<CandyObj> list2,GameObject obj1,GameObject obj2)
	{

        CandyObj Candy1 = obj1.GetComponent<CandyObj>();
        CandyObj Candy2 = obj2.GetComponent<CandyObj>();

        if (Candy1 != null)
        {
            yield return new WaitForSeconds(Candy1.candyObjAnim.GetOneTime());
        }
        else if(Candy2 != null) {
            yield return new WaitForSeconds(Candy2.candyObjAnim.GetOneTime());
        }

        // The list sizes captured in RuleChecker before the swap are used as they are, without
        // being recomputed.
        int c1 = list1.Count;
		int c2 = list2.Count;

        if (Candy1 != null && Candy2 != null)
        {
            if (c1 >= 2)
            {
                RemoveControlle.Controlle.CheckObj(Candy1);

            }


            if (c2 >= 2)
            {
                RemoveControlle.Controlle.CheckObj(Candy2);

            }

            RemoveControlle.Controlle.isChange = false;

        }


        RemoveControlle.Controlle.isJelly = true;
	}

    /// <summary>
    /// Resolves a swap where at least one candy has a skill, and returns true when a combination
    /// was applied. The resulting candy gets its new skill type and then its Destroy is called. C
    /// with C gives C_C_SKILL; C with T, L, or H/V gives T_C, L_C or RANDOM_C_H_V on the C candy; C
    /// with anything else keeps C and takes the partner's type. Two H/V candies give CROSS, T or L
    /// pairs give CROSS_H3, a line with T gives METER, and a line with L gives H3 or V3.
    /// </summary>
    public bool SkillSwitch(GameObject obj1,GameObject obj2)
    {
        CandyObj Candy1 = obj1.GetComponent<CandyObj>();
        CandyObj Candy2 = obj2.GetComponent<CandyObj>();

        // The move happens here only for a pair involving C_SKILL, or when both candies have
        // skills, and in the second case Candy2 is destroyed with isUseSkill off. A single non-C
        // skill is not moved, every later test fails, and false lets RuleChecker apply the normal
        // match rules.
        if (Candy2.candy.skillType == SkillType.C_SKILL || Candy1.candy.skillType == SkillType.C_SKILL)
        {
            Candy1.MoveTo(Candy2.transform.localPosition);
            Candy2.MoveTo(Candy1.transform.localPosition);
            SwapCandyPosition(Candy1, Candy2);
        }else if (Candy2.candy.skillType != SkillType.NONE && Candy1.candy.skillType != SkillType.NONE)
        {
            Candy1.MoveTo(Candy2.transform.localPosition);
            Candy2.MoveTo(Candy1.transform.localPosition);
            SwapCandyPosition(Candy1, Candy2);
            Candy2.candy.isUseSkill = false;
            Candy2.Destroy();
        }


        if (Candy2.candy.skillType == SkillType.C_SKILL || Candy1.candy.skillType == SkillType.C_SKILL)
        {
            if(CheckSkillType(Candy1,SkillType.C_SKILL) && CheckSkillType(Candy2, SkillType.C_SKILL))
            {
                // x1 - (x1 - x2) / 2 equals (x1 + x2) / 2, so candies at x 0 and 1 give 0.5.
                var __x = Candy1.transform.localPosition.x - (Candy1.transform.localPosition.x - Candy2.transform.localPosition.x) / 2;
                var __y = Candy1.transform.localPosition.y - (Candy1.transform.localPosition.y - Candy2.transform.localPosition.y) / 2;
                CCpos = new Vector3(__x, __y, 0);
                Candy2.candy.skillType = SkillType.NONE;
                // After the swap above, Candy1.Position holds Candy2's old cell, and the effect is
                // aimed at that cell's position.
                Candy2.candyObjAnim.ColorCCHittedColorCandy(Ulti.GetPositionByRowCol((int)Candy1.candy.Position.x, (int)Candy1.candy.Position.y));
                Candy1.candy.skillType = SkillType.C_C_SKILL;
                Candy1.Destroy();
                SoundController.Sound.playNow("skill_c_big");
                StartCoroutine(SoundController.Sound.DelayedPlay("wonderful",1.8f));
                return true;
            }
            // Both-C pairs have already returned, so the inner branch means one candy is C_SKILL
            // and the other T_SKILL. The C candy becomes T_C_SKILL and takes the partner's
            // CandyType, while the partner gets State NONE with isUseSkill and isChangeC set.
            if (CheckSkillType(Candy1, SkillType.T_SKILL) || CheckSkillType(Candy1, SkillType.C_SKILL))
            {
                if (CheckSkillType(Candy2, SkillType.T_SKILL) || CheckSkillType(Candy2, SkillType.C_SKILL))
                {
                    if (CheckSkillType(Candy2, SkillType.C_SKILL))
                    {
                        Candy2.candy.skillType = SkillType.T_C_SKILL;
                        Candy1.candy.State = CandyState.NONE;
                        Candy1.candy.isUseSkill = true;
                        Candy1.candy.isChangeC = true;
                        Candy2.candy.CandyType = Candy1.candy.CandyType;
                        Candy2.Destroy();
                    }
                    else
                    {
                        Candy1.candy.skillType = SkillType.T_C_SKILL;
                        Candy2.candy.State = CandyState.NONE;
                        Candy2.candy.isUseSkill = true;
                        Candy2.candy.isChangeC = true;
                        Candy1.candy.CandyType = Candy2.candy.CandyType;
                        Candy1.Destroy();
                    }
                    StartCoroutine(SoundController.Sound.DelayedPlay("colorbomb_idle", 1.8f));
                    return true;
                }


            }
            // Same pattern for an L_SKILL partner, which gives L_C_SKILL.
            if (CheckSkillType(Candy1, SkillType.L_SKILL) || CheckSkillType(Candy1, SkillType.C_SKILL))
            {
                if (CheckSkillType(Candy2, SkillType.L_SKILL) || CheckSkillType(Candy2, SkillType.C_SKILL))
                {
                    if (CheckSkillType(Candy2, SkillType.C_SKILL))
                    {
                        Candy2.candy.skillType = SkillType.L_C_SKILL;
                        Candy1.candy.State = CandyState.NONE;
                        Candy1.candy.isUseSkill = true;
                        Candy1.candy.isChangeC = true;
                        Candy2.candy.CandyType = Candy1.candy.CandyType;
                        Candy2.Destroy();
                    }
                    else
                    {
                        Candy1.candy.skillType = SkillType.L_C_SKILL;
                        Candy2.candy.State = CandyState.NONE;
                        Candy2.candy.isUseSkill = true;
                        Candy2.candy.isChangeC = true;
                        Candy1.candy.CandyType = Candy2.candy.CandyType;
                        Candy1.Destroy();
                    }
                    StartCoroutine(SoundController.Sound.DelayedPlay("colorbomb_idle", 1.8f));
                    return true;
                }

            }
            // Same pattern for an H or V partner, which gives RANDOM_C_H_V_SKILL.
            if (CheckSkillHV(Candy1) || CheckSkillType(Candy1, SkillType.C_SKILL))
            {
                if (CheckSkillHV(Candy2) || CheckSkillType(Candy2, SkillType.C_SKILL))
                {
                    if (CheckSkillType(Candy2, SkillType.C_SKILL))
                    {
                        Candy2.candy.skillType = SkillType.RANDOM_C_H_V_SKILL;
                        Candy1.candy.State = CandyState.NONE;
                        Candy1.candy.isUseSkill = true;
                        Candy1.candy.isChangeC = true;
                        Candy2.candy.CandyType = Candy1.candy.CandyType;
                        Candy2.Destroy();
                    }
                    else
                    {
                        Candy1.candy.skillType = SkillType.RANDOM_C_H_V_SKILL;
                        Candy2.candy.State = CandyState.NONE;
                        Candy2.candy.isUseSkill = true;
                        Candy2.candy.isChangeC = true;
                        Candy1.candy.CandyType = Candy2.candy.CandyType;
                        Candy1.Destroy();
                    }
                    StartCoroutine(SoundController.Sound.DelayedPlay("colorbomb_idle", 1.8f));
                    return true;
                }
            }
            // A C_SKILL candy whose partner has no skill, or a skill not handled above, keeps
            // C_SKILL and adopts the partner's CandyType, and the partner is flagged isChangeC. No
            // delayed sound starts in these two cases.
            if (CheckSkillType(Candy1, SkillType.C_SKILL))
            {
                Candy2.candy.State = CandyState.NONE;
                Candy2.candy.isChangeC = true;
                Candy1.candy.skillType = SkillType.C_SKILL;
                Candy1.candy.CandyType = Candy2.candy.CandyType;
                Candy1.Destroy();
                return true;
            }
            if (CheckSkillType(Candy2, SkillType.C_SKILL))
            {
                Candy1.candy.State = CandyState.NONE;
                Candy1.candy.isChangeC = true;
                Candy2.candy.skillType = SkillType.C_SKILL;
                Candy2.candy.CandyType = Candy1.candy.CandyType;
                Candy2.Destroy();
                return true;
            }
          

        }
        // Outside the C cases, H with H, V with V or H with V turns Candy1 into CROSS_SKILL.
        if (CheckSkillHV(Candy1) && CheckSkillHV(Candy2))
        {
            Candy1.candy.skillType = SkillType.CROSS_SKILL;
            Candy1.Destroy();
            return true;
        }
        // && binds tighter than ||, so this means T with T or L with L, and both give
        // CROSS_H3_SKILL.
        if (CheckSkillType(Candy1, SkillType.T_SKILL) && CheckSkillType(Candy2, SkillType.T_SKILL) || 
            CheckSkillType(Candy1, SkillType.L_SKILL) && CheckSkillType(Candy2, SkillType.L_SKILL))
        {
            Candy1.candy.skillType = SkillType.CROSS_H3_SKILL;
            Candy1.Destroy();
            return true;
        }
        // Any other pair of identical skill types is refused here.
        if(Candy1.candy.skillType == Candy2.candy.skillType)
        {
            return false;
        }
        // The types differ by now, so this branch is T with L in either order.
        if (CheckSkillType(Candy1, SkillType.T_SKILL) || CheckSkillType(Candy1, SkillType.L_SKILL))
        {
            if (CheckSkillType(Candy2, SkillType.T_SKILL) || CheckSkillType(Candy2, SkillType.L_SKILL))
            {
                Candy1.candy.skillType = SkillType.CROSS_H3_SKILL;
                Candy1.Destroy();
                return true;
            }

            
        }
        // A line skill with T in either order; H with V and T with T were handled above.
        if (CheckSkillHV(Candy1) || CheckSkillType(Candy1, SkillType.T_SKILL))
        {
            if (CheckSkillHV(Candy2) || CheckSkillType(Candy2, SkillType.T_SKILL))
            {
                Candy1.candy.skillType = SkillType.METER_SKILL;
                Candy1.Destroy();
                return true;
            }
        }
        if (CheckSkillHV(Candy1) || CheckSkillType(Candy1, SkillType.L_SKILL))
        {
            if (CheckSkillHV(Candy2) || CheckSkillType(Candy2, SkillType.L_SKILL))
            {
                // H3_SKILL if either candy is H_SKILL, otherwise V3_SKILL; for example, V with L
                // gives V3_SKILL.
                if (Candy1.candy.skillType == SkillType.H_SKILL || Candy2.candy.skillType == SkillType.H_SKILL)
                    Candy1.candy.skillType = SkillType.H3_SKILL;
                else
                    Candy1.candy.skillType = SkillType.V3_SKILL;

                Candy1.Destroy();
                return true;
            }
        }
        return false;

    }

	

	// Update is called once per frame
	void Update ()
    {
	}

}
