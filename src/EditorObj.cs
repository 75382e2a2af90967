/*
 * Places one editor board piece at a grid cell and picks its sprite from the piece type and key,
 * using DataManager tables and sprite arrays on LevelEditor or GameController. OBJ and ICE pieces
 * read shape, and ICE also reads direction, to offset the sprite so that it covers several cells.
 * resetTop redraws up to four corner layers for keys that contain "SZ".
 */
using UnityEngine;

public class EditorObj : MonoBehaviour {

	public GameObject render;
	public GameObject render2;
	public GameObject render3;
	public GameObject render4;
	public Vector2 Position;
	public int shape = 1;
	public int direction = 1;
	public string Key;
	public int Index;
	public bool top1;
	public bool top2;
	public bool top3;
	public bool top4;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// row and col are stored in Position as (row, col), and DataManager converts them to the local
	/// position. Every table lookup indexes by key, so the key must exist in the matching table for
	/// this type.
	/// </summary>
	public void InitObj(int row, int col, EditorObjType type, string key, int index = 0, bool bskill = false){
		Key = key;
		Index = index;
		Position = new Vector2(row, col);
		transform.localPosition = Singleton<DataManager>.Instance.GetPositionByRowCol(row, col);

		if(type == EditorObjType.SUB){
			if(key=="X"){
				render.GetComponent<SpriteRenderer>().sprite = LevelEditor.levelEditor.SubSprite[0];
			}else if(key=="W"){
				render.GetComponent<SpriteRenderer>().sprite = LevelEditor.levelEditor.SubSprite[1];
			}else if(key=="E"){
				render.GetComponent<SpriteRenderer>().sprite = LevelEditor.levelEditor.SubSprite[2];
			}else if(key=="N"){
				render.GetComponent<SpriteRenderer>().sprite = LevelEditor.levelEditor.SubSprite[3];
			}else if(key=="K"){
				render.GetComponent<SpriteRenderer>().sprite = LevelEditor.levelEditor.SubSprite[4];
			}
		}else if(type == EditorObjType.OBJ ||
				 type == EditorObjType.OBJDROP ||
				 type == EditorObjType.SKILL){
			// With bskill set, the key is read from the skill table. CandyType is 1-based into the
			// H, V, L and T arrays, and skillType 7 uses one shared sprite. Skill types 0, 5 and 6
			// leave the sprite unset.
			if(bskill){
				int skillType = int.Parse(Singleton<DataManager>.Instance.dDataSkill[key]["SkillType"]);
				int CandyType = int.Parse(Singleton<DataManager>.Instance.dDataSkill[key]["CandyType"]);
				if(skillType!=0){
					if(skillType==1){
						render.GetComponent<SpriteRenderer>().sprite = GameController.Instance.Skill_H[CandyType-1];
					}else if(skillType==2){
						render.GetComponent<SpriteRenderer>().sprite = GameController.Instance.Skill_V[CandyType-1];
					}else if(skillType==3){
						render.GetComponent<SpriteRenderer>().sprite = GameController.Instance.Skill_L[CandyType-1];
					}else if(skillType==4){
						render.GetComponent<SpriteRenderer>().sprite = GameController.Instance.Skill_T[CandyType-1];
					}else if(skillType==7){
						render.GetComponent<SpriteRenderer>().sprite = GameController.Instance.Skil_G_7;
					}
				}
			}else{
				// A plain object stores its shape but keeps the current direction (1 unless set
				// earlier), so its multi-cell offset from GetImgPostion uses direction 1. For
				// example, shape 2 is shifted down by half a cell.
				int type2 = int.Parse(Singleton<DataManager>.Instance.dDataGameObj[key]["type"]);
				render.GetComponent<SpriteRenderer>().sprite = GameController.Instance.CandySprite[type2-1];
				shape = int.Parse(Singleton<DataManager>.Instance.dDataGameObj[key]["shape"]);
				render.transform.localPosition = GetImgPostion();
			}
			
		}else if(type == EditorObjType.TRANSFER){
			int type2 = int.Parse(Singleton<DataManager>.Instance.dDataGameTransfer[key]["type"]);
			render.GetComponent<SpriteRenderer>().sprite = LevelEditor.levelEditor.TransferSprite[type2-1];
		}else if(type == EditorObjType.TRANSFER2){
			// Any key other than "Q" and "Z" falls to the third sprite.
			if(key=="Q"){
				render.GetComponent<SpriteRenderer>().sprite = LevelEditor.levelEditor.TransferSprite2[0];
			}else if(key=="Z"){
				render.GetComponent<SpriteRenderer>().sprite = LevelEditor.levelEditor.TransferSprite2[1];
			}else {
				render.GetComponent<SpriteRenderer>().sprite = LevelEditor.levelEditor.TransferSprite2[2];
			}
		}else if(type == EditorObjType.ICE){
				int res = int.Parse(Singleton<DataManager>.Instance.dDataIce[key]["resType"]);
				render.GetComponent<SpriteRenderer>().sprite = GameController.Instance.IceSprite[res-1];
				direction = int.Parse(Singleton<DataManager>.Instance.dDataIce[key]["direction"]);
				shape = int.Parse(Singleton<DataManager>.Instance.dDataIce[key]["shape"]);
				render.transform.localPosition = GetImgPostion();
		}else if(type == EditorObjType.BARRIER){
			int typeb = int.Parse(Singleton<DataManager>.Instance.dDataGameBarrier[key]["type"]);
			render.GetComponent<SpriteRenderer>().sprite = GameController.Instance.BarrierSprite[typeb-1];
		}else if(type == EditorObjType.TOP){
			if(key=="topQ"){
				render.GetComponent<SpriteRenderer>().sprite = LevelEditor.levelEditor.TransferSprite2[0];
			}else if(key=="topZ"){
				render.GetComponent<SpriteRenderer>().sprite = LevelEditor.levelEditor.TransferSprite2[1];
			}else if(key=="topQC"){
				render.GetComponent<SpriteRenderer>().sprite = LevelEditor.levelEditor.TransferSprite2[2];
			}else{
				// For other TOP keys, index selects the sprite directly from TopSprite.
				render.GetComponent<SpriteRenderer>().sprite = LevelEditor.levelEditor.TopSprite[index];
			}
		}
	}

