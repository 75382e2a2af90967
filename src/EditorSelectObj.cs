/*
 * A palette button in the editor. initObj stores the type and key and picks the button image from
 * the same tables and sprite arrays the board pieces use. When clicked, the button hands itself to
 * LevelEditor.SelectObj, which decides what is placed.
 */
using UnityEngine;
using UnityEngine.UI;

public class EditorSelectObj : MonoBehaviour {

	public EditorObjType mEditorObjType;
	public Image sp;
	public string key;
	public int Index;
	public int TopIndex;

	// Use this for initialization
	void Start () {
	
	}

	public void candy2(){
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Unlike the board piece, several tables here treat a type of 0 as a special entry and show
	/// TransferSprite2[3] instead of indexing with -1. This applies to OBJ, ICE resType, SKILL
	/// type, and BARRIER, and the key "TRANSFER_DELECT" gets the same image. OBJDROP has no such
	/// case.
	/// </summary>
	public void initObj(EditorObjType type, string _key, int index = 0){
		key = _key;
		sp = GetComponent<Image>();
		mEditorObjType = type;
		if(type == EditorObjType.SUB){
			if(key=="X"){
				sp.sprite = LevelEditor.levelEditor.SubSprite[0];
			}else if(key=="W"){
				sp.sprite = LevelEditor.levelEditor.SubSprite[1];
			}else if(key=="E"){
				sp.sprite = LevelEditor.levelEditor.SubSprite[2];
			}else if(key=="N"){
				sp.sprite = LevelEditor.levelEditor.SubSprite[3];
			}else if(key=="K"){
				sp.sprite = LevelEditor.levelEditor.SubSprite[4];
			}
		}else if(type == EditorObjType.OBJ){
			Debug.Log("OBJKEY = " + key);
			int type2 = int.Parse(Singleton<DataManager>.Instance.dDataGameObj[key]["type"]);
			if(type2 == 0){
				sp.sprite = LevelEditor.levelEditor.TransferSprite2[3];
			}else{
				sp.sprite = GameController.Instance.CandySprite[type2-1];
			}
		}else if(type == EditorObjType.OBJDROP){
			int type2 = int.Parse(Singleton<DataManager>.Instance.dDataGameObj[key]["type"]);
			sp.sprite = GameController.Instance.CandySprite[type2-1];
		}else if(type == EditorObjType.ICE){
			int res = int.Parse(Singleton<DataManager>.Instance.dDataIce[key]["resType"]);
			if(res!=0){
				sp.sprite = GameController.Instance.IceSprite[res-1];
			}else{
				sp.sprite = LevelEditor.levelEditor.TransferSprite2[3];
			}
		}else if(type == EditorObjType.SKILL){
			int skillType = int.Parse(Singleton<DataManager>.Instance.dDataSkill[key]["SkillType"]);
			int CandyType = int.Parse(Singleton<DataManager>.Instance.dDataSkill[key]["CandyType"]);
			// The skill checks are separate ifs, but they test distinct values, so at most one
			// applies. Types 5 and 6 keep the previous sprite.
			if(skillType!=0){
				if(skillType==1){
					sp.sprite = GameController.Instance.Skill_H[CandyType-1];
				}
				if(skillType==2){
					sp.sprite = GameController.Instance.Skill_V[CandyType-1];
				}
				if(skillType==3){
					sp.sprite = GameController.Instance.Skill_L[CandyType-1];
				}
				if(skillType==4){
					sp.sprite = GameController.Instance.Skill_T[CandyType-1];
				}
				if(skillType==7){
					sp.sprite = GameController.Instance.Skil_G_7;
				}
			}else{
				sp.sprite = LevelEditor.levelEditor.TransferSprite2[3];
			}
		}else if(type == EditorObjType.TRANSFER){
			if(key=="TRANSFER_DELECT"){
				sp.sprite = LevelEditor.levelEditor.TransferSprite2[3];
			}else{
				int type2 = int.Parse(Singleton<DataManager>.Instance.dDataGameTransfer[key]["type"]);
				sp.sprite = LevelEditor.levelEditor.TransferSprite[type2-1];
			}
		}else if(type == EditorObjType.TRANSFER2){
			if(key=="Q"){
				sp.sprite = LevelEditor.levelEditor.TransferSprite2[0];
			}else if(key=="Z"){
				sp.sprite = LevelEditor.levelEditor.TransferSprite2[1];
			}else {
				sp.sprite = LevelEditor.levelEditor.TransferSprite2[2];
			}
		}
		else if(type == EditorObjType.BARRIER){
			int type2 = int.Parse(Singleton<DataManager>.Instance.dDataGameBarrier[key]["type"]);
			if(type2 != 0){
				sp.sprite = GameController.Instance.BarrierSprite[type2-1];
			}else{
				sp.sprite = LevelEditor.levelEditor.TransferSprite2[3];
			}
			
		}else if(type == EditorObjType.TOP){
			if(key=="topQ"){
				sp.sprite = LevelEditor.levelEditor.TransferSprite2[0];
			}else if(key=="topZ"){
				sp.sprite = LevelEditor.levelEditor.TransferSprite2[1];
			}else if(key=="topQC"){
				sp.sprite = LevelEditor.levelEditor.TransferSprite2[2];
			}else{
				// Index is set only here. The named TOP keys leave it at its earlier value.
				sp.sprite = LevelEditor.levelEditor.TopSprite[index];
				Index = index;
			}
		}
	}

	/// <summary>
	/// This passes the whole button, so LevelEditor can read its type, key and Index.
	/// </summary>
	public void SelectObj(){
		LevelEditor.levelEditor.SelectObj(this);
	}
}
