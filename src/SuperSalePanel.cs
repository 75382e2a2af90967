/*
 * Runs a three-slot reward roulette and a pay button. OnPayButton waits for the button animation,
 * then requests a payment and saves a key. IEBuyStart shows and bounces three images, then drops
 * and raises them one after another through tween callbacks (fly2, fly3) that end in ZhuanStart.
 * ZhuanStart starts a highlight that cycles ShowFx1, ShowFx2, ShowFx3 and back, and starts Stop,
 * which picks the stopping slot after a delay. The cycle and Stop share bStop and iStop. When the
 * lit slot matches, Reward grants one of three skills, and Stop closes the panel shortly after.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class SuperSalePanel : SuperSalePanelBase
{

	public static SuperSalePanel panel;
	/// <summary>
	/// Back is the template cloned once per slot as its highlight; Img1 to Img3 are the three
	/// slots.
	/// </summary>
	public GameObject Back,Img1,Img2,Img3;

	/// <summary>
	/// Stop writes bStop and iStop and ShowFx1-3 read them; the cycle halts only once bStop is true
	/// and the lit slot equals iStop.
	/// </summary>
	bool bStop;
	int iStop;
	public bool bOkClose;
	/// <summary>
	/// Cleared while a countdown or roulette runs, and set back to true by Reward.
	/// </summary>
	public bool bClose = true;

	public void candy2(){

	}

	public override void InitUI()
	{
		panel = this;
    }

	public override void OnPayButton()
	{
		// The delay lets the button animation play before the payment request starts.
		StartCoroutine(Call_Pay(DataManager.btnAnimationTime));
	}

	IEnumerator Call_Pay(float time)
	{
		yield return new WaitForSeconds(time);

		PayManager.pay.Pay("CandyDay_499_022");
		Singleton<DataManager>.Instance.SaveDBKey("PayKeyLogCandyDay_499_02", 1);
	}

	public void BuyStart(){
	}

	public void DownStart(){
		// The panel closes by itself 2.5 s after this call.
		bClose = false;
		StartCoroutine(IEDownStart());
	}

	IEnumerator IEDownStart(){
		yield return new WaitForSeconds(2.5f);
		UI.Instance.ClosePanel(true, false);
	}

	IEnumerator IEBuyStart(){
		
		Img1.SetActive(true);
		Img2.SetActive(true);
		Img3.SetActive(true);

		// Children named Image1 to Image3 are found by name; if one is missing, Find returns null
		// and .gameObject throws.
		GameObject Img1obj = transform.Find ("Image1").gameObject;
		Img1obj.SetActive (false);
		GameObject Img2obj = transform.Find ("Image2").gameObject;
		Img2obj.SetActive (false);
		GameObject Img3obj = transform.Find ("Image3").gameObject;
		Img3obj.SetActive (false);

		yield return new WaitForSeconds (2.5f);

		// The delays chain three tweens on one transform: scale to 1.2 over 0-0.1 s, to 0.9 over
		// 0.1-0.2 s, then to 1 over 0.2-0.3 s.
		Img1.transform.DOScale (1.2f, 0.1f);
		Img1.transform.DOScale (0.9f, 0.1f).SetDelay (0.1f);
		Img1.transform.DOScale (1f, 0.1f).SetDelay (0.2f);

		Img2.transform.DOScale (1.2f, 0.1f);
		Img2.transform.DOScale (0.9f, 0.1f).SetDelay (0.1f);
		Img2.transform.DOScale (1f, 0.1f).SetDelay (0.2f);

		Img3.transform.DOScale (1.2f, 0.1f);
		Img3.transform.DOScale (0.9f, 0.1f).SetDelay (0.1f);
		Img3.transform.DOScale (1f, 0.1f).SetDelay (0.2f);

		Sequence ts = DOTween.Sequence ();
		// Img1 waits 0.2 s, drops to local y -390 in 0.1 s, then rises to 60 in 0.6 s; fly2 fires
		// when the drop ends, so Img2 starts while Img1 rises.
		ts.Append (Img1.transform.DOLocalMoveY (-390, 0.1f).SetEase (Ease.OutSine).SetDelay (0.2f).OnComplete(fly2))
			.Append (Img1.transform.DOLocalMoveY (60, 0.6f).SetEase (Ease.OutSine));

	}
  


	void fly2()
	{
		
		Sequence ts = DOTween.Sequence ();
		ts.Append (Img2.transform.DOLocalMoveY (-390, 0.1f).SetEase (Ease.OutSine).OnComplete(fly3))
			.Append (Img2.transform.DOLocalMoveY (60, 0.6f).SetEase (Ease.OutSine));

	}
		
	void fly3()
	{
		Sequence ts = DOTween.Sequence ();
		// ZhuanStart fires only after Img3 finishes rising, so the roulette starts once all three
		// slots have landed.
		ts.Append (Img3.transform.DOLocalMoveY (-390, 0.1f).SetEase (Ease.OutSine))
			.Append (Img3.transform.DOLocalMoveY (60, 0.6f).SetEase (Ease.OutSine).OnComplete(ZhuanStart));

	}

	void ZhuanStart()
	{
		
		bClose = false ;
		// Each copy sits at its slot's local origin and stays inactive until a ShowFx step lights
		// it.
		GameObject FxBack1 = Instantiate(Back);
		FxBack1.transform.SetParent(Img1.transform);
		FxBack1.transform.localPosition = new Vector3 (0f,0f,0f);
		FxBack1.SetActive (false);

		GameObject FxBack2 = Instantiate(Back);
		FxBack2.transform.SetParent(Img2.transform);
		FxBack2.transform.localPosition = new Vector3 (0f,0f,0f);
		FxBack2.SetActive (false);

		GameObject FxBack3 = Instantiate(Back);
		FxBack3.transform.SetParent(Img3.transform);
		FxBack3.transform.localPosition = new Vector3 (0f,0f,0f);
		FxBack3.SetActive (false);
		StartCoroutine(ShowFx1(FxBack1,FxBack2,FxBack3));

		// The integer Random.Range excludes its upper bound, so the result is 1, 2 or 3, one for
		// each ShowFx slot.
		int iStopRand = UnityEngine.Random.Range(1, 4);  
		StartCoroutine(Stop(iStopRand));

	}

	/// <summary>
	/// ShowFx1-3 form a ring: each waits 0.1 s, lights only its own copy, then either gives the
	/// reward or starts the next, so one lap takes 0.3 s.
	/// </summary>
	IEnumerator ShowFx1(GameObject _FxBack1, GameObject _FxBack2, GameObject _FxBack3)
	{
		yield return new WaitForSeconds(0.1f);
		_FxBack1.SetActive (true);
		_FxBack2.SetActive (false);
		_FxBack3.SetActive (false);
		// Only this branch ends the chain: the sound plays, then after 0.5 s the matching reward
		// is given.
		if (bStop && iStop == 1) {


			SoundController.Sound.playNow ("reward");
			yield return new WaitForSeconds (0.5f);
			Reward (1);
		} else {
			StartCoroutine (ShowFx2 (_FxBack1, _FxBack2, _FxBack3));

		}
	}

	/// <summary>
	/// At 3 s the stop is armed; the chosen slot lights within one 0.3 s lap, and the reward
	/// follows 0.5 s later, before the close at 5 s.
	/// </summary>
	IEnumerator Stop(int _iStop)
	{
		
		yield return new WaitForSeconds(3f);
		bStop = true;
		bOkClose = true;
		iStop = _iStop;

		yield return new WaitForSeconds(2f);
		UI.Instance.ClosePanel(true, false);

	}
    
	/// <summary>
	/// Hides the slots and mask, then maps 1 to icon 3 and brush, 2 to icon 4 and dropper, and 3 to
	/// icon 5 and cream; any other value only hides and sets bClose.
	/// </summary>
	public void Reward(int iStopRand)
	{
		Img1.SetActive (false);
		Img2.SetActive (false);
		Img3.SetActive (false);

		Image mask = gameObject.transform.Find ("mask").GetComponent<Image> ();
		mask.gameObject.SetActive (false);

		List<int> iCheckIndex = new List<int> ();
		List<int> iCheckIndexRand = new List<int> ();



		if (iStopRand == 1) {  
			
			MapController.controller.ShowSkillIconForSuperSaleUI (3);

			Singleton<UserManager>.Instance.SendRewardSkill (0,2,Put_SkillType.skill_brush);

		}
		if (iStopRand == 2) {  
		

			MapController.controller.ShowSkillIconForSuperSaleUI (4);

			Singleton<UserManager>.Instance.SendRewardSkill (0,2,Put_SkillType.skill_dropper);

		}
		if (iStopRand == 3) {  
			

			MapController.controller.ShowSkillIconForSuperSaleUI (5);

			Singleton<UserManager>.Instance.SendRewardSkill (0,2,Put_SkillType.skill_cream);

		}

		bClose = true ;

	}

	IEnumerator ShowFx2(GameObject _FxBack1, GameObject _FxBack2, GameObject _FxBack3)
	{
		yield return new WaitForSeconds(0.1f);
		_FxBack1.SetActive (false);
		_FxBack2.SetActive (true);
		_FxBack3.SetActive (false);
		if (bStop && iStop == 2) {


			SoundController.Sound.playNow ("reward");
			yield return new WaitForSeconds (0.5f);
			Reward (2);
		} else {
			StartCoroutine (ShowFx3 (_FxBack1, _FxBack2, _FxBack3));

		}
	}

	IEnumerator ShowFx3(GameObject _FxBack1, GameObject _FxBack2, GameObject _FxBack3)
	{
		yield return new WaitForSeconds(0.1f);
		_FxBack1.SetActive (false);
		_FxBack2.SetActive (false);
		_FxBack3.SetActive (true);
		if (bStop && iStop == 3) {


			SoundController.Sound.playNow ("reward");
			yield return new WaitForSeconds (0.5f);
			Reward (3);
		} else {
			StartCoroutine (ShowFx1 (_FxBack1, _FxBack2, _FxBack3));
		}
	}



}
