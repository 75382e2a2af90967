/*
 * Drives one level button on the map. It shows the level number as digit sprites, sets how many
 * stars are lit, plays a staggered star reveal that spawns an effect on each star, and on click
 * checks game state before opening the play panel. The level index is parsed from the GameObject's
 * name, so the button must be named with its number.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

using DG.Tweening;

public class SelcetLevel : MonoBehaviour {

	/// <summary>
	/// Indexes 2, 1 and 0 are the first, second and third earned stars. IEStarAni also enables
	/// indexes 3 to 5, so the array needs at least six entries.
	/// </summary>
	public Image[] starLv;
	public Image iNo1;
	public Image iNo2;
	public Image iNo3;
	/// <summary>
	/// Digit sprites indexed by digit value, 0 to 9.
	/// </summary>
	public Sprite[] iNo;

	public GameObject thisobj;
	void Start () 
	{
		thisobj = this.gameObject;
	}

	void Update ()
	{

	}

	public void candy2()
	{
	}

	public void DesMe()
	{
		// Deactivates right away because Destroy only takes effect at the end of the frame.
		this.gameObject.SetActive (false);
		Destroy (this.gameObject);
	}

	public void SetMaxMap()
	{
	}

	public void StarAni(int Lv)
	{
		StartCoroutine (IEStarAni (Lv));
	}

	IEnumerator IEStarAni(int Lv)
	{
		// Enables 3 to 5 unconditionally, before any earned star appears.
		starLv[3].enabled = true;
		starLv[4].enabled = true;
		starLv[5].enabled = true;

		yield return new WaitForSeconds(0.1f);

		// Each earned star starts at scale zero at a fixed spot. It then scales to 1.8, 0.8 and 1
		// over 0.7 s while it moves linearly, and spawns its effect when the move ends. A 0.2 s
		// wait separates one star from the next.
		if (Lv >= 1)
		{
			starLv[2].enabled = true;
			starLv[2].transform.localPosition =  new Vector3(-19f,-17f,0f);
			starLv[2].transform.localScale = new Vector2(0,0);

			Vector3 posBig = new Vector3(-17,-17.8f,0);
			Sequence ts = DOTween.Sequence()
				.Append(starLv[2].transform.DOScale(new Vector2(1.8f,1.8f),0.35f))
				.Append(starLv[2].transform.DOScale(new Vector2(0.8f,0.8f),0.2f))
				.Append(starLv[2].transform.DOScale(new Vector2(1,1),0.15f));

			starLv[2].transform.DOLocalMove(posBig,0.3f,false).SetEase(Ease.Linear).OnComplete( () =>
				{
					OpenFx_StarAni(starLv[2].gameObject);
				} );
			yield return new WaitForSeconds(0.2f);
		}
		if (Lv >= 2)
		{
			starLv[1].enabled = true;
			starLv[1].transform.localPosition =  new Vector3(-1.399994f,-24.00003f,0f);
			starLv[1].transform.localScale = new Vector2(0,0);

			Vector3 posBig = new Vector3(0.6f,-24.8f,0);
			Sequence ts = DOTween.Sequence()
				.Append(starLv[1].transform.DOScale(new Vector2(1.8f,1.8f),0.35f))
				.Append(starLv[1].transform.DOScale(new Vector2(0.8f,0.8f),0.2f))
				.Append(starLv[1].transform.DOScale(new Vector2(1,1),0.15f));

			starLv[1].transform.DOLocalMove(posBig,0.55f,false).SetEase(Ease.Linear).OnComplete( () =>
				{
					OpenFx_StarAni(starLv[1].gameObject);
				} );
			yield return new WaitForSeconds(0.2f);
		}
		if (Lv >= 3)
		{
			starLv[0].enabled = true;
			starLv[0].transform.localPosition =  new Vector3(16.29999f,-15.79999f,0f);
			starLv[0].transform.localScale = new Vector2(0,0);

			Vector3 posBig = new Vector3(18.3f,-16.6f,0);
			Sequence ts = DOTween.Sequence()
				.Append(starLv[0].transform.DOScale(new Vector2(1.8f,1.8f),0.35f))
				.Append(starLv[0].transform.DOScale(new Vector2(0.8f,0.8f),0.2f))
				.Append(starLv[0].transform.DOScale(new Vector2(1,1),0.15f));
				
			starLv[0].transform.DOLocalMove(posBig,0.55f,false).SetEase(Ease.Linear).OnComplete( () =>
				{
					OpenFx_StarAni(starLv[0].gameObject);
				} );
		}
	}

	void OpenFx_StarAni(GameObject starObj)
	{
		// Parents the effect under the star while keeping its local transform, and removes it
		// after 2 seconds.
		GameObject temp1 = Instantiate(MapController.controller.LeveStarAniObj) as GameObject;
		temp1.transform.SetParent(starObj.transform,false);
		Destroy(temp1,2f);
	}

	public void SetStarLv(int Lv,bool isFacebookLoad = false)
	{
		// A load with this flag first re-enables every star, so the hiding below starts from a
		// full set.
		if(isFacebookLoad)
		{
			for (int i = 0; i < starLv.Length; i++)
			{
				starLv[i].enabled = true;
			}
		}
		// For example, Lv 1 leaves only index 2 lit, and Lv 2 leaves indexes 2 and 1. Lv 3 or
		// higher leaves the current state unchanged.
		if (Lv == 1)
		{
			starLv[1].enabled = false;
			starLv[0].enabled = false;
		}else if(Lv == 2)
		{
			starLv[0].enabled = false;
		}
		else if(Lv == 0)
		{
			for (int i = 0; i < starLv.Length; i++)
			{
				starLv[i].enabled = false;
			}
		}
		//没有星星的时候 下移
		if(Lv <= 0)
		{
			transform.localPosition -= new Vector3(0,30f,0);
		}
		else if(Lv == 2)
		{
			transform.localPosition -= new Vector3(0,5f,0);
		}

	}

	public void HideRewardIcon(int Lv)
	{
	}

	public void SetiNoImage(int iNoLv)
	{
		// For example, 125 shows 1, 2, 5. Shorter numbers destroy the unused digit objects, so 42
		// keeps two and 7 keeps one.
		if (iNoLv >= 100)
		{
			iNo1.sprite = iNo[iNoLv/100];
			iNo2.sprite = iNo[(iNoLv/10%10)];
			iNo3.sprite = iNo[(iNoLv%10)];
		}else if (iNoLv < 10)
		{
			iNo1.sprite = iNo[iNoLv];
			Destroy(iNo2.gameObject);
			Destroy(iNo3.gameObject);
		}else
		{
			iNo1.sprite = iNo[iNoLv/10];
			iNo2.sprite = iNo[(iNoLv%10)];
			Destroy(iNo3.gameObject);
		}
	}

	//選關
	public void SelectMap() //每一個關卡繫結按鈕
	{
		// Clicks are ignored while the map is moving or the lives/money UI is open.
		if(Singleton<DataManager>.Instance.bLevelMoveing)
		{
			return;
		}

		if(Singleton<DataManager>.Instance.OpenUILive_Money)
		{
			return;
		}

		SoundController.Sound.playNow("button");

		// In China, a player without enough power or infinite lives sees the sale panel instead.
		// It is shown at most twice per day, counted under a key that includes the day.
		if(InitGame.isChina && Singleton<UserManager>.Instance.getPower() < Singleton<UserManager>.Instance.iCutLove && Singleton<UserManager>.Instance.getLoveInfinite() <= 0 && Singleton<DataManager>.Instance.GetDBKey ("DB_OPenSaleKey4" + Util.GetNowTime_Day (), 0) < 2)
		{
			//大陆没精力了
			string sData = Util.GetNowTime_Day ();
			
			int num = Singleton<DataManager>.Instance.GetDBKey("DB_OPenSaleKey4" + sData, 0);
			Singleton<DataManager>.Instance.SaveDBKey ("DB_OPenSaleKey4" + sData, num + 1);
			Singleton<DataManager>.Instance.iSaleKey = 4;
			
			UI.Instance.OpenPanel(UIPanelType.SaleChina,null);
			
			return;
		}


		int levelIndex = int.Parse(transform.name);
		// Only passed levels and the next one open. With 5 passed, level 6 opens and level 7 is
		// ignored.
		if(levelIndex > Singleton<UserManager>.Instance.iNowPassLevelID + 1)
		{
			return;
		}
		// The selected level is stored and the network-load flag is cleared before the play panel
		// opens.
		DataManager.iSelectNowLv = levelIndex;
		LevelManager.isNetLoadOver = false;
		Singleton<LevelManager>.Instance.iLevelIndex = levelIndex;
		
		UI.Instance.OpenPanel(UIPanelType.Play,null);
	}

	public void OpenSale()
	{

	}
}