	public void candy2(){


	}

	/// <summary>
	/// This does nothing unless the key contains "SZ". All four layers are cleared, and then only
	/// the flagged ones are redrawn. The checks are separate ifs, so a later match wins: a key
	/// containing both "SZ1" and "SZB" uses 42. With "SZ2" and top3 set, render3 shows
	/// TopSprite[32]. A key that matches none of the five keeps base 0.
	/// </summary>
	public void resetTop(bool _top1, bool _top2, bool _top3, bool _top4){
		if(!Key.Contains("SZ"))
			return;
		
		top1 = _top1;
		top2 = _top2;
		top3 = _top3;
		top4 = _top4;
		render.GetComponent<SpriteRenderer>().sprite = null;
		render2.GetComponent<SpriteRenderer>().sprite = null;
		render3.GetComponent<SpriteRenderer>().sprite = null;
		render4.GetComponent<SpriteRenderer>().sprite = null;

		int index = 0;
		if(Key.Contains("SZ1")){
			index = 26;
		}

		if(Key.Contains("SZ2")){
			index = 30;
		}

		if(Key.Contains("SZ3")){
			index = 34;
		}

		if(Key.Contains("SZ4")){
			index = 38;
		}

		if(Key.Contains("SZB")){
			index = 42;
		}

		if(top1){
			render.GetComponent<SpriteRenderer>().sprite = LevelEditor.levelEditor.TopSprite[index];
		}

		if(top2){
			render2.GetComponent<SpriteRenderer>().sprite = LevelEditor.levelEditor.TopSprite[index+1];
		}

		if(top3){
			render3.GetComponent<SpriteRenderer>().sprite = LevelEditor.levelEditor.TopSprite[index+2];
		}

		if(top4){
			render4.GetComponent<SpriteRenderer>().sprite = LevelEditor.levelEditor.TopSprite[index+3];
		}
	}

	/// <summary>
	/// Returns the sprite offset inside the piece for multi-cell shapes, in steps of half a cell.
	/// Direction 1 shifts down, and any other direction shifts right. For example, shape 8 with
	/// direction 1 gives (half, -1.5 cells). Shapes not listed here, such as 1, give zero.
	/// </summary>
	public Vector3 GetImgPostion(){
		Vector3 pos = new Vector3(0, 0, 0);
		if(shape==2){
			if(direction == 1){
				pos = new Vector3(0f, -DataManager.CandySzie/2, 0);
			}else{
				pos = new Vector3(DataManager.CandySzie/2, 0, 0);
			}
		}else if(shape==4){
			pos = new Vector3(DataManager.CandySzie/2, -DataManager.CandySzie/2, 0);
		}else if(shape==6){
			if(direction == 1){
				pos = new Vector3(DataManager.CandySzie/2, -DataManager.CandySzie, 0);
			}else{
				pos = new Vector3(DataManager.CandySzie, -DataManager.CandySzie/2, 0);
			}
		}else if(shape==8){
			if(direction == 1){
				pos = new Vector3(DataManager.CandySzie/2, -DataManager.CandySzie-DataManager.CandySzie/2, 0);
			}else{
				pos = new Vector3(DataManager.CandySzie+DataManager.CandySzie/2, -DataManager.CandySzie/2, 0);
			}
		}else if(shape==12){
			if(direction == 1){
				pos = new Vector3(DataManager.CandySzie, -DataManager.CandySzie-DataManager.CandySzie/2, 0);
			}else{
				pos = new Vector3(DataManager.CandySzie+DataManager.CandySzie/2, -DataManager.CandySzie, 0);
			}
		}
		return pos;
	}
}
