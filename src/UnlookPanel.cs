/*
 * Shows a booster unlock. InitUI reads the booster id from FreeDropsID, hides the claim button and
 * icon, and plays the Spine "add" animation. Its "use" event shows the claim button and places the
 * matching icon under the game panel's skill buttons. Claim flies the icon to its button and
 * closes the panel; when the flight ends, Unskill unlocks the skill and plays the win animation.
 */
using UnityEngine;
using UnityEngine.UI;
using Spine;
using DG.Tweening;


public class UnlookPanel : UnlookPanelBase {

	public static UnlookPanel panel;


	#region component
	public GameObject
	SkillBox_ui_box_panelObj;
	public GameObject ClaimButton,SkillImg,SkillImgS;

	public Text btnText;
	#endregion
	/// <summary>
	/// Booster id 1 to 5; buttons map 1 to Skill1, 2 to Skill4, 3 to Skill3, 4 to Skill2 and 5 to
	/// Skill5, and other ids leave the icon unparented and unmoved.
	/// </summary>
	int index = 1;

	public void candy2()
	{
		
	}

	public override void InitUI()
	{
        panel = this;
        SoundController.Sound.playNow("reward");
        index = Singleton<DataManager>.Instance.FreeDropsID;
        ClaimButton.SetActive(false);
		SkillImg.SetActive (false);
		var skeletonAnim = SkillBox_ui_box_panelObj.GetComponent <Spine.Unity.SkeletonGraphic> ();
		skeletonAnim.AnimationState.SetAnimation (0, "add", false);
		skeletonAnim.AnimationState.Event += AnimationState_Event;
		InitLanguageFont ();
    }
	public void InitLanguageFont()
	{
		Singleton<DataManager>.Instance.SetLanguageFont (btnText, Singleton<DataManager>.Instance.LanguageColor [0], Singleton<DataManager>.Instance.LanguageColor [2], 0, "UNLOOK_BTN", "Public");
	}
	void AnimationState_Event (Spine.AnimationState state, int trackIndex, Spine.Event e)
	{
		if (e.Data.Name == "use") {

			ClaimButton.SetActive (true);
			// For index 3 the sprite path is "Img/ShowIcon/boosters_icon_3".
			SkillImg.GetComponent<Image> ().sprite = Util.GetResourcesSprite ("Img/ShowIcon/boosters_icon_" + index, 284, 200);

			if(index == 1)
			{
				// Passing false keeps local values, so the later localPosition applies in the new
				// parent's space.
				SkillImg.transform.SetParent(GamePanelUI.action.Skill1_Btn.transform .parent  , false );
			}

			if(index == 2)
			{
				SkillImg.transform.SetParent(GamePanelUI.action.Skill4_Btn.transform .parent   , false );
			}
			if(index == 3)
			{
				SkillImg.transform.SetParent(GamePanelUI.action.Skill3_Btn.transform .parent  , false );
			}

			if(index == 4)
			{
				SkillImg.transform.SetParent(GamePanelUI.action.Skill2_Btn.transform .parent  , false );
			}
			if(index == 5)
			{
				SkillImg.transform.SetParent(GamePanelUI.action.Skill5_Btn.transform .parent  , false );
			}

			// Starts 1000 units above the button row; the claim tween then moves it down onto its
			// button.
			SkillImg.transform.localPosition = new Vector3 (0f, 1000f, 0f);

			SkillImg.SetActive (true);

		}
	}

	/// <summary>
	/// The parameter shadows the field; callers pass the field's value.
	/// </summary>
	public void Unskill(int index)
	{
		GamePanelUI .action .unSkill (index);
		SkillImg.SetActive (false);
		if (InitGame.isChina) {
			if (PassLevel.action) {
				PassLevel.action.PlayWinAnim ();
			}
		} else {
			if (PassLevel.action) {
				PassLevel.action.PlayWinAnim ();
			}
		}

	}


	public override void OnS_ClaimButton()
	{
		// SkillImgS is destroyed at once when the claim starts.
		Destroy (SkillImgS);
		if (index == 1) {
			// Move and scale both last 0.8 s with InSine, so the icon shrinks to half while it
			// flies; Unskill runs on arrival.
			SkillImg .transform.DOMove (GamePanelUI .action.Skill1_Btn .transform.position , 0.8f ) .SetEase (Ease.InSine).OnComplete (()=>{
				Unskill(index);
			});
		}

		if (index == 2) {
			SkillImg .transform.DOMove (GamePanelUI .action.Skill4_Btn .transform.position , 0.8f ) .SetEase (Ease.InSine).OnComplete (()=>{
				Unskill(index);
			});
		}

		if (index == 3) {
			SkillImg .transform.DOMove (GamePanelUI .action.Skill3_Btn .transform.position , 0.8f ) .SetEase (Ease.InSine).OnComplete (()=>{
				Unskill(index);
			});
		}

		if (index == 4) {
			SkillImg .transform.DOMove (GamePanelUI .action.Skill2_Btn .transform.position , 0.8f ) .SetEase (Ease.InSine).OnComplete (()=>{
				Unskill(index);
			});
		}

		if (index == 5) {
			SkillImg .transform.DOMove (GamePanelUI .action.Skill5_Btn .transform.position , 0.8f ) .SetEase (Ease.InSine).OnComplete (()=>{
				Unskill(index);
			});
		}
		SkillImg .transform.DOScale (new Vector2(0.5f,0.5f) , 0.8f ) .SetEase (Ease.InSine);

		// The close is requested at once, without waiting for the 0.8 s flight.
		UI.Instance.ClosePanel(true, false);
	}
}
