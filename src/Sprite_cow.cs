/*
 * Drives a Spine-animated creature that carries a demand box and a bubble, counts its demand down
 * and then walks off screen. Each step sets an animation on track 0 and attaches AnimationState
 * Event or End handlers, which destroy the box and bubble or start the next step. The level type
 * from LevelManager (COMMON, TIGER, WOLF) chooses the animation names. State is shared through
 * PassLevel.action, whose target counters are decremented and shown on GamePanelUI.action, and
 * through PassLevel.isWinFlag. The exit path runs from SpriteEat or SpriteMove_Out through happy
 * or get to a looping walk, then an iTween move whose completion calls CallMoveOut to destroy the
 * object.
 */
using UnityEngine;
using System.Collections;
using Spine.Unity;
using System;
using DG.Tweening;
using UnityEngine.UI;

public class Sprite_cow : MonoBehaviour
{
    public GameObject box;
    public GameObject bubble;
    public ObjType objType;

    public Vector3 MyPos;           //开始时保存自己的位置
    public Vector3 MyPosTo;         //开始时保存自己的位置
    public Vector3 MyPosToCreate;   //开始时保存自己的位置
    /// <summary>
    /// Set only by SetBubbleNumber as total minus remaining; for example, a total of 5 with 2
    /// remaining gives 3.
    /// </summary>
    public int iFinishSprite;       //已经处理的次数
    public GameObject SpriteTmpBox;
    public GameObject SpriteTmpBubble;
    /// <summary>
    /// Set by SpriteMove_Out and finishSpriteNumberLang and cleared by SpriteCallMove. While it is
    /// set, waitAnimation stops and repeat SpriteMove_Out calls return early.
    /// </summary>
    public bool prepareOut ;

    /// <summary>
    /// waitAnimation adds one per second; ResetTheTimer puts it back to zero.
    /// </summary>
    private int TheTimer;           //出发空闲动画计时器
    public bool isMoveing;
    public Bubble BubbleScript;
    public bool isOverSprite;       //小动物是否到达结束点
    public string sBoxKey="A";          // 分类标记（A,B,C,D        苹果,煎蛋,汉堡包,蛋糕 ）
    public int iIndexLocal=1;           //布局点索引
    /// <summary>
    /// FinishSpriteNumber decrements this only while it is above -1, so it can reach -1 and go no
    /// lower.
    /// </summary>
    public int iSpriteNumber = 99;      //需求次数
    public int iSpriteNumberSum = 99;   //需求总次数

    /// <summary>
    /// waitAnimation checks for equality with this value, so the idle animation comes after 10
    /// unreset seconds.
    /// </summary>
    private int idleTimer = 10;	        //空闲动画播放间隔
    public GameObject WolfPar_Boss_hit;

