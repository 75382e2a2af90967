/*
 * Runs the in-level tools (spoon, cream, brush, shuffle and dropper). A Create method picks
 * put_SkillType and opens aiming mode. Update then follows the pointer over the board and
 * highlights the cells the tool would hit. Releasing over an eligible candy calls KillCandy, which
 * spends one use and plays that tool's effect through Spine callbacks, coroutines and
 * EffectSpawner. The spoon, cream, brush and dropper flows clear DataManager.bSkillIng in their
 * last step. Pressing an object whose name carries the current tool's label leaves the mode after
 * the button animation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Spine;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using Event = Spine.Event;

public class SkillLevel : MonoBehaviour
{
    /// <summary>
    /// World point of the last dropper click, saved in KillCandy and used by DropperFlyCandy as the
    /// start point of every particle it launches.
    /// </summary>
    public Vector3 oldSkillClick = new Vector3(0, 0, 0);

    /// <summary>
    /// Awake sets this to the latest instance, so a second instance would replace the first;
    /// Call_CloseSKill goes through it.
    /// </summary>
    public static SkillLevel action;
    /// <summary>
    /// Update ignores the board unless this is set; OpenSkill sets it and CloseSkill clears it.
    /// </summary>
    public bool bskill_spoon; //bskill_spoon == false 可以开始使用另一个道具，bskill_spoon == true 时不能使用
    public bool _bskill_spoon;
    public bool bskill_spoon_;
    /// <summary>
    /// Set by OpenSkill and cleared by CloseSkill, by a target rejected in KillCandy, and at the
    /// end of the spoon, cream and dropper flows.
    /// </summary>
    public bool bskill_spoon_Switch;

    public GameObject skill_spoon;
    public GameObject skill_cream;
    public GameObject skill_dropper;
    public GameObject skill_brush;
    public GameObject par_skill_spoon;
    public GameObject par_skill_dropper;
    public GameObject par_jam;
    public GameObject Brush_Trailler;

    /// <summary>
    /// The tool chosen by the last Create call; it picks the highlight shape in ShowSkillTip and
    /// HideSkillTip, the name label in _CloseSKill and the branch in KillCandy.
    /// </summary>
    private Put_SkillType put_SkillType;

    /// <summary>
    /// Holds the tool object spawned most recently, whatever its type: the spoon, cream or dropper
    /// animation, or the first brush in KillCandy_Cross. DropperFlyCandy destroys it at its end.
    /// </summary>
    private GameObject _skill_spoon;

    private GameObject Pointer;

    /// <summary>
    /// Set only once a valid candy has been highlighted during a hold; the release branch in Update
    /// acts only while it is true.
    /// </summary>
    private bool ClickMouse;

    /// <summary>
    /// The candy whose tip is shown now, kept so its tip can be hidden when the pointer moves to
    /// another cell or off the board.
    /// </summary>
    private CandyObj LastSelectCandy;
    /// <summary>
    /// The object under the pointer at the last valid hover, or null after the pointer left valid
    /// targets; on release it decides between using the tool and clearing all highlights.
    /// </summary>
    private GameObject ClickGameObj;


    public void candy2()
    {
    }


    private void Awake()
    {
        action = this;
    }

    private void Start()
    {
    }

    /// <summary>
    /// Hides the object's MeshRenderer and shows it again after time seconds, or after one frame
    /// when time is 0; the spoon uses it to stay hidden for the first 0.1 s of its animation.
    /// </summary>
    private IEnumerator WaitTime(GameObject OB, float time = 0)
    {
        var meshRenderer = OB.GetComponent<MeshRenderer>();
        meshRenderer.enabled = false;
        if (time == 0)
        {
            yield return null;
        }
        else
        {
            yield return new WaitForSeconds(time);
        }
        meshRenderer.enabled = true;
    }

    // Update is called once per frame
    private void Update()
    {
        // While any UI panel is open the board takes no input at all.
        if (UI.Instance.GetUICount() > 0)
        {
            return;
        }

        if (bskill_spoon)
        {
            if (Input.GetMouseButtonDown(0)) //按下鼠标
            {
                // A press first checks whether the tool's own button was hit, which leaves the
                // mode; see _CloseSKill.
                Pointer = CandySpawner.spawn.CandyTouchChecker(Input.mousePosition);
                if (Pointer == null) return;
                _CloseSKill(Pointer.name);
            }

            //移动鼠标显示道具范围
            if (Input.GetMouseButton(0))
            {
                // During a hold the target is checked again every frame. Each rejection hides the
                // last tip and clears ClickGameObj, so a later release only clears highlights.
                Pointer = CandySpawner.spawn.CandyTouchChecker(Input.mousePosition);
                if (Pointer == null)
                {
                    if (LastSelectCandy != null) HideSkillTip(LastSelectCandy);
                    ClickGameObj = null;
                    return;
                }

                var candyOb = Pointer.GetComponent<CandyObj>();
                if (candyOb == null) //确实点击到物体
                {
                    if (LastSelectCandy != null) HideSkillTip(LastSelectCandy);
                    ClickGameObj = null;
                    return;
                }

                // Only objects whose data row has move set to Y count as candies.
                if (Singleton<DataManager>.Instance.dDataGameObj[candyOb.candy.Key]["move"] != "Y") //确认是糖果
                {
                    ClickGameObj = null;
                    if (LastSelectCandy != null) HideSkillTip(LastSelectCandy);
                    return;
                }

                // Type codes 47 to 52 fold onto 1 to 6, so 49 becomes 3. Codes above 11, and code
                // 7, are then refused, which leaves 1 to 6 and 8 to 11. KillCandy applies the same
                // filter again.
                var num = int.Parse(Singleton<DataManager>.Instance.dDataGameObj[candyOb.candy.Key]["type"]);
                if (num >= 47 && num <= 52)
                {
                    num -= 46;
                }

                if (num > 11 || num == 7)
                {
                    ClickGameObj = null;
                    if (LastSelectCandy != null) HideSkillTip(LastSelectCandy);
                    return;
                }

                // A cell covered by a top object keyed T, T2, X1 or X2 is skipped without touching
                // the selection, so the previous tip and ClickGameObj stay as they were.
                if (TopSpawner.spawn.TopObjArray[(int)candyOb.candy.Position.x, (int)candyOb.candy.Position.y] &&
                    TopSpawner.spawn.TopObjArray[(int)candyOb.candy.Position.x, (int)candyOb.candy.Position.y]
                        .top.Key ==
                    "T")
                {
                    return;
                }

                if (TopSpawner.spawn.TopObjArray[(int)candyOb.candy.Position.x, (int)candyOb.candy.Position.y] &&
                    TopSpawner.spawn.TopObjArray[(int)candyOb.candy.Position.x, (int)candyOb.candy.Position.y]
                        .top.Key ==
                    "T2")
                {
                    return;
                }

                if (TopSpawner.spawn.TopObjArray[(int)candyOb.candy.Position.x, (int)candyOb.candy.Position.y] &&
                    TopSpawner.spawn.TopObjArray[(int)candyOb.candy.Position.x, (int)candyOb.candy.Position.y]
                        .top.Key ==
                    "X1")
                {
                    return;
                }

                if (TopSpawner.spawn.TopObjArray[(int)candyOb.candy.Position.x, (int)candyOb.candy.Position.y] &&
                    TopSpawner.spawn.TopObjArray[(int)candyOb.candy.Position.x, (int)candyOb.candy.Position.y]
                        .top.Key ==
                    "X2")
                {
                    return;
                }

                // Moving to a new candy hides the old tip before the new one is shown.
                if (LastSelectCandy != null && LastSelectCandy != candyOb)
                {
                    HideSkillTip(LastSelectCandy);
                }

                ClickGameObj = Pointer;
                LastSelectCandy = candyOb;
                ShowSkillTip(LastSelectCandy);
                ClickMouse = true;
            }

            // The tool is used on the object under the pointer at release, not on ClickGameObj,
            // which only records that the last hover was valid; KillCandy checks that object's
            // type again.
            if (ClickMouse && (Input.GetMouseButtonUp(0) && bskill_spoon))
            {
                ClickMouse = false;
                if (ClickGameObj != null)
                {
                    //看看在哪个物体上关闭鼠标
                    ClickGameObj = null;
                    Pointer = CandySpawner.spawn.CandyTouchChecker(Input.mousePosition);
                    if (Pointer == null) return;
                    KillCandy(Pointer);
                }
                else
                {
                    // A release after leaving all valid targets clears every highlight and keeps
                    // the mode open.
                    HideAllSkillBg();
                }
            }
        }
    }

    /// <summary>
    /// The spoon marks only the candy itself, the brush its whole row and column, and the dropper
    /// every candy of the same colour; cream and shuffle show nothing.
    /// </summary>
    public void ShowSkillTip(CandyObj obj)
    {
        if (put_SkillType == Put_SkillType.skill_spoon)
        {
            obj.ShowTips();
        }

        if (put_SkillType == Put_SkillType.skill_brush)
        {
            ShowBrush((int)obj.candy.Position.x, (int)obj.candy.Position.y);
        }

        if (put_SkillType == Put_SkillType.skill_dropper)
        {
            ShowDropper(obj);
        }
    }

    /// <summary>
    /// Mirrors ShowSkillTip, calling the same helpers with their show flag turned off.
    /// </summary>
    public void HideSkillTip(CandyObj obj)
    {
        if (put_SkillType == Put_SkillType.skill_spoon)
        {
            obj.HideTips();
        }

        if (put_SkillType == Put_SkillType.skill_brush)
        {
            ShowBrush((int)obj.candy.Position.x, (int)obj.candy.Position.y, false);
        }

        if (put_SkillType == Put_SkillType.skill_dropper)
        {
            ShowDropper(obj, false);
        }
    }

    /// <summary>
    /// Clears the cell highlight on every occupied cell of the visible grid. The first array index
    /// runs below the grid height and the second below its width.
    /// </summary>
    public void HideAllSkillBg()
    {
        for (var j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.width; j++)
        {
            for (var i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.height; i++)
            {
                if (!CandySpawner.spawn.CandyObjArray[i, j]) continue;
                var candyObj = CandySpawner.spawn.CandyObjArray[i, j];
                if (candyObj)
                    candyObj.HideCellTips();
            }
        }
    }

    /// <summary>
    /// Highlights every candy whose key equals the target's key or is its pair, or with bShow false
    /// removes the highlight. A plain key A to F pairs with the same letter plus _B in both
    /// directions, so target A also marks A_B. Candies with CandyType above 6 are skipped even when
    /// the key matches. DropperFlyCandy chooses its targets with the same rule.
    /// </summary>
    public void ShowDropper(CandyObj obj, bool bShow = true)
    {
        for (var j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.width; j++)
        {
            for (var i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.height; i++)
            {
                var mObj_ = CandySpawner.spawn.CandyObjArray[i, j];
                if (!mObj_) continue;
                if (mObj_.candy.Key == obj.candy.Key ||
                    obj.candy.Key == "A_B" && mObj_.candy.Key == "A" ||
                    obj.candy.Key == "B_B" && mObj_.candy.Key == "B" ||
                    obj.candy.Key == "C_B" && mObj_.candy.Key == "C" ||
                    obj.candy.Key == "D_B" && mObj_.candy.Key == "D" ||
                    obj.candy.Key == "E_B" && mObj_.candy.Key == "E" ||
                    obj.candy.Key == "F_B" && mObj_.candy.Key == "F" ||
                    obj.candy.Key == "A" && mObj_.candy.Key == "A_B" ||
                    obj.candy.Key == "B" && mObj_.candy.Key == "B_B" ||
                    obj.candy.Key == "C" && mObj_.candy.Key == "C_B" ||
                    obj.candy.Key == "D" && mObj_.candy.Key == "D_B" ||
                    obj.candy.Key == "E" && mObj_.candy.Key == "E_B" ||
                    (obj.candy.Key == "F" && mObj_.candy.Key == "F_B"))
                {
                    if (mObj_.candy.CandyType > 6)
                    {
                        continue;
                    }

                    if (bShow)
                    {
                        mObj_.ShowCellTips();
                    }
                    else
                    {
                        mObj_.HideCellTips();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Marks every occupied cell of line x (second index below the width) and line y (first index
    /// below the height), the cross the brush clears. Cells keyed FM or QP are always unmarked, and
    /// with bshow false every cell of the cross is unmarked.
    /// </summary>
    private void ShowBrush(int x, int y, bool bshow = true)
    {
        for (var i = 0; i <= Singleton<LevelManager>.Instance.GribVisibleSize.width - 1; i++)
        {
            var mObj_ = CandySpawner.spawn.CandyObjArray[x, i];
            if (mObj_)
                if (bshow && mObj_.candy.Key != "FM" && mObj_.candy.Key != "QP")
                    mObj_.ShowCellTips();
                else
                    mObj_.HideCellTips();
        }

        for (var i = 0; i <= Singleton<LevelManager>.Instance.GribVisibleSize.height - 1; i++)
        {
            var mObj_ = CandySpawner.spawn.CandyObjArray[i, y];
            if (mObj_)
                if (bshow && mObj_.candy.Key != "FM" && mObj_.candy.Key != "QP")
                    mObj_.ShowCellTips();
                else
                    mObj_.HideCellTips();
        }
    }

    /// <summary>
    /// 点击空白位置关闭技能
    /// </summary>
    /// <param name="name"></param>
    public void _CloseSKill(string name)
    {
        // Each tool maps to a piece of its button object's name. If the pressed object's name
        // contains the piece for the current tool, the mode is left. A type outside these five
        // leaves the label empty, and the method then does nothing.
        var nameLable = string.Empty;
        if (put_SkillType == Put_SkillType.skill_spoon)
        {
            nameLable = "poon";
        }
        else if (put_SkillType == Put_SkillType.skill_dropper)
        {
            nameLable = "opper";
        }
        else if (put_SkillType == Put_SkillType.skill_brush)
        {
            nameLable = "rush";
        }
        else if (put_SkillType == Put_SkillType.skill_xipai)
        {
            nameLable = "xipai";
        }
        else if (put_SkillType == Put_SkillType.skill_cream)
        {
            nameLable = "cream";
        }


        if (name.LastIndexOf(nameLable) >= 0 && nameLable != string.Empty)
        {
            if (LastSelectCandy != null) HideSkillTip(LastSelectCandy);
            if (nameLable == "poon")
            {
                // When DataManager.bClick is false the tip is already hidden, but the mode stays
                // open and no close is scheduled.
                if (!DataManager.bClick)
                    return; //点击 按钮
                BaseUIAnimation.action.ClickButton(GamePanelUI.action.Skill1_Btn.gameObject);
            }
            else if (nameLable == "opper")
            {
                if (!DataManager.bClick)
                    return; //点击 按钮
                BaseUIAnimation.action.ClickButton(GamePanelUI.action.Skill2_Btn.gameObject);
            }
            else if (nameLable == "rush")
            {
                if (!DataManager.bClick)
                    return; //点击 按钮
                BaseUIAnimation.action.ClickButton(GamePanelUI.action.Skill3_Btn.gameObject);
            }
            else if (nameLable == "xipai")
            {
                if (!DataManager.bClick)
                    return; //点击 按钮
                BaseUIAnimation.action.ClickButton(GamePanelUI.action.Skill4_Btn.gameObject);
            }
            else if (nameLable == "cream")
            {
                if (!DataManager.bClick)
                    return; //点击 按钮
                BaseUIAnimation.action.ClickButton(GamePanelUI.action.Skill5_Btn.gameObject);
            }

            // The close waits DataManager.btnAnimationTime, so the button press animation plays
            // first.
            StartCoroutine(Call_CloseSKill(DataManager.btnAnimationTime));
        }
    }

    /// <summary>
    /// Calls CloseSkill through the static instance once the delay has passed.
    /// </summary>
    IEnumerator Call_CloseSKill(float time)
    {
        yield return new WaitForSeconds(time);
        action.CloseSkill();
    }
    /// <summary>
    /// spoon  刮刮乐
    /// </summary>
    /// <param name="CandyObj"></param>
    public void KillCandy(GameObject CandyObj)
    {
        // Uses the current tool on the object under the pointer. A use is spent (DelSkillConut)
        // only after the type filters pass; a refused object clears bskill_spoon_Switch and
        // returns with the mode still open.
        if (CandyObj) //物体类型
        {
            var _candy = CandyObj.GetComponent<global::CandyObj>();
            if (_candy == null) return;
            // Folds type codes the same way as Update does: 47 to 52 become 1 to 6, and codes
            // above 11, and code 7, are refused.
            int num = int.Parse(Singleton<DataManager>.Instance.dDataGameObj[_candy.candy.Key]["type"]);
            if (num >= 47 && num <= 52)
            {
                num -= 46;
            }

            if (num > 11 || num == 7)
            {
                CandyObj = null;
                bskill_spoon_Switch = false;
                return;
            }

            //过滤掉不能点击的物体
            if (put_SkillType == Put_SkillType.skill_dropper || put_SkillType == Put_SkillType.skill_cream)
            {
                if (num > 7)
                {
                    CandyObj = null;
                    bskill_spoon_Switch = false;
                    return;
                }
            }


            // Spoon: the tool appears one unit above the pointer at z -4 and the mode closes at
            // once. The candy is destroyed only when the animation fires its use event.
            if (put_SkillType == Put_SkillType.skill_spoon) //skill_spoon
            {
                Singleton<DataManager>.Instance.GAEvent("Level:BuySpoon:Level_" + DataManager.iSelectNowLv);
                DataManager.bSkillIng = true;
                DelSkillConut(put_SkillType);
                _skill_spoon = Instantiate(skill_spoon);
                _skill_spoon.transform.SetParent(transform, false);
                var p3 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                _skill_spoon.transform.localPosition = new Vector3(p3.x, p3.y + 1f, -4f);
                CloseSkill();
                var skel = _skill_spoon.GetComponent<SkeletonAnimation>();
                skel.Initialize(true);
                // Keeps the spoon's mesh hidden for the first 0.1 s of its animation.
                StartCoroutine(WaitTime(_skill_spoon, 0.1f));
                skel.state.SetAnimation(0, "use", false);
                // On the use event the aimed candy scores iCandyBase, gets Destroy_Drop_Time 2 and
                // is destroyed. This handler and the End handler below both reset the flags.
                skel.state.Event += delegate (Spine.AnimationState state, int trackIndex, Event e)
                {
                    if (e.Data.Name == "use")
                    {
                        Singleton<DataManager>.Instance.SetChallenge("useskill", 1);
                        SoundController.Sound.playNow("item_spoon");
                        var _par_skill_spoon = Instantiate(par_skill_spoon);
                        _par_skill_spoon.transform.SetParent(transform, false);
                        _par_skill_spoon.transform.position = new Vector3(_candy.transform.position.x, _candy.transform.position.y, 0);
                        Destroy(_par_skill_spoon, 2f);
                        EffectSpawner.spawn.CreateScoreBubble((int)_candy.candy.Position.x, (int)_candy.candy.Position.y,
                                Singleton<CalcScore>.Instance.iCandyBase, _candy.candy.CandyType);

                        _candy.candy.Destroy_Drop_Time = 2;
                        _candy.Destroy();
                        bskill_spoon_Switch = false;
                        DataManager.bSkillIng = false;
                    }
                };

                // Removes the spoon object when its animation track ends.
                skel.state.End += delegate (Spine.AnimationState state, int trackIndex)
                {
                    Destroy(_skill_spoon);
                    bskill_spoon_Switch = false;
                    DataManager.bSkillIng = false;
                };
            }
            else if (put_SkillType == Put_SkillType.skill_cream) //skill_cream
            {
                // Cream: the candy is not destroyed. When the animation ends it becomes a random
                // special from GetRSkill, and bSkillIng stays set for 2 s more through
                // IESkillOver.
                Singleton<DataManager>.Instance.GAEvent("Level:BuyPaint:Level_" + DataManager.iSelectNowLv);
                DataManager.bSkillIng = true;
                DelSkillConut(put_SkillType);
                _skill_spoon = Instantiate(skill_cream);
                _skill_spoon.transform.SetParent(transform, false);
                var p3 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                _skill_spoon.transform.localPosition = new Vector3(p3.x, p3.y + 0.8f, -4f);
                CloseSkill();
                var skel = _skill_spoon.GetComponent<SkeletonAnimation>();
                skel.Initialize(true);
                skel.state.SetAnimation(0, "use", false);
                SoundController.Sound.playNow("item_spray");
                skel.state.End += delegate (Spine.AnimationState state, int trackIndex)
                {
                    var _par_skill_spoon = Instantiate(par_skill_spoon);
                    _par_skill_spoon.transform.SetParent(transform, false);
                    _par_skill_spoon.transform.position = new Vector3(_candy.transform.position.x, _candy.transform.position.y, 0);
                    Destroy(_par_skill_spoon, 2f);
                    _candy.ChangeToSkill_daoju(GetRSkill());

                    // Both tweens start together, but the second has a 0.3 s delay, so the candy
                    // grows to 1.2 for 0.3 s and then returns to scale 1.
                    _candy.gameObject.transform.DOScale(1.2f, 0.3f);
                    _candy.gameObject.transform.DOScale(1f, 0.3f).SetDelay(0.3f);

                    Destroy(_skill_spoon);
                    bskill_spoon_Switch = false;
                    StartCoroutine(IESkillOver());
                };
            }
            else if (put_SkillType == Put_SkillType.skill_brush) //skill_brush
            {
                // Brush: KillCandy_Cross spawns the brush objects and starts the timed clears.
                Singleton<DataManager>.Instance.GAEvent("Level:BuyBrush:Level_" + DataManager.iSelectNowLv);
                DataManager.bSkillIng = true;
                DelSkillConut(put_SkillType);
                KillCandy_Cross((int)_candy.candy.Position.x, (int)_candy.candy.Position.y);
                CloseSkill();
            }
            else if (put_SkillType == Put_SkillType.skill_xipai) //skill_xipai
            {
                // Shuffle still needs a valid candy under the pointer, because the filters above
                // run first; it then calls PassLevel's StartCheckStalemate with false.
                Singleton<DataManager>.Instance.GAEvent("Level:BuyRefresh:Level_" + DataManager.iSelectNowLv);
                DataManager.bSkillIng = true;
                DelSkillConut(put_SkillType);
                PassLevel.action.StartCheckStalemate(false);
                CloseSkill();
            }
            else if (put_SkillType == Put_SkillType.skill_dropper) //skill_dropper
            {
                // Dropper: the click point goes into oldSkillClick before the tool spawns. On the
                // use event EffectSpawner gets the aimed candy and all highlights are cleared;
                // bSkillIng and bskill_spoon_Switch are reset at the end of DropperFlyCandy.
                Singleton<DataManager>.Instance.GAEvent("Level:BuyDropper:Level_" + DataManager.iSelectNowLv);
                DataManager.bSkillIng = true;
                DelSkillConut(put_SkillType);
                _skill_spoon = Instantiate(skill_dropper);
                _skill_spoon.transform.SetParent(transform, false);
                var _p3 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                oldSkillClick = _p3;
                _skill_spoon.transform.localPosition = new Vector3(_p3.x, _p3.y + 0.8f, -4f);
                CloseSkill();
                var skel = _skill_spoon.GetComponent<SkeletonAnimation>();
                skel.Initialize(true);
                skel.state.SetAnimation(0, "use", false);
                SoundController.Sound.playNow("item_straw");
                skel.state.Event += delegate (Spine.AnimationState state, int trackIndex, Event e)
                {
                    if (e.Data.Name == "use")
                    {
                        EffectSpawner.spawn.Createskill_dropper(_candy); //飞过去
                        HideAllSkillBg();
                    }
                };
                skel.state.End += delegate (Spine.AnimationState state, int trackIndex)
                {
                };
            }
        }
    }


    /// <summary>
    /// Clears bSkillIng 2 s after the cream effect has finished.
    /// </summary>
    private IEnumerator IESkillOver()
    {
        yield return new WaitForSeconds(2f);
        DataManager.bSkillIng = false;
    }

    /// <summary>
    /// 得到一个随机类型
    /// </summary>
    /// <returns></returns>
    public SkillType GetRSkill()
    {
        // Unity's integer Range leaves out its max, so r runs from 1 to 99: 24 values give H, 25
        // give V, 30 give L and 20 give T.
        var r = UnityEngine.Random.Range(1, 100);
        if (r < 25)
        {
            return SkillType.H_SKILL;
        }
        else if (r < 50)
        {
            return SkillType.V_SKILL;
        }
        else if (r < 80)
        {
            return SkillType.L_SKILL;
        }
        else
        {
            return SkillType.T_SKILL;
        }
    }

    /// <summary>
    /// Spends one use of the given tool through UserManager, refreshes its icon and sets the sound
    /// controller's bdoubleHit to 0.
    /// </summary>
    public void DelSkillConut(Put_SkillType put_SkillType)
    {
        //减少道具数量
        Singleton<UserManager>.Instance.DelSkillConut(put_SkillType);
        GamePanelUI.action.ResetSkillIcon(put_SkillType);

        SoundController.Sound.bdoubleHit = 0;
    }

    /// <summary>
    /// Dropper payoff: a particle flies from oldSkillClick along an arc to each matching candy,
    /// 0.03 s apart, and the aimed candy is destroyed at the end.
    /// </summary>
    public IEnumerator DropperFlyCandy(CandyObj candy)
    {
        // A PDB barrier under the aimed candy is passed to every flight as mislaying.
        var mislaying = false;
        if (GribSpawner.spawn.BarrierArray[(int)candy.candy.Position.x, (int)candy.candy.Position.y] != null)
        {
            if (GribSpawner.spawn.BarrierArray[(int)candy.candy.Position.x, (int)candy.candy.Position.y].barrier.Key ==
                "PDB")
            {
                mislaying = true;
            }
        }

        var key = candy.candy.Key;
        int imergeScore = 0;
        for (var col = 0; col < Singleton<LevelManager>.Instance.GribVisibleSize.width; col++)
        {
            for (var row = 0; row < Singleton<LevelManager>.Instance.GribVisibleSize.height; row++)
            {
                var mObj_ = CandySpawner.spawn.CandyObjArray[row, col];
                if (!mObj_) continue;
                // Uses the same pairing as ShowDropper. The aimed cell itself and candies with
                // CandyType above 6 get no particle.
                if (mObj_.candy.Key == key ||
                    key == "A_B" && mObj_.candy.Key == "A" ||
                    key == "B_B" && mObj_.candy.Key == "B" ||
                    key == "C_B" && mObj_.candy.Key == "C" ||
                    key == "D_B" && mObj_.candy.Key == "D" ||
                    key == "E_B" && mObj_.candy.Key == "E" ||
                    key == "F_B" && mObj_.candy.Key == "F" ||
                    key == "A" && mObj_.candy.Key == "A_B" ||
                    key == "B" && mObj_.candy.Key == "B_B" ||
                    key == "C" && mObj_.candy.Key == "C_B" ||
                    key == "D" && mObj_.candy.Key == "D_B" ||
                    key == "E" && mObj_.candy.Key == "E_B" ||
                    (key == "F" && mObj_.candy.Key == "F_B"))
                {
                    if (mObj_.candy.CandyType > 6)
                    {
                        continue;
                    }

                    if (candy.candy.Position.x == mObj_.candy.Position.x &&
                        candy.candy.Position.y == mObj_.candy.Position.y)
                    {
                        continue;
                    }
                    // The wait comes before each launch, so with 5 targets the first leaves after
                    // 0.03 s and the last after about 0.15 s.
                    yield return new WaitForSeconds(.03f);
                    var pos = new Vector3(mObj_.transform.position.x, mObj_.transform.position.y, 0);
                    var _par_skill_dropper = Instantiate(par_skill_dropper);
                    _par_skill_dropper.transform.SetParent(transform, false);
                    var Skill_droperScript = _par_skill_dropper.GetComponent<Skill_droper>();
                    Skill_droperScript.SetStyle(mObj_.candy.CandyType);
                    _par_skill_dropper.transform.position = new Vector3(oldSkillClick.x, oldSkillClick.y, 0);
                    //抛物线计算
                    var CenterPos = GetCenterPost(_par_skill_dropper.transform.position, pos, 2, true);
                    var waypoints = new[] { _par_skill_dropper.transform.position, CenterPos, pos };
                    EffectSpawner.spawn.Skill_dropperFly(_par_skill_dropper, waypoints, mObj_, pos, mislaying);
                    // Each target adds iCandyBase, so 5 targets show 5 × iCandyBase in the bubble
                    // over the aimed cell.
                    imergeScore += Singleton<CalcScore>.Instance.iCandyBase;
                }
            }
        }
        EffectSpawner.spawn.CreateScoreBubble((int)candy.candy.Position.x, (int)candy.candy.Position.y, imergeScore, candy.candy.CandyType);
        // Removes the tool object made in KillCandy. Then, after 0.5 s, the aimed candy is
        // destroyed and the flags are reset.
        Destroy(_skill_spoon);
        yield return new WaitForSeconds(.5f);
        candy.candy.Destroy_Drop_Time = 2;
        candy.Destroy();
        bskill_spoon_Switch = false;
        DataManager.bSkillIng = false;
    }

    /// <summary>
    /// Spawns a jam particle on the candy, styled by its CandyType and removed after 2 s.
    /// </summary>
    public void Createpar_jam(CandyObj candyObj)
    {
        var _par_jam = Instantiate(par_jam);
        _par_jam.transform.SetParent(transform, false);
        var skill_par_jamScript = _par_jam.GetComponent<skill_par_jam>();
        skill_par_jamScript.SetStyle(candyObj.candy.CandyType);
        _par_jam.transform.position = candyObj.transform.position;
        Destroy(_par_jam, 2f);
    }

    /// <summary>
    /// Returns a control point for a curve: the midpoint of Start and End moved sideways by half
    /// the segment divided by r. The passed r and _bOrientation are replaced: r by a random 2 to 9,
    /// and orientation by true when n is 11 to 14. With Start (0,0), End (4,2), r 2 and orientation
    /// false: midpoint (2,1), half vector (2,1), offset (-0.5,1), result (2.5,0). Orientation true
    /// gives (1.5,2), on the other side.
    /// </summary>
    public Vector3 GetCenterPost(Vector3 Start, Vector3 End, int r, bool _bOrientation)
    {
        //_bOrientation 是否需要交换X,Y
        r = UnityEngine.Random.Range(2, 10);
        var n = 0;
        n = UnityEngine.Random.Range(5, 15);
        if (n > 10)
        {
            _bOrientation = true;
        }
        else
        {
            _bOrientation = false;
        }

        float X = 0, Y = 0;
        var startX = (Start.x + End.x) / 2;
        var startY = (Start.y + End.y) / 2;
        X = startX - Start.x;
        Y = startY - Start.y;
        float O = 0;
        O = X;
        if (_bOrientation)
        {
            X = Y / r;
            Y = -O / r;
        }
        else
        {
            X = -Y / r;
            Y = O / r;
        }

        X = startX - X;
        Y = startY - Y;
        return new Vector3(X, Y, 0);
    }

    /// <summary>
    /// Starts the brush: finds where line x and line y end, spawns two brush objects with trails,
    /// and starts the row and column clears, which both begin after 0.8 s.
    /// </summary>
    public void KillCandy_Cross(int x, int y)
    {
        var mislaying = false;
        if (GribSpawner.spawn.BarrierArray[x, y] != null &&
            GribSpawner.spawn.BarrierArray[x, y].barrier.Key == "PDB") mislaying = true;
        var top = Vector2.zero;
        var bottom = Vector2.zero;
        var right = Vector2.zero;
        var left = Vector2.zero;
        // top is the first occupied cell of line x and right is its last. bottom is the last
        // occupied cell of line y and left is its first. A line with no candy leaves its vector at
        // zero.
        for (var i = 0; i <= Singleton<LevelManager>.Instance.GribVisibleSize.width - 1; i++)
        {
            var mObj_ = CandySpawner.spawn.CandyObjArray[x, i];
            if (mObj_)
            {
                top = mObj_.transform.position;
                break;
            }
        }

        for (var i = Singleton<LevelManager>.Instance.GribVisibleSize.height - 1; i >= 0; i--)
        {
            var mObj_ = CandySpawner.spawn.CandyObjArray[i, y];
            if (mObj_)
            {
                bottom = mObj_.transform.position;
                break;
            }
        }

        for (var i = Singleton<LevelManager>.Instance.GribVisibleSize.width - 1; i >= 0; i--)
        {
            var mObj_ = CandySpawner.spawn.CandyObjArray[x, i];
            if (mObj_)
            {
                right = mObj_.transform.position;
                break;
            }
        }

        for (var i = 0; i <= Singleton<LevelManager>.Instance.GribVisibleSize.height - 1; i++)
        {
            var mObj_ = CandySpawner.spawn.CandyObjArray[i, y];
            if (mObj_)
            {
                left = mObj_.transform.position;
                break;
            }
        }

        _skill_spoon = Instantiate(skill_brush);
        _skill_spoon.transform.SetParent(transform, false);
        // One brush starts 0.76 to the left of the first cell of line x, the other 0.76 above the
        // last cell of line y. EffectSpawner moves them towards right plus 0.76 on x and bottom
        // minus 0.76 on y.
        _skill_spoon.transform.position = top + new Vector2(-.76f, 0);
        var skill_brushCol = Instantiate(skill_brush);
        skill_brushCol.transform.SetParent(transform, false);
        skill_brushCol.transform.position = bottom + new Vector2(0, .76f);

        var GameObjCol_Trailler = Instantiate(Brush_Trailler); //刷子拖尾
        GameObjCol_Trailler.transform.SetParent(skill_brushCol.transform, false);
        GameObjCol_Trailler.transform.localPosition = new Vector3(0, 0, -5);
        var GameObjRow_Trailler = Instantiate(Brush_Trailler); //刷子拖尾
        GameObjRow_Trailler.transform.SetParent(_skill_spoon.transform, false);
        GameObjRow_Trailler.transform.localPosition = new Vector3(0, 0, -5);

        // Trails stay off for the first 0.5 s.
        StartCoroutine(_enabled_Brush_Trailler(GameObjCol_Trailler, GameObjRow_Trailler));

        StartCoroutine(RowBrushCandy(x, y, mislaying));
        StartCoroutine(ColBrushCandy(x, y, mislaying));


        right += new Vector2(.76f, 0);
        bottom += new Vector2(0, -.76f);
        EffectSpawner.spawn.CreateSkill_brush(_skill_spoon, skill_brushCol, _skill_spoon.transform.position,
            skill_brushCol.transform.position, right, bottom);
        HideAllSkillBg();
    }


    private IEnumerator _enabled_Brush_Trailler(GameObject brush_Trailler, GameObject brush_Trailler01)
    {
        brush_Trailler.GetComponent<TrailRenderer>().enabled = false;
        brush_Trailler01.GetComponent<TrailRenderer>().enabled = false;
        yield return new WaitForSeconds(.5f);
        brush_Trailler.GetComponent<TrailRenderer>().enabled = true;
        brush_Trailler01.GetComponent<TrailRenderer>().enabled = true;
    }

    /// <summary>
    /// Clears line x (second index below the width). GDFSQ cells are left alone. Cells bgs1 to
    /// bgs10 are not destroyed, but lose a bgdj1 to bgdj3 top through RemoveTopBySuo. Every other
    /// candy is destroyed with a staggered RemoveIndex of 0, 2.5, 5 and so on, and adds iCandyBase.
    /// </summary>
    public IEnumerator ColBrushCandy(int x, int y, bool mislaying = false)
    {
        yield return new WaitForSeconds(.8f);
        int imergeScore = 0;
        var index = 0;
        for (var i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.width; i++)
        {
            var mObj_ = CandySpawner.spawn.CandyObjArray[x, i];
            if (!mObj_) continue;
            if (mObj_.candy.Key == "GDFSQ")
            {
            }
            else if (mObj_.candy.Key == "bgs1"
                     || mObj_.candy.Key == "bgs2"
                     || mObj_.candy.Key == "bgs3"
                     || mObj_.candy.Key == "bgs4"
                     || mObj_.candy.Key == "bgs5"
                     || mObj_.candy.Key == "bgs6"
                     || mObj_.candy.Key == "bgs7"
                     || mObj_.candy.Key == "bgs8"
                     || mObj_.candy.Key == "bgs9"
                     || mObj_.candy.Key == "bgs10")
            {
                if (TopSpawner.spawn.TopObjArray[x, i])
                {
                    var _topObj = TopSpawner.spawn.TopObjArray[x, i];
                    if (_topObj.top.Key == "bgdj1" || _topObj.top.Key == "bgdj2" || _topObj.top.Key == "bgdj3")
                    {
                        _topObj.RemoveTopBySuo();
                    }
                }
            }
            else
            {
                if (mislaying)
                {
                    mObj_.candy.islaying = true;
                }

                mObj_.candy.RemoveIndex = index * 2.5f;
                mObj_.HideCellTips();
                mObj_.Destroy();
                imergeScore += Singleton<CalcScore>.Instance.iCandyBase;
                index++;
            }
        }
        // This coroutine, not RowBrushCandy, clears bSkillIng.
        DataManager.bSkillIng = false;
        // The bubble takes its CandyType from the object at (x, y) after the loop, so that cell
        // must still hold an object here.
        var mObj__ = CandySpawner.spawn.CandyObjArray[x, y];
        EffectSpawner.spawn.CreateScoreBubble(x, y, imergeScore, mObj__.candy.CandyType);

    }

    /// <summary>
    /// Clears line y from the last index down with the same rules as ColBrushCandy, but each
    /// destroyed candy adds iCandyCombo instead of iCandyBase, and bSkillIng is left as it is.
    /// </summary>
    public IEnumerator RowBrushCandy(int x, int y, bool mislaying = false)
    {
        yield return new WaitForSeconds(.8f);
        int imergeScore = 0;
        var index = 0;
        for (var i = Singleton<LevelManager>.Instance.GribVisibleSize.height - 1; i >= 0; i--)
        {
            var mObj_ = CandySpawner.spawn.CandyObjArray[i, y];
            if (!mObj_) continue;
            if (mObj_.candy.Key == "GDFSQ")
            {
            }
            else if (mObj_.candy.Key == "bgs1"
                     || mObj_.candy.Key == "bgs2"
                     || mObj_.candy.Key == "bgs3"
                     || mObj_.candy.Key == "bgs4"
                     || mObj_.candy.Key == "bgs5"
                     || mObj_.candy.Key == "bgs6"
                     || mObj_.candy.Key == "bgs7"
                     || mObj_.candy.Key == "bgs8"
                     || mObj_.candy.Key == "bgs9"
                     || mObj_.candy.Key == "bgs10")
            {
                if (TopSpawner.spawn.TopObjArray[i, y])
                {
                    var _topObj = TopSpawner.spawn.TopObjArray[i, y];
                    if (_topObj.top.Key == "bgdj1" || _topObj.top.Key == "bgdj2" || _topObj.top.Key == "bgdj3")
                    {
                        _topObj.RemoveTopBySuo();
                    }
                }
            }
            else
            {
                if (mislaying)
                {
                    mObj_.candy.islaying = true;
                }

                mObj_.HideCellTips();
                mObj_.candy.RemoveIndex = index * 2.5f;
                mObj_.Destroy();
                imergeScore += Singleton<CalcScore>.Instance.iCandyCombo;
                index++;
            }
        }
        var mObj__ = CandySpawner.spawn.CandyObjArray[x, y];
        EffectSpawner.spawn.CreateScoreBubble(x, y, imergeScore, mObj__.candy.CandyType);
    }

    /// <summary>
    /// Enters aiming mode: lifts the tool's canvas, calls PassLevel.ResetNowbCheckTipTime, and
    /// switches GameUI, SkillBg and GamePanelUI to skill mode.
    /// </summary>
    private void OpenSkill()
    {
        GamePanelUI.action.LiftCanvas(put_SkillType);
        PassLevel.action.ResetNowbCheckTipTime();
        GameUI.action.OpenSkill();
        SkillBg.action.OpenSkill();
        GamePanelUI.action.OpenSkill();
        bskill_spoon_Switch = true;
        bskill_spoon = true;
    }

    /// <summary>
    /// Mirror of OpenSkill. put_SkillType is left unchanged, so tips and _CloseSKill still refer to
    /// the last tool.
    /// </summary>
    public void CloseSkill()
    {
        GamePanelUI.action.RemoveCanvas(put_SkillType);
        PassLevel.action.ResetNowbCheckTipTime();
        GameUI.action.CloseSkill();
        SkillBg.action.CloseSkill();
        GamePanelUI.action.CloseSkill();
        bskill_spoon_Switch = false;
        bskill_spoon = false;
    }

    /// <summary>
    /// Each Create method refuses while a tool is already aiming. It sets put_SkillType before
    /// OpenSkill, because LiftCanvas reads it, and then shows that tool's icon.
    /// </summary>
    public void CreateSkill_spoon()
    {
        if (bskill_spoon)
            return;
        put_SkillType = Put_SkillType.skill_spoon;
        OpenSkill();
        SkillBg.action.ShowSkillIcon(put_SkillType);
    }

    /// <summary>
    /// Same steps as CreateSkill_spoon, for the dropper.
    /// </summary>
    public void Createskill_dropper()
    {
        if (bskill_spoon)
            return;
        put_SkillType = Put_SkillType.skill_dropper;
        OpenSkill();
        SkillBg.action.ShowSkillIcon(put_SkillType);
    }

    /// <summary>
    /// Same steps, for shuffle, which KillCandy applies to the whole board once a valid candy is
    /// released on.
    /// </summary>
    public void Createskill_xipai()
    {
        if (bskill_spoon)
            return;
        put_SkillType = Put_SkillType.skill_xipai;
        OpenSkill();
        SkillBg.action.ShowSkillIcon(put_SkillType);
    }

    public void Createskill_cream()
    {
        if (bskill_spoon)
            return;
        put_SkillType = Put_SkillType.skill_cream;
        OpenSkill();
        SkillBg.action.ShowSkillIcon(put_SkillType);
    }

    public void Createskill_brush()
    {
        if (bskill_spoon)
            return;
        put_SkillType = Put_SkillType.skill_brush;
        OpenSkill();
        SkillBg.action.ShowSkillIcon(put_SkillType);
    }
}
