/*
 * Drives the level-type panel of the editor. It rebuilds three rows of EditorLevelTypeObj items
 * (dingdan, laohu, mubiao) under transforms owned by LevelEditor, either from a count typed into
 * an input field or from the current LevelManager data. It also fills single-value and wolf
 * fields. The static instance set in Awake is how the item and picker classes reach LevelSelect,
 * the picker panel that EditorLevelTypeObj.Select shows and a pick hides again.
 */
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;

public class EditorLevelType : MonoBehaviour {

	public static EditorLevelType mEditorLevelType;
	public InputField inputDingDan;
	public InputField inputLaoHu;
	public InputField inputMubiao;
	public EditorLevelTypeObj[] dindanArray;
	public EditorLevelTypeObj[] laohuArray;
	public EditorLevelTypeObj[] mubiaoArray;
	public EditorLevelTypeObj inputLan1;
	public EditorLevelTypeObj inputLan2;
	public EditorLevelTypeObj inputLan3;
	public EditorLevelTypeObj inputLan4;
	public InputField inputbinggan;
	public InputField inputxuegao;
	public InputField inputqiaokeli;
	public GameObject levelTypePrefab;
	public GameObject LevelSelect;
	public InputField wolfLife;
	public InputField wolfHuihe;
	public InputField wolfSkill;
	public InputField wolfSkillNum;
	GameObject ObjTmp;

	void Awake()
	{
		mEditorLevelType = this;
	}

