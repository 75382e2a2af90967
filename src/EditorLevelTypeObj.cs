/*
 * One editable entry: a key with its icon, a count field and an ID field. Select opens the picker
 * and makes this entry the target, and the pick later arrives through change.
 */
using UnityEngine;
using UnityEngine.UI;

public class EditorLevelTypeObj : MonoBehaviour {

	public EditorLevelTypeObjType mEditorLevelTypeObjType;
	public string Key;
	public int ObjNum;
	public int ObjID;
	public InputField numField;
	public InputField IDField;

	public void candy2(){
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void InitObj(){
		
	}

	public void Select(){
		EditorLevelType.mEditorLevelType.LevelSelect.SetActive(true);
		EditorLevelSelect.mEditorLevelSelect.levelTypeObj = this;
	}

	/// <summary>
	/// A value of -1 leaves that field untouched, so a picker call change(key) swaps only the icon.
	/// The people value is stored plus one: 0 becomes ObjID 1.
	/// </summary>
	public void change(string key, int _value = -1, int iPeople = -1){
		mEditorLevelTypeObjType = EditorLevelTypeObjType.SELECT;
		Key = key;
		if(_value != -1){
			ObjNum = _value;
			numField.text = ObjNum + "";
		}
		if (iPeople != -1) {
			ObjID = iPeople + 1;
			IDField.text = ObjID + "";
		}
		Image img = this.GetComponent<Image>();
		// "CO1" has no game-object row, so it shows BarrierSprite[4]; other keys use their 1-based
		// type.
		if(Key != "CO1"){
			int type = int.Parse(Singleton<DataManager>.Instance.dDataGameObj[key]["type"]);
			img.sprite = GameController.Instance.CandySprite[type-1];
		}else{
			img.sprite = GameController.Instance.BarrierSprite[4];
		}
	}
}
