/*
 * Drives the in-game overlay: praise text with particle bursts and the skill-mode mask. Start
 * publishes the instance through action, hides the mask without animation and sets the win text's
 * font. ShowEffectText swaps the text sprite by key, resizes it, fires an animator trigger and,
 * for every key but good, spawns a particle prefab. OpenBgFrozen and CloseBgFrozen switch skill
 * mode on the static SkillBg, GamePanelUI and pandaSkill instances in mirrored order, while
 * OpenSkill and CloseSkill only toggle the local mask.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class GameUI : MonoBehaviour {

    /// <summary>
    /// Assigned in Start, so it stays null until this object has started, and it holds whichever
    /// instance started last.
    /// </summary>
    public static GameUI action;

    public GameObject SkillMaskBg;
    public Component mainCameraS;

    public GameObject TextEffectObj;
    public GameObject FX_par_amazing;
    public GameObject FX_par_wonderful;
    public GameObject FX_par_great;
    public Sprite[] ListImgText;
    public Text youwin;
    private Animator mAnim;
	void Start () {
        action = this;
        CloseSkill(false);
        InitLanguageFont();
    }

    public void InitLanguageFont()
    {  

        Singleton<DataManager>.Instance.SetLanguageFont(youwin, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[1], 0, "WINPANEL_youwin", "Public");

    }
	public void candy2() {



    }
    /// <summary>
    /// Keys map to ListImgText slots good 0, great 1, nice 2, perfect 3, amazing 4 and wonderful 5,
    /// so the array needs at least six sprites. good, great and nice fire show1, the rest show2.
    /// Any other key, null included, changes nothing after the lookups.
    /// </summary>
    public void ShowEffectText(string skey) {
        
        Image textImage = TextEffectObj.GetComponent<Image>();
        // Looked up on every call, before the key is checked, so the Panel/Text_anim child must
        // exist even when the key matches nothing.
        mAnim = transform.Find("Panel/Text_anim").GetComponent<Animator>();
        if (skey == "good")
        {
            textImage.sprite = ListImgText[0];
            textImage.SetNativeSize();
            mAnim.SetTrigger("show1");

        }
        else if (skey == "great")
        {
            textImage.sprite = ListImgText[1];
            textImage.SetNativeSize();
            mAnim.SetTrigger("show1");


            //播放粒子
            GameObject anim_greate = GameObject.Instantiate(FX_par_great);
            // With worldPositionStays false the prefab keeps its own local layout under Text_anim;
            // the next line then copies Text_anim's own local position onto it.
            anim_greate.transform.SetParent(transform.Find("Panel/Text_anim"), false);
            anim_greate.transform.localPosition = transform.Find("Panel/Text_anim").localPosition;

            anim_greate.transform.GetComponent<ParticleSystem>().Play();

            Destroy(anim_greate, 3f);
        }
        else if (skey == "nice")
        {
            textImage.sprite = ListImgText[2];
            textImage.SetNativeSize();
            mAnim.SetTrigger("show1");


            //播放粒子
            GameObject anim_nice = GameObject.Instantiate(FX_par_great);
            anim_nice.transform.SetParent(transform.Find("Panel/Text_anim"), false);
            anim_nice.transform.localPosition = transform.Find("Panel/Text_anim").localPosition;

            anim_nice.transform.GetComponent<ParticleSystem>().Play();

            Destroy(anim_nice, 3f);

        }
        else if (skey == "perfect")
        {
            textImage.sprite = ListImgText[3];
            textImage.SetNativeSize();
            mAnim.SetTrigger("show2");

            GameObject anim_amazing = GameObject.Instantiate(FX_par_amazing);
            // Unlike the other effects this one is parented to the text image itself and keeps the
            // prefab's local position.
            anim_amazing.transform.SetParent(TextEffectObj.transform, false);
            anim_amazing.transform.GetComponent<ParticleSystem>().Play();

            Destroy(anim_amazing, 2f);
        }
        else if (skey == "amazing")
        {
            textImage.sprite = ListImgText[4];
            textImage.SetNativeSize();
            mAnim.SetTrigger("show2");

            GameObject anim_amazing = GameObject.Instantiate(FX_par_amazing);
            anim_amazing.transform.SetParent(TextEffectObj.transform, false);
            anim_amazing.transform.GetComponent<ParticleSystem>().Play();

            Destroy(anim_amazing, 2f);
        }
        else if (skey == "wonderful")
        {
            textImage.sprite = ListImgText[5];
            textImage.SetNativeSize();
            mAnim.SetTrigger("show2");



            //播放粒子
            GameObject anim_greate = GameObject.Instantiate(FX_par_wonderful);
            anim_greate.transform.SetParent(transform.Find("Panel/Text_anim"), false);
            anim_greate.transform.localPosition = transform.Find("Panel/Text_anim").localPosition;
            anim_greate.transform.GetComponent<ParticleSystem>().Play();

            Destroy(anim_greate, 3f);

        }
        else
        {
        }

    }

    private void FadeOut() {


    }

    /// <summary>
    /// Does nothing while Guide.action.GET_PANDASKILL() is true; otherwise opens the skill
    /// background, then the panel's skill mode, then the panda click state.
    /// </summary>
    public void OpenBgFrozen() {
      

        if (Guide.action.GET_PANDASKILL())
        {
            return;
        }

        SkillBg.action.OpenSkill(true);
        GamePanelUI.action.OpenSkill(true);
        pandaSkill.action.ClickPanda(true);
    }
    /// <summary>
    /// With isGuide true, Guide.action.SET_PANDASKILL() runs first; the closing then goes in
    /// reverse of OpenBgFrozen: panda, skill background, panel.
    /// </summary>
    public void CloseBgFrozen(bool isGuide = false) {
        if (isGuide)
        {
            Guide.action.SET_PANDASKILL();
        }
        pandaSkill.action.ClickPanda(false);
        SkillBg.action.CloseSkill(true, false);
        GamePanelUI.action.CloseSkill(true);
    }
    public void OpenSkill() {
        SkillMaskBg.SetActive(true);
        BaseUIAnimation.action.OpenSkillblackBackgroundCenter(SkillMaskBg.gameObject);
    }
    /// <summary>
    /// Either way the mask ends inactive; false, as Start passes, skips the close animation call.
    /// </summary>
    public void CloseSkill(bool bAnimation = true) {
        if (bAnimation) {
            BaseUIAnimation.action.CloseSkillblackBackgroundCenter(SkillMaskBg.gameObject);
            
        }
        SkillMaskBg.SetActive(false);
    }

    void Update () {
	
	}

}
