/*
 * One icon in the pick grid. InitObj stores its key and picks its sprite; select hides the picker
 * and passes the key to the target held by EditorLevelSelect.
 */
using UnityEngine;
using UnityEngine.UI;

public class EditorLevelSelectObj : MonoBehaviour {

	string Key;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void candy2(){
	}

	public void InitObj(string key){
		Key = key;
		Image img = this.GetComponent<Image>();
		if(Key != "CO1"){
			// The table's type is 1-based: type 3 shows CandySprite[2].
			int type = int.Parse(Singleton<DataManager>.Instance.dDataGameObj[key]["type"]);
			img.sprite = GameController.Instance.CandySprite[type-1];
		}else{
			img.sprite = GameController.Instance.BarrierSprite[4];
		}
	}

	public void select(){
		EditorLevelType.mEditorLevelType.LevelSelect.SetActive(false);
		EditorLevelSelect.mEditorLevelSelect.levelTypeObj.change(Key);
	}
}
