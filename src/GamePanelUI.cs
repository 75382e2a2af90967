/*
 * Runs the in-level HUD of a match puzzle: the moves counter, the level label, the three-star
 * score bar and the five power-up buttons, plus pausing and the out-of-moves flow. Start resets
 * per-level state and launches staggered coroutines that share the delayTime field, so each
 * pre-level booster (extra moves, striped or colour candies, retry boosters) plays after the one
 * before it. Boosters pick target cells through GetBaiMingdan or GetBaiMingdan2 and turn candies
 * into special pieces through changeto or finishRetry. Power-up and pause buttons pass the same
 * gate checks (CheckUseSkill, isUseQP, DataManager flags) before acting. When _SetMovesText
 * reaches zero, OpenResultUI waits for the board to settle and then opens the buy-moves or lose
 * panel once per level.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
using System.Linq;
using System;
using Spine.Unity;
using Spine;

public class GamePanelUI : BaseUI
{
    /// <summary>
    /// Scene-wide handle to the live panel, assigned in Awake; other code, such as the panda tap in
    /// Update, calls through it.
    /// </summary>
    public static GamePanelUI action;
    public GameObject Pause_Btn;

    /// <summary>
    /// Unlocked icons for the five power-up buttons; unSkill indexes this array with its index
    /// minus one (spoon 0, xipai 1, brush 2, dropper 3, cream 4).
    /// </summary>
    public Sprite[] SkillSp;
    public GameObject Skill1_Btn;//勺
    public GameObject Skill2_Btn;//滴管
    public GameObject Skill3_Btn;//刷子
    public GameObject Skill4_Btn;//洗牌
    public GameObject Skill5_Btn;//霜淇淋
    public GameObject img_buttom;



    public GameObject fx_prop;
    /// <summary>
    /// Glow effect spawned by LiftCanvas and destroyed by RemoveCanvas. Only the most recent
    /// instance is held, so lift and remove calls are expected to alternate.
    /// </summary>
    private GameObject fx_propTmp;
    public GameObject ImgMovesBg;
    public GameObject _img_buttom;
    public UnityEngine.UI.Button PauseBtu;
    public UnityEngine.UI.Image iMove_Num3;//星星加成移动步数量
    public UnityEngine.UI.Text imovetext;
    public UnityEngine.UI.Text iSprite_Num;
    public GameObject Moves_Img;
    public GameObject parUI_star;
    public GameObject par_Goal_star;
    public GameObject Gskill_spoon;
    public GameObject Gskill_dropper;
    public GameObject Gskill_brush;
    public GameObject Gskill_xipai;
    public GameObject Gskill_cream;
    /// <summary>
    /// Locked icon that InitSuoSkill puts on any button whose DB_SkillOpen key is 1.
    /// </summary>
    public Sprite SpriteSuo;


    public GameObject AddMove3;
    public GameObject AddMove5;
    public GameObject fx_addmove;
    public GameObject fx_star_fly;
    public GameObject Candy5;
    public GameObject Candy4;

    public Image star1;
    public Image star2;
    public Image star3;
    /// <summary>
    /// Shared stagger clock for the pre-level booster coroutines. Start sets it to 2, and each
    /// booster that will play adds its own share before it waits, so coroutines started later wait
    /// longer.
    /// </summary>
    public float delayTime;
    public UnityEngine.UI.Text lvtext;
    public Text GameScoreText;
    public Text NextText;
    public GameObject topbgimage;
    public UnityEngine.UI.Image Scoreprogress;
    public Text Game_Interface_Moves_;



    public SkeletonGraphic left;
    public SkeletonGraphic right;
    public GameObject bushuObj;


    /// <summary>
    /// One-shot flags for the three star rewards. UpdateStar clears each one the first time that
    /// star is reached, so its fly-in and sound play only once per level.
    /// </summary>
    public bool _parUI_star_01 = true;
    public bool _parUI_star_02 = true;
    public bool _parUI_star_03 = true;
    /// <summary>
    /// Set by Open_LoseBuyStepUI before a panel opens, so later runs of that coroutine stop early
    /// and the buy-moves or lose panel opens at most once for this panel instance.
    /// </summary>
    public bool isOpenLoseBuyStep = false;//买步数是否打开过


    /// <summary>
    /// Tells the BaseUI system which panel type this component is.
    /// </summary>
    public override EnumUIType GetUIType()
    {
        return EnumUIType.GamePanelUI;
    }

    /// <summary>
    /// Applies localized text and font to the Next label and the moves label; Start runs this
    /// before any text is shown.
    /// </summary>
    public void InitLanguageFont()
    {
        //NextText
        Singleton<DataManager>.Instance.SetLanguageFont(NextText, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[1], 0, "Win_InterFace_Next", "Public");

        Singleton<DataManager>.Instance.SetLanguageFont(Game_Interface_Moves_, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[7], 0, "Game_Interface_Moves", "Public");   
    }

    public void candy2()
    {
    }

    /// <summary>
    /// Guide helpers: GuideEnhanceSprite raises the moves panel canvas to sorting order 1001 so it
    /// shows above a guide overlay, and GuideRestoreSprite puts it back to 99. Both skip the change
    /// once Moves_Img has been destroyed by _Start or DescMoves_Img.
    /// </summary>
    public void GuideRestoreSprite()
    {
        if (Moves_Img)
        {
            Moves_Img.GetComponent<Canvas>().sortingOrder = 99;
        }
    }

    public void GuideEnhanceSprite()
    {
        if (Moves_Img)
        {
            Moves_Img.GetComponent<Canvas>().sortingOrder = 1001;
        }
    }

    /// <summary>
    /// Panda guide pair that passes the raise and the restore on to the pandaSkill instance.
    /// </summary>
    public void GuideRestoreSpritePanda()
    {
        pandaSkill.action.Restore();
    }

    public void GuideEnhanceSpritePanda()
    {
        pandaSkill.action.Thehighest();
    }
    
	/// <summary>
	/// Registers the static handle in Awake, which Unity runs before any Start, so other components
	/// can reach the panel from their own Start.
	/// </summary>
	private void Awake()
    {
		action = this;
	}

	/// <summary>
	/// Sets up one level: closes the curtain animations, mirrors bRetrySkill1 into bRetry, resets
	/// the star flags and delayTime, and starts the booster coroutines. Order matters here.
	/// SetbplayGameSkill runs before the coroutines so the input lock is on before any booster
	/// fires. delayTime must be 2 before the coroutines start, because each one reads and bumps it
	/// synchronously up to its first yield.
	/// </summary>
	private void Start()
	{
        left.AnimationState.SetAnimation(0, "fx_lianzi_close_static_L", false);
        right.AnimationState.SetAnimation(0, "fx_lianzi_close_static_R", false);

        if (Singleton<DataManager>.Instance.bRetrySkill1)
        {
            Singleton<DataManager>.Instance.bRetry = true;
        }
        else
        {
            Singleton<DataManager>.Instance.bRetry = false;
        }

        Debug.Log("Wenbo  ===== Start");

        InitLanguageFont();
        Debug.Log("Wenbo  ===== InitLanguageFont");

        _parUI_star_01 = true;
        _parUI_star_02 = true;
        _parUI_star_03 = true;
        // Base wait for the first booster. Example with boosters 1, 2 and 3 selected:
        // BadRewardadd5 adds 2 and waits 4 s, showKkill5 adds 0.1 and waits 4.1 s, and showKkill4
        // adds 2 and waits 6.1 s. Retry boosters then add 0.1 s each.
        delayTime = 2;
        //削峰数据上传
        GameController.Instance.UpSceneDataForFirebase(2);
        Debug.Log("Wenbo  ===== UpSceneDataForFirebase");
        // Passes through UpdateStar's zero-star branch, which hides all three star images and sets
        // the fill from progress 0.
        UpdateScoreprogressUI(0, 0);
        // Hides the power-up tray without playing the close animation.
        CloseSkill(false);
        InitSuoSkill();

        SetbplayGameSkill();

        StartCoroutine(IEChangeType());

        StartCoroutine(BadRewardadd3());
        StartCoroutine(BadRewardadd5());
        StartCoroutine(bushuShow());
        StartCoroutine(bushuShow2());

        StartCoroutine(showKkill5());
        StartCoroutine(showKkill4());
        StartCoroutine(showRetryKill1());
        StartCoroutine(showRetryKill2());

        showBanner();

        Singleton<DataManager>.Instance.GAEventLevelStatus(1, "" + DataManager.iSelectNowLv);
        Singleton<DataManager>.Instance.GAEvent("Level:InGame:Level_" + DataManager.iSelectNowLv);

        ShowNowLevel();

        GameController.Instance.upLevelDataForFirebase("1");
        //FireBase升级
        FireBaseNew.Action.UpDataUserOption("1", DataManager.iSelectNowLv, LevelManager.iNowMove + "");

        // Stores the level start time under StartTimeLevel in a fixed, sortable year-to-second
        // format.
        string times = System.DateTime.Now.ToString("yyyyMMddHHmmss");
        Singleton<DataManager>.Instance.SaveDBKey("StartTimeLevel", times);
    }

    /// <summary>
    /// Shows the native banner ad only on Android builds with b_isGoolge set. It does this by
    /// calling showBanner on the current Unity activity through JNI; on other platforms nothing
    /// happens.
    /// </summary>
    public void showBanner()
    {
        if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("showBanner");
        }
    }

    /// <summary>
    /// Plays the curtain-opening animations on both Spine halves. Start leaves them in the closed
    /// static pose until this is called.
    /// </summary>
    public void Playlianzi()
    {
        left.AnimationState.SetAnimation(0, "fx_lianzi_open_L", false);
        right.AnimationState.SetAnimation(0, "fx_lianzi_open_R", false);
    }

    /// <summary>
    /// Builds the level label from the localized Level_Interface_Level template by replacing %s
    /// with the level index. An index of 0 leaves the label blank.
    /// </summary>
    void ShowNowLevel()
    {
        string str = Singleton<DataManager>.Instance.dDataLanguage["Level_Interface_Level"][DataManager.Language];
        str = str.Replace("%s", Singleton<LevelManager>.Instance.iLevelIndex + "");

        if (Singleton<LevelManager>.Instance.iLevelIndex != 0) {
            lvtext.text = str;
        } else {
            lvtext.text = "";
        }

        Singleton<DataManager>.Instance.AutoSetFont(lvtext);
    }

    /// <summary>
    /// Holds bplayGameSkill true while the pre-level boosters play, which blocks pause and the
    /// power-up buttons. The window is 0.5 s, plus 3 s for each of boosters 1–3 that is selected,
    /// plus 0.5 s for each of bRetrySkill1 and bRetrySkill2. For example, boosters 1 and 3 alone give
    /// 6.5 s.
    /// </summary>
    public void SetbplayGameSkill()
    {
        Singleton<DataManager>.Instance.bplayGameSkill = true;
        Debug.Log("     DataManager.Instance.bplayGameSkill =" + Singleton<DataManager>.Instance.bplayGameSkill);

        float t = 0.5f;
        if (Singleton<DataManager>.Instance.bSelectPlaySkill3)
        {
            t = t + 3;
        }
        if (Singleton<DataManager>.Instance.bSelectPlaySkill2)
        {
            t = t + 3;
        }
        if (Singleton<DataManager>.Instance.bSelectPlaySkill1)
        {
            t = t + 3;
        }
        if (Singleton<DataManager>.Instance.bRetrySkill1)
        {
            t += 0.5f;
        }
        if (Singleton<DataManager>.Instance.bRetrySkill2)
        {
            t += 0.5f;
        }
        StartCoroutine(IESetbplayGameSkill(t));
    }

    /// <summary>
    /// Clears the lock once the computed window has passed; it does not check whether a booster is
    /// still animating.
    /// </summary>
    public IEnumerator IESetbplayGameSkill(float delayTime)
    {
        yield return new WaitForSeconds(delayTime);
        Debug.Log("     DataManager.Instance.bplayGameSkill =" + Singleton<DataManager>.Instance.bplayGameSkill);
        Singleton<DataManager>.Instance.bplayGameSkill = false;
    }

    /// <summary>
    /// Retry booster 1. After the staggered wait it flies a 3x striped candy from the world origin
    /// onto a random cell from GetBaiMingdan2. After 0.5 s it turns that candy into a horizontal or
    /// vertical striped piece. The flag is cleared before spawning, so the booster fires once.
    /// </summary>
    public IEnumerator showRetryKill1()
    {
        if (Singleton<DataManager>.Instance.bRetrySkill1)
        {
            // Adds 0.1 s so this booster lands just after the earlier ones.
            delayTime += 0.1f;
        }

        yield return new WaitForSeconds(delayTime);
        if (Singleton<DataManager>.Instance.bRetrySkill1)
        {
            Singleton<DataManager>.Instance.bRetrySkill1 = false;

            SoundController.Sound.playNow("ui_add_shill");

            GameObject _fx_Candy4 = Instantiate(Candy4) as GameObject;
            _fx_Candy4.transform.SetParent(CandySpawner.spawn.CandyParent.transform, false);
            _fx_Candy4.transform.position = new Vector3(0, 0, 0);

            List<Vector2> _listBMD = GetBaiMingdan2();
            if (_listBMD.Count == 0)
            {
                Destroy(_fx_Candy4);
                yield break;
            }

            int index = UnityEngine.Random.Range(0, _listBMD.Count);

            Vector2 rowcol = _listBMD[index];
            // With bRetryAdd2Skill set, the chosen cell is stored, so the next GetBaiMingdan2 call
            // offers only its neighbours and the boosters land next to each other.
            if (Singleton<DataManager>.Instance.bRetryAdd2Skill)
            {
                Singleton<DataManager>.Instance.SkillRow = (int)rowcol.x;
                Singleton<DataManager>.Instance.SkillCol = (int)rowcol.y;
            }
            CandyObj _CandyObj = CandySpawner.spawn.CandyObjArray[(int)rowcol.x, (int)rowcol.y];
            Vector2 _candypos = _CandyObj.transform.position;
            _fx_Candy4.transform.localScale = new Vector3(3.0f, 3.0f, 1);
            SkillType _type = SkillType.H_SKILL;
            // Gives a roughly even split: 0–499 makes a horizontal stripe and 500–999 a vertical
            // one.
            int ih_v = UnityEngine.Random.Range(0, 1000);
            if (ih_v < 500)// H
            {
                _type = SkillType.H_SKILL;
                // The sprite tables are indexed by CandyType minus 1, so colour types 1–5 map to
                // entries 0–4.
                _fx_Candy4.GetComponent<SpriteRenderer>().sprite = GameController.Instance.Skill_H[_CandyObj.GetComponent<CandyObj>().candy.CandyType - 1];
            }
            else
            {
                _type = SkillType.V_SKILL;
                _fx_Candy4.GetComponent<SpriteRenderer>().sprite = GameController.Instance.Skill_V[_CandyObj.GetComponent<CandyObj>().candy.CandyType - 1];
            }

            _fx_Candy4.transform.DOMove(_candypos, 0.5f).SetEase(Ease.InSine);
            // The piece changes in the scale tween's OnComplete, so the swap happens only after
            // the effect has landed; the move and the scale share the 0.5 s duration.
            _fx_Candy4.transform.DOScale(new Vector3(1, 1, 1), 0.5f).SetEase(Ease.InSine).OnComplete(() =>
            {
                finishRetry(rowcol, _fx_Candy4, _type);
            });
        }
    }

    /// <summary>
    /// Endless scale pulse on the moves badge. One loop is 0.28 s at scale 1, then two 0.3 s swells
    /// to 1.05 and back, 1.48 s in all. The sequence outlives the coroutine, which only yields
    /// once.
    /// </summary>
    public IEnumerator bushuShow()
    {
        Sequence bushuts = DOTween.Sequence();
        bushuts.Append(bushuObj.transform.DOScale(new Vector3(1f, 1f, 1f), 0.28f));
        bushuts.Append(bushuObj.transform.DOScale(new Vector3(1.05f, 1.05f, 1f), 0.3f).SetEase(Ease.OutSine));
        bushuts.Append(bushuObj.transform.DOScale(new Vector3(1f, 1f, 1f), 0.3f).SetEase(Ease.InSine));
        bushuts.Append(bushuObj.transform.DOScale(new Vector3(1.05f, 1.05f, 1f), 0.3f).SetEase(Ease.OutSine));
        bushuts.Append(bushuObj.transform.DOScale(new Vector3(1f, 1f, 1f), 0.3f).SetEase(Ease.InSine));
        bushuts.SetLoops(-1);
        yield return new WaitForSeconds(0.01f);
    }

    /// <summary>
    /// Runs alongside bushuShow on the same transform and rocks it ±10° on z with the same 1.48 s
    /// timing, so the wobble and the pulse stay in step. Rotation and scale are separate
    /// properties, so the two sequences do not overwrite each other.
    /// </summary>
    public IEnumerator bushuShow2()
    {
        Sequence bushuts = DOTween.Sequence();
        bushuts.Append(bushuObj.transform.DORotate(new Vector3(0f, 0f, 0f), 0.28f ));
        bushuts.Append(bushuObj.transform.DORotate(new Vector3(0f, 0f, -10), 0.3f).SetEase(Ease.OutSine));
        bushuts.Append(bushuObj.transform.DORotate(new Vector3(0f, 0f, 0f), 0.3f).SetEase(Ease.InSine));
        bushuts.Append(bushuObj.transform.DORotate(new Vector3(0f, 0f, 10), 0.3f).SetEase(Ease.OutSine));
        bushuts.Append(bushuObj.transform.DORotate(new Vector3(0f, 0f, 0f), 0.3f).SetEase(Ease.InSine));
        bushuts.SetLoops(-1);
        yield return new WaitForSeconds(0.01f);
    }
    

    /// <summary>
    /// Retry booster 2: the same flight as showRetryKill1, but it always makes an L_SKILL piece
    /// using the Skill_L sprite table.
    /// </summary>
    public IEnumerator showRetryKill2()
    {
        if (Singleton<DataManager>.Instance.bRetrySkill2)
        {
            delayTime += 0.1f;
        }
        yield return new WaitForSeconds(delayTime);


        if (Singleton<DataManager>.Instance.bRetrySkill2)
        {
            Singleton<DataManager>.Instance.bRetrySkill2 = false;

            SoundController.Sound.playNow("ui_add_shill");

            GameObject _fx_Candy4 = Instantiate(Candy4) as GameObject;
            _fx_Candy4.transform.SetParent(CandySpawner.spawn.CandyParent.transform, false);
            _fx_Candy4.transform.position = new Vector3(0, 0, 0);

            List<Vector2> _listBMD = GetBaiMingdan2();
            if (_listBMD.Count == 0)
            {
                Destroy(_fx_Candy4);
                yield break;
            }

            int index = UnityEngine.Random.Range(0, _listBMD.Count);

            Vector2 rowcol = _listBMD[index];
            if (Singleton<DataManager>.Instance.bRetryAdd2Skill)
            {
                Singleton<DataManager>.Instance.SkillRow = (int)rowcol.x;
                Singleton<DataManager>.Instance.SkillCol = (int)rowcol.y;
            }
            CandyObj _CandyObj = CandySpawner.spawn.CandyObjArray[(int)rowcol.x, (int)rowcol.y];
            Vector2 _candypos = _CandyObj.transform.position;
            _fx_Candy4.transform.localScale = new Vector3(3.0f, 3.0f, 1);
            SkillType _type = SkillType.L_SKILL;
            int il_v = UnityEngine.Random.Range(0, 1000);
            _fx_Candy4.GetComponent<SpriteRenderer>().sprite = GameController.Instance.Skill_L[_CandyObj.GetComponent<CandyObj>().candy.CandyType - 1];

            _fx_Candy4.transform.DOMove(_candypos, 0.5f).SetEase(Ease.InSine);
            _fx_Candy4.transform.DOScale(new Vector3(1, 1, 1), 0.5f).SetEase(Ease.InSine).OnComplete(() =>
            {
                finishRetry(rowcol, _fx_Candy4, _type);
            });
        }
    }

    /// <summary>
    /// Ends a retry flight by removing the effect and changing the candy that is now at that cell.
    /// If the cell emptied during the flight, it does nothing. Unlike changeto, it spends no stored
    /// booster count.
    /// </summary>
    void finishRetry(Vector2 rowcol, GameObject _fx_Candy4, SkillType skill)// 重复需求变成任何色勺子
    {
        Destroy(_fx_Candy4);
        CandyObj tmp = CandySpawner.spawn.CandyObjArray[(int)rowcol.x, (int)rowcol.y];
        if (tmp == null)
        {
            return;
        }
        tmp.ChangeToSkill(skill);
    } 
    
	/// <summary>
	/// Pre-level booster 2. It waits 2 s longer than the boosters before it, then flies a striped
	/// candy over 0.8 s onto a random cell from GetBaiMingdan, with no neighbour rule. finish then
	/// makes it a horizontal or vertical stripe and spends one play2 count.
	/// </summary>
	public IEnumerator showKkill4()//技能2
	{
        if (Singleton<DataManager>.Instance.bSelectPlaySkill2)//现实滴管
        {
            delayTime += 2;
        }

		yield return new WaitForSeconds(delayTime);

        if (Singleton<DataManager>.Instance.bSelectPlaySkill2)
        {
            Singleton<DataManager>.Instance.bSelectPlaySkill2 = false;
            SoundController.Sound.playNow("ui_add_shill");

            GameObject _fx_Candy4 = Instantiate(Candy4) as GameObject;
            _fx_Candy4.transform.SetParent(CandySpawner.spawn.CandyParent.transform, false);
            _fx_Candy4.transform.position = new Vector3(0, 0, 0);

            List<Vector2> _listBMD = GetBaiMingdan();
            if (_listBMD.Count == 0)
            {
                Destroy(_fx_Candy4);
                yield break;
            }

            int index = UnityEngine.Random.Range(0, _listBMD.Count);

            Vector2 rowcol = _listBMD[index];
            CandyObj _CandyObj = CandySpawner.spawn.CandyObjArray[(int)rowcol.x, (int)rowcol.y];
            Vector2 _candypos = _CandyObj.transform.position;
            _fx_Candy4.transform.localScale = new Vector3(3.0f, 3.0f, 1);
            SkillType _type = SkillType.H_SKILL;
            int ih_v = UnityEngine.Random.Range(0, 1000);
            if (ih_v < 500)// H
            {
                _type = SkillType.H_SKILL;
                _fx_Candy4.GetComponent<SpriteRenderer>().sprite = GameController.Instance.Skill_H[_CandyObj.GetComponent<CandyObj>().candy.CandyType - 1];
            }
            else
            {
                _type = SkillType.V_SKILL;
                _fx_Candy4.GetComponent<SpriteRenderer>().sprite = GameController.Instance.Skill_V[_CandyObj.GetComponent<CandyObj>().candy.CandyType - 1];
            }

            _fx_Candy4.transform.DOMove(_candypos, 0.8F).SetEase(Ease.InSine);
            _fx_Candy4.transform.DOScale(new Vector3(1, 1, 1), 0.8F).SetEase(Ease.InSine).OnComplete(() =>
            {
                finish( rowcol,  _fx_Candy4,  _type);
            });
        }
	}

    /// <summary>
    /// Passes type 4 so changeto spends a play2 booster.
    /// </summary>
    void finish(Vector2 rowcol, GameObject _fx_Candy4, SkillType skill)
    {
        Destroy(_fx_Candy4);
        changeto(rowcol, 4, skill);
    }
 
    /// <summary>
    /// Turns the candy at rowcol into the given special piece and spends one booster: type 4 spends
    /// play2, type 5 spends play3, and any other value spends nothing. If the cell is empty when
    /// the flight ends, it returns before spending anything.
    /// </summary>
    public void changeto(Vector2 rowcol, int type, SkillType skill)
    {
        CandyObj tmp = CandySpawner.spawn.CandyObjArray[(int)rowcol.x, (int)rowcol.y];
        if (tmp == null) {
            return;
        }
        if (type == 4) {
            Singleton<UserManager>.Instance.DelSkillConut(Put_SkillType.play2);
        } else if (type == 5) {
            Singleton<UserManager>.Instance.DelSkillConut(Put_SkillType.play3);
        }
        tmp.ChangeToSkill(skill);
    }

    /// <summary>
    /// Pre-level booster 3. It flies the colour-bomb effect, playing its Play_Long animation, onto
    /// a GetBaiMingdan2 cell while shrinking to 0.25 over 0.8 s. finish2 then makes a C_SKILL piece
    /// and spends a play3 count.
    /// </summary>
    public IEnumerator showKkill5()//技能3
    {
        if (Singleton<DataManager>.Instance.bSelectPlaySkill3) {
            delayTime += 0.1f;
        }
        yield return new WaitForSeconds(delayTime);
        if (Singleton<DataManager>.Instance.bSelectPlaySkill3) {
            Singleton<DataManager>.Instance.bSelectPlaySkill3 = false;
            SoundController.Sound.playNow("ui_add_shill_c");

            GameObject _fx_Candy5 = Instantiate(Candy5) as GameObject;
            _fx_Candy5.transform.SetParent(CandySpawner.spawn.CandyParent.transform, false);
            _fx_Candy5.transform.position = new Vector3(0, 0, 0);

            List<Vector2> _listBMD = GetBaiMingdan2();
            if (_listBMD.Count == 0)
            {
                Destroy(_fx_Candy5);
                yield break;
            }

            int index = UnityEngine.Random.Range(0, _listBMD.Count);

            Vector2 rowcol = _listBMD[index];
            if (Singleton<DataManager>.Instance.bRetryAdd2Skill)
            {
                Singleton<DataManager>.Instance.SkillRow = (int)rowcol.x;
                Singleton<DataManager>.Instance.SkillCol = (int)rowcol.y;
            }
            CandyObj _CandyObj = CandySpawner.spawn.CandyObjArray[(int)rowcol.x, (int)rowcol.y];
            Vector2 _candypos = _CandyObj.transform.position;
            SkillType _type = SkillType.C_SKILL;

            // The animator is looked up on the child named Candy2C of the spawned prefab.
            Animator anim = _fx_Candy5.transform.Find("Candy2C").GetComponent<Animator>();
            anim.SetTrigger("Play_Long");

            _fx_Candy5.transform.DOMove(_candypos, 0.8F).SetEase(Ease.InSine);
            _fx_Candy5.transform.DOScale(new Vector3(0.25f, 0.25f, 1), 0.8F).SetEase(Ease.InSine).OnComplete(() =>
            {
                finish2(rowcol, _fx_Candy5, _type);
            });
        }
	}

    /// <summary>
    /// Passes type 5 so changeto spends a play3 booster.
    /// </summary>
    void finish2(Vector2 rowcol, GameObject _fx_Candy5, SkillType skill)
    {
        Destroy(_fx_Candy5);
        changeto(rowcol, 5, skill);
    }

    /// <summary>
    /// Lists every visible cell that can take a booster. A cell qualifies when it has no top-layer
    /// object, has both a candy and a grid cell, has a key other than FM or QP, and has a colour
    /// type of at most 5. The scan goes row by row, and an empty board gives an empty list.
    /// </summary>
    public List<Vector2> GetBaiMingdan()
    {
        List<Vector2> _listPos = new List<Vector2>();
        for (int i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.height; i++)
        {
            for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.width; j++)
            {
                if (TopSpawner.spawn.TopObjArray[i, j] != null)
                {

                }
                else
                {
                    if (CandySpawner.spawn.CandyObjArray[i, j] == null)
                    {
                        continue;
                    }

                    if (GribSpawner.spawn.CellObjArray[i, j] == null)
                    {
                        continue;
                    }

                    string typeKey = CandySpawner.spawn.CandyObjArray[i, j].candy.Key;
                    if (typeKey == "FM" || typeKey == "QP")
                    {
                        continue;
                    }

                    if (CandySpawner.spawn.CandyObjArray[i, j].candy.CandyType > 5)
                    {
                        continue;
                    }

          			Vector2 RowCol = new Vector2(i, j);

                    _listPos.Add(RowCol);
                }
            }
        }
        return _listPos;
    }

    /// <summary>
    /// Picks booster target cells. When SkillRow is -1, it returns every qualifying cell that has
    /// at least one qualifying orthogonal neighbour. Otherwise it returns only the qualifying
    /// neighbours of the stored SkillRow, SkillCol. Example: stored (3,4) offers (4,4), (2,4),
    /// (3,5) and (3,3), each only if GetBMDCandy accepts it.
    /// </summary>
    public List<Vector2> GetBaiMingdan2()
    {
        List<Vector2> _listPos = new List<Vector2>();

        if (Singleton<DataManager>.Instance.SkillRow == -1)
        {
            //不是重试
            for (int i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.height; i++)
            {
                for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.width; j++)
                {
                    if (GetBMDCandy(i,j))
                    {
                        int count = 0;
                        if (GetBMDCandy(i+1, j))
                        {
                            count++;
                        }
                        if (GetBMDCandy(i-1, j))
                        {
                            count++;
                        }
                        if (GetBMDCandy(i, j+1))
                        {
                            count++;
                        }
                        if (GetBMDCandy(i, j-1))
                        {
                            count++;
                        }
						// A cell with no qualifying neighbour is left out, for example a lone
						// candy surrounded by blockers or the board edge.
						if (count > 0)
						{
							Vector2 RowCol = new Vector2(i, j);

							_listPos.Add(RowCol);
						} 
                    }
                }
            }
        }
        else
        {
            //重试

            //上下左右随机取一个
            if (GetBMDCandy(Singleton<DataManager>.Instance.SkillRow + 1, Singleton<DataManager>.Instance.SkillCol))
            {
                Vector2 RowCol = new Vector2(Singleton<DataManager>.Instance.SkillRow + 1, Singleton<DataManager>.Instance.SkillCol);
                _listPos.Add(RowCol);
            }
            if (GetBMDCandy(Singleton<DataManager>.Instance.SkillRow - 1, Singleton<DataManager>.Instance.SkillCol))
            {
                Vector2 RowCol = new Vector2(Singleton<DataManager>.Instance.SkillRow - 1, Singleton<DataManager>.Instance.SkillCol);
                _listPos.Add(RowCol);
            }
            if (GetBMDCandy(Singleton<DataManager>.Instance.SkillRow, Singleton<DataManager>.Instance.SkillCol + 1))
            {
                Vector2 RowCol = new Vector2(Singleton<DataManager>.Instance.SkillRow , Singleton<DataManager>.Instance.SkillCol + 1);
                _listPos.Add(RowCol);
            }
            if (GetBMDCandy(Singleton<DataManager>.Instance.SkillRow, Singleton<DataManager>.Instance.SkillCol - 1))
            {
                Vector2 RowCol = new Vector2(Singleton<DataManager>.Instance.SkillRow, Singleton<DataManager>.Instance.SkillCol - 1);
                _listPos.Add(RowCol);
            }
        }
        return _listPos;
    }

    /// <summary>
    /// Qualifying test for one cell that tolerates out-of-range indices: anything outside the
    /// visible width and height is false. A cell with a top-layer object returns false. Otherwise
    /// the cell needs a candy and a grid cell, a key other than FM or QP,
    /// and a colour type of 5 or below.
    /// </summary>
    bool GetBMDCandy(int x, int y)
    {
        if (x < 0 || x >= Singleton<LevelManager>.Instance.GribVisibleSize.height)
        {
            return false;
        }
        if (y < 0 || y >= Singleton<LevelManager>.Instance.GribVisibleSize.width)
        {
            return false;
        }


        if (TopSpawner.spawn.TopObjArray[x, y] != null)
        {
            return false;
            
        }
        else
        {
            if (CandySpawner.spawn.CandyObjArray[x, y] == null)
            {
                return false;
            }
            if (GribSpawner.spawn.CellObjArray[x, y] == null)
            {
                return false;
            }

            string typeKey = CandySpawner.spawn.CandyObjArray[x, y].candy.Key;
            if (typeKey == "FM" || typeKey == "QP")
            {
                return false;
            }

            if (CandySpawner.spawn.CandyObjArray[x, y].candy.CandyType > 5)
            {
                return false;
            }
        }
        return true;

    }


	/// <summary>
	/// Pre-level booster 1, five extra moves. LevelManager.ilevelMove rises by 5 at once, while
	/// iNowMove and the counter on screen rise only when star_fly5's flying star arrives.
	/// </summary>
	public IEnumerator  BadRewardadd5()//技能1
	{
        
        if (Singleton<DataManager>.Instance.bSelectPlaySkill1)//加5步
        {
            delayTime += 2;
        }

        yield return new WaitForSeconds(delayTime);



		if(Singleton<DataManager>.Instance.bSelectPlaySkill1)
		{
            SoundController.Sound.playNow("ui_add_5moves");
			Singleton<DataManager>.Instance.bSelectPlaySkill1=false;
			LevelManager.ilevelMove+=5;
            LevelManager.ifiveadd = 1;
			AddMove5.SetActive(true);
			AddMove5.transform.localScale =  Vector3.zero;
            GameObject fx_addmoveTmp = Instantiate(fx_addmove) as GameObject;
            fx_addmoveTmp.transform.SetParent(AddMove5.transform.parent.transform, false);

            // Fades the badge out over 0.5 s after a 1.3 s delay, separately from the scale
            // sequence.
            AddMove5.transform.GetComponent<Image>().DOFade(0, 0.5F).SetEase(Ease.OutSine).SetDelay(1.30F);
            Sequence mySequence = DOTween.Sequence();
            mySequence.Append(AddMove5.transform.DOScale(new Vector3(0, 0, 0), 0f));
            mySequence.Append(AddMove5.transform.DOScale(new Vector3(1.5f, 1.5f, 1.5f), 0.17f).SetEase(Ease.OutSine));
            mySequence.Append(AddMove5.transform.DOScale(new Vector3(1f, 1f, 1f), 0.17f).SetEase(Ease.InSine));
            // OnComplete is chained on the value Append returns, which is the sequence itself. So
            // star_fly5 runs only once the whole sequence, including the final scale to 2, has
            // finished.
            mySequence.Append(AddMove5.transform.DOScale(new Vector3(0.8f, 0.8f, 0.8f), 0.17f).SetEase(Ease.OutSine).SetDelay(0.83f)).OnComplete(() =>
            {
                star_fly5();
            });
            mySequence.Append(AddMove5.transform.DOScale(new Vector3(2f, 2f, 2f), 0.17f).SetEase(Ease.InSine));



            // The burst effect is removed after 5 s, whatever state the sequence is in.
            Destroy(fx_addmoveTmp, 5);
		}
	}


	/// <summary>
	/// Free three-move bonus. It always waits a flat 3 s, independent of delayTime, then plays the
	/// same badge routine as BadRewardadd5 and hands off to star_fly3 when the sequence ends. It
	/// does not change LevelManager.ilevelMove.
	/// </summary>
	public IEnumerator BadRewardadd3()//免费加3步
	{
		
        yield return new WaitForSeconds(3f);
		if (Singleton<DataManager>.Instance.badrewardadd3)//加3步
		{
			Singleton<DataManager>.Instance.badrewardadd3 = false;
			AddMove3.SetActive(true);
			AddMove3.transform.localScale =  Vector3.zero;
            GameObject fx_addmoveTmp = Instantiate(fx_addmove) as GameObject;
            fx_addmoveTmp.transform.SetParent(AddMove3.transform.parent.transform, false);

            AddMove3.transform.GetComponent<Image>().DOFade(0, 0.5F).SetEase(Ease.OutSine).SetDelay(1.30F);
            Sequence mySequence = DOTween.Sequence();
            mySequence.Append(AddMove3.transform.DOScale(new Vector3(0, 0, 0), 0f));
            mySequence.Append(AddMove3.transform.DOScale(new Vector3(1.5f, 1.5f, 1.5f), 0.17f).SetEase(Ease.OutSine));
            mySequence.Append(AddMove3.transform.DOScale(new Vector3(1f, 1f, 1f), 0.17f).SetEase(Ease.InSine));
            mySequence.Append(AddMove3.transform.DOScale(new Vector3(0.8f, 0.8f, 0.8f), 0.17f).SetEase(Ease.OutSine).SetDelay(0.83f)).OnComplete(() =>
            {
                star_fly3();
            });
            mySequence.Append(AddMove3.transform.DOScale(new Vector3(2f, 2f, 2f), 0.17f).SetEase(Ease.InSine));



            Destroy(fx_addmoveTmp, 5);
		}
	}
	/// <summary>
	/// Flies a star from the bonus badge to 20 units left of iMove_Num3's local position over 0.8
	/// s, then adds 3 moves through UpdateMove. It is first parented beside the badge for its start
	/// point, then reparented under ImgMovesBg keeping its world position, so the target is applied
	/// in ImgMovesBg's local space.
	/// </summary>
	public void star_fly3()
	{
        GameObject fx_addmoveTmp = Instantiate(fx_star_fly) as GameObject;
        fx_addmoveTmp.transform.SetParent(AddMove3.transform.parent.transform, false);
        Vector3 kpor = iMove_Num3.transform.localPosition;
        kpor -= new Vector3(20, 0, 0);
        fx_addmoveTmp.transform.SetParent(ImgMovesBg.transform, true);
        fx_addmoveTmp.transform.DOLocalMove(kpor,0.8f).SetEase(Ease.InSine).OnComplete(()=>{
            UpdateMove(3);
        });
        Destroy(fx_addmoveTmp, 5);
	}
    public void star_fly5()
    {
        // Spends the play1 booster count when the star leaves, before the moves are added.
        Singleton<UserManager>.Instance.DelSkillConut(Put_SkillType.play1);
        GameObject fx_addmoveTmp = Instantiate(fx_star_fly) as GameObject;
        fx_addmoveTmp.transform.SetParent(AddMove3.transform.parent.transform, false);
        Vector3 kpor = iMove_Num3.transform.localPosition;
        kpor -= new Vector3(20, 0, 0);
        fx_addmoveTmp.transform.SetParent(ImgMovesBg.transform, true);
        fx_addmoveTmp.transform.DOLocalMove(kpor, 0.8f).SetEase(Ease.InSine).OnComplete(() =>
        {
            UpdateMove(5);
        });
        Destroy(fx_addmoveTmp, 5);

    }
    /// <summary>
    /// Applies a bonus: hides the AddMove3 badge, adds imove to iNowMove and redraws the counter at
    /// once with delay 0. It is called for both the 3-move and the 5-move bonus.
    /// </summary>
    void UpdateMove(int imove)
    {
        AddMove3.SetActive(false);
        LevelManager.iNowMove+=imove;
        SetMovesView(LevelManager.iNowMove, 0f);
    }
	/// <summary>
	/// Restores a power-up button after it unlocks: unlocked sprite, count badge, clickable button
	/// and background frame. The index numbering differs from the button numbering: 1 is
	/// spoon/Skill1, 2 is xipai/Skill4, 3 is brush/Skill3, 4 is dropper/Skill2, 5 is cream/Skill5.
	/// The sprite is SkillSp[index − 1].
	/// </summary>
	public void unSkill(int index)
	{
		//使用后解锁
		if (index == 1) {
			//spoon
			Skill1_Btn.GetComponent<Image>().sprite = this.SkillSp [0];
			Gskill_spoon.SetActive(true);
			Skill1_Btn.GetComponent<Button>().enabled = true;
			Skill1_Btn.transform.parent.transform.Find("bgImage1").gameObject.SetActive(true);
		}
		if (index == 4) {
			//dropper
			Skill2_Btn.GetComponent<Image>().sprite = this.SkillSp [3];
			Gskill_dropper.SetActive(true);
			Skill2_Btn.GetComponent<Button>().enabled = true;
			Skill2_Btn.transform.parent.transform.Find("bgImage4").gameObject.SetActive(true);
		}

		if (index == 3) {
			//brush
			Skill3_Btn.GetComponent<Image>().sprite = this.SkillSp [2];
			Gskill_brush.SetActive(true);
			Skill3_Btn.GetComponent<Button>().enabled = true;
			Skill3_Btn.transform.parent.transform.Find("bgImage3").gameObject.SetActive(true);
		}
		if (index == 2) {
			//xipai
			Skill4_Btn.GetComponent<Image>().sprite = this.SkillSp [1];
			Gskill_xipai.SetActive(true);
			Skill4_Btn.GetComponent<Button>().enabled = true;

			Skill4_Btn.transform.parent.transform.Find("bgImage2").gameObject.SetActive(true);
		}
		if (index == 5) {
			//cream
			Skill5_Btn.GetComponent<Image>().sprite = this.SkillSp [4];
			Gskill_cream.SetActive(true);
			Skill5_Btn.GetComponent<Button>().enabled = true;
			Skill5_Btn.transform.parent.transform.Find("bgImage5").gameObject.SetActive(true);
		}
	}
    /// <summary>
    /// At level start, undoes unSkill for each power-up whose DB_SkillOpen_n key is 1: locked
    /// sprite, hidden count, disabled button and hidden frame. Any other stored value, including
    /// the default 0, leaves the button as laid out in the scene. Key n follows the button number,
    /// so DB_SkillOpen_2 locks the dropper, whose frame is bgImage4.
    /// </summary>
    private void InitSuoSkill() {
        int open = Singleton<DataManager>.Instance.GetDBKey("DB_SkillOpen_1", 0);
        if (open == 1) {
            Skill1_Btn.GetComponent<Image>().sprite = this.SpriteSuo;
            Gskill_spoon.SetActive(false);
            Skill1_Btn.GetComponent<Button>().enabled = false;
            Skill1_Btn.transform.parent.transform.Find("bgImage1").gameObject.SetActive(false);
        }
        open = Singleton<DataManager>.Instance.GetDBKey("DB_SkillOpen_2", 0);
        if (open == 1) {
            Skill2_Btn.GetComponent<Image>().sprite = this.SpriteSuo;
            Gskill_dropper.SetActive(false);
            Skill2_Btn.GetComponent<Button>().enabled = false;
            Skill2_Btn.transform.parent.transform.Find("bgImage4").gameObject.SetActive(false);
        }
        open = Singleton<DataManager>.Instance.GetDBKey("DB_SkillOpen_3", 0);
        if (open == 1) {
            Skill3_Btn.GetComponent<Image>().sprite = this.SpriteSuo;
            Gskill_brush.SetActive(false);
            Skill3_Btn.GetComponent<Button>().enabled = false;
            Skill3_Btn.transform.parent.transform.Find("bgImage3").gameObject.SetActive(false);
        }
        open = Singleton<DataManager>.Instance.GetDBKey("DB_SkillOpen_4", 0);
        if (open == 1) {
            Skill4_Btn.GetComponent<Image>().sprite = this.SpriteSuo;
            Gskill_xipai.SetActive(false);
            Skill4_Btn.GetComponent<Button>().enabled = false;
            Skill4_Btn.transform.parent.transform.Find("bgImage2").gameObject.SetActive(false);
        }
        open = Singleton<DataManager>.Instance.GetDBKey("DB_SkillOpen_5", 0);
        if (open == 1) {
            Skill5_Btn.GetComponent<Image>().sprite = this.SpriteSuo;
            Gskill_cream.SetActive(false);
            Skill5_Btn.GetComponent<Button>().enabled = false;
            Skill5_Btn.transform.parent.transform.Find("bgImage5").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Waits 0.1 s, then polls every 0.1 s until the level data has loaded. It then switches the
    /// moves panel's Spine skin to menu2 on TIGER levels and stops; for other level types it just
    /// ends the loop.
    /// </summary>
    private IEnumerator IEChangeType()
    {
        yield return new WaitForSeconds(0.1f);
        while (true)
        {
            yield return new WaitForSeconds(0.1f);
            if (LevelManager.isNetLoadOver)
            {
                if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.TIGER)
                {
                    Spine.Unity.SkeletonGraphic _SkeletonGraphic = Moves_Img.GetComponent<Spine.Unity.SkeletonGraphic>();
                    _SkeletonGraphic.Skeleton.SetSkin("menu2");
                }
                 yield break;
            }
        }
    }
    /// <summary>
    /// Shows the power-up tray with its slide animation. In panda mode it first destroys the tray's
    /// own Canvas, the one CloseSkill added, so the tray goes back to its parent's sorting.
    /// </summary>
    public void OpenSkill(bool isPanda = false)
    {
        if (isPanda)
        {
            _img_buttom.gameObject.SetActive(true);
            Canvas com = _img_buttom.transform.GetComponent<Canvas>();
            Destroy(com);
            BaseUIAnimation.action.OpenSkillblackBackgroundDown(_img_buttom.gameObject);
        }
        else
        {
            _img_buttom.gameObject.SetActive(true);
            BaseUIAnimation.action.OpenSkillblackBackgroundDown(_img_buttom.gameObject);
        }
    }

    /// <summary>
    /// Hides the tray, with the animation unless bAnimation is false. In panda mode it first adds
    /// an override-sorting Canvas at order 100, which OpenSkill(true) later removes, so the two are
    /// called in pairs.
    /// </summary>
    public void CloseSkill(bool bAnimation = true, bool isPanda = false)
    {
        if (isPanda)
        {
            _img_buttom.AddComponent<Canvas>();
            _img_buttom.transform.GetComponent<Canvas>().overrideSorting = true;
            _img_buttom.transform.GetComponent<Canvas>().sortingOrder = 100;
        }
        if (bAnimation)
        {
            BaseUIAnimation.action.CloseSkillblackBackgroundDown(_img_buttom.gameObject);
        }
        
        _img_buttom.gameObject.SetActive(false);//关
    }
    /// <summary>
    /// Entry point for score updates. iStar is the number of stars earned, and iProgress is used as
    /// a 0–1 fraction of the current bar segment.
    /// </summary>
    public void UpdateScoreprogressUI(int iStar, float iProgress)
    {
        UpdateStar(iStar, iProgress);
    }

    /// <summary>
    /// Maps stars and progress onto one fill bar in segments: 0 stars gives 0.2·p − 0.1, 1 star
    /// spans 0.20–0.65, 2 stars span 0.65–0.90, and 3 stars span 0.90–1.00, capped at 1. Example:
    /// iStar 2 with iProgress 0.4 gives (65 + 10)/100 = 0.75. Jumping straight to a higher count
    /// first replays the missed stars, so each star's animation still plays once.
    /// </summary>
    private void UpdateStar(int iStar, float iProgress)
    {
        //分数进度
        if (iStar == 1) {
            //1 0
            if (_parUI_star_01) {
                //1  0.45
                StartCoroutine(PlayUiStar());
                _parUI_star_01 = false;
                PlayGoalStarAnim(star1.gameObject);    
            }

            // Hides the stars not yet earned; PlayStarAn2 re-enables an earned star when its
            // fly-in lands.
            star2.enabled = false;
            star3.enabled = false;
            Scoreprogress.fillAmount = ((float)(20 + 45 * iProgress))/100f;
        } else if (iStar == 2) {
            //2  0.7
            if (_parUI_star_02) {
                //2  0.45~0.7
                if (_parUI_star_01) {
                    // The recursive call also sets the fill, but this branch overwrites it on the
                    // next fill assignment below.
                    UpdateStar(1, iProgress);
                }
                StartCoroutine(PlayUiStar());
                _parUI_star_02 = false;
                PlayGoalStarAnim(star2.gameObject);
            }
            star3.enabled = false;
            Scoreprogress.fillAmount = ((float)(65 + 25 * iProgress))/100f;
        } else if (iStar == 3) {
            //3 0.9
            if (_parUI_star_01) {
                UpdateStar(1, iProgress);
            }
            if (_parUI_star_02) {
                UpdateStar(2, iProgress);
            }
            if (_parUI_star_03) {
                //3  0.9+
                StartCoroutine(PlayUiStar());
                _parUI_star_03 = false;
                PlayGoalStarAnim(star3.gameObject);
            }
            // Example: iProgress 0.5 gives 0.95; anything above 1.0 is capped at a full bar.
            float progress = ((float)(90 + 10 * iProgress))/100f;
            if (progress > 1) {
                //超过1星星位置就得爆掉
                progress = 1;
            }
            Scoreprogress.fillAmount = progress;
        } else {
            //0  0~0.45
            star1.enabled = false;
            star2.enabled = false;
            star3.enabled = false;
            Scoreprogress.fillAmount = 20 * iProgress / 100f - 0.1f;
        }
    }

    /// <summary>
    /// Plays the star sound 1.4 s after the star is earned; the fly-in from PlayGoalStarAnim lasts
    /// 1 s.
    /// </summary>
    IEnumerator PlayUiStar()
    {
        yield return new WaitForSeconds(1.4f);
        SoundController.Sound.playNow("ui_star");
        
    }
    
    /// <summary>
    /// Flies a goal star to the given star image. Its position is set before it is parented with
    /// worldPositionStays false, so (300, −Screen.height/2) becomes its local start in the star's
    /// parent. For example, on a 1920-pixel-tall screen it starts at (300, −960), curves through
    /// (100, −950) and ends on the star over 1 s while shrinking to 0.5. The spin starts only after
    /// a 1 s delay, when the path has ended.
    /// </summary>
    public void PlayGoalStarAnim(GameObject obj)
    {

        GameObject _star=Instantiate(par_Goal_star) as GameObject;

        _star.transform.position = new Vector3(300, -Screen.height / 2);
        _star.transform.SetParent(obj.transform.parent.transform, false);
        Vector3 _starpos=_star.transform.localPosition;

        Vector3 _objpos=obj.transform.localPosition;
        _starpos.z = 0;
        _objpos.z = 0;
        Vector3 _objpos2=new Vector3(_starpos.x - 200, _starpos.y + 10, 0);
        _objpos2.z = 0;
        Vector3[] path = {_starpos,_objpos2, _objpos }; 
       _star.transform.DOLocalPath(path, 1f,PathType.CatmullRom,PathMode.TopDown2D).SetEase(Ease.InSine).SetDelay(0.01f).OnComplete(()=>{
           StartCoroutine(PlayStarAn(_star,obj.GetComponent<Image>()));
        });
        _star.transform.DOScale(0.5f, 1f).SetEase(Ease.InSine).SetDelay(0.0001f);
        _star.transform.DORotate(new Vector3(0.0f, 0.0f, -360.0f), 1f, RotateMode.LocalAxisAdd).SetEase(Ease.InSine).SetDelay(1f); 

    }

    /// <summary>
    /// Runs when the star lands. It adds the parUI_star burst under the star image for 1 s, removes
    /// the flying star after 0.1 s, and has PlayStarAn2 show the static star 0.6 s later.
    /// </summary>
    public IEnumerator PlayStarAn(GameObject obj,Image starImg)
    {
        yield return new WaitForSeconds(0.001f);
        GameObject _star=Instantiate(parUI_star) as GameObject;
        _star.transform.position=new Vector3(0,-0);
        _star.transform.SetParent(starImg.transform, false);
        DestroyObject(_star, 1f);
        StartCoroutine(PlayStarAn2(starImg));
        DestroyObject(obj, 0.1f);
    }

    public IEnumerator PlayStarAn2(Image starImg)
    {
        yield return new WaitForSeconds(0.6f);
        starImg.enabled = true;
    }
    /// <summary>
    /// Late set-up: shifts the bottom bars through RefreshButtom, and removes the moves panel on
    /// WOLF levels or when the level has exactly one target.
    /// </summary>
    public void _Start()
    {

        RefreshButtom();


        if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.WOLF)
        {
            DescMoves_Img();
        }
        else if (Singleton<LevelManager>.Instance.ObjTarget.Count == 1)
        {
            DescMoves_Img();
        }
    }
	public void DescMoves_Img()
	{
        Destroy(Moves_Img);
	}
	/// <summary>
	/// Takes the remaining count; at 0 or below it hides the moves panel after 2 s.
	/// </summary>
	public void moveAnd(int i = 100)
	{
		if (i <= 0)
		{
			StartCoroutine(HideTaskMoveImg());
		}
	}
	//隐藏任务移动动画
	private IEnumerator HideTaskMoveImg()
	{
		yield return new WaitForSeconds(2f);
		Moves_Img.SetActive(false);
	}

	/// <summary>
	/// When ads are not shown, moves img_buttom down 80 units and puts _img_buttom at the same
	/// spot. Each call shifts it again.
	/// </summary>
	public void RefreshButtom()
	{
        if (DataManager.isShowAD)
        {
            return;
        }
        else
        {
            img_buttom.transform.localPosition += new Vector3(0, -80, 0);
            _img_buttom.transform.localPosition = img_buttom.transform.localPosition;
        }
	}

    protected override void OnAwake()
    {
        base.OnAwake();
    }

    protected override void OnRelease()
    {
        base.OnRelease();
    }

    /// <summary>
    /// Pause entry used by the back key and the F key. It refuses while a candy is in QP use,
    /// during the booster window, while ReadyGo or a guide is up, while a skill runs, after a win,
    /// or when CheckUseSkill fails; otherwise it logs the event and opens the pause panel.
    /// </summary>
    public void Pause()
    {
        SoundController.Sound.playNow("button");
        if (isUseQP())
        {
            return;
        }
        if (Singleton<DataManager>.Instance.bplayGameSkill)
        {
            return;
        }

        if (ReadyGoPanel.panel || GuideUI.action)
        {
            return;
        }
        if (DataManager.bSkillIng)
        {
            return;
        }

        if (PassLevel.isWinFlag)
            return;

        if(!CheckUseSkill())
        {
            return;
        }
        Singleton<DataManager>.Instance.GAEvent("Level:Pause:Level_" + DataManager.iSelectNowLv);
        UI.Instance.OpenPanel(UIPanelType.Pause);
        if (GameController.Instance.launchType == 1)
            GameController.Instance.UpLaunchDataForFirebase("4-2-2");
    }

    /// <summary>
    /// Pause button handler. It has the same gates as Pause and also reports
    /// upLevelDataForFirebase("4").
    /// </summary>
    public void PauseClick()
    {
        SoundController.Sound.playNow("button");
        if (isUseQP())
        {
            return;
        }
        if (Singleton<DataManager>.Instance.bplayGameSkill)
        {
            return;
        }
        if (ReadyGoPanel.panel || GuideUI.action)
        {
            return;
        }

        if (DataManager.bSkillIng)
        {
            return;
        }

        if (PassLevel.isWinFlag)
            return;

        if (!CheckUseSkill())
        {
            return;
        }

        Singleton<DataManager>.Instance.GAEvent("Level:Pause:Level_" + DataManager.iSelectNowLv);
        UI.Instance.OpenPanel(UIPanelType.Pause);
        GameController.Instance.upLevelDataForFirebase("4");
        if (GameController.Instance.launchType == 1)
            GameController.Instance.UpLaunchDataForFirebase("4-2-2");
    }


    /// <summary>
    /// Pause used when the app returns from the background. It skips the ReadyGo and guide checks,
    /// which PressPause makes itself, records houtaiPause, and returns true only when the pause
    /// panel was opened, so PressPause knows to stop retrying.
    /// </summary>
    public bool Pause3()
    {
        if (isUseQP())
        {
            return false;
        }
        if (Singleton<DataManager>.Instance.bplayGameSkill)
        {
            return false;
        }
        if (DataManager.bSkillIng)
        {
            return false;
        }

        if (PassLevel.isWinFlag)
            return false;

        if (!CheckUseSkill())
        {
            return false;
        }
        GameController.Instance.upLevelDataForFirebase("5");
        //FireBase退出
        FireBaseNew.Action.UpDataUserOption("6", DataManager.iSelectNowLv, LevelManager.iNowMove + "");
        Singleton<DataManager>.Instance.SaveDBKey("houtaiPause", 1);

        Singleton<DataManager>.Instance.GAEvent("Level:Pause:Level_" + DataManager.iSelectNowLv);
        UI.Instance.OpenPanel(UIPanelType.Pause);
        return true;
    }

    /// <summary>
    /// Returns true if any visible candy has isUseQP set, scanning column by column and stopping at
    /// the first hit. Every pause and power-up gate treats this as a busy board.
    /// </summary>
    public bool isUseQP()
    {
        for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.width; j++)
        {
            for (int i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.height; i++)
            {
                if (CandySpawner.spawn.CandyObjArray[i, j] && CandySpawner.spawn.CandyObjArray[i, j].isUseQP == true)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// On WOLF levels, hides the counter and its parent object; other level types see no change on
    /// screen.
    /// </summary>
    public void _SetSprite_Num(int ispNumber)
    {
        if (ispNumber <= 0)
        {
            ispNumber = 0;
        }
		if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.WOLF)
		{
            iSprite_Num.gameObject.SetActive(false);
            iSprite_Num.gameObject.transform.parent.gameObject.SetActive(false);
            return;
		}
    }

    public IEnumerator IESetSprite_Num(int imovie, float dtime)
    {
        yield return new WaitForSeconds(dtime);
        _SetSprite_Num(imovie);
    }

    /// <summary>
    /// Delays above 0.1 s go through a coroutine; 0.1 s or less applies at once.
    /// </summary>
    public void SetSprite_Num(int ispNumber, float dtime = 0f)
    {
		if (dtime > 0.1f)
		{
            StartCoroutine(IESetSprite_Num(ispNumber, dtime));
		}
		else
		{
            _SetSprite_Num(ispNumber);
		}
    }

    /// <summary>
    /// Same threshold as SetSprite_Num: delays above 0.1 s wait in IESetMovesView, anything else
    /// draws at once.
    /// </summary>
    public void SetMovesView(int imovie, float dtime = 0f)
    {
		if (dtime > 0.1f)
		{
			StartCoroutine(IESetMovesView(imovie, dtime));
		}
		else
		{
			_SetMovesText(imovie);
		}
    }

    public IEnumerator IESetMovesView(int imovie, float dtime)
    {
        yield return new WaitForSeconds(dtime);
        _SetMovesText(imovie);
    }

    /// <summary>
    /// Draws the moves left, showing negatives as 0. Reaching 0 starts OpenResultUI. Each call at 0
    /// starts another check, and isOpenLoseBuyStep keeps later checks from opening a second panel.
    /// </summary>
    void _SetMovesText(int imovie)
    {
        if (imovie < 0)
        {
            imovie = 0;
        }
        if (imovie == 0)
        {
            StartCoroutine(OpenResultUI());
        }
        imovetext.text = imovie.ToString();
    }

    /// <summary>
    /// Waits 0.1 s so that a win set during that time stops the lose flow from starting.
    /// </summary>
    public IEnumerator OpenResultUI()
    {
        yield return new WaitForSeconds(0.1f);
        if (!PassLevel.isWinFlag)//胜利时不弹出
        {
            StartCoroutine(Open_LoseBuyStepUI());
        }
    }

    /// <summary>
    /// Waits until the board is idle, then offers more moves or the lose screen. Each 0.2 s pass
    /// runs a drop-and-spawn and a removal check itself. It then tests that skills are usable, that
    /// no QP or Fsq shooting is running, that no fly effect is counted, and that no transfer is
    /// moving.
    /// </summary>
    public IEnumerator Open_LoseBuyStepUI()
    {
        yield return new WaitForSeconds(0.01f);
        bool bWhileBreak = true;
        while (bWhileBreak)
        {
            bool isFsqShooting = PassLevel.action.isFsqShooting();
            DropController.Controlle._DropAndSpawn();
            RemoveControlle.Controlle._CheckRemove();
            bool isuseskill = PassLevel.action.isCanUseSkill(true);
            Debug.Log("Open_LoseBuyStepUI2.1  isuseskill = " + isuseskill + "| !isFsqShooting = " + !isFsqShooting
				+ "| BaseUIAnimation.action.flyCount" + BaseUIAnimation.action.flyCount + "| !DropController.Controlle.nowUserTransfer" + !DropController.Controlle.nowUserTransfer
                + "| !isUseQP()" + !isUseQP() + DateTime.Now);
			if (isuseskill && !isFsqShooting && BaseUIAnimation.action.flyCount == 0 && !DropController.Controlle.nowUserTransfer && !isUseQP())
            {
                yield return new WaitForSeconds(0.2f);
                break;
            }
            yield return new WaitForSeconds(0.2f);
        }
        // A booster or bonus may have added moves while the board settled, so the flow stops if
        // any are left.
        if (LevelManager.iNowMove > 0)
        {
            yield break;
        }
        if (!PassLevel.isWinFlag)
        {
            //失败时弹出
            if (isOpenLoseBuyStep)
            {
                yield break;
            }
            isOpenLoseBuyStep = true;

            // WOLF levels play the boss's happy animation and wait 1 s before any panel opens.
            if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.WOLF)
            {
                PassLevel.action.Sprite_boss.PlayAnimationForHappy_Wolf();
            }

            if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.WOLF)
            {
                yield return new WaitForSeconds(1f);
            }

            // Moves are checked again after CheckLoseType, before anything opens.
            PassLevel.action.CheckLoseType();
            if (LevelManager.iNowMove > 0)
            {
                yield break;
            }
            // Treats the level as won when no target has a value above 0, even if isWinFlag is not
            // set yet, and opens nothing.
            bool isWin = true;
            for (int i = 0; i < PassLevel.action.AllTargetBubbles.Count; i++)
            {
				if (PassLevel.action.AllTargetBubbles [i].value > 0) {
					isWin = false;

				}
            }
			if (isWin)
			{
				yield break;
			}
            // When isChina is set and at least one move purchase was made (bBuySetupOne ≥ 1), it
            // skips the offer and goes straight to the lose animation and panel. Otherwise the
            // buy-moves panel opens, unless one is already showing.
            if (InitGame.isChina && Singleton<LevelManager>.Instance.bBuySetupOne >=1)
            {
                PassLevel.action.PlayLoseAn(false);
                UI.Instance.OpenPanel(UIPanelType.Lose);
            }
            else
            {
                Debug.Log("Open_LoseBuyStepUI6    " + LoseBuyStepPanel.panel + " | " + DateTime.Now);
                if (LoseBuyStepPanel.panel == null)
                {
                    UI.Instance.OpenPanel(UIPanelType.LoseBuyStep);
                }
            }
        }
    }

    /// <summary>
    /// Flips the global isPlayDebug flag.
    /// </summary>
    public void Debug1()
    {
        if (DataManager.isPlayDebug) {
            DataManager.isPlayDebug = false;
        } else {
            DataManager.isPlayDebug = true;
        }
    }

    /// <summary>
    /// Shared gate for pausing and power-ups. It returns false unless PassLevel reports skills
    /// usable, the level is not won, no transfer or fly effect is running, at least one move is
    /// left, the booster window is over, the spoon switch is off and panda mode is off.
    /// </summary>
    public bool CheckUseSkill()
    {
        if (!PassLevel.action.isCanUseSkill(true))
        {
            return false;
        }
          
        if (PassLevel.isWinFlag)
        {
            return false;
        }
        
        if (DropController.Controlle.nowUserTransfer)
        {
            return false;
        }

        if (BaseUIAnimation.action.flyCount > 0)
        {
            return false;
        }

        if (LevelManager.iNowMove <= 0)
        {
            return false;
        }
        if (Singleton<DataManager>.Instance.bplayGameSkill)
        {
            return false;
        }

        if (SkillLevel.action.bskill_spoon_Switch == true)
        {
            return false;
        }
        if(DataManager.isPanda==true)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Toggles panda mode from the panda icon once its skill is ready. Turning it off is refused
    /// while Guide.action.GET_PANDASKILL() is true; otherwise it clears the panda flags and count
    /// and removes the frozen background. Turning it on needs CheckUseSkill and resets the count
    /// before the frozen background opens.
    /// </summary>
    public void OpenpandaSkill()
    {
        if (!pandaSkill.action.skillReady) {
            return;
        }
        if (DataManager.NowPanda)
        { 
            if (Guide.action.GET_PANDASKILL())
            {
                return;
            }
            DataManager.NowPanda = false;

            DataManager.isPanda = false;
            DataManager.iPandaCount = 0;
            GameUI.action.CloseBgFrozen(false);
        }
        else
		{
			if (!CheckUseSkill())
			{
				return;
			}
			DataManager.NowPanda = true;

			DataManager.iPandaCount = 0;
			DataManager.isPanda = true;
            GameUI.action.OpenBgFrozen();
        }
    }

    /// <summary>
    /// Runs after the button's click animation. It checks the gate again, since the board can
    /// change during the wait, then uses a spoon if the player owns one. Otherwise it stores the
    /// type in DataManager and opens the BuySkill panel.
    /// </summary>
    IEnumerator Call_spoonSkill(float time)
    {
        yield return new WaitForSeconds(time);

        if (!CheckUseSkill())
        {
            yield break;
        }

        if (CheckSkillisNull(Put_SkillType.skill_spoon))
        {
            SkillLevel.action.CreateSkill_spoon();
        }
        else
        {
            Singleton<DataManager>.Instance.OpenBuySkillSwitchIconType = Put_SkillType.skill_spoon;
            UI.Instance.OpenPanel(UIPanelType.BuySkill);
        }
        
    }

    /// <summary>
    /// Spoon button: the quick checks run before the click animation, and a tap while bClick is
    /// false is ignored. The actual use happens in Call_spoonSkill after btnAnimationTime.
    /// </summary>
    public void spoonSkill()
    {
        if (isUseQP())
        {
            return;
        }
        if (Singleton<DataManager>.Instance.bplayGameSkill)
        {
            return;
        }
        if (DataManager.bSkillIng)
        {
            return;
        }

        if (PassLevel.isWinFlag)
            return;

        if (!DataManager.bClick)
        {
            return;
        }
        BaseUIAnimation.action.ClickButton(Skill1_Btn.gameObject);
        StartCoroutine(Call_spoonSkill(DataManager.btnAnimationTime));
    }

    /// <summary>
    /// Same flow as Call_spoonSkill, for the dropper.
    /// </summary>
    IEnumerator Call_skill_dropper(float time)
    {
        yield return new WaitForSeconds(time);

        if (!CheckUseSkill())
        {
            yield break;
        }
	
        if (CheckSkillisNull(Put_SkillType.skill_dropper))
        {
            SkillLevel.action.Createskill_dropper();
        }
        else
        {
            Singleton<DataManager>.Instance.OpenBuySkillSwitchIconType = Put_SkillType.skill_dropper;
            UI.Instance.OpenPanel(UIPanelType.BuySkill);
        }
    }

    /// <summary>
    /// Same flow as Call_spoonSkill, for xipai.
    /// </summary>
    IEnumerator Call_skill_xipai(float time)
    {
        yield return new WaitForSeconds(time);

        if (!CheckUseSkill())
        {
            yield break;
        }

        if (CheckSkillisNull(Put_SkillType.skill_xipai))
        {
            SkillLevel.action.Createskill_xipai();
        }
        else
        {
            Singleton<DataManager>.Instance.OpenBuySkillSwitchIconType = Put_SkillType.skill_xipai;
            UI.Instance.OpenPanel(UIPanelType.BuySkill);
        }
    }

    /// <summary>
    /// Same flow as Call_spoonSkill, for cream.
    /// </summary>
    IEnumerator Call_skill_cream(float time)
    {
        yield return new WaitForSeconds(time);

        if (!CheckUseSkill())
        {
            yield break;
        }

        if (CheckSkillisNull(Put_SkillType.skill_cream))
        {
            SkillLevel.action.Createskill_cream();
        }
        else
        {
            Singleton<DataManager>.Instance.OpenBuySkillSwitchIconType = Put_SkillType.skill_cream;
            UI.Instance.OpenPanel(UIPanelType.BuySkill);
        }
    }

    /// <summary>
    /// Dropper button; same checks and hand-off as spoonSkill.
    /// </summary>
    public void skill_dropper()
    {
        if (isUseQP())
        {
            return;
        }
        if (Singleton<DataManager>.Instance.bplayGameSkill)
        {
            return;
        }
        if (PassLevel.isWinFlag)
            return;

        if (DataManager.bSkillIng)
        {
            return;
        }
        if (!DataManager.bClick)
        {
            return;
        }
        BaseUIAnimation.action.ClickButton(Skill2_Btn.gameObject);
        StartCoroutine(Call_skill_dropper(DataManager.btnAnimationTime));
    }

    /// <summary>
    /// Xipai button; same checks and hand-off as spoonSkill.
    /// </summary>
    public void skill_xipai()
    {
        if (isUseQP())
        {
            return;
        }
        if (Singleton<DataManager>.Instance.bplayGameSkill)
        {
            return;
        }
        if (PassLevel.isWinFlag)
            return;

        if (DataManager.bSkillIng)
        {
            return;
        }
        if (!DataManager.bClick)
        {
            return;
        }
        BaseUIAnimation.action.ClickButton(Skill4_Btn.gameObject);

        StartCoroutine(Call_skill_xipai(DataManager.btnAnimationTime));
    }

    /// <summary>
    /// Cream button; same checks and hand-off as spoonSkill.
    /// </summary>
    public void skill_cream()
    {
        if (isUseQP())
        {
            return;
        }
        if (Singleton<DataManager>.Instance.bplayGameSkill)
        {
            return;
        }
        if (PassLevel.isWinFlag)
            return;

        if (DataManager.bSkillIng)
        {
            return;
        }
        if (!DataManager.bClick)
        {
            return;
        }
        BaseUIAnimation.action.ClickButton(Skill5_Btn.gameObject);
        StartCoroutine(Call_skill_cream(DataManager.btnAnimationTime));
    }

    /// <summary>
    /// Same flow as Call_spoonSkill, for the brush.
    /// </summary>
    IEnumerator Call_skill_brush(float time)
    {
        yield return new WaitForSeconds(time);

        if (!CheckUseSkill())
        {
            yield break;
        }

        if (CheckSkillisNull(Put_SkillType.skill_brush))
        {
            SkillLevel.action.Createskill_brush();
        }
        else
        {
            Singleton<DataManager>.Instance.OpenBuySkillSwitchIconType = Put_SkillType.skill_brush;
            UI.Instance.OpenPanel(UIPanelType.BuySkill);
        }
    }

    /// <summary>
    /// Brush button; same checks and hand-off as spoonSkill.
    /// </summary>
    public void skill_brush()
    {
        if (isUseQP())
        {
            return;
        }
        if (Singleton<DataManager>.Instance.bplayGameSkill)
        {
            return;
        }
        if (DataManager.bSkillIng)
        {
            return;
        }
        if (PassLevel.isWinFlag)
            return;

        if (!DataManager.bClick)
        {
            return;
        }
        BaseUIAnimation.action.ClickButton(Skill3_Btn.gameObject);
        StartCoroutine(Call_skill_brush(DataManager.btnAnimationTime));
    }


    /// <summary>
    /// Undoes LiftCanvas for the given button: removes its override Canvas and the glow effect held
    /// in fx_propTmp, wherever that effect was spawned.
    /// </summary>
    public void RemoveCanvas(Put_SkillType _Put_SkillType)
    {
        if (_Put_SkillType == Put_SkillType.skill_spoon)
        {
            Canvas com = Skill1_Btn.transform.GetComponent<Canvas>();
            Destroy(com);
            Destroy(fx_propTmp);
        }
        else if (_Put_SkillType == Put_SkillType.skill_dropper)
        {
            Canvas com = Skill2_Btn.transform.GetComponent<Canvas>();
            Destroy(com);
            Destroy(fx_propTmp);
        }
        else if (_Put_SkillType == Put_SkillType.skill_brush)
        {
            Canvas com = Skill3_Btn.transform.GetComponent<Canvas>();
            Destroy(com);
            Destroy(fx_propTmp);
        }
        else if (_Put_SkillType == Put_SkillType.skill_xipai)
        {
            Canvas com = Skill4_Btn.transform.GetComponent<Canvas>();
            Destroy(com);
            Destroy(fx_propTmp);
        }
        else if (_Put_SkillType == Put_SkillType.skill_cream)
        {
            Canvas com = Skill5_Btn.transform.GetComponent<Canvas>();
            Destroy(com);
            Destroy(fx_propTmp);
        }
    }

    /// <summary>
    /// Raises one power-up button above overlays. It adds a Canvas with override sorting at order
    /// 101, one above the 100 that CloseSkill uses in panda mode, and spawns the fx_prop glow as
    /// the button's child.
    /// </summary>
    public void LiftCanvas(Put_SkillType _Put_SkillType)
    {
        Canvas com = null;
        if (_Put_SkillType == Put_SkillType.skill_spoon)
        {
            Skill1_Btn.AddComponent<Canvas>();
            com = Skill1_Btn.transform.GetComponent<Canvas>();

            fx_propTmp = Instantiate(fx_prop) as GameObject;
            fx_propTmp.transform.position = new Vector3(0, 0, 0);
            fx_propTmp.transform.SetParent(Skill1_Btn.transform, false);
        }
        else if (_Put_SkillType == Put_SkillType.skill_dropper)
        {
            Skill2_Btn.AddComponent<Canvas>();
            com = Skill2_Btn.transform.GetComponent<Canvas>();

            fx_propTmp = Instantiate(fx_prop) as GameObject;
            fx_propTmp.transform.position = new Vector3(0, 0, 0);
            fx_propTmp.transform.SetParent(Skill2_Btn.transform, false);
        }
        else if (_Put_SkillType == Put_SkillType.skill_brush)
        {
            Skill3_Btn.AddComponent<Canvas>();
            com = Skill3_Btn.transform.GetComponent<Canvas>();
            fx_propTmp = Instantiate(fx_prop) as GameObject;
            fx_propTmp.transform.position = new Vector3(0, 0, 0);
            fx_propTmp.transform.SetParent(Skill3_Btn.transform, false);
        }
        else if (_Put_SkillType == Put_SkillType.skill_xipai)
        {
            Skill4_Btn.AddComponent<Canvas>();
            com = Skill4_Btn.transform.GetComponent<Canvas>();

            fx_propTmp = Instantiate(fx_prop) as GameObject;
            fx_propTmp.transform.position = new Vector3(0, 0, 0);
            fx_propTmp.transform.SetParent(Skill4_Btn.transform, false);
        }
        else if (_Put_SkillType == Put_SkillType.skill_cream)
        {
            Skill5_Btn.AddComponent<Canvas>();
            com = Skill5_Btn.transform.GetComponent<Canvas>();

            fx_propTmp = Instantiate(fx_prop) as GameObject;
            fx_propTmp.transform.position = new Vector3(0, 0, 0);
            fx_propTmp.transform.SetParent(Skill5_Btn.transform, false);
        }
        com.overrideSorting = true;
        com.sortingOrder = 101;
    }

    //编辑器
    public void PlayLevelEditor()
    {
        // IsLoadLevel is set before the scene change, so it is already in place when the editor
        // scene loads.
        Singleton<DataManager>.Instance.IsLoadLevel = true;
        Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.LevelEditor);
    }

    /// <summary>
    /// Returns true when the player owns at least one of the given power-up (count above 0), and
    /// false otherwise or for unlisted types. The Call_ coroutines use it to choose between using
    /// the skill and opening BuySkill.
    /// </summary>
    public bool CheckSkillisNull(Put_SkillType sktype)
    {
        if (sktype == Put_SkillType.skill_spoon)
        {
            if (Singleton<UserManager>.Instance.getSkill_spoon(true) > 0)
            {
                return true;
            }
        }
        else if (sktype == Put_SkillType.skill_dropper)
        {
            if (Singleton<UserManager>.Instance.getSkill_dropper(true) > 0)
            {
                return true;
            }
        }
        else if (sktype == Put_SkillType.skill_brush)
        {
            if (Singleton<UserManager>.Instance.getSkill_brush(true) > 0)
            {
                return true;
            }
        }
        else if (sktype == Put_SkillType.skill_xipai)
        {
            if (Singleton<UserManager>.Instance.getSkill_xipai(true) > 0)
            {
                return true;
            }
        }
        else if (sktype == Put_SkillType.skill_cream)
        {
            if (Singleton<UserManager>.Instance.getSkill_cream(true) > 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Refreshes the count badge of one power-up through its SkilliNumber.Init.
    /// </summary>
    public void ResetSkillIcon(Put_SkillType sktype)
    {
        if (sktype == Put_SkillType.skill_spoon)
        {
            SkilliNumber _bao = Gskill_spoon.GetComponent<SkilliNumber>();
            _bao.Init();
        }
        else if (sktype == Put_SkillType.skill_dropper)
        {
            SkilliNumber _bao = Gskill_dropper.GetComponent<SkilliNumber>();
            _bao.Init();
        }
        else if (sktype == Put_SkillType.skill_brush)
        {
            SkilliNumber _bao = Gskill_brush.GetComponent<SkilliNumber>();
            _bao.Init();
        }
        else if (sktype == Put_SkillType.skill_xipai)
        {

            SkilliNumber _bao = Gskill_xipai.GetComponent<SkilliNumber>();
            _bao.Init();
        }
        else if (sktype == Put_SkillType.skill_cream)
        {
            SkilliNumber _bao = Gskill_cream.GetComponent<SkilliNumber>();
            _bao.Init();
        }
    }

    /// <summary>
    /// Refreshes all five badges; each badge object must carry a SkilliNumber component.
    /// </summary>
    public void ResetSkillIconAll()
    {
        SkilliNumber[] arr = new SkilliNumber[5];
        arr[0] = Gskill_spoon.GetComponent<SkilliNumber>();
        arr[1] = Gskill_dropper.GetComponent<SkilliNumber>();
        arr[2] = Gskill_brush.GetComponent<SkilliNumber>();
        arr[3] = Gskill_xipai.GetComponent<SkilliNumber>();
        arr[4] = Gskill_cream.GetComponent<SkilliNumber>();
        for (int i = 0; i < arr.Length; i++) {
            arr[i].Init();
        }
    }

    /// <summary>
    /// On resume from the background it starts PressPause to try to open the pause panel; going
    /// into the background only logs.
    /// </summary>
    void OnApplicationPause(bool isPause)
    {

        if (isPause)
        {
            Debug.Log("YC游戏暂停 一切停止");
        }
        else
        {

            StartCoroutine(PressPause());

            Debug.Log("YC游戏开始  万物生机");
        }

    }

    /// <summary>
    /// Does nothing if a buy-moves, buy-gold, ReadyGo, guide or pause panel is already up.
    /// Otherwise it retries Pause3 every 0.01 s until it succeeds or the counted time passes 2 s.
    /// The counter adds the nominal interval while each wait lasts at least one frame, so the real
    /// wait can be longer.
    /// </summary>
    IEnumerator PressPause()
    {
        if (LoseBuyStepPanel.panel || BuyGoldPanel.panel || ReadyGoPanel.panel || GuideUI.action || PausePanel.panel)
        {
            yield break;
        }
        float time = 0;
        float interval = 0.01f;
        while (true)
        {
            if (Pause3() || time > 2f)
            {
                yield break;
            }
            yield return new WaitForSeconds(interval);
            time += interval;
        }
    }

    /// <summary>
    /// Per-frame input: back-key handling first, then the panda icon tap.
    /// </summary>
    void Update()
    {
        // && binds tighter than ||, so Escape counts only on Android, while F works on every
        // platform.
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.F))
		{
            // On the win screen with its exit button showing, it closes the win UI and then still
            // goes on to the checks below.
            if (PassLevel.isWinFlag && PassLevel.action.ExitBtn.activeInHierarchy)
            {
                //winPanle 按钮点击
                PassLevel.action.OnWinUIClose();
            }
            // An open ReadBuy takes the key first, and nothing else runs this frame.
            if (ReadBuy.action != null) {
                ReadBuy.action.CloseUI(false);
                return;
            }


            // If any of these panels is open, the key calls UI.Instance.ClosePanel instead of
            // pausing.
            if (BuyGoldPanel.panel ||  LoveSalePanel.panel || ChallengePanel.panel || GameQuitPanel.panel
                || AwardCataloguePanel.panel || SettingPanel.panel || SettingPanel.panel
                || LotteryPanel.panel || BuyLivesPanel.panel || PlayPanel.panel || NoticePanel.panel || LoginPanel.panel
                || BuySkillPanel.panel || PausePanel.panel || HintPanel.panel || SpecialAwardsPanel.panel)
            {
                UI.Instance.ClosePanel();
                return;
            }

            // With no panel to close, it reports event 5 and tries Pause, whose own gates may
            // still refuse.
            GameController.Instance.upLevelDataForFirebase("5");
            Pause();
        }

        // The panda tap is checked only when a pandaSkill exists and its skill is ready.
        if (!pandaSkill.action) {
            return;
        }
        if (!pandaSkill.action.skillReady) {
            return;
        }

        if (Input.GetMouseButtonDown(0))
        {
            // Taps are resolved through CandySpawner's hit test. Only an object named
            // pandaSkilliCon toggles panda mode, and if the guide is waiting for that click, its
            // flag is cleared and the guide moves to its next step.
            GameObject touchObject = CandySpawner.spawn.CandyTouchChecker(Input.mousePosition);
            if (touchObject != null)
            {

                if ("pandaSkilliCon" == touchObject.name)
                {
                    action.OpenpandaSkill();
                    if (Guide.action && Guide.action.ClickPanda)
                    {
                        Guide.action.ClickPanda = false;
                        Guide.action.ActionNext();
                    }
                }
            }
        }
    }
}
