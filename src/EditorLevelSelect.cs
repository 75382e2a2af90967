/*
 * Builds a grid of pickable icons, one per game object key plus the extra key "CO1", and holds the
 * EditorLevelTypeObj that the next pick is written into; a clicked icon then calls change on that
 * stored target.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class EditorLevelSelect : MonoBehaviour {

	public static EditorLevelSelect mEditorLevelSelect;
	public GameObject mGameObj;
	GameObject ObjTmp;
	public EditorLevelTypeObj levelTypeObj;

	void Awake()
	{
		mEditorLevelSelect = this;
	}

	public void candy2(){
	}

	// Use this for initialization
	void Start () {
		int j = 0;
		// The keys are copied into a list so "CO1" can be added last. j counts only placed icons,
		// so skipped keys leave no gap. There are eight icons per row: j=9 sits at (-250, 80).
		List<string> keys = Singleton<DataManager>.Instance.dDataGameObj.Keys.ToList<string>();
		keys.Add ("CO1");
		for(int i=0; i<keys.Count; i++){
			string key = keys.ToArray()[i];

			if(key == string.Empty || key == "@")
				continue;

			ObjTmp = GameObject.Instantiate(mGameObj) as GameObject;
			ObjTmp.transform.SetParent(transform, false);
			EditorLevelSelectObj script = ObjTmp.GetComponent<EditorLevelSelectObj>();
			script.InitObj(key);
			if(j>0){
				ObjTmp.transform.localPosition = new Vector3(-350 + 100 * (j%8), 180-100*(j/8), 0);
			}else{
				ObjTmp.transform.localPosition = new Vector3(-350 + 100 * j, 180, 0);
			}
			j++;
		}
	}

	public void SetActive(){
		EditorLevelType.mEditorLevelType.LevelSelect.SetActive(false);
	}

	public void Select(EditorLevelTypeObj _levelTypeObj){
		levelTypeObj = _levelTypeObj;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
