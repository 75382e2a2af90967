/*
 * Runs an in-scene level editor for a tile board. Awake builds clickable palettes from
 * DataManager's tables, Update paints the chosen palette item onto the grid cell under the mouse,
 * and SaveLevel writes the grid out as a JSON level file. The board is held in parallel
 * row-by-column EditorObj arrays, one per layer (terrain, candy, candy drop, top, barrier, two
 * belt layers, ice), plus a bool array that flags candies carrying a skill; CreateMap sizes them
 * all together, so (row, col) means the same board position in every one. LoadLevel rebuilds the
 * layers from LevelManager's parsed level by decoding the same '#'-separated cell strings that
 * SaveLevel writes, so the two must stay in step. The editorObj brush carries the current
 * selection from SelectObj to Update.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using UnityEngine.UI;

public class LevelEditor : MonoBehaviour
{
	/// <summary>
	/// The text of its selected option picks which palette panel changeType shows.
	/// </summary>
	public Dropdown dropdown;

	/// <summary>
	/// The text of its selected option picks which layer deleteLevelData clears.
	/// </summary>
	public Dropdown dropdown2;

	/// <summary>
	/// Its label picks the level-type panel in changeLevelType and the objective block that
	/// SaveLevel writes. LoadLevel sets its index from LevelManager.editorlevelType.
	/// </summary>
	public Dropdown leveldropdown;

	/// <summary>
	/// Static handle assigned in Awake; a later instance's Awake overwrites it.
	/// </summary>
	public static LevelEditor levelEditor;

	/// <summary>
	/// Holds the NONE-type object that CellInstantiate creates at every position. reset treats a
	/// null array as "no grid built yet" and destroys these entries along with the layers.
	/// </summary>
	public EditorObj[,] TempArray;

	/// <summary>
	/// Terrain layer. SaveLevel writes a missing entry as terrain 'X', the same key that
	/// CellInstantiate fills new grids with.
	/// </summary>
	public EditorObj[,] CellObjArray;

	public GameObject CellParent;

	public GameObject CellPrefab;

	/// <summary>
	/// Candy layer, also used for skill-carrying candies. A null entry, or one that refers to a
	/// destroyed object, means no candy.
	/// </summary>
	public EditorObj[,] CandyObjArray = (EditorObj[,])null;

	/// <summary>
	/// True where the candy in the same cell was placed as a skill. SaveLevel then splits that
	/// candy's key at '_' instead of writing it whole.
	/// </summary>
	public bool[,] CandyObjSkillArray = (bool[,])null;

	public GameObject CandyParent;

	public GameObject CandyPrefab;

	/// <summary>
	/// Candy-drop layer; it is saved in the fourth field of the obj cell string, next to the candy
	/// key.
	/// </summary>
	public EditorObj[,] CandyObjDropArray = (EditorObj[,])null;

	public GameObject CandyDropParent;

	public GameObject CandyDropPrefab;

	/// <summary>
	/// Top layer. Each entry's Index and four side flags (top1..top4) are written into the top cell
	/// string.
	/// </summary>
	public EditorObj[,] TopArray = (EditorObj[,])null;

	public GameObject TopParent;

	public GameObject TopPrefab;

	public EditorObj[,] BarrierArray = (EditorObj[,])null;

	public GameObject BarrierParent;

	public GameObject BarrierPrefab;

	/// <summary>
	/// First belt layer; its key is saved before the first '#' of a transfer cell.
	/// </summary>
	public EditorObj[,] BeltArray = (EditorObj[,])null;

	public GameObject BeltParent;

	public GameObject BeltPrefab;

	/// <summary>
	/// Second belt layer, read only where BeltArray also has an entry. Key 'Q' saves as 1 and 'Z'
	/// as 2 in the transfer cell's second field, and LoadLevel maps those numbers back.
	/// </summary>
	public EditorObj[,] BeltArray2 = (EditorObj[,])null;

	public GameObject BeltParent2;

	public GameObject BeltPrefab2;

	/// <summary>
	/// Ice layer. Only the anchor cell of each ice piece holds an object; SaveLevel spreads the
	/// piece over its shape with GetPosList.
	/// </summary>
	public EditorObj[,] IceArray;

	public GameObject IceParent;

	public GameObject IcePrefab;

	/// <summary>
	/// Prefab for palette entries; each init method instantiates it once per item and configures
	/// its EditorSelectObj.
	/// </summary>
	public GameObject mGameObj;

	/// <summary>
	/// Row count, parsed by CreateMap; LoadLevel fills it with the level's visible height.
	/// </summary>
	public InputField mapH;

	/// <summary>
	/// Column count, parsed by CreateMap; LoadLevel fills it with the level's visible width.
	/// </summary>
	public InputField mapV;

	public Sprite[] SubSprite;

	public Sprite[] TransferSprite;

	public Sprite[] TransferSprite2;

	public Sprite[] TopSprite;

	public GameObject subTr;

	public GameObject iceTr;

	public GameObject transferTr;

	public GameObject barrierTr;

	public GameObject objTr;

	public GameObject objDropTr;

	public GameObject objPar;

	public GameObject topTr;

	public GameObject topTr2;

	public GameObject skillTr;

	public GameObject dingdanTr;

	public GameObject bingganTr;

	public GameObject xuegaoTr;

	public GameObject qiaokeliTr;

	public GameObject lanTr;

	public GameObject laohuTr;

	public GameObject mubiaoTr;

	/// <summary>
	/// Brush object. Its EditorSelectObj holds the type, key, Index and TopIndex copied in by
	/// SelectObj, and Update paints whatever it holds.
	/// </summary>
	public GameObject editorObj;

	/// <summary>
	/// LoadLevel parses this field as an int for iSelectNowLv before loading, then overwrites it
	/// with the loaded LevelName; SaveLevel builds the file name from it.
	/// </summary>
	public InputField level;

	public InputField move;

	/// <summary>
	/// Grid size from the last CreateMap; SaveLevel uses mRow as the height and mCol as the width.
	/// </summary>
	private int mRow;

	private int mCol;

	/// <summary>
	/// Size of the previous grid, so reset destroys only indices that exist. Both start at 0, so
	/// the first reset walks no cells.
	/// </summary>
	private int mOldRow;

	private int mOldCol;

	/// <summary>
	/// Scratch reference reused by every instantiation; it carries nothing between calls.
	/// </summary>
	private GameObject ObjTmp;

	public InputField Imove;

	public InputField IwolfHp;

	public InputField Iscore1;

	public InputField Iscore2;

	public InputField Iscore3;

	public InputField IPandaScore;

	/// <summary>
	/// Shared buffer returned by GetPosList. Each call clears and refills it, so a caller must
	/// finish with one result before asking for the next.
	/// </summary>
	private List<Vector2> pos = new List<Vector2>();

	public void candy2()
	{
	}

	/// <summary>
	/// Builds every palette once, then optionally loads a level. subTr is hidden first, but each
	/// init call switches it back on, so the terrain palette is the one left visible afterwards.
	/// </summary>
	private void Awake()
	{
		levelEditor = this;
		GameController.Instance.IsEditor = true;
		subTr.SetActive(false);
		initSub();
		initObj();
		initIce();
		initTransfer();
		initBarrier();
		initTop();
		initSkill();
		initCandyDrop();
		// When DataManager requests a level on entry, the flag is cleared so the request is used
		// only once. The level number goes into the field that LoadLevel parses, and the load runs
		// as a coroutine.
		if (Singleton<DataManager>.Instance.IsLoadLevel)
		{
			Singleton<DataManager>.Instance.IsLoadLevel = false;
			level.text = DataManager.iSelectNowLv.ToString();
			StartCoroutine(LoadLevel());
		}
	}

	/// <summary>
	/// UI entry point that loads whatever number is in the level field.
	/// </summary>
	public void selectLoadLevel()
	{
		StartCoroutine(LoadLevel());
	}

	/// <summary>
	/// Coroutine that asks LevelManager to parse the level numbered in the level field and resizes
	/// the editor grid to that level's visible size. It then rebuilds each layer in turn from
	/// LevelManager's per-cell arrays and finally copies the objective values and level type into
	/// the UI. level.text must parse as a plain integer here, or int.Parse throws.
	/// </summary>
	public IEnumerator LoadLevel()
	{
		// Waits half a second before loading. When isLocalDataLeve is set, it waits a further 1.5
		// s after LoadLevelData before reading LevelManager's grid.
		yield return new WaitForSeconds(0.5f);
		DataManager.iSelectNowLv = int.Parse(level.text);
		Singleton<LevelManager>.Instance.LoadLevelData(false, string.Empty);
		if (DataManager.isLocalDataLeve)
		{
			yield return new WaitForSeconds(1.5f);
		}
		// mapH takes the height and mapV the width because CreateMap reads mapH as rows and mapV
		// as columns.
		mapH.text = string.Empty + Singleton<LevelManager>.Instance.GribVisibleSize.height;
		mapV.text = string.Empty + Singleton<LevelManager>.Instance.GribVisibleSize.width;
		// CreateMap discards the old grid and allocates fresh arrays of this size. The layer loops
		// below therefore start from empty arrays, apart from the placeholder and 'X' terrain
		// cells that CreateMap creates.
		CreateMap();
		for (int h3 = 0; h3 < Singleton<LevelManager>.Instance.GribVisibleSize.height; h3++)
		{
			for (int i3 = 0; i3 < Singleton<LevelManager>.Instance.GribVisibleSize.width; i3++)
			{
				// CreateMap has already put an 'X' terrain cell here; it is destroyed and replaced
				// with the level's terrain key.
				if ((bool)CellObjArray[h3, i3])
				{
					UnityEngine.Object.Destroy(CellObjArray[h3, i3].gameObject);
				}
				ObjTmp = UnityEngine.Object.Instantiate(CellPrefab);
				ObjTmp.transform.SetParent(CellParent.transform, false);
				EditorObj component2 = ObjTmp.GetComponent<EditorObj>();
				CellObjArray[h3, i3] = component2;
				string subIDByRowAndCol = Singleton<LevelManager>.Instance.sub[h3, i3];
				string subKeyByID = LevelManager.GetSubKeyByID(subIDByRowAndCol);
				component2.InitObj(h3, i3, EditorObjType.SUB, subKeyByID, 0);
			}
		}
		for (int h = 0; h < Singleton<LevelManager>.Instance.GribVisibleSize.height; h++)
		{
			for (int i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.width; i++)
			{
				if ((bool)CandyObjArray[h, i])
				{
					UnityEngine.Object.Destroy(CandyObjArray[h, i].gameObject);
				}
				// Object.Destroy is deferred to the end of the frame, so this check still sees the
				// object just destroyed and clears its skill flag.
				if ((bool)CandyObjArray[h, i])
				{
					CandyObjSkillArray[h, i] = false;
				}
				string objKeyByID = LevelManager.GetObjKeyByID(Singleton<LevelManager>.Instance.obj[h, i]);
				// '@' marks an empty candy slot.
				if (objKeyByID == "@")
				{
					continue;
				}
				string objPicByID = LevelManager.GetObjPicByID(Singleton<LevelManager>.Instance.obj[h, i]);
				// A nonzero pic value gets no editor object. The slot is left null, so such a cell
				// saves as an empty candy slot.
				int value = int.Parse(objPicByID);
				if (value != 0)
				{
					CandyObjArray[h, i] = null;
					continue;
				}
				// A skill other than '@' is appended to the key after '_' and the cell is flagged.
				// For example, key K with skill S becomes 'K_S', which SaveLevel splits back into
				// 'K#S#0#@#'.
				string objCreateSkillByID = LevelManager.GetObjCreateSkillByID(Singleton<LevelManager>.Instance.obj[h, i]);
				bool flag = false;
				if (objCreateSkillByID != "@")
				{
					flag = true;
					objKeyByID = objKeyByID + "_" + objCreateSkillByID;
					CandyObjSkillArray[h, i] = true;
				}
				ObjTmp = UnityEngine.Object.Instantiate(CellPrefab);
				ObjTmp.transform.SetParent(CandyParent.transform, false);
				EditorObj component = ObjTmp.GetComponent<EditorObj>();
				CandyObjArray[h, i] = component;
				component.InitObj(h, i, EditorObjType.OBJ, objKeyByID, 0, flag);
			}
		}
		for (int h4 = 0; h4 < Singleton<LevelManager>.Instance.GribVisibleSize.height; h4++)
		{
			for (int i4 = 0; i4 < Singleton<LevelManager>.Instance.GribVisibleSize.width; i4++)
			{
				if ((bool)CandyObjDropArray[h4, i4])
				{
					UnityEngine.Object.Destroy(CandyObjDropArray[h4, i4].gameObject);
				}
				if ((bool)CandyObjDropArray[h4, i4])
				{
					CandyObjDropArray[h4, i4] = null;
				}
				// Drops are read from the same obj cell and go into their own layer, whether or
				// not a candy was created above.
				string objCreateCandy = LevelManager.GetObjCreateCandy(Singleton<LevelManager>.Instance.obj[h4, i4]);
				if (objCreateCandy != "@")
				{
					ObjTmp = UnityEngine.Object.Instantiate(CellPrefab);
					ObjTmp.transform.SetParent(CandyDropParent.transform, false);
					EditorObj component3 = ObjTmp.GetComponent<EditorObj>();
					CandyObjDropArray[h4, i4] = component3;
					component3.InitObj(h4, i4, EditorObjType.OBJDROP, objCreateCandy, 0);
				}
			}
		}
		for (int h2 = 0; h2 < Singleton<LevelManager>.Instance.GribVisibleSize.height; h2++)
		{
			for (int i2 = 0; i2 < Singleton<LevelManager>.Instance.GribVisibleSize.width; i2++)
			{
				if ((bool)TopArray[h2, i2])
				{
					UnityEngine.Object.Destroy(TopArray[h2, i2].gameObject);
				}
				string topKeyByID = LevelManager.GetTopKeyByID(Singleton<LevelManager>.Instance.top[h2, i2]);
				// '@' means the cell has no top.
				if (topKeyByID == "@")
				{
					continue;
				}
				ObjTmp = UnityEngine.Object.Instantiate(CellPrefab);
				ObjTmp.transform.SetParent(TopParent.transform, false);
				EditorObj component4 = ObjTmp.GetComponent<EditorObj>();
				TopArray[h2, i2] = component4;
				// value2 becomes the EditorObj Index: the stored index, plus 10 for 'I', or a
				// fixed number for the named keys. S, T, T2, X1 and X2 get 21 to 25, matching what
				// initTop gives those palette entries. SaveLevel subtracts 10 from any Index above
				// 10, so an 'I' piece stored with index 3 loads as 13 and saves back as 3.
				int value2 = int.Parse(LevelManager.GetTopIndexByID(Singleton<LevelManager>.Instance.top[h2, i2]));
				if (topKeyByID == "I")
				{
					value2 += 10;
				}
				if (topKeyByID == "S")
				{
					value2 = 21;
				}
				if (topKeyByID == "T")
				{
					value2 = 22;
				}
				if (topKeyByID == "T2")
				{
					value2 = 23;
				}
				if (topKeyByID == "X1")
				{
					value2 = 24;
				}
				if (topKeyByID == "X2")
				{
					value2 = 25;
				}
				if (topKeyByID == "SZ11")
				{
					value2 = 26;
				}
				if (topKeyByID == "SZ21")
				{
					value2 = 30;
				}
				if (topKeyByID == "SZ31")
				{
					value2 = 34;
				}
				if (topKeyByID == "SZ41")
				{
					value2 = 38;
				}
				if (topKeyByID == "SZB1")
				{
					value2 = 42;
				}
				if (topKeyByID == "bgdj1")
				{
					value2 = 46;
				}
				if (topKeyByID == "bgdj2")
				{
					value2 = 47;
				}
				if (topKeyByID == "bgdj3")
				{
					value2 = 48;
				}
				// Keys containing 'SZ' also carry a string of '0'/'1' characters, one per side,
				// read through resetTop; for example '1010' turns on the first and third sides.
				// The string needs at least four characters or the indexing throws.
				if (topKeyByID.Contains("SZ"))
				{
					bool top2 = false;
					bool top3 = false;
					bool top4 = false;
					bool top5 = false;
					string topTransferByID = LevelManager.GetTopTransferByID(Singleton<LevelManager>.Instance.top[h2, i2]);
					char[] array = topTransferByID.ToCharArray();
					if (array[0].ToString() == "1")
					{
						top2 = true;
					}
					if (array[1].ToString() == "1")
					{
						top3 = true;
					}
					if (array[2].ToString() == "1")
					{
						top4 = true;
					}
					if (array[3].ToString() == "1")
					{
						top5 = true;
					}
					component4.InitObj(h2, i2, EditorObjType.TOP, topKeyByID, value2);
					component4.resetTop(top2, top3, top4, top5);
				}
				else
				{
					component4.InitObj(h2, i2, EditorObjType.TOP, topKeyByID, value2);
				}
			}
		}
		for (int h5 = 0; h5 < Singleton<LevelManager>.Instance.GribVisibleSize.height; h5++)
		{
			for (int i5 = 0; i5 < Singleton<LevelManager>.Instance.GribVisibleSize.width; i5++)
			{
				if ((bool)BeltArray[h5, i5])
				{
					UnityEngine.Object.Destroy(BeltArray[h5, i5].gameObject);
				}
				// A transfer cell is 'key#second#', and a key of 'N' means no belt. A second field
				// of '1' adds a second-layer 'Q' and '2' adds a 'Z', the reverse of SaveLevel's
				// encoding; any other value adds nothing.
				string text = Singleton<LevelManager>.Instance.transfer[h5, i5];
				string text2 = text.Split('#')[0].ToString();
				string text3 = text.Split('#')[1].ToString();
				if (text2 != "N")
				{
					ObjTmp = UnityEngine.Object.Instantiate(CellPrefab);
					ObjTmp.transform.SetParent(BeltParent.transform, false);
					EditorObj component5 = ObjTmp.GetComponent<EditorObj>();
					BeltArray[h5, i5] = component5;
					component5.InitObj(h5, i5, EditorObjType.TRANSFER, text2);
					if (text3 == "1")
					{
						if ((bool)BeltArray2[h5, i5])
						{
							UnityEngine.Object.Destroy(BeltArray2[h5, i5].gameObject);
						}
						ObjTmp = UnityEngine.Object.Instantiate(CellPrefab);
						ObjTmp.transform.SetParent(BeltParent2.transform, false);
						EditorObj component6 = ObjTmp.GetComponent<EditorObj>();
						BeltArray2[h5, i5] = component6;
						component6.InitObj(h5, i5, EditorObjType.TRANSFER2, "Q");
					}
					if (text3 == "2")
					{
						if ((bool)BeltArray2[h5, i5])
						{
							UnityEngine.Object.Destroy(BeltArray2[h5, i5].gameObject);
						}
						ObjTmp = UnityEngine.Object.Instantiate(CellPrefab);
						ObjTmp.transform.SetParent(BeltParent2.transform, false);
						EditorObj component7 = ObjTmp.GetComponent<EditorObj>();
						BeltArray2[h5, i5] = component7;
						component7.InitObj(h5, i5, EditorObjType.TRANSFER2, "Z");
					}
				}
			}
		}
		for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.height; j++)
		{
			for (int k = 0; k < Singleton<LevelManager>.Instance.GribVisibleSize.width; k++)
			{
				if ((bool)BarrierArray[j, k])
				{
					UnityEngine.Object.Destroy(BarrierArray[j, k].gameObject);
				}
				// 'N' in the first field means no barrier; only the key before the first '#' is
				// kept.
				string text4 = Singleton<LevelManager>.Instance.barrier[j, k];
				string text5 = text4.Split('#')[0].ToString();
				if (text5 != "N")
				{
					ObjTmp = UnityEngine.Object.Instantiate(CellPrefab);
					ObjTmp.transform.SetParent(BarrierParent.transform, false);
					EditorObj component8 = ObjTmp.GetComponent<EditorObj>();
					BarrierArray[j, k] = component8;
					component8.InitObj(j, k, EditorObjType.BARRIER, text5);
				}
			}
		}
		for (int l = 0; l < Singleton<LevelManager>.Instance.GribVisibleSize.height; l++)
		{
			for (int m = 0; m < Singleton<LevelManager>.Instance.GribVisibleSize.width; m++)
			{
				if ((bool)IceArray[l, m])
				{
					UnityEngine.Object.Destroy(IceArray[l, m].gameObject);
				}
				// An ice cell is 'key#part#'. Only key 'X' is excluded by name; other keys whose
				// resType is 0 also get no object. Only the anchor part '0' creates an object;
				// parts marked otherwise are cells covered by a larger piece and are rebuilt from
				// the anchor's shape on save.
				string text6 = Singleton<LevelManager>.Instance.ice[l, m];
				string text7 = text6.Split('#')[0].ToString();
				string text8 = text6.Split('#')[1].ToString();
				// The lookup runs before the 'X' test, so every key in the level, 'X' included,
				// must exist in dDataIce.
				int value3 = int.Parse(Singleton<DataManager>.Instance.dDataIce[text7]["resType"]);
				if (value3 == 0)
				{
					IceArray[l, m] = null;
				}
				else if (text7 != "X" && text8 == "0")
				{
					ObjTmp = UnityEngine.Object.Instantiate(IcePrefab);
					ObjTmp.transform.SetParent(IceParent.transform, false);
					EditorObj component9 = ObjTmp.GetComponent<EditorObj>();
					IceArray[l, m] = component9;
					component9.InitObj(l, m, EditorObjType.ICE, text7);
				}
			}
		}
		// The loaded name overwrites the number that was parsed from this field at the start.
		level.text = Singleton<LevelManager>.Instance.LevelName;
		move.text = string.Empty + Singleton<LevelManager>.Instance.iConfigMove;
		Iscore1.text = string.Empty + Singleton<LevelManager>.Instance.levelMasteryScore1;
		Iscore2.text = string.Empty + Singleton<LevelManager>.Instance.levelMasteryScore2;
		Iscore3.text = string.Empty + Singleton<LevelManager>.Instance.levelMasteryScore3;
		IPandaScore.text = string.Empty + Singleton<LevelManager>.Instance.iPandaScore;
		// Only the objective panel for the loaded level type is filled; Loadmubiao runs for every
		// type.
		if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.COMMON)
		{
			EditorLevelType.mEditorLevelType.LoadDingdanData();
		}
		else if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.WOLF)
		{
			EditorLevelType.mEditorLevelType.LoadLanData();
		}
		else if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.TIGER)
		{
			EditorLevelType.mEditorLevelType.LoadLaoHuData();
		}
		EditorLevelType.mEditorLevelType.Loadmubiao();
		// editorlevelType is used directly as the dropdown's option index.
		leveldropdown.value = Singleton<LevelManager>.Instance.editorlevelType;
	}

	/// <summary>
	/// Parses mapH as rows and mapV as columns, then destroys the previous grid using its old size.
	/// It then reallocates every layer array at the new size and fills each cell with a NONE
	/// placeholder and an 'X' terrain cell. Non-numeric input makes int.Parse throw before anything
	/// is destroyed.
	/// </summary>
	public void CreateMap()
	{
		mRow = int.Parse(mapH.text);
		mCol = int.Parse(mapV.text);
		reset();
		// The old size must be recorded after reset and before the arrays are replaced, so the
		// next reset walks exactly the arrays allocated here.
		mOldRow = mRow;
		mOldCol = mCol;
		CellObjArray = new EditorObj[mRow, mCol];
		TempArray = new EditorObj[mRow, mCol];
		CandyObjArray = new EditorObj[mRow, mCol];
		CandyObjDropArray = new EditorObj[mRow, mCol];
		CandyObjSkillArray = new bool[mRow, mCol];
		TopArray = new EditorObj[mRow, mCol];
		BarrierArray = new EditorObj[mRow, mCol];
		BeltArray = new EditorObj[mRow, mCol];
		BeltArray2 = new EditorObj[mRow, mCol];
		IceArray = new EditorObj[mRow, mCol];
		for (int i = 0; i < mRow; i++)
		{
			for (int j = 0; j < mCol; j++)
			{
				CellInstantiate(i, j);
			}
		}
	}

	/// <summary>
	/// Paints while the left mouse button is held. Each frame it finds the cell under the pointer
	/// and replaces that cell's object in the layer chosen by the brush type. Dragging therefore
	/// paints every cell passed over, and holding still recreates the same object every frame.
	/// </summary>
	private void Update()
	{
		if (Input.GetMouseButton(0))
		{
			// Painting is suspended while LevelSelect is active, while the brush has no selection,
			// and when no collider is under the pointer.
			if (EditorLevelType.mEditorLevelType.LevelSelect.active)
			{
				return;
			}
			if (editorObj.GetComponent<EditorSelectObj>().mEditorObjType == EditorObjType.NONE)
			{
				return;
			}
			GameObject gameObject = CandyTouchChecker(Input.mousePosition);
			if (gameObject == null)
			{
				return;
			}
			// Position holds the hit cell's coordinates: x is the row index and y the column index
			// into every layer array.
			Vector2 position = gameObject.GetComponent<EditorObj>().Position;
			int num = (int)position.x;
			int num2 = (int)position.y;
			if (editorObj.GetComponent<EditorSelectObj>().mEditorObjType == EditorObjType.SUB)
			{
				if ((bool)CellObjArray[num, num2])
				{
					UnityEngine.Object.Destroy(CellObjArray[num, num2].gameObject);
				}
				ObjTmp = UnityEngine.Object.Instantiate(CellPrefab);
				ObjTmp.transform.SetParent(CellParent.transform, false);
				EditorObj component = ObjTmp.GetComponent<EditorObj>();
				CellObjArray[num, num2] = component;
				component.InitObj(num, num2, editorObj.GetComponent<EditorSelectObj>().mEditorObjType, editorObj.GetComponent<EditorSelectObj>().key);
			}
			else if (editorObj.GetComponent<EditorSelectObj>().mEditorObjType == EditorObjType.OBJ)
			{
				// Placing a candy first removes the cell's candy, skill flag and drop. A type-0
				// entry in dDataGameObj acts as an eraser and nulls both entries. Otherwise the
				// drop entry keeps its destroyed reference, which Unity's null comparison treats
				// as null when saving.
				if ((bool)CandyObjArray[num, num2])
				{
					UnityEngine.Object.Destroy(CandyObjArray[num, num2].gameObject);
				}
				if (CandyObjSkillArray[num, num2])
				{
					CandyObjSkillArray[num, num2] = false;
				}
				if ((bool)CandyObjDropArray[num, num2])
				{
					UnityEngine.Object.Destroy(CandyObjDropArray[num, num2].gameObject);
				}
				int value = int.Parse(Singleton<DataManager>.Instance.dDataGameObj[editorObj.GetComponent<EditorSelectObj>().key]["type"]);
				if (value == 0)
				{
					CandyObjDropArray[num, num2] = null;
					CandyObjArray[num, num2] = null;
				}
				else
				{
					ObjTmp = UnityEngine.Object.Instantiate(CellPrefab);
					ObjTmp.transform.SetParent(CandyParent.transform, false);
					EditorObj component2 = ObjTmp.GetComponent<EditorObj>();
					CandyObjArray[num, num2] = component2;
					component2.InitObj(num, num2, editorObj.GetComponent<EditorSelectObj>().mEditorObjType, editorObj.GetComponent<EditorSelectObj>().key);
				}
			}
			else if (editorObj.GetComponent<EditorSelectObj>().mEditorObjType == EditorObjType.OBJDROP)
			{
				// A drop replaces the candy and its skill flag in the cell. The candy entry keeps
				// a destroyed reference, which compares equal to null afterwards.
				if ((bool)CandyObjArray[num, num2])
				{
					UnityEngine.Object.Destroy(CandyObjArray[num, num2].gameObject);
				}
				if ((bool)CandyObjDropArray[num, num2])
				{
					UnityEngine.Object.Destroy(CandyObjDropArray[num, num2].gameObject);
				}
				if (CandyObjSkillArray[num, num2])
				{
					CandyObjSkillArray[num, num2] = false;
				}
				ObjTmp = UnityEngine.Object.Instantiate(CellPrefab);
				ObjTmp.transform.SetParent(CandyDropParent.transform, false);
				EditorObj component3 = ObjTmp.GetComponent<EditorObj>();
				CandyObjDropArray[num, num2] = component3;
				component3.InitObj(num, num2, editorObj.GetComponent<EditorSelectObj>().mEditorObjType, editorObj.GetComponent<EditorSelectObj>().key);
			}
			else if (editorObj.GetComponent<EditorSelectObj>().mEditorObjType == EditorObjType.TOP)
			{
				if ((bool)TopArray[num, num2])
				{
					UnityEngine.Object.Destroy(TopArray[num, num2].gameObject);
				}
				// 'topQC' erases the cell's top.
				if (editorObj.GetComponent<EditorSelectObj>().key == "topQC")
				{
					TopArray[num, num2] = null;
					return;
				}
				bool top = false;
				bool top2 = false;
				bool top3 = false;
				bool top4 = false;
				// The Destroy above is deferred to the end of the frame, so this check still finds
				// the old top and can copy its four side flags before it goes. Only keys
				// containing 'SZ' pass their flags on.
				if ((bool)TopArray[num, num2])
				{
					if (TopArray[num, num2].Key.Contains("SZ"))
					{
						top = TopArray[num, num2].top1;
						top2 = TopArray[num, num2].top2;
						top3 = TopArray[num, num2].top3;
						top4 = TopArray[num, num2].top4;
					}
					UnityEngine.Object.Destroy(TopArray[num, num2].gameObject);
				}
				// TopIndex 1 to 4, set on the SZ palette entries, adds one side to the
				// carried-over flags. Painting several side variants onto the same SZ cell
				// therefore adds up their sides; any other TopIndex adds none.
				if (editorObj.GetComponent<EditorSelectObj>().TopIndex == 1)
				{
					top = true;
				}
				else if (editorObj.GetComponent<EditorSelectObj>().TopIndex == 2)
				{
					top2 = true;
				}
				else if (editorObj.GetComponent<EditorSelectObj>().TopIndex == 3)
				{
					top3 = true;
				}
				else if (editorObj.GetComponent<EditorSelectObj>().TopIndex == 4)
				{
					top4 = true;
				}
				ObjTmp = UnityEngine.Object.Instantiate(CellPrefab);
				ObjTmp.transform.SetParent(TopParent.transform, false);
				EditorObj component4 = ObjTmp.GetComponent<EditorObj>();
				TopArray[num, num2] = component4;
				component4.InitObj(num, num2, editorObj.GetComponent<EditorSelectObj>().mEditorObjType, editorObj.GetComponent<EditorSelectObj>().key, editorObj.GetComponent<EditorSelectObj>().Index);
				component4.resetTop(top, top2, top3, top4);
			}
			else if (editorObj.GetComponent<EditorSelectObj>().mEditorObjType == EditorObjType.TRANSFER)
			{
				if ((bool)BeltArray[num, num2])
				{
					UnityEngine.Object.Destroy(BeltArray[num, num2].gameObject);
				}
				// 'TRANSFER_DELECT' clears only the first belt layer; the second-layer entry
				// stays.
				if (editorObj.GetComponent<EditorSelectObj>().key == "TRANSFER_DELECT")
				{
					BeltArray[num, num2] = null;
					return;
				}
				ObjTmp = UnityEngine.Object.Instantiate(CellPrefab);
				ObjTmp.transform.SetParent(BeltParent.transform, false);
				EditorObj component5 = ObjTmp.GetComponent<EditorObj>();
				BeltArray[num, num2] = component5;
				component5.InitObj(num, num2, editorObj.GetComponent<EditorSelectObj>().mEditorObjType, editorObj.GetComponent<EditorSelectObj>().key);
			}
			else if (editorObj.GetComponent<EditorSelectObj>().mEditorObjType == EditorObjType.TRANSFER2)
			{
				if ((bool)BeltArray2[num, num2])
				{
					UnityEngine.Object.Destroy(BeltArray2[num, num2].gameObject);
				}
				// 'QC' erases the second belt layer.
				if (editorObj.GetComponent<EditorSelectObj>().key == "QC")
				{
					BeltArray2[num, num2] = null;
				}
				else
				{
					ObjTmp = UnityEngine.Object.Instantiate(CellPrefab);
					ObjTmp.transform.SetParent(BeltParent2.transform, false);
					EditorObj component6 = ObjTmp.GetComponent<EditorObj>();
					BeltArray2[num, num2] = component6;
					component6.InitObj(num, num2, editorObj.GetComponent<EditorSelectObj>().mEditorObjType, editorObj.GetComponent<EditorSelectObj>().key);
				}
			}
			else if (editorObj.GetComponent<EditorSelectObj>().mEditorObjType == EditorObjType.BARRIER)
			{
				if ((bool)BarrierArray[num, num2])
				{
					UnityEngine.Object.Destroy(BarrierArray[num, num2].gameObject);
				}
				// A barrier key whose type is 0 acts as an eraser.
				int value2 = int.Parse(Singleton<DataManager>.Instance.dDataGameBarrier[editorObj.GetComponent<EditorSelectObj>().key]["type"]);
				if (value2 == 0)
				{
					BarrierArray[num, num2] = null;
					return;
				}
				ObjTmp = UnityEngine.Object.Instantiate(CellPrefab);
				ObjTmp.transform.SetParent(BarrierParent.transform, false);
				EditorObj component7 = ObjTmp.GetComponent<EditorObj>();
				BarrierArray[num, num2] = component7;
				component7.InitObj(num, num2, editorObj.GetComponent<EditorSelectObj>().mEditorObjType, editorObj.GetComponent<EditorSelectObj>().key);
			}
			else if (editorObj.GetComponent<EditorSelectObj>().mEditorObjType == EditorObjType.ICE)
			{
				if ((bool)IceArray[num, num2])
				{
					UnityEngine.Object.Destroy(IceArray[num, num2].gameObject);
				}
				// An ice key whose resType is 0 acts as an eraser.
				int value3 = int.Parse(Singleton<DataManager>.Instance.dDataIce[editorObj.GetComponent<EditorSelectObj>().key]["resType"]);
				if (value3 == 0)
				{
					IceArray[num, num2] = null;
					return;
				}
				ObjTmp = UnityEngine.Object.Instantiate(IcePrefab);
				ObjTmp.transform.SetParent(IceParent.transform, false);
				EditorObj component8 = ObjTmp.GetComponent<EditorObj>();
				IceArray[num, num2] = component8;
				component8.InitObj(num, num2, editorObj.GetComponent<EditorSelectObj>().mEditorObjType, editorObj.GetComponent<EditorSelectObj>().key);
			}
			else
			{
				// Any brush type not handled above is ignored. A SKILL brush replaces the candy
				// with one flagged as a skill. Its key must contain '_', because SaveLevel splits
				// the key there.
				if (editorObj.GetComponent<EditorSelectObj>().mEditorObjType != EditorObjType.SKILL)
				{
					return;
				}
				if ((bool)CandyObjArray[num, num2])
				{
					UnityEngine.Object.Destroy(CandyObjArray[num, num2].gameObject);
				}
				if (CandyObjSkillArray[num, num2])
				{
					CandyObjSkillArray[num, num2] = false;
				}
				// A SkillType of 0 erases the candy instead of placing one.
				int value4 = int.Parse(Singleton<DataManager>.Instance.dDataSkill[editorObj.GetComponent<EditorSelectObj>().key]["SkillType"]);
				if (value4 == 0)
				{
					CandyObjArray[num, num2] = null;
					return;
				}
				ObjTmp = UnityEngine.Object.Instantiate(CellPrefab);
				ObjTmp.transform.SetParent(CandyParent.transform, false);
				EditorObj component9 = ObjTmp.GetComponent<EditorObj>();
				CandyObjArray[num, num2] = component9;
				CandyObjSkillArray[num, num2] = true;
				component9.InitObj(num, num2, editorObj.GetComponent<EditorSelectObj>().mEditorObjType, editorObj.GetComponent<EditorSelectObj>().key, 0, true);
			}
		}
	}

	/// <summary>
	/// Converts the screen position to world space with the main camera and returns the object
	/// owning a 2D collider at that x/y point, or null. Update reads EditorObj from the result, so
	/// any collider the pointer can reach is expected to carry one.
	/// </summary>
	public GameObject CandyTouchChecker(Vector3 mouseposition)
	{
		Vector3 vector = Camera.main.ScreenToWorldPoint(mouseposition);
		Vector2 point = new Vector2(vector.x, vector.y);
		if ((bool)Physics2D.OverlapPoint(point))
		{
			return Physics2D.OverlapPoint(point).gameObject;
		}
		return null;
	}

	/// <summary>
	/// Destroys and nulls every object in every layer up to the previous size and clears the skill
	/// flags. A null TempArray means no grid exists yet, and every cell is skipped.
	/// </summary>
	public void reset()
	{
		for (int i = 0; i < mOldRow; i++)
		{
			for (int j = 0; j < mOldCol; j++)
			{
				if (TempArray == null)
				{
					continue;
				}
				if ((bool)TempArray[i, j])
				{
					UnityEngine.Object.Destroy(TempArray[i, j].gameObject);
					TempArray[i, j] = null;
				}
				if ((bool)CellObjArray[i, j])
				{
					UnityEngine.Object.Destroy(CellObjArray[i, j].gameObject);
					CellObjArray[i, j] = null;
				}
				if ((bool)CandyObjArray[i, j])
				{
					UnityEngine.Object.Destroy(CandyObjArray[i, j].gameObject);
					CandyObjArray[i, j] = null;
				}
				if ((bool)CandyObjDropArray[i, j])
				{
					UnityEngine.Object.Destroy(CandyObjDropArray[i, j].gameObject);
					CandyObjDropArray[i, j] = null;
				}
				if (CandyObjSkillArray[i, j])
				{
					CandyObjSkillArray[i, j] = false;
				}
				if ((bool)TopArray[i, j])
				{
					UnityEngine.Object.Destroy(TopArray[i, j].gameObject);
					TopArray[i, j] = null;
				}
				if ((bool)BarrierArray[i, j])
				{
					UnityEngine.Object.Destroy(BarrierArray[i, j].gameObject);
					BarrierArray[i, j] = null;
				}
				if ((bool)BeltArray[i, j])
				{
					UnityEngine.Object.Destroy(BeltArray[i, j].gameObject);
					BeltArray[i, j] = null;
				}
				if ((bool)BeltArray2[i, j])
				{
					UnityEngine.Object.Destroy(BeltArray2[i, j].gameObject);
					BeltArray2[i, j] = null;
				}
				if ((bool)IceArray[i, j])
				{
					UnityEngine.Object.Destroy(IceArray[i, j].gameObject);
					IceArray[i, j] = null;
				}
			}
		}
	}

	/// <summary>
	/// Creates two objects per cell under CellParent: a NONE-type one kept in TempArray and an 'X'
	/// terrain cell in CellObjArray.
	/// </summary>
	private void CellInstantiate(int row, int col)
	{
		ObjTmp = UnityEngine.Object.Instantiate(CellPrefab);
		ObjTmp.transform.SetParent(CellParent.transform, false);
		EditorObj component = ObjTmp.GetComponent<EditorObj>();
		TempArray[row, col] = component;
		component.InitObj(row, col, EditorObjType.NONE, string.Empty);
		ObjTmp = UnityEngine.Object.Instantiate(CellPrefab);
		ObjTmp.transform.SetParent(CellParent.transform, false);
		EditorObj component2 = ObjTmp.GetComponent<EditorObj>();
		CellObjArray[row, col] = component2;
		component2.InitObj(row, col, EditorObjType.SUB, "X");
	}

	/// <summary>
	/// Hides every panel, then shows the single palette whose label matches the selected dropdown
	/// text and returns. When no label matches, everything stays hidden.
	/// </summary>
	public void changeType()
	{
		dingdanTr.SetActive(false);
		bingganTr.SetActive(false);
		xuegaoTr.SetActive(false);
		qiaokeliTr.SetActive(false);
		lanTr.SetActive(false);
		laohuTr.SetActive(false);
		subTr.SetActive(false);
		iceTr.SetActive(false);
		skillTr.SetActive(false);
		transferTr.SetActive(false);
		barrierTr.SetActive(false);
		objTr.SetActive(false);
		objDropTr.SetActive(false);
		topTr.SetActive(false);
		mubiaoTr.SetActive(false);
		if (dropdown.options[dropdown.value].text == "地形")
		{
			subTr.SetActive(true);
			return;
		}
		if (dropdown.options[dropdown.value].text == "雪糕")
		{
			iceTr.SetActive(true);
			return;
		}
		if (dropdown.options[dropdown.value].text == "传送门")
		{
			transferTr.SetActive(true);
			return;
		}
		if (dropdown.options[dropdown.value].text == "障碍物")
		{
			barrierTr.SetActive(true);
			return;
		}
		if (dropdown.options[dropdown.value].text == "糖果")
		{
			objTr.SetActive(true);
			return;
		}
		if (dropdown.options[dropdown.value].text == "掉落糖果")
		{
			objDropTr.SetActive(true);
			return;
		}
		if (dropdown.options[dropdown.value].text == "顶部")
		{
			topTr.SetActive(true);
			return;
		}
		if (dropdown.options[dropdown.value].text == "技能")
		{
			skillTr.SetActive(true);
			return;
		}
		subTr.SetActive(false);
		iceTr.SetActive(false);
		skillTr.SetActive(false);
		transferTr.SetActive(false);
		barrierTr.SetActive(false);
		objTr.SetActive(false);
		objDropTr.SetActive(false);
		topTr.SetActive(false);
	}

	/// <summary>
	/// Uses the same scheme for the level-type panels. Two different labels both open bingganTr,
	/// and an unmatched label leaves everything hidden.
	/// </summary>
	public void changeLevelType()
	{
		dingdanTr.SetActive(false);
		bingganTr.SetActive(false);
		xuegaoTr.SetActive(false);
		qiaokeliTr.SetActive(false);
		lanTr.SetActive(false);
		laohuTr.SetActive(false);
		subTr.SetActive(false);
		iceTr.SetActive(false);
		skillTr.SetActive(false);
		transferTr.SetActive(false);
		barrierTr.SetActive(false);
		objTr.SetActive(false);
		objDropTr.SetActive(false);
		topTr.SetActive(false);
		mubiaoTr.SetActive(false);
		if (leveldropdown.options[leveldropdown.value].text == "订单类型")
		{
			dingdanTr.SetActive(true);
			return;
		}
		if (leveldropdown.options[leveldropdown.value].text == "饼干关卡")
		{
			bingganTr.SetActive(true);
			return;
		}
		if (leveldropdown.options[leveldropdown.value].text == "收集地板")
		{
			bingganTr.SetActive(true);
			return;
		}
		if (leveldropdown.options[leveldropdown.value].text == "雪糕关卡")
		{
			xuegaoTr.SetActive(true);
			return;
		}
		if (leveldropdown.options[leveldropdown.value].text == "巧克力关卡")
		{
			qiaokeliTr.SetActive(true);
			return;
		}
		if (leveldropdown.options[leveldropdown.value].text == "狼关卡")
		{
			lanTr.SetActive(true);
			return;
		}
		if (leveldropdown.options[leveldropdown.value].text == "老虎关卡")
		{
			laohuTr.SetActive(true);
			return;
		}
		subTr.SetActive(false);
		iceTr.SetActive(false);
		skillTr.SetActive(false);
		transferTr.SetActive(false);
		barrierTr.SetActive(false);
		objTr.SetActive(false);
		objDropTr.SetActive(false);
		topTr.SetActive(false);
	}

	/// <summary>
	/// Hides every other panel and shows only mubiaoTr.
	/// </summary>
	public void mubiao()
	{
		dingdanTr.SetActive(false);
		bingganTr.SetActive(false);
		xuegaoTr.SetActive(false);
		qiaokeliTr.SetActive(false);
		lanTr.SetActive(false);
		laohuTr.SetActive(false);
		subTr.SetActive(false);
		iceTr.SetActive(false);
		skillTr.SetActive(false);
		transferTr.SetActive(false);
		barrierTr.SetActive(false);
		objTr.SetActive(false);
		objDropTr.SetActive(false);
		topTr.SetActive(false);
		mubiaoTr.SetActive(true);
	}

	/// <summary>
	/// Adds one palette entry per terrain key in dDataGameSub, without skipping empty keys. 100 *
	/// num % 10 is 0 for every num, so all entries share y 80 and step 100 to the right from x
	/// -330; for example, num 3 lands at x -30.
	/// </summary>
	public void initSub()
	{
		subTr.SetActive(true);
		int num = 0;
		foreach (string key in Singleton<DataManager>.Instance.dDataGameSub.Keys)
		{
			ObjTmp = UnityEngine.Object.Instantiate(mGameObj);
			ObjTmp.transform.SetParent(subTr.transform, false);
			EditorSelectObj component = ObjTmp.GetComponent<EditorSelectObj>();
			component.initObj(EditorObjType.SUB, key);
			ObjTmp.transform.localPosition = new Vector3(-330 + 100 * num, 80f - (float)(100 * num % 10), 0f);
			num++;
		}
	}

	/// <summary>
	/// Clears the terrain layer, which saves as 'X' everywhere afterwards. The bounds come from
	/// LevelManager's visible size, not mRow/mCol, so they must not exceed the current array size.
	/// </summary>
	public void deleteSub()
	{
		for (int i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.height; i++)
		{
			for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.width; j++)
			{
				if ((bool)CellObjArray[i, j])
				{
					UnityEngine.Object.Destroy(CellObjArray[i, j].gameObject);
				}
				CellObjArray[i, j] = null;
			}
		}
	}

	/// <summary>
	/// Lays out non-empty candy keys eight per row, 100 apart, from (-360, 430); for example, num 9
	/// sits at x -260, y 330. The num 0 branch gives the same position as the general formula.
	/// </summary>
	public void initObj()
	{
		subTr.SetActive(true);
		int num = 0;
		foreach (string key in Singleton<DataManager>.Instance.dDataGameObj.Keys)
		{
			if (!(key == string.Empty))
			{
				ObjTmp = UnityEngine.Object.Instantiate(mGameObj);
				ObjTmp.transform.SetParent(objPar.transform, false);
				EditorSelectObj component = ObjTmp.GetComponent<EditorSelectObj>();
				component.initObj(EditorObjType.OBJ, key);
				if (num > 0)
				{
					ObjTmp.transform.localPosition = new Vector3(-360 + 100 * (num % 8), 430 - 100 * (num / 8), 0f);
				}
				else
				{
					ObjTmp.transform.localPosition = new Vector3(-360 + 100 * num, 430f, 0f);
				}
				num++;
			}
		}
	}

	/// <summary>
	/// Removes candy objects but leaves their skill flags. SaveLevel tests for a candy before
	/// reading the flag, so a leftover flag has no effect.
	/// </summary>
	public void deleteObj()
	{
		for (int i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.height; i++)
		{
			for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.width; j++)
			{
				if ((bool)CandyObjArray[i, j])
				{
					UnityEngine.Object.Destroy(CandyObjArray[i, j].gameObject);
					CandyObjArray[i, j] = null;
				}
			}
		}
	}

	/// <summary>
	/// Lays out skill keys eight per row from (-350, 100) under skillTr.
	/// </summary>
	public void initSkill()
	{
		subTr.SetActive(true);
		int num = 0;
		foreach (string key in Singleton<DataManager>.Instance.dDataSkill.Keys)
		{
			if (!(key == string.Empty))
			{
				ObjTmp = UnityEngine.Object.Instantiate(mGameObj);
				ObjTmp.transform.SetParent(skillTr.transform, false);
				EditorSelectObj component = ObjTmp.GetComponent<EditorSelectObj>();
				component.initObj(EditorObjType.SKILL, key);
				if (num > 0)
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * (num % 8), 100 - 100 * (num / 8), 0f);
				}
				else
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * num, 100f, 0f);
				}
				num++;
			}
		}
	}

	/// <summary>
	/// Clears only the skill flags. The candy objects stay and are then saved with their whole key,
	/// '_' part included.
	/// </summary>
	public void deleteSkill()
	{
		for (int i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.height; i++)
		{
			for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.width; j++)
			{
				if (CandyObjSkillArray[i, j])
				{
					CandyObjSkillArray[i, j] = false;
				}
			}
		}
	}

	/// <summary>
	/// Offers only candy types 7 through 22 as drops. For the first row, 180 - 100 * (num / 8) -
	/// 100 gives 80, the same y as the num 0 branch.
	/// </summary>
	public void initCandyDrop()
	{
		subTr.SetActive(true);
		int num = 0;
		foreach (string key in Singleton<DataManager>.Instance.dDataGameObj.Keys)
		{
			if (!(key == string.Empty))
			{
				int value = int.Parse(Singleton<DataManager>.Instance.dDataGameObj[key]["type"]);
				if (value <= 6 || value > 22)
				{
					continue;
				}
				ObjTmp = UnityEngine.Object.Instantiate(mGameObj);
				ObjTmp.transform.SetParent(objDropTr.transform, false);
				EditorSelectObj component = ObjTmp.GetComponent<EditorSelectObj>();
				component.initObj(EditorObjType.OBJDROP, key);
				if (num > 0)
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * (num % 8), 180 - 100 * (num / 8) - 100, 0f);
				}
				else
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * num, 80f, 0f);
				}
				num++;
			}
		}
	}

	/// <summary>
	/// Clears the drop layer; the bounds come from LevelManager's visible size, as in the other
	/// delete methods.
	/// </summary>
	public void deleteCandyDrop()
	{
		for (int i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.height; i++)
		{
			for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.width; j++)
			{
				if ((bool)CandyObjDropArray[i, j])
				{
					UnityEngine.Object.Destroy(CandyObjDropArray[i, j].gameObject);
					CandyObjDropArray[i, j] = null;
				}
			}
		}
	}

	/// <summary>
	/// Lays out ice keys eight per row from (-350, 100) under iceTr.
	/// </summary>
	public void initIce()
	{
		subTr.SetActive(true);
		int num = 0;
		foreach (string key in Singleton<DataManager>.Instance.dDataIce.Keys)
		{
			if (!(key == string.Empty))
			{
				ObjTmp = UnityEngine.Object.Instantiate(mGameObj);
				ObjTmp.transform.SetParent(iceTr.transform, false);
				EditorSelectObj component = ObjTmp.GetComponent<EditorSelectObj>();
				component.initObj(EditorObjType.ICE, key);
				if (num > 0)
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * (num % 8), 100 - 100 * (num / 8), 0f);
				}
				else
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * num, 100f, 0f);
				}
				num++;
			}
		}
	}

	/// <summary>
	/// Clears the ice layer. The bounds come from LevelManager's visible size, so they must fit the
	/// current arrays.
	/// </summary>
	public void deleteIce()
	{
		for (int i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.height; i++)
		{
			for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.width; j++)
			{
				if ((bool)IceArray[i, j] && (bool)IceArray[i, j].gameObject)
				{
					UnityEngine.Object.Destroy(IceArray[i, j].gameObject);
				}
				IceArray[i, j] = null;
			}
		}
	}

	/// <summary>
	/// Lists transfer keys whose type is nonzero, then adds three fixed second-layer entries at y
	/// -100. 'Q' and 'Z' save as 1 and 2, and 'QC' is treated by Update as an eraser.
	/// </summary>
	public void initTransfer()
	{
		subTr.SetActive(true);
		int num = 0;
		foreach (string key in Singleton<DataManager>.Instance.dDataGameTransfer.Keys)
		{
			if (!(key == string.Empty))
			{
				int value = int.Parse(Singleton<DataManager>.Instance.dDataGameTransfer[key]["type"]);
				if (value != 0)
				{
					ObjTmp = UnityEngine.Object.Instantiate(mGameObj);
					ObjTmp.transform.SetParent(transferTr.transform, false);
					EditorSelectObj component = ObjTmp.GetComponent<EditorSelectObj>();
					component.initObj(EditorObjType.TRANSFER, key);
					if (num > 0)
					{
						ObjTmp.transform.localPosition = new Vector3(-350 + 100 * (num % 8), 100 - 100 * (num / 8), 0f);
					}
					else
					{
						ObjTmp.transform.localPosition = new Vector3(-350 + 100 * num, 100f, 0f);
					}
					num++;
				}
			}
		}
		ObjTmp = UnityEngine.Object.Instantiate(mGameObj);
		ObjTmp.transform.SetParent(transferTr.transform, false);
		EditorSelectObj component2 = ObjTmp.GetComponent<EditorSelectObj>();
		component2.initObj(EditorObjType.TRANSFER2, "Q");
		ObjTmp.transform.localPosition = new Vector3(150f, -100f, 0f);
		ObjTmp = UnityEngine.Object.Instantiate(mGameObj);
		ObjTmp.transform.SetParent(transferTr.transform, false);
		EditorSelectObj component3 = ObjTmp.GetComponent<EditorSelectObj>();
		component3.initObj(EditorObjType.TRANSFER2, "Z");
		ObjTmp.transform.localPosition = new Vector3(250f, -100f, 0f);
		ObjTmp = UnityEngine.Object.Instantiate(mGameObj);
		ObjTmp.transform.SetParent(transferTr.transform, false);
		EditorSelectObj component4 = ObjTmp.GetComponent<EditorSelectObj>();
		component4.initObj(EditorObjType.TRANSFER2, "QC");
		ObjTmp.transform.localPosition = new Vector3(350f, -100f, 0f);
	}

	/// <summary>
	/// Clears both belt layers together.
	/// </summary>
	public void deleteTransfer()
	{
		for (int i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.height; i++)
		{
			for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.width; j++)
			{
				if ((bool)BeltArray[i, j])
				{
					UnityEngine.Object.Destroy(BeltArray[i, j].gameObject);
					BeltArray[i, j] = null;
				}
				if ((bool)BeltArray2[i, j])
				{
					UnityEngine.Object.Destroy(BeltArray2[i, j].gameObject);
					BeltArray2[i, j] = null;
				}
			}
		}
	}

	/// <summary>
	/// Lays out barrier keys eight per row from (-350, 100) under barrierTr.
	/// </summary>
	public void initBarrier()
	{
		subTr.SetActive(true);
		int num = 0;
		foreach (string key in Singleton<DataManager>.Instance.dDataGameBarrier.Keys)
		{
			if (!(key == string.Empty))
			{
				ObjTmp = UnityEngine.Object.Instantiate(mGameObj);
				ObjTmp.transform.SetParent(barrierTr.transform, false);
				EditorSelectObj component = ObjTmp.GetComponent<EditorSelectObj>();
				component.initObj(EditorObjType.BARRIER, key);
				if (num > 0)
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * (num % 8), 100 - 100 * (num / 8), 0f);
				}
				else
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * num, 100f, 0f);
				}
				num++;
			}
		}
	}

	/// <summary>
	/// Clears the barrier layer; the loop bounds come from LevelManager's visible size.
	/// </summary>
	public void deleteBarrier()
	{
		for (int i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.height; i++)
		{
			for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.width; j++)
			{
				if ((bool)BarrierArray[i, j])
				{
					UnityEngine.Object.Destroy(BarrierArray[i, j].gameObject);
					BarrierArray[i, j] = null;
				}
			}
		}
	}

	public void initTop()
	{
		subTr.SetActive(true);
		int num = 0;
		foreach (string key in Singleton<DataManager>.Instance.dDataGameTop.Keys)
		{
			if (key == string.Empty)
			{
				continue;
			}
			if (key == "Z")
			{
				ObjTmp = UnityEngine.Object.Instantiate(mGameObj);
				ObjTmp.transform.SetParent(topTr2.transform, false);
				EditorSelectObj component = ObjTmp.GetComponent<EditorSelectObj>();
				component.initObj(EditorObjType.TOP, key);
				if (num > 0)
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * (num % 8), 320 - 100 * (num / 8), 0f);
				}
				else
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * num, 320f, 0f);
				}
				num++;
			}
			if (key == "O")
			{
				for (int i = 0; i < 10; i++)
				{
					ObjTmp = UnityEngine.Object.Instantiate(mGameObj);
					ObjTmp.transform.SetParent(topTr2.transform, false);
					EditorSelectObj component2 = ObjTmp.GetComponent<EditorSelectObj>();
					component2.initObj(EditorObjType.TOP, key, num);
					if (num > 0)
					{
						ObjTmp.transform.localPosition = new Vector3(-350 + 100 * (num % 8), 320 - 100 * (num / 8), 0f);
					}
					else
					{
						ObjTmp.transform.localPosition = new Vector3(-350 + 100 * num, 320f, 0f);
					}
					num++;
				}
			}
			if (key == "I")
			{
				for (int j = 0; j < 10; j++)
				{
					ObjTmp = UnityEngine.Object.Instantiate(mGameObj);
					ObjTmp.transform.SetParent(topTr2.transform, false);
					EditorSelectObj component3 = ObjTmp.GetComponent<EditorSelectObj>();
					component3.initObj(EditorObjType.TOP, key, num);
					if (num > 0)
					{
						ObjTmp.transform.localPosition = new Vector3(-350 + 100 * (num % 8), 320 - 100 * (num / 8), 0f);
					}
					else
					{
						ObjTmp.transform.localPosition = new Vector3(-350 + 100 * num, 320f, 0f);
					}
					num++;
				}
			}
			if (key == "S")
			{
				ObjTmp = UnityEngine.Object.Instantiate(mGameObj);
				ObjTmp.transform.SetParent(topTr2.transform, false);
				EditorSelectObj component4 = ObjTmp.GetComponent<EditorSelectObj>();
				component4.initObj(EditorObjType.TOP, key, 21);
				if (num > 0)
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * (num % 8), 320 - 100 * (num / 8), 0f);
				}
				else
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * num, 320f, 0f);
				}
				num++;
			}
			if (key == "T")
			{
				ObjTmp = UnityEngine.Object.Instantiate(mGameObj);
				ObjTmp.transform.SetParent(topTr2.transform, false);
				EditorSelectObj component5 = ObjTmp.GetComponent<EditorSelectObj>();
				component5.initObj(EditorObjType.TOP, key, 22);
				if (num > 0)
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * (num % 8), 320 - 100 * (num / 8), 0f);
				}
				else
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * num, 320f, 0f);
				}
				num++;
			}
			if (key == "T2")
			{
				ObjTmp = UnityEngine.Object.Instantiate(mGameObj);
				ObjTmp.transform.SetParent(topTr2.transform, false);
				EditorSelectObj component6 = ObjTmp.GetComponent<EditorSelectObj>();
				component6.initObj(EditorObjType.TOP, key, 23);
				if (num > 0)
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * (num % 8), 320 - 100 * (num / 8), 0f);
				}
				else
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * num, 320f, 0f);
				}
				num++;
			}
			if (key == "X1")
			{
				ObjTmp = UnityEngine.Object.Instantiate(mGameObj);
				ObjTmp.transform.SetParent(topTr2.transform, false);
				EditorSelectObj component7 = ObjTmp.GetComponent<EditorSelectObj>();
				component7.initObj(EditorObjType.TOP, key, 24);
				if (num > 0)
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * (num % 8), 320 - 100 * (num / 8), 0f);
				}
				else
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * num, 320f, 0f);
				}
				num++;
			}
			if (key == "X2")
			{
				ObjTmp = UnityEngine.Object.Instantiate(mGameObj);
				ObjTmp.transform.SetParent(topTr2.transform, false);
				EditorSelectObj component8 = ObjTmp.GetComponent<EditorSelectObj>();
				component8.initObj(EditorObjType.TOP, key, 25);
				if (num > 0)
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * (num % 8), 320 - 100 * (num / 8), 0f);
				}
				else
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * num, 320f, 0f);
				}
				num++;
			}
			if (key == "SZ1")
			{
				for (int k = 0; k < 4; k++)
				{
					ObjTmp = UnityEngine.Object.Instantiate(mGameObj);
					ObjTmp.transform.SetParent(topTr2.transform, false);
					EditorSelectObj component9 = ObjTmp.GetComponent<EditorSelectObj>();
					component9.initObj(EditorObjType.TOP, key, num);
					component9.TopIndex = k + 1;
					if (num > 0)
					{
						ObjTmp.transform.localPosition = new Vector3(-350 + 100 * (num % 8), 320 - 100 * (num / 8), 0f);
					}
					else
					{
						ObjTmp.transform.localPosition = new Vector3(-350 + 100 * num, 320f, 0f);
					}
					num++;
				}
			}
			if (key == "SZ2")
			{
				for (int l = 0; l < 4; l++)
				{
					ObjTmp = UnityEngine.Object.Instantiate(mGameObj);
					ObjTmp.transform.SetParent(topTr2.transform, false);
					EditorSelectObj component10 = ObjTmp.GetComponent<EditorSelectObj>();
					component10.initObj(EditorObjType.TOP, key, num);
					component10.TopIndex = l + 1;
					if (num > 0)
					{
						ObjTmp.transform.localPosition = new Vector3(-350 + 100 * (num % 8), 320 - 100 * (num / 8), 0f);
					}
					else
					{
						ObjTmp.transform.localPosition = new Vector3(-350 + 100 * num, 320f, 0f);
					}
					num++;
				}
			}
			if (key == "SZ3")
			{
				for (int m = 0; m < 4; m++)
				{
					ObjTmp = UnityEngine.Object.Instantiate(mGameObj);
					ObjTmp.transform.SetParent(topTr2.transform, false);
					EditorSelectObj component11 = ObjTmp.GetComponent<EditorSelectObj>();
					component11.initObj(EditorObjType.TOP, key, num);
					component11.TopIndex = m + 1;
					if (num > 0)
					{
						ObjTmp.transform.localPosition = new Vector3(-350 + 100 * (num % 8), 320 - 100 * (num / 8), 0f);
					}
					else
					{
						ObjTmp.transform.localPosition = new Vector3(-350 + 100 * num, 320f, 0f);
					}
					num++;
				}
			}
			if (key == "SZ4")
			{
				for (int n = 0; n < 4; n++)
				{
					ObjTmp = UnityEngine.Object.Instantiate(mGameObj);
					ObjTmp.transform.SetParent(topTr2.transform, false);
					EditorSelectObj component12 = ObjTmp.GetComponent<EditorSelectObj>();
					component12.initObj(EditorObjType.TOP, key, num);
					component12.TopIndex = n + 1;
					if (num > 0)
					{
						ObjTmp.transform.localPosition = new Vector3(-350 + 100 * (num % 8), 320 - 100 * (num / 8), 0f);
					}
					else
					{
						ObjTmp.transform.localPosition = new Vector3(-350 + 100 * num, 320f, 0f);
					}
					num++;
				}
			}
			if (key == "SZB")
			{
				for (int num2 = 0; num2 < 4; num2++)
				{
					ObjTmp = UnityEngine.Object.Instantiate(mGameObj);
					ObjTmp.transform.SetParent(topTr2.transform, false);
					EditorSelectObj component13 = ObjTmp.GetComponent<EditorSelectObj>();
					component13.initObj(EditorObjType.TOP, key, num);
					component13.TopIndex = num2 + 1;
					if (num > 0)
					{
						ObjTmp.transform.localPosition = new Vector3(-350 + 100 * (num % 8), 320 - 100 * (num / 8), 0f);
					}
					else
					{
						ObjTmp.transform.localPosition = new Vector3(-350 + 100 * num, 320f, 0f);
					}
					num++;
				}
			}
			if (key == "bgdj1")
			{
				ObjTmp = UnityEngine.Object.Instantiate(mGameObj);
				ObjTmp.transform.SetParent(topTr2.transform, false);
				EditorSelectObj component14 = ObjTmp.GetComponent<EditorSelectObj>();
				component14.initObj(EditorObjType.TOP, key, num);
				if (num > 0)
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * (num % 8), 320 - 100 * (num / 8), 0f);
				}
				else
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * num, 320f, 0f);
				}
				num++;
			}
			if (key == "bgdj2")
			{
				ObjTmp = UnityEngine.Object.Instantiate(mGameObj);
				ObjTmp.transform.SetParent(topTr2.transform, false);
				EditorSelectObj component15 = ObjTmp.GetComponent<EditorSelectObj>();
				component15.initObj(EditorObjType.TOP, key, num);
				if (num > 0)
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * (num % 8), 320 - 100 * (num / 8), 0f);
				}
				else
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * num, 320f, 0f);
				}
				num++;
			}
			if (key == "bgdj3")
			{
				ObjTmp = UnityEngine.Object.Instantiate(mGameObj);
				ObjTmp.transform.SetParent(topTr2.transform, false);
				EditorSelectObj component16 = ObjTmp.GetComponent<EditorSelectObj>();
				component16.initObj(EditorObjType.TOP, key, num);
				if (num > 0)
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * (num % 8), 320 - 100 * (num / 8), 0f);
				}
				else
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * num, 320f, 0f);
				}
				num++;
			}
			if (key == "topQ")
			{
				ObjTmp = UnityEngine.Object.Instantiate(mGameObj);
				ObjTmp.transform.SetParent(topTr2.transform, false);
				EditorSelectObj component17 = ObjTmp.GetComponent<EditorSelectObj>();
				component17.initObj(EditorObjType.TOP, key, num);
				if (num > 0)
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * (num % 8), 320 - 100 * (num / 8), 0f);
				}
				else
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * num, 320f, 0f);
				}
				num++;
			}
			else if (key == "topZ")
			{
				ObjTmp = UnityEngine.Object.Instantiate(mGameObj);
				ObjTmp.transform.SetParent(topTr2.transform, false);
				EditorSelectObj component18 = ObjTmp.GetComponent<EditorSelectObj>();
				component18.initObj(EditorObjType.TOP, key, num);
				if (num > 0)
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * (num % 8), 320 - 100 * (num / 8), 0f);
				}
				else
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * num, 320f, 0f);
				}
				num++;
			}
			else if (key == "topQC")
			{
				ObjTmp = UnityEngine.Object.Instantiate(mGameObj);
				ObjTmp.transform.SetParent(topTr2.transform, false);
				EditorSelectObj component19 = ObjTmp.GetComponent<EditorSelectObj>();
				component19.initObj(EditorObjType.TOP, key, num);
				if (num > 0)
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * (num % 8), 320 - 100 * (num / 8), 0f);
				}
				else
				{
					ObjTmp.transform.localPosition = new Vector3(-350 + 100 * num, 320f, 0f);
				}
				num++;
			}
		}
	}

	/// <summary>
	/// Clears the top layer; the loop bounds come from LevelManager's visible size.
	/// </summary>
	public void deleteTop()
	{
		for (int i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.height; i++)
		{
			for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.width; j++)
			{
				if ((bool)TopArray[i, j])
				{
					UnityEngine.Object.Destroy(TopArray[i, j].gameObject);
					TopArray[i, j] = null;
				}
			}
		}
	}

	/// <summary>
	/// Copies the chosen palette entry's sprite, key, Index, TopIndex and type onto the brush. NONE
	/// entries are ignored, so the brush keeps its previous selection.
	/// </summary>
	public void SelectObj(EditorSelectObj obj)
	{
		if (obj.mEditorObjType == EditorObjType.NONE)
		{
			return;
		}
		Image component = editorObj.GetComponent<Image>();
		component.sprite = obj.sp.sprite;
		editorObj.GetComponent<EditorSelectObj>().key = obj.key;
		editorObj.GetComponent<EditorSelectObj>().Index = obj.Index;
		editorObj.GetComponent<EditorSelectObj>().TopIndex = obj.TopIndex;
		editorObj.GetComponent<EditorSelectObj>().mEditorObjType = obj.mEditorObjType;
	}

	/// <summary>
	/// Writes the objective settings and every board layer to a JSON text file. Each layer is a
	/// list of rows, one string array per row, written from the highest row index down to row 0.
	/// Each cell is a '#'-terminated string whose fields LoadLevel parses. Every numeric input must
	/// hold an integer, or int.Parse throws before the file is written.
	/// </summary>
	public void SaveLevel()
	{
		// The folder lies under Application.dataPath: Resources/Data/level normally, or Data/level
		// when isLocalDataLeve is set.
		string text = Application.dataPath + "/Resources/Data/level/";
		if (DataManager.isLocalDataLeve)
		{
			text = Application.dataPath + "/Data/level/";
		}
		string text2 = level.text;
		int value = int.Parse(move.text);
		int value2 = 1;
		// A name such as '12_b' gives the file 'lv12_b.txt' and sets iSelectNowLv to 12, the part
		// before the first '_'.
		string text3 = "lv" + text2 + ".txt";
		string[] array = text2.Split('_');
		DataManager.iSelectNowLv = int.Parse(array[0].ToString());
		// The selected level-type label becomes the stored levelTpye number. Four labels give 1,
		// the other three give 3, 2 and 4, and an unmatched label keeps the default of 1.
		if (leveldropdown.options[leveldropdown.value].text == "\u8ba2\u5355\u7c7b\u578b")
		{
			value2 = 1;
		}
		else if (leveldropdown.options[leveldropdown.value].text == "\u997c\u5e72\u5173\u5361")
		{
			value2 = 1;
		}
		else if (leveldropdown.options[leveldropdown.value].text == "\u96ea\u7cd5\u5173\u5361")
		{
			value2 = 1;
		}
		else if (leveldropdown.options[leveldropdown.value].text == "\u5de7\u514b\u529b\u5173\u5361")
		{
			value2 = 1;
		}
		else if (leveldropdown.options[leveldropdown.value].text == "\u72fc\u5173\u5361")
		{
			value2 = 3;
		}
		else if (leveldropdown.options[leveldropdown.value].text == "\u8001\u864e\u5173\u5361")
		{
			value2 = 2;
		}
		else if (leveldropdown.options[leveldropdown.value].text == "\u6536\u96c6\u5730\u677f")
		{
			value2 = 4;
		}
		// count is the column count (width) and count2 the row count (height), both from the last
		// CreateMap.
		int count = mCol;
		int count2 = mRow;
		JsonData jsonData = new JsonData();
		jsonData["name"] = text2;
		jsonData["Objective"] = new JsonData();
		jsonData["Objective"]["levelTpye"] = value2;
		jsonData["Objective"]["imove"] = value;
		if (leveldropdown.options[leveldropdown.value].text == "\u8ba2\u5355\u7c7b\u578b")
		{
			jsonData["Objective"]["target"] = new JsonData();
			// Each row in dindanArray becomes one {Key: amount} object in target. Its ID field
			// becomes targetPeople entry '1', '2', ... through GetPeopleByID.
			for (int i = 0; i < EditorLevelType.mEditorLevelType.dindanArray.Length; i++)
			{
				JsonData jsonData2 = new JsonData();
				jsonData2[EditorLevelType.mEditorLevelType.dindanArray[i].Key] = int.Parse(EditorLevelType.mEditorLevelType.dindanArray[i].numField.text);
				jsonData["Objective"]["target"].Add(jsonData2);
			}
			jsonData["Objective"]["targetPeople"] = new JsonData();
			for (int j = 0; j < EditorLevelType.mEditorLevelType.dindanArray.Length; j++)
			{
				int iID = int.Parse(EditorLevelType.mEditorLevelType.dindanArray[j].IDField.text);
				jsonData["Objective"]["targetPeople"][string.Empty + (j + 1)] = GetPeopleByID(iID);
			}
		}
		else if (leveldropdown.options[leveldropdown.value].text == "\u997c\u5e72\u5173\u5361")
		{
			jsonData["Objective"]["target"] = new JsonData();
			JsonData jsonData3 = new JsonData();
			jsonData3["CO1"] = int.Parse(EditorLevelType.mEditorLevelType.inputbinggan.text);
			jsonData["Objective"]["target"].Add(jsonData3);
			jsonData["Objective"]["targetPeople"] = new JsonData();
			jsonData["Objective"]["targetPeople"]["1"] = "owl";
		}
		else if (leveldropdown.options[leveldropdown.value].text == "\u6536\u96c6\u5730\u677f")
		{
			jsonData["Objective"]["target"] = new JsonData();
			JsonData jsonData4 = new JsonData();
			jsonData4["PDB"] = int.Parse(EditorLevelType.mEditorLevelType.inputbinggan.text);
			jsonData["Objective"]["target"].Add(jsonData4);
			jsonData["Objective"]["targetPeople"] = new JsonData();
			jsonData["Objective"]["targetPeople"]["1"] = "owl";
		}
		else if (leveldropdown.options[leveldropdown.value].text == "\u96ea\u7cd5\u5173\u5361")
		{
			jsonData["Objective"]["target"] = new JsonData();
			JsonData jsonData5 = new JsonData();
			jsonData5["A_1_1"] = int.Parse(EditorLevelType.mEditorLevelType.inputxuegao.text);
			jsonData["Objective"]["target"].Add(jsonData5);
			jsonData["Objective"]["targetPeople"] = new JsonData();
			jsonData["Objective"]["targetPeople"]["1"] = "owl";
		}
		else if (leveldropdown.options[leveldropdown.value].text == "\u5de7\u514b\u529b\u5173\u5361")
		{
			jsonData["Objective"]["target"] = new JsonData();
			JsonData jsonData6 = new JsonData();
			jsonData6["CHO"] = int.Parse(EditorLevelType.mEditorLevelType.inputqiaokeli.text);
			jsonData["Objective"]["target"].Add(jsonData6);
			jsonData["Objective"]["targetPeople"] = new JsonData();
			jsonData["Objective"]["targetPeople"]["1"] = "owl";
		}
		else if (leveldropdown.options[leveldropdown.value].text == "\u72fc\u5173\u5361")
		{
			// Only slots whose type is nonzero are written to wolftarget, keyed by their Key; a
			// slot with a repeated key replaces the earlier value.
			jsonData["Objective"]["wolfHp"] = int.Parse(EditorLevelType.mEditorLevelType.wolfLife.text);
			jsonData["Objective"]["wolfbout"] = int.Parse(EditorLevelType.mEditorLevelType.wolfHuihe.text);
			jsonData["Objective"]["wolfskill"] = new JsonData();
			jsonData["Objective"]["wolfskill"][EditorLevelType.mEditorLevelType.wolfSkill.text] = int.Parse(EditorLevelType.mEditorLevelType.wolfSkillNum.text);
			jsonData["Objective"]["wolftarget"] = new JsonData();
			if (EditorLevelType.mEditorLevelType.inputLan1.mEditorLevelTypeObjType != 0)
			{
				string key = EditorLevelType.mEditorLevelType.inputLan1.Key;
				int value3 = int.Parse(EditorLevelType.mEditorLevelType.inputLan1.numField.text);
				jsonData["Objective"]["wolftarget"][key] = value3;
			}
			if (EditorLevelType.mEditorLevelType.inputLan2.mEditorLevelTypeObjType != 0)
			{
				string key2 = EditorLevelType.mEditorLevelType.inputLan2.Key;
				int value4 = int.Parse(EditorLevelType.mEditorLevelType.inputLan2.numField.text);
				jsonData["Objective"]["wolftarget"][key2] = value4;
			}
			if (EditorLevelType.mEditorLevelType.inputLan3.mEditorLevelTypeObjType != 0)
			{
				string key3 = EditorLevelType.mEditorLevelType.inputLan3.Key;
				int value5 = int.Parse(EditorLevelType.mEditorLevelType.inputLan3.numField.text);
				jsonData["Objective"]["wolftarget"][key3] = value5;
			}
			if (EditorLevelType.mEditorLevelType.inputLan4.mEditorLevelTypeObjType != 0)
			{
				string key4 = EditorLevelType.mEditorLevelType.inputLan4.Key;
				int value6 = int.Parse(EditorLevelType.mEditorLevelType.inputLan4.numField.text);
				jsonData["Objective"]["wolftarget"][key4] = value6;
			}
		}
		else if (leveldropdown.options[leveldropdown.value].text == "\u8001\u864e\u5173\u5361")
		{
			jsonData["Objective"]["target"] = new JsonData();
			for (int k = 0; k < EditorLevelType.mEditorLevelType.laohuArray.Length; k++)
			{
				JsonData jsonData7 = new JsonData();
				jsonData7[EditorLevelType.mEditorLevelType.laohuArray[k].Key] = int.Parse(EditorLevelType.mEditorLevelType.laohuArray[k].numField.text);
				jsonData["Objective"]["target"].Add(jsonData7);
			}
		}
		// These three values are the same for every saved level.
		jsonData["Objective"]["RemainMoveChangeSkill"] = new JsonData();
		jsonData["Objective"]["RemainMoveChangeSkill"]["C_5_SKILL"] = 80;
		jsonData["Objective"]["RemainMoveChangeSkill"]["V_SKILL"] = 120;
		jsonData["Objective"]["RemainMoveChangeSkill"]["H_SKILL"] = 150;
		jsonData["levelMasteryScore1"] = int.Parse(Iscore1.text);
		jsonData["levelMasteryScore2"] = int.Parse(Iscore2.text);
		jsonData["levelMasteryScore3"] = int.Parse(Iscore3.text);
		// A panda score of exactly 1 is replaced with 50000, both in the input field and in the
		// file.
		if (int.Parse(IPandaScore.text) == 1)
		{
			IPandaScore.text = "50000";
		}
		jsonData["iPandaScore"] = int.Parse(IPandaScore.text);
		jsonData["gemSpawnChance"] = new JsonData();
		// Writes one spawn-chance entry per row in mubiaoArray, keyed by its Key.
		for (int l = 0; l < EditorLevelType.mEditorLevelType.mubiaoArray.Length; l++)
		{
			jsonData["gemSpawnChance"][EditorLevelType.mEditorLevelType.mubiaoArray[l].Key] = int.Parse(EditorLevelType.mEditorLevelType.mubiaoArray[l].numField.text);
		}
		jsonData["board"] = new JsonData();
		jsonData["board"]["visibleSize"] = new JsonData();
		jsonData["board"]["visibleSize"]["width"] = count;
		jsonData["board"]["visibleSize"]["height"] = count2;
		// In this first ice pass, an anchor cell gets part index 0 and each cell its shape covers
		// gets index 1 with the same key. For example, a shape-4 piece anchored at row 5, col 2
		// marks (5,3), (4,2) and (4,3). A later anchor overwrites earlier marks on shared cells.
		// Footprints must stay inside the board, because GetPosList does not clip them.
		TempIceObj[,] array2 = new TempIceObj[count2, count];
		for (int m = 0; m < count2; m++)
		{
			for (int n = 0; n < count; n++)
			{
				// count2 - 1 - m is used both to read and to write, so this pass changes only the
				// visiting order, not where entries land.
				if (!(IceArray[count2 - 1 - m, n] != null))
				{
					continue;
				}
				TempIceObj tempIceObj = new TempIceObj();
				tempIceObj.index = 0;
				tempIceObj.key = IceArray[count2 - 1 - m, n].Key;
				array2[count2 - 1 - m, n] = tempIceObj;
				List<Vector2> posList = GetPosList(count2 - 1 - m, n, IceArray[count2 - 1 - m, n].shape, IceArray[count2 - 1 - m, n].direction);
				for (int num = 0; num < posList.Count; num++)
				{
					TempIceObj tempIceObj2 = new TempIceObj();
					tempIceObj2.index = 1;
					tempIceObj2.key = IceArray[count2 - 1 - m, n].Key;
					array2[(int)posList[num].x, (int)posList[num].y] = tempIceObj2;
				}
			}
		}
		jsonData["board"]["ice"] = new JsonData();
		for (int num2 = 0; num2 < count2; num2++)
		{
			string[] array3 = new string[count];
			for (int num3 = 0; num3 < count; num3++)
			{
				// An empty cell becomes 'X#0#N#' and any other cell 'key#part#N#'. Reading row
				// count2 - 1 - num2 puts the highest row index first in the file.
				array3[num3] = ((array2[count2 - 1 - num2, num3] == null) ? "X#0#N#" : (array2[count2 - 1 - num2, num3].key + "#" + array2[count2 - 1 - num2, num3].index + "#N#"));
			}
			// Each row is added as one JSON string; the replacements at the end strip the escaping
			// so it becomes a nested array.
			jsonData["board"]["ice"].Add(JsonMapper.ToJson(array3));
		}
		jsonData["board"]["transfer"] = new JsonData();
		for (int num4 = 0; num4 < count2; num4++)
		{
			string[] array4 = new string[count];
			for (int num5 = 0; num5 < count; num5++)
			{
				// Without a first-layer belt the cell saves as 'N#0#', even if a second layer
				// exists. With a second-layer 'Q' the cell is 'key#1#' and with 'Z' it is
				// 'key#2#'; any other second-layer key yields a null element.
				array4[num5] = ((!(BeltArray[count2 - 1 - num4, num5] != null)) ? "N#0#" : ((!(BeltArray2[count2 - 1 - num4, num5] != null)) ? (BeltArray[count2 - 1 - num4, num5].Key + "#0#") : ((!(BeltArray2[count2 - 1 - num4, num5].Key == "Q")) ? ((!(BeltArray2[count2 - 1 - num4, num5].Key == "Z")) ? null : (BeltArray[count2 - 1 - num4, num5].Key + "#2#")) : (BeltArray[count2 - 1 - num4, num5].Key + "#1#"))));
			}
			jsonData["board"]["transfer"].Add(JsonMapper.ToJson(array4));
		}
		jsonData["board"]["sub"] = new JsonData();
		for (int num6 = 0; num6 < count2; num6++)
		{
			string[] array5 = new string[count];
			for (int num7 = 0; num7 < count; num7++)
			{
				// Missing terrain saves as 'X', the key that new grids start with.
				array5[num7] = ((!(CellObjArray[count2 - 1 - num6, num7] != null)) ? "X" : CellObjArray[count2 - 1 - num6, num7].Key) + "#@#0#@#";
			}
			jsonData["board"]["sub"].Add(JsonMapper.ToJson(array5));
		}
		jsonData["board"]["barrier"] = new JsonData();
		for (int num8 = 0; num8 < count2; num8++)
		{
			string[] array6 = new string[count];
			for (int num9 = 0; num9 < count; num9++)
			{
				// A barrier cell is 'key#0#', or 'N#0#' when empty.
				array6[num9] = ((!(BarrierArray[count2 - 1 - num8, num9] != null)) ? "N#0#" : (BarrierArray[count2 - 1 - num8, num9].Key + "#0#"));
			}
			jsonData["board"]["barrier"].Add(JsonMapper.ToJson(array6));
		}
		// Only candy keys 'FM' and 'QP' are spread over their shape. The anchor gets part index 0
		// and the covered cells get 1, 2, ... in GetPosList order. For shape 4 at (5,2) that gives
		// (5,3)=1, (4,2)=2 and (4,3)=3, so (4,2) is written 'FM#@#2#@#'.
		TempObj[,] array7 = new TempObj[count2, count];
		for (int num10 = 0; num10 < count2; num10++)
		{
			for (int num11 = 0; num11 < count; num11++)
			{
				if (!(CandyObjArray[count2 - 1 - num10, num11] != null))
				{
					continue;
				}
				TempObj tempObj = new TempObj();
				tempObj.index = 0;
				tempObj.key = CandyObjArray[count2 - 1 - num10, num11].Key;
				if (!(tempObj.key == "FM") && !(tempObj.key == "QP"))
				{
					continue;
				}
				array7[count2 - 1 - num10, num11] = tempObj;
				int num12 = 1;
				List<Vector2> posList2 = GetPosList(count2 - 1 - num10, num11, CandyObjArray[count2 - 1 - num10, num11].shape, CandyObjArray[count2 - 1 - num10, num11].direction);
				foreach (Vector2 item in posList2)
				{
					TempObj tempObj2 = new TempObj();
					tempObj2.index = num12++;
					tempObj2.key = CandyObjArray[count2 - 1 - num10, num11].Key;
					array7[(int)item.x, (int)item.y] = tempObj2;
				}
			}
		}
		jsonData["board"]["obj"] = new JsonData();
		for (int num13 = 0; num13 < count2; num13++)
		{
			string[] array8 = new string[count];
			for (int num14 = 0; num14 < count; num14++)
			{
				// A footprint entry takes priority over any candy, skill or drop in the same cell.
				if (array7[count2 - 1 - num13, num14] != null)
				{
					array8[num14] = array7[count2 - 1 - num13, num14].key + "#@#" + array7[count2 - 1 - num13, num14].index + "#@#";
				}
				else if (CandyObjArray[count2 - 1 - num13, num14] != null)
				{
					// The skill test runs before the drop test, so a skilled candy's drop is not
					// written. A key 'K_S' is split into 'K#S#0#@#'.
					if (CandyObjSkillArray[count2 - 1 - num13, num14])
					{
						string key5 = CandyObjArray[count2 - 1 - num13, num14].Key;
						array8[num14] = key5.Split('_')[0].ToString() + "#" + key5.Split('_')[1].ToString() + "#0#@#";
					}
					else if (CandyObjDropArray[count2 - 1 - num13, num14] != null && (bool)CandyObjDropArray[count2 - 1 - num13, num14])
					{
						array8[num14] = CandyObjArray[count2 - 1 - num13, num14].Key + "#@#0#" + CandyObjDropArray[count2 - 1 - num13, num14].Key + "#";
					}
					else
					{
						array8[num14] = CandyObjArray[count2 - 1 - num13, num14].Key + "#@#0#@#";
					}
				}
				else if (CandyObjDropArray[count2 - 1 - num13, num14] != null && (bool)CandyObjDropArray[count2 - 1 - num13, num14])
				{
					array8[num14] = "@#@#0#" + CandyObjDropArray[count2 - 1 - num13, num14].Key + "#";
				}
				else
				{
					array8[num14] = "@#@#0#@#";
				}
			}
			jsonData["board"]["obj"].Add(JsonMapper.ToJson(array8));
		}
		jsonData["board"]["top"] = new JsonData();
		for (int num15 = 0; num15 < count2; num15++)
		{
			string[] array9 = new string[count];
			for (int num16 = 0; num16 < count; num16++)
			{
				if ((bool)TopArray[count2 - 1 - num15, num16])
				{
					// An Index above 10 is reduced by 10, so 13 becomes 3 and 21 becomes 11. The
					// four side flags become a '0'/'1' string, for example '1010' for top1 and
					// top3, which is the layout LoadLevel reads back.
					int num17 = TopArray[count2 - 1 - num15, num16].Index;
					if (num17 > 10)
					{
						num17 -= 10;
					}
					string text4 = "0";
					text4 = ((!TopArray[count2 - 1 - num15, num16].top1) ? "0" : "1");
					text4 = ((!TopArray[count2 - 1 - num15, num16].top2) ? (text4 + "0") : (text4 + "1"));
					text4 = ((!TopArray[count2 - 1 - num15, num16].top3) ? (text4 + "0") : (text4 + "1"));
					text4 = ((!TopArray[count2 - 1 - num15, num16].top4) ? (text4 + "0") : (text4 + "1"));
					array9[num16] = TopArray[count2 - 1 - num15, num16].Key + "#" + num17 + "#" + text4 + "#";
				}
				else
				{
					// A cell with no top saves as '@#0#0#'.
					array9[num16] = "@#0#0#";
				}
			}
			jsonData["board"]["top"].Add(JsonMapper.ToJson(array9));
		}
		// The rows were added as JSON strings, so ToJson escaped their inner quotes. Removing
		// every backslash, plus the quotes around '[' and ']', turns each row into a plain nested
		// array: a row stored as the string "[\"a\"]" ends up as ["a"]. Any backslash inside a key
		// or name is removed too.
		string text5 = jsonData.ToJson();
		text5 = text5.Replace("\\", string.Empty);
		text5 = text5.Replace("\"[", "[");
		text5 = text5.Replace("]\"", "]");
		// The remaining replacements only insert and then trim line breaks for readability. This
		// holds as long as no key or name contains brackets, braces or commas, which the
		// replacements would also alter.
		text5 = text5.Replace("[", "[\r\n");
		text5 = text5.Replace("]", "]\r\n");
		text5 = text5.Replace(",", ",\r\n");
		text5 = text5.Replace("}", "}\r\n");
		text5 = text5.Replace("{", "{\r\n");
		text5 = text5.Replace("{", "{\r\n");
		text5 = text5.Replace("\",\r\n", "\",");
		text5 = text5.Replace("]\r\n,", "],");
		text5 = text5.Replace("[\r\n\"", "[\"");
		text5 = text5.Replace("{\r\n\"", "{\"");
		text5 = text5.Replace("\r\n\r\n", "\r\n");
		Singleton<FileManager>.Instance.SaveUserData(text3, text5, text, true);
	}

	/// <summary>
	/// Clears the one layer named by dropdown2's label; an unmatched label does nothing.
	/// </summary>
	public void deleteLevelData()
	{
		if (dropdown2.options[dropdown2.value].text == "地形")
		{
			deleteSub();
		}
		else if (dropdown2.options[dropdown2.value].text == "雪糕")
		{
			deleteIce();
		}
		else if (dropdown2.options[dropdown2.value].text == "传送门")
		{
			deleteTransfer();
		}
		else if (dropdown2.options[dropdown2.value].text == "障碍物")
		{
			deleteBarrier();
		}
		else if (dropdown2.options[dropdown2.value].text == "糖果")
		{
			deleteObj();
		}
		else if (dropdown2.options[dropdown2.value].text == "掉落糖果")
		{
			deleteCandyDrop();
		}
		else if (dropdown2.options[dropdown2.value].text == "顶部")
		{
			deleteTop();
		}
		else if (dropdown2.options[dropdown2.value].text == "技能")
		{
			deleteSkill();
		}
	}

	/// <summary>
	/// Saves, then switches to the game scene one second later.
	/// </summary>
	public void SaveLevelPlay()
	{
		SaveLevel();
		StartCoroutine(SaveLevelPlay1());
	}

	/// <summary>
	/// Switches to the game scene after one second, without saving first.
	/// </summary>
	public void PlayLevel()
	{
		StartCoroutine(SaveLevelPlay1());
	}

	public IEnumerator SaveLevelPlay1()
	{
		yield return new WaitForSeconds(1f);
		Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.GameScene);
	}

	/// <summary>
	/// Maps IDs 1 to 10 to fixed names; any other ID falls back to 'cow', the same name as ID 1.
	/// </summary>
	public string GetPeopleByID(int iID)
	{
		string result = "cow";
		switch (iID)
		{
		case 1:
			result = "cow";
			break;
		case 2:
			result = "dog";
			break;
		case 3:
			result = "elephant";
			break;
		case 4:
			result = "leopard";
			break;
		case 5:
			result = "penguin";
			break;
		case 6:
			result = "hippo";
			break;
		case 7:
			result = "eagle";
			break;
		case 8:
			result = "crocodile";
			break;
		case 9:
			result = "owl";
			break;
		case 10:
			result = "sloth";
			break;
		}
		return result;
	}

	/// <summary>
	/// Lists the cells a multi-cell piece covers besides its anchor (row, col): shape n yields n -
	/// 1 cells, reaching toward lower row indices and higher column indices. direction 1 makes the
	/// piece taller in rows; any other direction makes it wider in columns. Shape 4 is always a 2x2
	/// block, and an unlisted shape returns an empty list. For example, shape 6 at (5,2) gives 3
	/// rows by 2 columns (rows 5 to 3) with direction 1, and 2 rows by 3 columns (cols 2 to 4)
	/// otherwise.
	/// </summary>
	public List<Vector2> GetPosList(int row, int col, int shape, int direction)
	{
		// The same list instance is returned on every call, so clearing it here also empties any
		// result a caller still holds.
		pos.Clear();
		if (shape == 2)
		{
			if (direction == 1)
			{
				pos.Add(new Vector2(row - 1, col));
			}
			else
			{
				pos.Add(new Vector2(row, col + 1));
			}
		}
		else if (shape == 4)
		{
			pos.Add(new Vector2(row, col + 1));
			pos.Add(new Vector2(row - 1, col));
			pos.Add(new Vector2(row - 1, col + 1));
		}
		else if (shape == 6)
		{
			if (direction == 1)
			{
				pos.Add(new Vector2(row, col + 1));
				pos.Add(new Vector2(row - 1, col));
				pos.Add(new Vector2(row - 1, col + 1));
				pos.Add(new Vector2(row - 2, col));
				pos.Add(new Vector2(row - 2, col + 1));
			}
			else
			{
				pos.Add(new Vector2(row, col + 1));
				pos.Add(new Vector2(row - 1, col));
				pos.Add(new Vector2(row - 1, col + 1));
				pos.Add(new Vector2(row, col + 2));
				pos.Add(new Vector2(row - 1, col + 2));
			}
		}
		else if (shape == 8)
		{
			if (direction == 1)
			{
				pos.Add(new Vector2(row, col + 1));
				pos.Add(new Vector2(row - 1, col));
				pos.Add(new Vector2(row - 1, col + 1));
				pos.Add(new Vector2(row - 2, col));
				pos.Add(new Vector2(row - 2, col + 1));
				pos.Add(new Vector2(row - 3, col));
				pos.Add(new Vector2(row - 3, col + 1));
			}
			else
			{
				pos.Add(new Vector2(row, col + 1));
				pos.Add(new Vector2(row - 1, col));
				pos.Add(new Vector2(row - 1, col + 1));
				pos.Add(new Vector2(row, col + 2));
				pos.Add(new Vector2(row - 1, col + 2));
				pos.Add(new Vector2(row, col + 3));
				pos.Add(new Vector2(row - 1, col + 3));
			}
		}
		else if (shape == 12)
		{
			if (direction == 1)
			{
				pos.Add(new Vector2(row, col + 1));
				pos.Add(new Vector2(row - 1, col));
				pos.Add(new Vector2(row - 1, col + 1));
				pos.Add(new Vector2(row - 2, col));
				pos.Add(new Vector2(row - 2, col + 1));
				pos.Add(new Vector2(row - 3, col));
				pos.Add(new Vector2(row - 3, col + 1));
				pos.Add(new Vector2(row, col + 2));
				pos.Add(new Vector2(row - 1, col + 2));
				pos.Add(new Vector2(row - 2, col + 2));
				pos.Add(new Vector2(row - 3, col + 2));
			}
			else
			{
				pos.Add(new Vector2(row, col + 1));
				pos.Add(new Vector2(row - 1, col));
				pos.Add(new Vector2(row - 1, col + 1));
				pos.Add(new Vector2(row, col + 2));
				pos.Add(new Vector2(row - 1, col + 2));
				pos.Add(new Vector2(row, col + 3));
				pos.Add(new Vector2(row - 1, col + 3));
				pos.Add(new Vector2(row - 2, col));
				pos.Add(new Vector2(row - 2, col + 1));
				pos.Add(new Vector2(row - 2, col + 2));
				pos.Add(new Vector2(row - 2, col + 3));
			}
		}
		return pos;
	}
}
