/*
 * Pop-up that, when shown, fills the localised title and button text, loads the booster icon
 * picked by DataManager's FreeDropsID and writes FreeDropsCount after an "X". Pressing the enter
 * button plays the button sound and starts a coroutine that closes the pop-up a moment later. All
 * data is read from the DataManager singleton, so it must be set before the pop-up opens.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FreeDropsUI : BaseUI
{
	//this ui parent
	public static FreeDropsUI action;
	public GameObject EnterBtn;
	public Image OpenSkillImg;
	public Text TextCount;
	public Text FreeDropsUITitle;
	public Text FreeDropsUIBtn;

	// Update is called once per frame
	private void Update()
	{
	}

	public  override EnumUIType GetUIType ()
	{
		return EnumUIType.FreeDropsUI;
	}

	//close ui
	public void CloseRateUsUI(bool bDouble = false)
	{
		CloseUI(false);
	}
	
	public void candy2(){
	}

	//cancle ui
	public void _CloseRateUsUI()
	{
		CloseUI(false);
	}

	//show this ui
	public override void OnStart()
	{
		// Static reference to the latest shown instance, overwritten every time OnStart runs.
		action = this;

		Singleton<DataManager>.Instance.SetLanguageFont(FreeDropsUITitle, Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0f, "FreeDropsUITitle", "Public");
		Singleton<DataManager>.Instance.SetLanguageFont(FreeDropsUIBtn, Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0f, "FreeDropsUIBtn", "Public");

		// The icon path ends with FreeDropsID, so ID 3 loads Img/ShowIcon/boosters_icon_3.
		OpenSkillImg.sprite = Util.GetResourcesSprite ("Img/ShowIcon/boosters_icon_" + Singleton<DataManager> .Instance.FreeDropsID, 284, 200);
		BaseUIAnimation.action.CreateButton (EnterBtn.gameObject, true);
		// With FreeDropsCount 5 the label reads X5.
		TextCount.text = "X"+ Singleton<DataManager>.Instance.FreeDropsCount.ToString ();
	}

	protected  override  void OnAwake()
	{
		base.OnAwake();
	}

	protected  override  void OnRelease(){
		base.OnRelease();
	}


	public void GoURL(){
		SoundController.Sound.playNow ("button");
		StartCoroutine(IECloseFreeDrops());

	}

	IEnumerator IECloseFreeDrops(){
		// Closing waits 0.2 seconds after the press.
		yield return new WaitForSeconds (0.2f);
		CloseUI (false);
	}
}