    #region 吃
    public void candy2()
    {
    }
    void Start()
    {
        // CallMoveOut triggers the win animation only after TargerHappy has set this flag to true.
        isOverSprite = false;
    }
    // Update is called once per frame
    void Update()
    {
    }
    /// <summary>
    /// Arrival handler: decrements the shared display target, plays a one-shot stop or up
    /// animation, then sets up the box and bubble and marks the creature ready to move out again.
    /// </summary>
    void SpriteCallMove()
    {
        // The count is shown for COMMON and TIGER levels only; WOLF levels decrement it without
        // updating the panel.
        PassLevel.action._ShowiAllTarget--;
        if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.COMMON)
        {
            GamePanelUI.action.SetSprite_Num(PassLevel.action._ShowiAllTarget);
        }
        else if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.TIGER)
        {
            GamePanelUI.action. SetSprite_Num(PassLevel.action._ShowiAllTarget);
        }
        isMoveing = false;
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 0);
        //spine
        SkeletonAnimation skelet = GetComponent<SkeletonAnimation>();
        if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.TIGER || Singleton<LevelManager>.Instance.levelTpye == LevelsType.WOLF)
        {
            skelet.state.SetAnimation(0, "stop", false);
        }
        else
        {
            skelet.state.SetAnimation(0, "up", false);
        }
        // After 0.6 s this coroutine replaces the stop or up animation with a looping static one.
        StartCoroutine(CreateBoxAndBuble());
        //配称气泡
        if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.WOLF)
        {
            CreatewolfUI();
        }
        else
        {
            CreateCandyBox();
            CreateCandyBubble();
        }
        isMoveing = true;
        // Clearing this lets SpriteMove_Out run again for this creature and lets a newly started
        // waitAnimation keep looping.
        prepareOut = false;
    }
    /// <summary>
    /// Plaies the lose an.
    /// </summary>
    public void PlayLoseAn(bool bcontinue=false)
    {
        Debug.Log(" sprite PlayLoseAn   " + bcontinue + "    " + DateTime.Now);
        SkeletonAnimation skelet = GetComponent<SkeletonAnimation>();
        // A creature that is already walking out is left alone.
        if (skelet.AnimationName=="walk")
        {
            return;
        }
        // Initialize(true) rebuilds the skeleton and a fresh AnimationState, which also drops any
        // Event or End handlers attached to the old state.
        skelet.Initialize(true);
        // bcontinue chooses a looping static animation for every level type; otherwise COMMON
        // plays sad, WOLF happy and TIGER angry once, and any other type plays nothing.
        if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.COMMON)
        {
            if (bcontinue)
            {
                skelet.state.SetAnimation(0, "static", true);
            }
            else
            {
                skelet.state.SetAnimation(0, "sad", false);
            }
        }
        else if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.WOLF)
        {
            if (bcontinue)
            {
                skelet.state.SetAnimation(0, "static", true);
            }
            else
            {
                skelet.state.SetAnimation(0, "happy", false);
            }
        }
        else if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.TIGER)
        {
            if (bcontinue)
            {
                skelet.state.SetAnimation(0, "static", true);
            }
            else
            {                              
                skelet.state.SetAnimation(0, "angry", false);
            }
        }
    }
    /// <summary>
    /// 重置空闲时间
    /// </summary>
    public void ResetTheTimer()
    {
        TheTimer = 0;
    }
    /// <summary>
    /// 等待动作
    /// </summary>
    /// <returns>The animation.</returns>
    IEnumerator waitAnimation()
    {
        // Polls once a second. Every tenth tick, if the creature is showing static, it loops idle
        // for 2 s and then returns to static unless it has started leaving; when it is in another
        // animation, that tick is used up and the count starts over.
        while (true)
        {
            if (prepareOut)
            {
                yield break;
            }
            yield return new WaitForSeconds(1);
            TheTimer++;
            if (TheTimer == idleTimer)
            {
                TheTimer = 0;
                if (!prepareOut)
                {
                    //spine
                    SkeletonAnimation skelet = this.GetComponent<SkeletonAnimation>();
                    if (skelet.AnimationName == "static")
                    {
                        skelet.Initialize(true);
                        skelet.state.SetAnimation(0, "idle", true);
                        yield return new WaitForSeconds(2);
                        if (!prepareOut)
                        {
                            skelet.Initialize(true);
                            skelet.state.SetAnimation(0, "static", true);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// 创建气泡 与需求盒子的动画
    /// </summary>
    /// <returns>The create box and buble.</returns>
    IEnumerator CreateBoxAndBuble()
    {
        yield return new WaitForSeconds(0.6f);
        SkeletonAnimation skelet = this.GetComponent<SkeletonAnimation>();
        skelet.state.SetAnimation(0, "static", true);
    }

    public IEnumerator UpdateBoxAndBubble(string _BoxType, int _SpriteNumber)
    {
        SkeletonAnimation skelet = this.GetComponent<SkeletonAnimation>();
        skelet.Initialize(true);

        skelet.state.SetAnimation(0, "eat", false);
        // The "dish" event inside the eat animation is where the current box and bubble are
        // removed.
        skelet.state.Event += delegate (Spine.AnimationState state, int trackIndex, Spine.Event e)
        {
            if (e.Data.Name == "dish")
            {
                Destroy(SpriteTmpBox);
                Destroy(SpriteTmpBubble);
            }
        };

        yield return new WaitForSeconds(1.88f);

        // The new demand is applied only after the wait, so the box and bubble created next show
        // the new type and count.
        sBoxKey = _BoxType;
        iSpriteNumber = _SpriteNumber;
        CreateCandyBox();
        CreateCandyBubble();

        // Rebuilding the state here also discards the "dish" handler added above before happy
        // plays.
        skelet.Initialize(true);
        skelet.state.SetAnimation(0, "happy", false);
        skelet.state.End += delegate (Spine.AnimationState state, int trackIndex)
        {
            skelet.Initialize(true);
            skelet.state.SetAnimation(0, "static", true);
            // Shows one less than the current iAllTarget once happy ends and static resumes.
            GamePanelUI.action.SetSprite_Num((PassLevel.action.iAllTarget - 1));

        };

        isMoveing = true;
    }
    /// <summary>
    /// 精灵走出去
    /// </summary>
    void CallMoveOut()
    {
        // Called by name as the iTween oncomplete target set in _ASpriteMove_Out. The win
        // animation plays only for a creature that left through TargerHappy.
        if (isOverSprite)
        {
            PassLevel.action.PlayAnimationWin();
        }
        Destroy(gameObject);
    }
    public IEnumerator SpriteEat()
    {
        isMoveing = false;
        yield return new WaitForSeconds(0.1f);
        // Targets are reported to PassLevel only while some remain; the eat sequence below runs
        // only after PassLevel has set the win flag.
        if (PassLevel.action.iAllTarget > 0)
        {
            PassLevel.action.SetTargetRemaining(this);
            PassLevel.action.TargetRemaining();
        }
        SkeletonAnimation skelet = this.GetComponent<SkeletonAnimation>();
        //对应动物的吃的动画
        if (PassLevel.isWinFlag)
        {
            skelet.state.SetAnimation(0, "eat", false);
            skelet.state.Event += delegate (Spine.AnimationState state, int trackIndex, Spine.Event e)
            {
                if (e.Data.Name == "dish")
                {
                    Destroy(SpriteTmpBox);
                    Destroy(SpriteTmpBubble);
                }
            };
            // When eat ends, the win panel opens and the happy-then-walk exit begins.
            skelet.state.End += delegate (Spine.AnimationState state, int trackIndex)
            {
                UI.Instance.OpenPanel(UIPanelType.TipWin);
                TargerHappy();

            };
        }
    }
    /// <summary>
    /// 达成目标后的动画
    /// </summary>
    public void TargerHappy()
    {
        //对应动物的happy的动画
        SkeletonAnimation skelet = GetComponent<SkeletonAnimation>();
        skelet.Initialize(true);
        skelet.state.SetAnimation(0, "happy", false);
        // Setting isOverSprite here makes CallMoveOut play the win animation when the walk
        // finishes.
        skelet.state.End += delegate (Spine.AnimationState state, int trackIndex)
        {
            skelet.Initialize(true);
            skelet.state.SetAnimation(0, "walk", true);
            isOverSprite = true;
            _ASpriteMove_Out();
        };
    }
    /// <summary>
    /// 精灵移动到结束点
    /// </summary>
    public void SpriteMove_Out()
    {
        // The guard makes the exit run once, until SpriteCallMove clears prepareOut.
        if (prepareOut)
        {
            return;
        }
        prepareOut = true;
        SkeletonAnimation skelet = GetComponent<SkeletonAnimation>();
        isMoveing = false;
        skelet.Initialize(true);
        skelet.state.SetAnimation(0, "happy", false);
        skelet.state.End += delegate (Spine.AnimationState state, int trackIndex)
        {
            PlayAnimationForGet();
        };
    }
    /// <summary>
    /// Players the panda init.
    /// </summary>
    public void player_panda_Init()
    {
        SkeletonAnimation skelet = GetComponent<SkeletonAnimation>();
        skelet.state.SetAnimation(0, "add", false);
        skelet.state.End += delegate (Spine.AnimationState state, int trackIndex)
        {
            skelet.Initialize(true);
            skelet.state.SetAnimation(0, "static", true);
        };
    }
    /// <summary>
    /// 精灵走出去 函数
    /// </summary>
    public void _ASpriteMove_Out()
    {
        Vector3 many = Ulti.GetPositionByRowCol(0, 0);
        Hashtable _ht = new Hashtable();
        _ht.Add("speed", 5f);
        _ht.Add("islocal", true);
        // Moves in local space at speed 5 to x = -5 and y = DataManager.fSpriteYResolution, with
        // linear easing, then calls CallMoveOut.
        _ht.Add("position", new Vector3(-5, DataManager.fSpriteYResolution, 0));
        _ht.Add("oncomplete", "CallMoveOut");
        _ht.Add("EaseType", "linear");
        // z is flattened first so that, with a target z of 0, the tween moves only in x and y.
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 0);
        iTween.MoveTo(gameObject, _ht);
        PassLevel.action.TargetRemaining();
    }
    /// <summary>
    /// 播放走动画
    /// </summary>
    public void PlayAnimationForWalk()
    {
        SkeletonAnimation skelet = GetComponent<SkeletonAnimation>();
        skelet.Initialize(true);
        skelet.state.SetAnimation(0, "walk", true);
        _ASpriteMove_Out();
    }
    /// <summary>
    /// 播放get动画
    /// </summary>
    public void PlayAnimationForGet()
    {
        // The win panel opens here only for a creature already marked as over; the "get" event
        // removes the box and bubble, and the End handler starts the walk off screen.
        if (isOverSprite)
        {
            UI.Instance.OpenPanel(UIPanelType.TipWin);
        }
        SkeletonAnimation skelet = GetComponent<SkeletonAnimation>();
        skelet.Initialize(true);
        skelet.state.SetAnimation(0, "get", false);
        skelet.state.Event += delegate (Spine.AnimationState state, int trackIndex, Spine.Event e)
        {
            if (e.Data.Name == "get")
            {
                Destroy(SpriteTmpBox);
                Destroy(SpriteTmpBubble);
            }
        };
        skelet.state.End += delegate (Spine.AnimationState state, int trackIndex)
        {

            PlayAnimationForWalk();
        };
    }

    /// <summary>
    /// 精灵创建自己的箱子 函数
    /// </summary>
    void CreateCandyBox()
    {
        StartCoroutine(IECreateCandyBox());
    }
    IEnumerator IECreateCandyBox()
    {
        // The 0.5 s delay means SpriteTmpBox stays null or stale for a while after creation
        // starts, which is why IESetBubbleNumber checks it for null.
        yield return new WaitForSeconds(0.5f);
        SpriteTmpBox = Instantiate(box) as GameObject;
        // Passing false keeps the local offset relative to the creature; the box reads sBoxKey,
        // objType and iSpriteNumber as they are after the delay.
        SpriteTmpBox.transform.SetParent(transform, false);
        SpriteTmpBox.transform.localPosition = new Vector3(-0.5f, 0.12f, 0);
        var BoxScript = SpriteTmpBox.GetComponent<Box>();
        BoxScript.SetBoxStyle(sBoxKey, objType);
        BoxScript.SetNumberSum(iSpriteNumber);
    }
    void CreatewolfUI()
    {
    }

    /// <summary>
    /// 精灵创建自己的气泡 函数
    /// </summary>
    void CreateCandyBubble()
    {
        SpriteTmpBubble = Instantiate(bubble) as GameObject;
        SpriteTmpBubble.transform.SetParent(transform, false);
        SpriteTmpBubble.transform.localPosition = new Vector3(0.8f, 2.1f, 0);
        // TIGER levels lower the bubble from a y of 2.1 to 1.8.
        if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.TIGER)
        {
            SpriteTmpBubble.transform.localPosition -= new Vector3(0, 0.3f, 0);
        }
        BubbleScript = SpriteTmpBubble.GetComponent<Bubble>();
        BubbleScript.SetBubbleStyle(sBoxKey, objType);
        BubbleScript.SetBubbleNumber(iSpriteNumber);
    }
    #endregion

    #region wolf

    /// <summary>
    /// 播放对应动画
    /// </summary>
    public void PlayAnimationForStatic_WOLF()
    {
        SkeletonAnimation skelet = GetComponent<SkeletonAnimation>();
        skelet.Initialize(true);
        skelet.state.SetAnimation(0, "static", true);
    }
    public void PlayAnimationForSkill_Wolf()
    {
        SkeletonAnimation skelet = GetComponent<SkeletonAnimation>();
        // Skill is ignored once the level is won; otherwise it plays once and then returns to a
        // looping static animation.
        if (PassLevel.isWinFlag)
        {
            return;
        }
        skelet.Initialize(true);
        skelet.state.SetAnimation(0, "skill", false);
        skelet.state.End += delegate (Spine.AnimationState state, int trackIndex)
        {
            PlayAnimationForStatic_WOLF();
        };
    }
    /// <summary>
    /// Plaies the animation for happy wolf.
    /// </summary>
    public void PlayAnimationForHappy_Wolf()
    {
        SkeletonAnimation skelet = GetComponent<SkeletonAnimation>();
        skelet.Initialize(true);
        skelet.state.SetAnimation(0, "happy", true);
    }
    /// <summary>
    /// Plaies the animation for ready wolf.
    /// </summary>
    public void PlayAnimationForReady_Wolf()
    {
        SkeletonAnimation skelet = GetComponent<SkeletonAnimation>();
        if (skelet.AnimationName == "ready")
        {
            return;
        }
        // Does not restart ready or cut into skill, and does nothing after a win.
        if (skelet.AnimationName == "skill" || skelet.AnimationName == "ready" || PassLevel.isWinFlag)
        {
            return;
        }
        skelet.Initialize(true);
        skelet.state.SetAnimation(0, "ready", true);
    }
    /// <summary>
    /// Finishes the sprite number. 单个精灵整个计时完成
    /// </summary>
    public void FinishSpriteNumber()
    {
        // In WOLF levels each call damages the boss through PassLevel.UpdateBlood and spawns a hit
        // effect 1.2 units up that is removed after 2 s. The hit animation plays only when the
        // creature is not in skill, ready or hit and the level is not won.
        if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.WOLF)
        {
            SkeletonAnimation skelet = GetComponent<SkeletonAnimation>();
            PassLevel.action.UpdateBlood();
            GameObject _WolfPar_Boss_hit;
            _WolfPar_Boss_hit = Instantiate(WolfPar_Boss_hit) as GameObject;
            _WolfPar_Boss_hit.transform.SetParent(transform, false);
            _WolfPar_Boss_hit.transform.localPosition = new Vector3(0, 1.2f, 0);
            Destroy(_WolfPar_Boss_hit, 2f);
            if (skelet.AnimationName == "skill" || skelet.AnimationName == "ready")
            {
                return;
            }
            if (skelet.AnimationName != "hit"&&!PassLevel.isWinFlag)
            {
                skelet.Initialize(true);
                skelet.state.SetAnimation(0, "hit", false);
                skelet.state.End += delegate (Spine.AnimationState state, int trackIndex)
                {
                    PlayAnimationForStatic_WOLF();
                };
            }

        }
        else
        {
            // Other levels count the demand down by one and refresh the box and bubble; for
            // example, 3 becomes 2.
            if (iSpriteNumber > -1)
            {
                iSpriteNumber--;
                //设置气泡的次数
                StartCoroutine(IESetBubbleNumber(iSpriteNumber, iSpriteNumberSum));
            }

            
        }
    }
    public void SetBubbleNumber(int iCount)
    {
        iSpriteNumber = iCount;
        iFinishSprite = iSpriteNumberSum - iCount;
        StartCoroutine(IESetBubbleNumber(iSpriteNumber, iSpriteNumberSum));
    }

    /// <summary>
    /// The parameters shadow the fields of the same names. The box is updated at once and the
    /// bubble after one yield; each is checked for null because either may not exist yet or may
    /// already be destroyed.
    /// </summary>
    public IEnumerator IESetBubbleNumber(int iSpriteNumber, int iSpriteNumberSum)
    {
        if (SpriteTmpBox != null)
        {
            var BoxScript = SpriteTmpBox.GetComponent<Box>();
            BoxScript.CheckBoxStyle(iSpriteNumber, iSpriteNumberSum);
        }
        yield return new WaitForSeconds(0);

        if (SpriteTmpBubble != null)
        {
            BubbleScript = SpriteTmpBubble.GetComponent<Bubble>();
            BubbleScript.SetBubbleNumber(iSpriteNumber);
        }
    }
    #endregion

    #region 大祈灵
    public void finishSpriteNumberLang(float iSpriteNum)
    {
        // Setting prepareOut stops the idle loop; when remove ends, the win panel opens and
        // PassLevel plays its win animation.
        prepareOut = true;
        SkeletonAnimation skelet = GetComponent<SkeletonAnimation>();
        skelet.Initialize(true);
        skelet.state.SetAnimation(0, "remove", false);
        skelet.state.End += delegate (Spine.AnimationState state, int trackIndex)
        {
            UI.Instance.OpenPanel(UIPanelType.TipWin);
            PassLevel.action.PlayAnimationWin();


        };
    }
    /// <summary>
    /// Langs the skill.
    /// </summary>
    /// <returns>The skill.</returns>
    public IEnumerator LangSkill()
    {
        yield return new WaitForSeconds(1f);
    }

    #endregion
}
