/*
 * Controls a skill overlay made of a mask background, one icon per skill type and a remark text.
 * ShowSkillIcon activates the chosen skill's icon, animates it in through BaseUIAnimation and
 * fills the remark with a localized string keyed by a skill number. CloseSkill can animate out the
 * active icon, then deactivates every icon, the remark and the overlay itself. Start registers the
 * instance and hides everything without animation.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class SkillBg : MonoBehaviour {

	/// <summary>
	/// Set in Start, so it stays null until this object's Start has run.
	/// </summary>
	public static SkillBg action;
	public GameObject maskBg;

	public GameObject game_icon_spoon;
	public GameObject game_icon_brush;
	public GameObject game_icon_dropper;
	public GameObject game_icon_xipai;
	public GameObject game_icon_cream;
	public GameObject game_remark;

	public Text SKILLREMARK;

	public void candy2()
	{

	}

	void Start () 
	{
		action = this;
		// Closes without animation so BaseUIAnimation is not needed at startup.
		CloseSkill(false,false);
		InitLanguageFont ();
	}

	public void InitLanguageFont()
	{
	}

	void Update () 
	{
	
	}

	public void ShowSkillIcon(Put_SkillType put_SkillType)
	{
		// Shows nothing while no BaseUIAnimation instance is registered.
		if (!BaseUIAnimation.action) {
			return;
		}

		// Spoon maps to 1, dropper to 2, brush to 3, xipai to 4 and cream to 5. Any other type
		// leaves 0, giving the key "SKILLREMARK0".
		int skillId = 0;
		if (put_SkillType == Put_SkillType.skill_spoon) {
			game_icon_spoon.SetActive (true);
			BaseUIAnimation.action.OpenSkillIcon(game_icon_spoon.gameObject, null);
			skillId=1;
		} else if (put_SkillType == Put_SkillType.skill_brush) {
			game_icon_brush.SetActive (true);
			BaseUIAnimation.action.OpenSkillIcon(game_icon_brush.gameObject, null);
			skillId=3;
		} else if (put_SkillType == Put_SkillType.skill_dropper) {
			game_icon_dropper.SetActive (true);
			BaseUIAnimation.action.OpenSkillIcon(game_icon_dropper.gameObject, null);
			skillId=2;
		} else if (put_SkillType == Put_SkillType.skill_xipai) {
			game_icon_xipai.SetActive (true);
			BaseUIAnimation.action.OpenSkillIcon(game_icon_xipai.gameObject, null);
			skillId=4;
		} else if (put_SkillType == Put_SkillType.skill_cream) {
			game_icon_cream.SetActive (true);
			BaseUIAnimation.action.OpenSkillIcon(game_icon_cream.gameObject, null);
			skillId = 5;
		}
		Singleton<DataManager>.Instance.SetLanguageFont (SKILLREMARK, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[0], 0, "SKILLREMARK"+skillId,"Public");
		game_remark.SetActive (true);
	}

	public void OpenSkill(bool isPanda = false)
	{
		// Shows the mask, activates the overlay and animates the mask in.
		maskBg.SetActive(true);
		if (isPanda) {
			gameObject.SetActive(true );
			BaseUIAnimation.action.OpenSkillblackBackgroundTop(maskBg.gameObject );
		}else
		{
			gameObject.SetActive(true );
			BaseUIAnimation.action.OpenSkillblackBackgroundTop(maskBg.gameObject );
		}
	}

	public void CloseSkill(bool bAnimation = true,bool isPanda = false)
	{
		if (isPanda) {
		}
		// Only the first active icon, checked in the order spoon, brush, dropper, xipai, cream,
		// gets a close animation.
		if (bAnimation) {
			BaseUIAnimation.action.CloseSkillblackBackgroundbgTop(maskBg.gameObject );
			if(game_icon_spoon.active)
				BaseUIAnimation.action.CloseSkillIcon(game_icon_spoon.gameObject, null);
			else if(game_icon_brush.active)
				BaseUIAnimation.action.CloseSkillIcon(game_icon_brush.gameObject, null);
			else if(game_icon_dropper.active)
				BaseUIAnimation.action.CloseSkillIcon(game_icon_dropper.gameObject, null);
			else if(game_icon_xipai.active)
				BaseUIAnimation.action.CloseSkillIcon(game_icon_xipai.gameObject, null);
			else if(game_icon_cream.active)
				BaseUIAnimation.action.CloseSkillIcon(game_icon_cream.gameObject, null);
		}
		// Runs in both modes, so afterwards every icon, the remark and the overlay are inactive.
		game_icon_spoon.SetActive (false);
		game_icon_brush.SetActive (false);
		game_icon_xipai.SetActive (false);
		game_icon_dropper.SetActive (false);
		game_icon_cream.SetActive (false);
		gameObject.SetActive (false);
		game_remark.SetActive (false);
	}
}
