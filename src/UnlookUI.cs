/*
 * Shows a booster reward popup that plays a Spine "add" animation and, when that animation fires
 * its "use" event, shows the booster icon chosen by DataManager.FreeDropsID and the claim button.
 * The icon is moved under the parent of a game-panel skill button and placed high above it.
 * Clicking claim destroys SkillImgS, flies and shrinks the icon onto the matching skill button,
 * and closes the popup. When the flight ends, Unskill tells GamePanelUI and then opens the China
 * win panel or plays the PassLevel win animation. The index-to-button mapping is crossed (2 to
 * Skill4_Btn, 4 to Skill2_Btn) and is repeated in the event handler, MoveIE and ClickReward, so
 * all three must agree.
 */
using System;
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UnlookUI : BaseUI
{
	/// <summary>
	/// Static handle to the most recently started instance, set in OnStart.
	/// </summary>
	public static UnlookUI action;

	public GameObject SkillBox_ui_box_panelObj;

	public GameObject ClaimBtn;

	public GameObject SkillImg;

	public GameObject SkillImgS;

	public Text btnText;

	/// <summary>
	/// Booster number from 1 to 5, overwritten from DataManager.FreeDropsID in OnStart; any other
	/// value loads a sprite but skips both reparenting and the fly-in tween.
	/// </summary>
	private int index = 1;

	public override EnumUIType GetUIType()
	{
		return EnumUIType.UnlookUI;
	}

	public void candy2()
	{
	}

	public override void OnStart()
	{
		SoundController.Sound.playNow("reward");
		action = this;
		index = Singleton<DataManager>.Instance.FreeDropsID;
		// Button and icon stay hidden until the animation's "use" event reveals them.
		ClaimBtn.SetActive(false);
		SkillImg.SetActive(false);
		Spine.Unity.SkeletonGraphic component = SkillBox_ui_box_panelObj.GetComponent<Spine.Unity.SkeletonGraphic>();
		component.AnimationState.SetAnimation(0, "add", false);
		component.AnimationState.Event += AnimationState_Event;
		if (InitGame.isChina)
		{
			btnText.text = "领取";
		}
	}

	private void AnimationState_Event(Spine.AnimationState state, int trackIndex, Spine.Event e)
	{
		if (e.Data.Name == "use")
		{
			ClaimBtn.SetActive(true);
			// For example, index 3 loads Img/ShowIcon/boosters_icon_3 through
			// Util.GetResourcesSprite.
			SkillImg.GetComponent<Image>().sprite = Util.GetResourcesSprite("Img/ShowIcon/boosters_icon_" + index);
			// Moves the icon out of this popup into the game panel's button container, so the
			// position set below is relative to that container.
			if (index == 1)
			{
				SkillImg.transform.SetParent(GamePanelUI.action.Skill1_Btn.transform.parent.transform, false);
			}
			if (index == 2)
			{
				SkillImg.transform.SetParent(GamePanelUI.action.Skill4_Btn.transform.parent.transform, false);
			}
			if (index == 3)
			{
				SkillImg.transform.SetParent(GamePanelUI.action.Skill3_Btn.transform.parent.transform, false);
			}
			if (index == 4)
			{
				SkillImg.transform.SetParent(GamePanelUI.action.Skill2_Btn.transform.parent.transform, false);
			}
			if (index == 5)
			{
				SkillImg.transform.SetParent(GamePanelUI.action.Skill5_Btn.transform.parent.transform, false);
			}
			// Places the icon 1000 units above the container's origin; MoveIE uses 850 instead.
			SkillImg.transform.localPosition = new Vector3(0f, 1000f, 0f);
			SkillImg.SetActive(true);
		}
	}

    /// <summary>
    /// Does the same reveal as the "use" event, but after a fixed 0.7 second wait and at height
    /// 850.
    /// </summary>
    public IEnumerator MoveIE()
    {
        yield return new WaitForSeconds(0.7f);
        ClaimBtn.SetActive(true);
        SkillImg.GetComponent<Image>().sprite = Util.GetResourcesSprite("Img/ShowIcon/boosters_icon_" + index);
        if (index == 1)
        {
            SkillImg.transform.SetParent(GamePanelUI.action.Skill1_Btn.transform.parent.transform, false);
        }
        if (index == 2)
        {
            SkillImg.transform.SetParent(GamePanelUI.action.Skill4_Btn.transform.parent.transform, false);
        }
        if (index == 3)
        {
            SkillImg.transform.SetParent(GamePanelUI.action.Skill3_Btn.transform.parent.transform, false);
        }
        if (index == 4)
        {
            SkillImg.transform.SetParent(GamePanelUI.action.Skill2_Btn.transform.parent.transform, false);
        }
        if (index == 5)
        {
            SkillImg.transform.SetParent(GamePanelUI.action.Skill5_Btn.transform.parent.transform, false);
        }
        SkillImg.transform.localPosition = new Vector3(0f, 850f, 0f);
        SkillImg.SetActive(true);
    }
	/// <summary>
	/// The parameter shadows the field; the tween callback passes the field's value at the moment
	/// the flight finishes.
	/// </summary>
	public void Unskill(int index)
	{
		GamePanelUI.action.unSkill(index);
		SkillImg.SetActive(false);
		// China builds open WinChina; other builds play the win animation only if a PassLevel
		// instance exists, using Unity's object-to-bool check.
		if (InitGame.isChina)
		{
			UI.Instance.OpenPanel(UIPanelType.WinChina);
		}
		else if ((bool)PassLevel.action)
		{
			PassLevel.action.PlayWinAnim();
		}
	}

	protected override void OnAwake()
	{
		// Renders this canvas in screen-space-camera mode on the main game camera before base
		// setup runs.
		Canvas component = base.transform.GetComponent<Canvas>();
		RenderMode renderMode = component.renderMode = RenderMode.ScreenSpaceCamera;
		component.worldCamera = GameLogic.action.mainCameraS.GetComponent<Camera>();
		base.OnAwake();
	}

	protected override void OnRelease()
	{
	}

	public void ClickReward()
	{
		UnityEngine.Object.Destroy(SkillImgS);
		if (index == 1)
		{
			// Each branch tweens for 0.8 seconds with an InBack ease, so the icon dips back before
			// it lunges to the button, then calls Unskill.
			SkillImg.transform.DOMove(GamePanelUI.action.Skill1_Btn.transform.position, 0.8f).SetEase(Ease.InBack).OnComplete(delegate
			{
				Unskill(index);
            });
        }
		if (index == 2)
		{
			SkillImg.transform.DOMove(GamePanelUI.action.Skill4_Btn.transform.position, 0.8f).SetEase(Ease.InBack).OnComplete(delegate
			{
				Unskill(index);
            });
        }
		if (index == 3)
		{
			SkillImg.transform.DOMove(GamePanelUI.action.Skill3_Btn.transform.position, 0.8f).SetEase(Ease.InBack).OnComplete(delegate
			{
				Unskill(index);
            });
        }
		if (index == 4)
		{
			SkillImg.transform.DOMove(GamePanelUI.action.Skill2_Btn.transform.position, 0.8f).SetEase(Ease.InBack).OnComplete(delegate
			{
				Unskill(index);
            });
        }
		if (index == 5)
		{
			SkillImg.transform.DOMove(GamePanelUI.action.Skill5_Btn.transform.position, 0.8f).SetEase(Ease.InBack).OnComplete(delegate
			{
				Unskill(index);
            });
        }
		// The shrink to half size runs alongside the move, with the same duration and ease.
		SkillImg.transform.DOScale(new Vector2(0.5f, 0.5f), 0.8f).SetEase(Ease.InBack);
		// The popup closes right away rather than waiting for the tween to finish.
		CloseUI();
	}
}