	public void candy2(){
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Reads the count typed into inputDingDan. If it does not parse, the method returns and the
	/// existing items stay. Otherwise the old items are destroyed and num blank items are laid out
	/// four per row, 200 apart: i=5 lands at (-150, -40).
	/// </summary>
	public void dingdan(){
		int num;
		if(!int.TryParse(inputDingDan.text, out num)){
			return;
		}
		if(dindanArray != null){
			for(int i=0; i<dindanArray.Length; i++){
				// Unity's Destroy takes effect at the end of the frame, so the old items vanish
				// from the scene after the new array is built.
				Destroy(dindanArray[i].gameObject);
			}
		}
		dindanArray = new EditorLevelTypeObj[num];
		for(int i=0; i<dindanArray.Length; i++){
			ObjTmp = GameObject.Instantiate(levelTypePrefab) as GameObject;
			ObjTmp.transform.SetParent(LevelEditor.levelEditor.dingdanTr.transform, false);
			EditorLevelTypeObj script = ObjTmp.GetComponent<EditorLevelTypeObj>();
			dindanArray[i] = script;
			script.InitObj();
			if(i>0){
				ObjTmp.transform.localPosition = new Vector3(-350 + 200 * (i%4), 60-100*(i/4), 0);
			}else{
				ObjTmp.transform.localPosition = new Vector3(-350 + 200 * i, 60, 0);
			}
		}
	}

	/// <summary>
	/// Works like dingdan, but uses inputLaoHu, laohuArray and the laohu transform.
	/// </summary>
	public void laohu(){
		int num;
		if(!int.TryParse(inputLaoHu.text, out num)){
			return;
		}
		if(laohuArray != null){
			for(int i=0; i<laohuArray.Length; i++){
				Destroy(laohuArray[i].gameObject);
			}
		}
		laohuArray = new EditorLevelTypeObj[num];
		for(int i=0; i<laohuArray.Length; i++){
			ObjTmp = GameObject.Instantiate(levelTypePrefab) as GameObject;
			ObjTmp.transform.SetParent(LevelEditor.levelEditor.laohuTr.transform, false);
			EditorLevelTypeObj script = ObjTmp.GetComponent<EditorLevelTypeObj>();
			laohuArray[i] = script;
			script.InitObj();
			if(i>0){
				ObjTmp.transform.localPosition = new Vector3(-350 + 200 * (i%4), 60-100*(i/4), 0);
			}else{
				ObjTmp.transform.localPosition = new Vector3(-350 + 200 * i, 60, 0);
			}
		}
	}

	/// <summary>
	/// Works like dingdan, but uses inputMubiao, mubiaoArray and the mubiao transform.
	/// </summary>
	public void mubiao(){
		int num;
		if(!int.TryParse(inputMubiao.text, out num)){
			return;
		}
		if(mubiaoArray != null){
			for(int i=0; i<mubiaoArray.Length; i++){
				Destroy(mubiaoArray[i].gameObject);
			}
		}
		mubiaoArray = new EditorLevelTypeObj[num];
		for(int i=0; i<mubiaoArray.Length; i++){
			ObjTmp = GameObject.Instantiate(levelTypePrefab) as GameObject;
			ObjTmp.transform.SetParent(LevelEditor.levelEditor.mubiaoTr.transform, false);
			EditorLevelTypeObj script = ObjTmp.GetComponent<EditorLevelTypeObj>();
			mubiaoArray[i] = script;
			script.InitObj();
			if(i>0){
				ObjTmp.transform.localPosition = new Vector3(-350 + 200 * (i%4), 60-100*(i/4), 0);
			}else{
				ObjTmp.transform.localPosition = new Vector3(-350 + 200 * i, 60, 0);
			}
		}
	}

	public void LoadData(){
	}

	/// <summary>
	/// Sets editorlevelType from the loaded targets. If there is exactly one target and its key is
	/// "CO1", "A_1_1", "CHO" or "PDB", only its value goes into a single field, and the type
	/// becomes 1, 2, 3 or 6. "CO1" and "PDB" share inputbinggan and differ only in that type. Any
	/// other key, or any other count, leaves the type at 0 and rebuilds the item list through
	/// getDingDan.
	/// </summary>
	public void LoadDingdanData(){
		Singleton<LevelManager>.Instance.editorlevelType = 0;
		if(Singleton<LevelManager>.Instance.ObjTarget.Count == 1){
			if(Singleton<LevelManager>.Instance.ObjTarget[0].key=="CO1"){
				inputbinggan.text=Singleton<LevelManager>.Instance.ObjTarget[0].value+"";
				Singleton<LevelManager>.Instance.editorlevelType=1;
			}else if(Singleton<LevelManager>.Instance.ObjTarget[0].key=="A_1_1"){
				inputxuegao.text=Singleton<LevelManager>.Instance.ObjTarget[0].value+"";
				Singleton<LevelManager>.Instance.editorlevelType=2;
			}else if(Singleton<LevelManager>.Instance.ObjTarget[0].key=="CHO"){
				inputqiaokeli.text=Singleton<LevelManager>.Instance.ObjTarget[0].value+"";
				Singleton<LevelManager>.Instance.editorlevelType=3;
			}else if(Singleton<LevelManager>.Instance.ObjTarget[0].key=="PDB"){
				inputbinggan.text=Singleton<LevelManager>.Instance.ObjTarget[0].value+"";
				Singleton<LevelManager>.Instance.editorlevelType=6;
			}else{
				getDingDan();
			}
		}else{
			getDingDan();
		}
	}

	public void getDingDan(){
		// The count goes into the field as text and is parsed back, so the field shows how many
		// items follow.
		inputDingDan.text = Singleton<LevelManager>.Instance.ObjTarget.Count+"";
		int num = int.Parse(inputDingDan.text);
		if(dindanArray != null){
			for(int i=0; i<dindanArray.Length; i++){
				Destroy(dindanArray[i].gameObject);
			}
		}
		dindanArray = new EditorLevelTypeObj[num];
		for(int i=0; i<dindanArray.Length; i++){
			ObjTmp = GameObject.Instantiate(levelTypePrefab) as GameObject;
			ObjTmp.transform.SetParent(LevelEditor.levelEditor.dingdanTr.transform, false);
			EditorLevelTypeObj script = ObjTmp.GetComponent<EditorLevelTypeObj>();
			dindanArray[i] = script;
			script.InitObj();
			if(i>0){
				ObjTmp.transform.localPosition = new Vector3(-350 + 200 * (i%4), 60-100*(i/4), 0);
			}else{
				ObjTmp.transform.localPosition = new Vector3(-350 + 200 * i, 60, 0);
			}

			// Each item gets the target's key and value plus ObjTargetPeople[i], which change
			// stores plus one. ObjTargetPeople must be at least as long as ObjTarget.
			script.change(Singleton<LevelManager>.Instance.ObjTarget[i].key, Singleton<LevelManager>.Instance.ObjTarget[i].value, (int)Singleton<LevelManager>.Instance.ObjTargetPeople[i].value );
		}
	}

	public void LoadLaoHuData(){
		// Rebuilds the laohu items from ObjTarget with keys and values only. Here the old items
		// are destroyed before the count is parsed.
		inputLaoHu.text = Singleton<LevelManager>.Instance.ObjTarget.Count+"";
		if(laohuArray != null){
			for(int i=0; i<laohuArray.Length; i++){
				Destroy(laohuArray[i].gameObject);
			}
		}
		int num = int.Parse(inputLaoHu.text);
		laohuArray = new EditorLevelTypeObj[num];
		for(int i=0; i<laohuArray.Length; i++){
			ObjTmp = GameObject.Instantiate(levelTypePrefab) as GameObject;
			ObjTmp.transform.SetParent(LevelEditor.levelEditor.laohuTr.transform, false);
			EditorLevelTypeObj script = ObjTmp.GetComponent<EditorLevelTypeObj>();
			laohuArray[i] = script;
			script.InitObj();
			if(i>0){
				ObjTmp.transform.localPosition = new Vector3(-350 + 200 * (i%4), 60-100*(i/4), 0);
			}else{
				ObjTmp.transform.localPosition = new Vector3(-350 + 200 * i, 60, 0);
			}

			script.change(Singleton<LevelManager>.Instance.ObjTarget[i].key, Singleton<LevelManager>.Instance.ObjTarget[i].value);
		}
	}
		

	/// <summary>
	/// Fills the wolf fields from LevelManager, taking only the first ObjWolfSkill entry. The four
	/// fixed slots inputLan1 to inputLan4 get ObjWolfTarget[0] to [3], so that list needs at least
	/// four entries.
	/// </summary>
	public void LoadLanData(){
		wolfLife.text = Singleton<LevelManager>.Instance.wolfHp+"";
		wolfHuihe.text = Singleton<LevelManager>.Instance.wolfbout+"";
		wolfSkill.text = Singleton<LevelManager>.Instance.ObjWolfSkill[0].key+"";
		wolfSkillNum.text = Singleton<LevelManager>.Instance.ObjWolfSkill[0].value+"";
		for(int i=0; i<4; i++){
			EditorLevelTypeObj script;
			if(i==0){
				 script = inputLan1.GetComponent<EditorLevelTypeObj>();
			}else if(i==1){
				script = inputLan2.GetComponent<EditorLevelTypeObj>();
			}else if(i==2){
				script = inputLan3.GetComponent<EditorLevelTypeObj>();
			}else{
				script = inputLan4.GetComponent<EditorLevelTypeObj>();
			}
			script.change(Singleton<LevelManager>.Instance.ObjWolfTarget[i].key, Singleton<LevelManager>.Instance.ObjWolfTarget[i].value);
		}
	}

	public void Loadmubiao(){
		// The mubiao items come from gemSpawnChance, one item per entry, laid out like the other
		// rows.
		inputMubiao.text = Singleton<LevelManager>.Instance.gemSpawnChance.Count+"";
		int num = int.Parse(inputMubiao.text);
		if(mubiaoArray != null){
			for(int i=0; i<mubiaoArray.Length; i++){
				Destroy(mubiaoArray[i].gameObject);
			}
		}
		mubiaoArray = new EditorLevelTypeObj[num];
		for(int i=0; i<mubiaoArray.Length; i++){
			ObjTmp = GameObject.Instantiate(levelTypePrefab) as GameObject;
			ObjTmp.transform.SetParent(LevelEditor.levelEditor.mubiaoTr.transform, false);
			EditorLevelTypeObj script = ObjTmp.GetComponent<EditorLevelTypeObj>();
			mubiaoArray[i] = script;
			script.InitObj();
			if(i>0){
				ObjTmp.transform.localPosition = new Vector3(-350 + 200 * (i%4), 60-100*(i/4), 0);
			}else{
				ObjTmp.transform.localPosition = new Vector3(-350 + 200 * i, 60, 0);
			}

			script.change(Singleton<LevelManager>.Instance.gemSpawnChance[i].key, Singleton<LevelManager>.Instance.gemSpawnChance[i].value);
		}
	}
}
