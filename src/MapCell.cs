/*
 * Fills one page of a scrolling level map, derived from ScrollCell. Configuring a cell picks one
 * of four background textures by cycling the index. The last page shows a cloud and no buttons;
 * other pages lazily build 13 buttons and set their positions, sprites, stars and markers from
 * MapController and saved data. Every configure increments MapController.LoadMapCount before
 * loading and mapLoadEndCount after. When the two counts match, closeCloud re-enables vertical
 * scrolling and plays the opening animations on the two cloud overlays.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MapCell : ScrollCell {

	public GameObject BtnObj;
	public GameObject MapBtnParObj;
	/// <summary>
	/// Keeps a reused cell from building a second button holder.
	/// </summary>
	bool initBtn = false;
	public List<GameObject> Btns;
	public GameObject MapBtnPar;
	public GameObject LastCloud;

	private AssetBundle LocalManifestAssetBundle;

	void Start () {
	}

	public override void configureCellData()
	{
		LastCloud.SetActive (false);
		string Path = "";
		if(DataManager.Instance.b_isGoolge){
            Path = "http://map.example/candyday/";
        }else{
            Path = "http://cdn.example/candyday/";
        }

		if (DataManager.isLocalDataLeve) {
			Path = "http://cdn.example/candyday/PC2/";
		} else {
			Path = "http://cdn.example/candyday/";
		}

        Path = "http://map.example/candyday/";

        // This is counted before the load so the comparison in GetAssetBundleObj includes this
        // cell.
        MapController.controller.LoadMapCount++;
		if (DataIndex == MapController.controller.mapCount - 1) {

			// The cycle runs DataIndex 0→map1, 3→map4, 4→map1; for 7, 8 % 4 is 0, which becomes 4.
			int aaa = (DataIndex + 1) % 4;
			if (aaa == 0)
            {
				aaa = 4;
			}
			GetAssetBundleObj ("map" + aaa, Path, true);
			LastCloud.SetActive (true);
		} else {
			int aaa = (DataIndex + 1) % 4;
			if (aaa == 0)
            {
				aaa = 4;
			}
			GetAssetBundleObj ("map" + aaa, Path, true);
				InitBtn ();
				UpBtns ();
		}
	}

	public void InitBtn()
	{
		if (initBtn) {
			return;
		}
		// The holder sits under the cell's parent, not the cell, so UpBtns copies the cell's local
		// position onto it each time.
		MapBtnPar = Instantiate (MapBtnParObj) as GameObject;
		MapBtnPar.transform.SetParent (transform.parent, false);
		for (int i = 0; i < 13; i++) {
			GameObject Btn = Instantiate (BtnObj) as GameObject;
			Btn.transform.SetParent (MapBtnPar.transform, false);
			Btns.Add (Btn);
		}
		initBtn = true;
	}

	public void UpBtns()
	{
		MapBtnPar.transform.localPosition = transform.localPosition;
		for (int i = 0; i < Btns.Count; i++) {
			Btns [i].SetActive (false);
		}

		// DataIndex 2 covers levels 27–39, read from mapposTmp[27..39].
		int level = DataIndex * 13 + 1;

		for (int i = 0; i < 13; i++)
		{
			Vector2 pos = MapController.controller.mapposTmp[i+ level];
			UpBtn(pos, level + i,i);
		}
	}

	public void candy2()
	{
	}
		

	/// <summary>
	/// Configures one reused button.
	/// </summary>
	public void UpBtn(Vector2 pos,int level,int _index)
	{
		Btns[_index].SetActive(true);
		GameObject btn = Btns[_index];
		Transform oldParUI = btn.transform.Find("parUI_levelSelect");
		if (oldParUI != null)
		{
			// Detaching first matters because Destroy is deferred, and a marker still attached
			// would be found again by name.
			oldParUI.SetParent(null, false);
			Destroy(oldParUI.gameObject);
		}
		btn.transform.localPosition = new Vector3(pos.x, pos.y);
		// MapBtn.SelectLevel parses this name as the level.
		btn.name = level + "";
		int btype = level;
		int mapType = 1;
		// Levels past the level-data count, and levels 417 and 471, keep type 1. Levels up to 25
		// read the "_1" entry when DB_Level_10_Type is 2, and levels 26–100 do when DB_Level_Type
		// is 2. The type must be at least 1 because the sprite arrays are indexed with mapType -
		// 1.
		if (btype > DataManager.Instance.dDataLevelSelect.Count) {
			mapType = 1;
		}else{
			if (level == 417 || level == 471) {
				}else{
				
					if ((Singleton<DataManager>.Instance.GetDBKey ("DB_Level_10_Type", 0) == 2) && btype <= 25)
					{
						mapType = int.Parse (Singleton<DataManager>.Instance.dDataLevelSelect [btype + "_1"] ["type"].ToString ());
					} 
					else if((Singleton<DataManager>.Instance.GetDBKey ("DB_Level_Type", 0) == 2) && (btype > 25 &&  btype<=100))
					{	
						mapType = int.Parse (Singleton<DataManager>.Instance.dDataLevelSelect [btype + "_1"] ["type"].ToString ());
					}else{
						mapType = int.Parse (Singleton<DataManager>.Instance.dDataLevelSelect [btype + ""] ["type"].ToString ());
					}
			}
		}


		Image img = btn.transform.GetComponent<Image> ();

			// A level with no saved stars gets its sprite from MapBtnType2; starred levels use
			// MapBtnType1.
			int starLv = Singleton<DataManager>.Instance.GetDBKey ("DB_LevelStar_" + btype, 0);
			MapBtn mapbtn = btn.GetComponent<MapBtn>();

			mapbtn.SetStarLv(starLv);
			mapbtn.SetLevel(btype);
			if (starLv > 0)
			{
				if(mapType == 8){
					img.sprite = GameController.Instance.MapBtnType1[mapType - 1];
				}else{
					img.sprite = GameController.Instance.MapBtnType1[mapType - 1];
				}
			}
			else
			{
				if(mapType == 8){
					img.sprite = GameController.Instance.MapBtnType2[mapType - 1];
				}else{
				img.sprite = GameController.Instance.MapBtnType2[mapType - 1];
				}
			}

			// With OpenNewLevel set, the highlighted level is the one just passed (12 rather than
			// 13). That button gets the starred sprite and the people icon, whose y rises by 1280
			// per DataIndex.
			int plvel = Singleton<UserManager>.Instance.iNowPassLevelID + 1;
		if (Singleton<UserManager>.Instance.OpenNewLevel)
		{
			plvel--;
		}
			if (plvel == level)
			{
			if(mapType == 8){
				img.sprite = GameController.Instance.MapBtnType1[mapType - 1];
			}else{
				img.sprite = GameController.Instance.MapBtnType1[mapType - 1];
			}

				btn.GetComponent<Button>().enabled = true;

				MapController.controller.PeopleObjIcon.transform.localPosition = new Vector3(pos.x + 360, pos.y + DataIndex  * 1280 + 125);

			}

			if (Singleton<UserManager>.Instance.iNowPassLevelID + 1 == level)
			{
				MapController.controller.NextLevelBtn = btn;
			}

			if (Singleton<UserManager>.Instance.iNowPassLevelID == DataManager.iLevelMax && Singleton<UserManager>.Instance.iNowPassLevelID == level)
			{
				MapController.controller.PeopleObjIcon.transform.localPosition = new Vector3(pos.x + 360, pos.y + DataIndex * 1280 + 125);
			}

		// With OpenNewLevel set, the just-passed button and its stars are handed to MapController.
		// Otherwise the next level gets a marker whose name matches the removal in UpBtn.
		if (Singleton<UserManager>.Instance.OpenNewLevel)
		{
			if (Singleton<UserManager>.Instance.iNowPassLevelID == level)
			{ 
				MapController.controller.TempSaveNowPassBtn = btn;
				MapController.controller.TempSaveNowPassStarCount = starLv;
			}
		}else if (Singleton<UserManager>.Instance.iNowPassLevelID + 1 == level)
		{
			GameObject parUI_levelSelectBtn = GameObject.Instantiate(MapController.controller.parUI_levelSelectObj);
			parUI_levelSelectBtn.name = "parUI_levelSelect";
			// The position is set while unparented and then kept as local by SetParent(...,
			// false), giving local (0, 15, 0).
			parUI_levelSelectBtn.transform.position = new Vector3(0, 15, 0);
			parUI_levelSelectBtn.transform.SetParent(btn.transform, false);

		}
		
	}


	/// <summary>
	/// Loads the texture from Resources and cuts a 720×1280 centred sprite from it. The path and
	/// isAddCount parameters are not read here.
	/// </summary>
	public void GetAssetBundleObj(string objName, string path = "",bool isAddCount = true)
    {
		Texture2D tex2d = (Texture2D)Resources.Load("Img/map/"+objName, typeof(Texture2D));

		Sprite tex = Sprite.Create (tex2d, new Rect(0, 0, 720, 1280), new Vector2 (0.5f,0.5f));
		GetComponent<UnityEngine.UI.Image> ().sprite = tex;

		MapController.controller.mapLoadEndCount++;
		if (MapController.controller.mapLoadEndCount == MapController.controller.LoadMapCount)
		{
			StartCoroutine (closeCloud ());
		}
	}


	/// <summary>
	/// Re-checks after 0.2 s because another cell may have raised LoadMapCount in the meantime.
	/// Only clouds still active are animated, and each is hidden when its track ends.
	/// </summary>
	public IEnumerator closeCloud()
	{
		yield return new WaitForSeconds(0.2f);

		if (MapController.controller.mapLoadEndCount == MapController.controller.LoadMapCount) {
			MapController.controller.scroll.GetComponent<ScrollRect> ().vertical = true;
			if (MapController.controller.loadCloudUP.activeInHierarchy) {
				Spine.Unity.SkeletonAnimation skeleton = MapController.controller.loadCloudUP.transform.GetComponent<Spine.Unity.SkeletonAnimation> ();
				skeleton.state.SetAnimation (0, "open1", false);
				skeleton.state.End += delegate(Spine.AnimationState state, int trackIndex) {
					MapController.controller.loadCloudUP.SetActive (false);
				};
			}
			if (MapController.controller.loadCloudDown.activeInHierarchy) {
				Spine.Unity.SkeletonAnimation skeleton2 = MapController.controller.loadCloudDown.transform.GetComponent<Spine.Unity.SkeletonAnimation> ();
				skeleton2.state.SetAnimation (0, "open2", false);
				skeleton2.state.End += delegate(Spine.AnimationState state, int trackIndex) {
					MapController.controller.loadCloudDown.SetActive (false);
				};
			}
		}
	}
		
	/// <summary>
	/// Replaces any existing file at _path/name and writes the first `length` bytes of info.
	/// </summary>
	private void SaveAsset2LocalFile(string _path, string name, byte[] info, int length)
	{
				System.IO.Stream stream = null;

				System.IO.FileInfo t = new System.IO.FileInfo(_path + "/" + name);
				if (t.Exists)
				{
					t.Delete();
				}

				stream = t.Create();
				stream.Write(info, 0, length);
				stream.Flush();
				stream.Close();
				stream.Dispose();
	}
}
