/*
 * One candy on the board: its data (candy), its view (render) and its moves. InitCandyObj reads the
 * type from dDataGameObj; MoveTo, DropTo and SetBackAnimation tween it while its State is MOVING;
 * Destroy fires its skill, credits the goal, breaks the barrier under it and frees its cell.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class CandyObj : MonoBehaviour
{
    /// <summary>
    /// Per-candy data: Position holds (row, col), State drives the move and removal checks, and
    /// RemoveIndex and Destroy_Drop_Time set the delays in IEDestroy.
    /// </summary>
    [System.Serializable]
    public class Candy
    {
        public string Key;
        public Vector2 Position;
        public int CandyType;
        public SkillType skillType;
        public CandyState State;
        public bool isCanTouchMove = true;
        public bool isUseSkill = true;
        public bool isChangeC;
        public bool isProtect;
        public bool isRemoveMove;
        public bool isSelect;
        public bool isShake;
        public bool islaying;
        public float RemoveIndex;
        public int Destroy_Drop_Time;
    }

    public class CandyObjAnim
    {
        public CandyObj obj;
        public bool IsHighShaking;

        /// <summary>
        /// This is the base tween time used by MoveTo and the colour-bomb slide; SetBackAnimation
        /// uses half of it per leg.
        /// </summary>
        public float GetOneTime()
        {
            return 0.2f;
        }

        // The colour bomb that was hit slides onto the other one.
        public void ColorCCHittedColorCandy(Vector3 pos)
        {
            obj.transform.DOLocalMove(pos, GetOneTime());
        }
    }

    public Candy candy;
    public CandyObjAnim candyObjAnim;
    public GameObject render;
    public GameObject skill_ballObj;
    public bool[] isQingpingList;
    public bool isFSQReady;
    public bool isFSQShooting;
    public bool isUseQP;
    public bool issuoding;

    /// <summary>
    /// Builds the animation helper that MoveTo and SetBackAnimation read, so those need Awake to
    /// have run.
    /// </summary>
    void Awake()
    {
        candyObjAnim = new CandyObjAnim();
        candyObjAnim.obj = this;
    }

    /// <summary>
    /// Position stores the row in x and the column in y. A skill type of zero or less gives a plain
    /// candy; a positive value is cast straight to SkillType.
    /// </summary>
    public void InitCandyObj(int row, int col, string key, int iCreateSkillType = -1, string index = "0")
    {
        candy = new Candy();
        candy.Key = key;
        candy.Position = new Vector2(row, col);
        // The colour comes from the object table's "type" column and later picks the sprite index
        // in ChangeToSkill.
        candy.CandyType = int.Parse(DataManager.Instance.dDataGameObj[key]["type"]);
        isQingpingList = new bool[6];
        transform.localPosition = Ulti.GetPositionByRowCol(row, col);
        GetComponent<BoxCollider2D>().size = new Vector2(DataManager.CandySzie, DataManager.CandySzie);
        if (iCreateSkillType > 0)
        {
            ChangeToSkill((SkillType)iCreateSkillType);
        }
        else
        {
            ChangeToSkill(SkillType.NONE);
        }
    }

    public void ChangeToSkill(SkillType skill, bool b1 = false, bool b2 = false, bool b3 = false)
    {
        candy.skillType = skill;
        // A colour bomb is forced to type 7 before the sprite lookup, so Line never chains it.
        if (skill == SkillType.C_SKILL)
        {
            candy.CandyType = 7;
        }
        GameController g = GameController.Instance;
        // The sprite arrays are zero-based: candy type 3 reads index 2 of the matching array. The
        // colour bomb uses its own single sprite instead.
        int t = candy.CandyType - 1;
        SpriteRenderer sr = render.GetComponent<SpriteRenderer>();
        if (skill == SkillType.H_SKILL)
        {
            sr.sprite = g.Skill_H[t];
        }
        else if (skill == SkillType.V_SKILL)
        {
            sr.sprite = g.Skill_V[t];
        }
        else if (skill == SkillType.L_SKILL)
        {
            sr.sprite = g.Skill_L[t];
        }
        else if (skill == SkillType.T_SKILL)
        {
            sr.sprite = g.Skill_T[t];
        }
        else if (skill == SkillType.C_SKILL)
        {
            sr.sprite = g.Skil_G_7;
        }
        else
        {
            sr.sprite = g.CandySprite[t];
        }
    }

    public void ChangeToSkill_daoju(SkillType skill)
    {
        ChangeToSkill(skill);
    }

    public List<CandyObj> GetRow(Vector2 pos, int type)
    {
        return Line(pos, type, 0, 1);
    }

    public List<CandyObj> GetCollumn(Vector2 pos, int type)
    {
        return Line(pos, type, 1, 0);
    }

    // The resting candies of the type on both sides of pos along one axis; this candy ends the run.
    List<CandyObj> Line(Vector2 pos, int type, int dr, int dc)
    {
        List<CandyObj> list = new List<CandyObj>();
        // Walks out from pos toward lower indices first (s = -1), then toward higher ones (s =
        // +1). From (4, 2) along a row it checks (4, 1), (4, 0) and so on, then (4, 3), (4, 4) and
        // so on. Each side stops at the first empty cell, this candy, a different type or a candy
        // not at rest.
        for (int s = -1; s <= 1; s += 2)
        {
            for (int i = 1; ; i++)
            {
                CandyObj m = RemoveControlle.Controlle.Get((int)pos.x + dr * s * i, (int)pos.y + dc * s * i);
                // Any type above 6 breaks at once, so the result is empty.
                if (!m || m == this || type > 6 || m.candy.CandyType != type || m.candy.State != CandyState.NONE)
                {
                    break;
                }
                list.Add(m);
            }
        }
        return list;
    }

    public void MoveTo(Vector3 pos)
    {
        candy.State = CandyState.MOVING;
        transform.DOLocalMove(pos, candyObjAnim.GetOneTime()).OnComplete(Rest);
    }

    public void SetBackAnimation(GameObject obj)
    {
        candy.State = CandyState.MOVING;
        // Two yoyo loops of half the base time take the candy to obj's position and back, 0.2 s in
        // total, ending where it started.
        transform.DOLocalMove(obj.transform.localPosition, candyObjAnim.GetOneTime() / 2).SetLoops(2, LoopType.Yoyo).OnComplete(Rest);
    }

    public void DropTo(int row, int col, int type, int index)
    {
        // Position changes before the tween, so board logic sees the new cell at once while the
        // sprite is still travelling.
        candy.Position = new Vector2(row, col);
        candy.State = CandyState.MOVING;
        Vector3 pos = Ulti.GetPositionByRowCol(row, col);
        // Any running tween is stopped first so two moves don't fight over the transform.
        transform.DOKill();
        // The duration is distance over fspeed1, which keeps a constant speed: a fall of 2 units
        // at speed 10 lasts 0.2 s.
        transform.DOLocalMove(pos, Vector3.Distance(transform.localPosition, pos) / Singleton<DataManager>.Instance.MoveConfig.fspeed1).OnComplete(Rest);
    }

    void Rest()
    {
        // Only MOVING is reset, so a candy that was marked for removal during its tween keeps that
        // state.
        if (candy.State == CandyState.MOVING)
        {
            candy.State = CandyState.NONE;
        }
    }

    public void ChangeCandySwitchHigh(bool bHigh, int order = 100)
    {
        if (bHigh)
        {
            render.GetComponent<SpriteRenderer>().sortingOrder = order;
        }
        else
        {
            render.GetComponent<SpriteRenderer>().sortingOrder = 2;
        }
    }

    public void ShowTips()
    {
        ShowCellTips();
    }

    public void HideTips()
    {
        HideCellTips();
    }

    public void ShowCellTips()
    {
        GribSpawner.spawn.CellObjArray[(int)candy.Position.x, (int)candy.Position.y].Tip.SetActive(true);
    }

    public void HideCellTips()
    {
        GribSpawner.spawn.CellObjArray[(int)candy.Position.x, (int)candy.Position.y].Tip.SetActive(false);
    }

    public void PlayMachineAdd()
    {
        transform.DOPunchScale(new Vector3(0.2f, 0.2f, 0), 0.2f);
    }

    public void Destroy()
    {
        // A second call while the removal runs does nothing.
        if (candy.State == CandyState.REMOVING)
        {
            return;
        }
        int row = (int)candy.Position.x;
        int col = (int)candy.Position.y;
        TopObj top = TopSpawner.spawn.TopObjArray[row, col];
        if (top)
        {
            // A locked candy only loses its lock.
            top.RemoveTopBySuo();
            // The candy keeps its state and collider, so a later hit can still remove it.
            return;
        }
        candy.State = CandyState.REMOVING;
        // The collider goes off at once so the removing candy can't be touched or swapped.
        GetComponent<BoxCollider2D>().enabled = false;
        StartCoroutine(IEDestroy());
    }

    IEnumerator IEDestroy()
    {
        // This staggers a group's removals: RemoveIndex 4 waits 0.2 s.
        yield return new WaitForSeconds(candy.RemoveIndex * 0.05f);
        int row = (int)candy.Position.x;
        int col = (int)candy.Position.y;
        // The special fires before the candy is counted as a target, and only while isUseSkill
        // allows it.
        if (candy.skillType != SkillType.NONE && candy.isUseSkill)
        {
            RemoveControlle.Controlle.UseSkill(this);
        }
        // A candy of a match on painted floor paints its own cell; the painted floor stays.
        if (candy.islaying && !GribSpawner.spawn.BarrierArray[row, col])
        {
            GribSpawner.spawn.NewBarrier(row, col, "PDB");
        }
        PassLevel.action.RemoveTarget(transform.localPosition, row, col, candy.Key, gameObject);
        BarrierObj b = GribSpawner.spawn.BarrierArray[row, col];
        // Any barrier other than painted floor is cleared from the grid before removeObj runs,
        // then the ice in the cell is checked.
        if (b && b.barrier.Key != "PDB")
        {
            GribSpawner.spawn.BarrierArray[row, col] = null;
            GameLogic.action.removeObj(ObjType.BARRIER, b.gameObject, 0, b.barrier.Key);
            if (GribSpawner.spawn.IceArray[row, col])
            {
                GribSpawner.spawn.IceArray[row, col].checkRemove();
            }
        }
        transform.DOScale(0f, 0.2f);
        // Waits for the 0.2 s shrink plus 0.1 s per Destroy_Drop_Time: a value of 3 gives 0.5 s.
        yield return new WaitForSeconds(0.2f + candy.Destroy_Drop_Time * 0.1f);
        candy.State = CandyState.REMOVEEND;
        // The cell is cleared only if it still holds this candy, so a candy moved into it
        // meanwhile is kept.
        if (CandySpawner.spawn.CandyObjArray[row, col] == this)
        {
            CandySpawner.spawn.CandyObjArray[row, col] = null;
        }
        UnityEngine.Object.Destroy(gameObject);
    }
}
