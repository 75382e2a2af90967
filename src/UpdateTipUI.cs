/*
 * Update prompt panel. Each click is gated by DataManager.bClick, plays the shared button
 * animation and starts a coroutine that first waits DataManager.btnAnimationTime. The update path
 * then plays the button sound, opens the store page, waits the same time again and closes. Close
 * and Quit both just play the sound and close.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class UpdateTipUI : BaseUI
{
	public static UpdateTipUI action;

	public GameObject Close_Btn;

	public GameObject Quit_Btn;

	public GameObject ContinueBtn;

	public override EnumUIType GetUIType()
	{
		return EnumUIType.UpdateTipUI;
	}

	public void candy2()
	{
	}

	/// <summary>
	/// Empty, though OnStart calls it on every start.
	/// </summary>
	public void InitLanguageFont()
	{
	}

	public override void OnStart()
	{
		action = this;
		InitLanguageFont();
	}

	protected override void OnAwake()
	{
		base.OnAwake();
	}

	protected override void OnRelease()
	{
	}

	private IEnumerator Call_UpdateUI(float time)
	{
		yield return new WaitForSeconds(time);
        SoundController.Sound.playNow("button");
        Application.OpenURL("https://apps.example/app/update");
		// A second wait of the same length delays closing; for example, 0.2 s plus 0.2 s gives 0.4
		// s in total.
		yield return new WaitForSeconds(time);
		CloseUI();
	}

	private IEnumerator Call_CloseUI(float time)
	{
		yield return new WaitForSeconds(time);
        SoundController.Sound.playNow("button");
        CloseUI();
	}

	public void ClickUpdate()
	{
		if (DataManager.bClick)
		{
			BaseUIAnimation.action.ClickButton(ContinueBtn.gameObject);
			StartCoroutine(Call_UpdateUI(DataManager.btnAnimationTime));
		}
	}

	public void ClickClose()
	{
		if (DataManager.bClick)
		{
			BaseUIAnimation.action.ClickButton(Close_Btn.gameObject);
			StartCoroutine(Call_CloseUI(DataManager.btnAnimationTime));
		}
	}

	public void ClickQuit()
	{
		if (DataManager.bClick)
		{
			BaseUIAnimation.action.ClickButton(Quit_Btn.gameObject);
			// Quit takes the same close path as Close and does not exit the application.
			StartCoroutine(Call_CloseUI(DataManager.btnAnimationTime));
		}
	}
}
