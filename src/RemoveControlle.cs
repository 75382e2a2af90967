/*
 * Finds and removes matches. _CheckRemove (every frame, and from the settle loops of other classes)
 * destroys candies marked REMOVE and checks every resting candy with CheckObj: a run of 3+ of one
 * type in a row or column is removed, and a longer run or a crossing of two runs leaves a special
 * in its place (4: H/V, 5: colour bomb, crossing: L at a corner, T otherwise). A swap that makes no
 * run but a 2x2 square of one type (RuleCheckerFour) removes the square.
 * UseSkill fires a special's effect; CheckStalemate looks for a swap that makes a run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RemoveControlle : MonoBehaviour
{
    public static RemoveControlle Controlle;

    // Set while a swap is being resolved by CandySpawner.CandyProcess.
    public bool isChange;
    public bool isJelly;
    // Cakes (DG) still to drop in from the top.
    public int addDangao;

    void Awake()
    {
        Controlle = this;
    }

    void Update()
    {
        _CheckRemove();
    }

    public CandyObj Get(int row, int col)
    {
        LevelManager.Size size = Singleton<LevelManager>.Instance.GribVisibleSize;
        if (row < 0 || col < 0 || row >= size.height || col >= size.width)
        {
            return null;
        }
        return CandySpawner.spawn.CandyObjArray[row, col];
    }

    public void _CheckRemove()
    {
        if (isChange || CandySpawner.spawn.CandyObjArray == null || PassLevel.action.isRestChange)
        {
            return;
        }
        foreach (CandyObj o in CandySpawner.spawn.CandyObjArray)
        {
            if (!o)
            {
                continue;
            }
            if (o.candy.State == CandyState.REMOVE)
            {
                o.Destroy();
            }
            else if (o.candy.State == CandyState.NONE && o.candy.Key == "DG" && AtBottom(o))
            {
                o.Destroy();
            }
            else if (o.candy.State == CandyState.NONE)
            {
                CheckObj(o);
            }
        }
        if (PassLevel.action.isCanUseSkill(true))
        {
            FireShooters();
        }
    }

    // A cake is taken at the lowest cell of its column.
    bool AtBottom(CandyObj o)
    {
        for (int row = (int)o.candy.Position.x - 1; row >= 0; row--)
        {
            if (!DropController.Controlle.isNullGrid(row, (int)o.candy.Position.y))
            {
                return false;
            }
        }
        return true;
    }

    // A match paints the floor when one of its candies stands on painted floor, breaks the honey blocks and jars
    // beside it and charges the shooters beside it.
    void HitNear(List<CandyObj> all)
    {
        bool laying = false;
        foreach (CandyObj m in all)
        {
            BarrierObj b = GribSpawner.spawn.BarrierArray[(int)m.candy.Position.x, (int)m.candy.Position.y];
            if (b && b.barrier.Key == "PDB")
            {
                laying = true;
            }
        }
        int[] dr = { 1, -1, 0, 0 };
        int[] dc = { 0, 0, -1, 1 };
        foreach (CandyObj m in all)
        {
            if (laying)
            {
                m.candy.islaying = true;
            }
            for (int d = 0; d < 4; d++)
            {
                CandyObj n = Get((int)m.candy.Position.x + dr[d], (int)m.candy.Position.y + dc[d]);
                if (!n || n.candy.State != CandyState.NONE)
                {
                    continue;
                }
                if (n.candy.Key == "FM" || n.candy.Key == "QP")
                {
                    n.Destroy();
                }
                else if (n.candy.Key == "FSQ")
                {
                    n.isFSQReady = true;
                }
            }
        }
    }

    // A charged shooter fires once the board rests: it breaks three candies at random.
    void FireShooters()
    {
        foreach (CandyObj o in CandySpawner.spawn.CandyObjArray)
        {
            if (!o || !o.isFSQReady)
            {
                continue;
            }
            o.isFSQReady = false;
            List<CandyObj> list = new List<CandyObj>();
            foreach (CandyObj m in CandySpawner.spawn.CandyObjArray)
            {
                if (m && m.candy.CandyType <= 6 && m.candy.State == CandyState.NONE)
                {
                    list.Add(m);
                }
            }
            for (int i = 0; i < 3 && list.Count > 0; i++)
            {
                CandyObj m = list[Random.Range(0, list.Count)];
                list.Remove(m);
                m.Destroy();
            }
        }
    }

    public void CheckObj(CandyObj o)
    {
        int t = o.candy.CandyType;
        if (t > 6 || o.candy.State == CandyState.REMOVING)
        {
            return;
        }
        List<CandyObj> h = o.GetRow(o.candy.Position, t);
        List<CandyObj> v = o.GetCollumn(o.candy.Position, t);
        List<CandyObj> all = new List<CandyObj>();
        all.Add(o);
        CandyObj at = o;
        if (h.Count < 2)
        {
            h.Clear();
        }
        if (v.Count < 2)
        {
            v.Clear();
        }
        // A run through the candy may cross another run at one of its members.
        foreach (CandyObj m in h)
        {
            List<CandyObj> x = m.GetCollumn(m.candy.Position, t);
            if (v.Count == 0 && x.Count >= 2)
            {
                v = x;
                at = m;
            }
        }
        foreach (CandyObj m in v)
        {
            List<CandyObj> x = m.GetRow(m.candy.Position, t);
            if (h.Count == 0 && x.Count >= 2)
            {
                h = x;
                at = m;
            }
        }
        all.AddRange(h);
        all.AddRange(v);
        if (all.Count == 1)
        {
            // A swap that makes no run may make a square: its block is removed.
            if (isChange)
            {
                CheckSquare(o);
            }
            return;
        }
        float ax = at.candy.Position.x;
        float ay = at.candy.Position.y;
        // The members in the row and the column of the crossing, and whether each lies on one side of it.
        int inRow = 0;
        int inCol = 0;
        bool rowLeft = true;
        bool rowRight = true;
        bool colDown = true;
        bool colUp = true;
        foreach (CandyObj m in all)
        {
            if (m.candy.Position.x == ax)
            {
                inRow++;
                if (m.candy.Position.y < ay)
                {
                    rowRight = false;
                }
                if (m.candy.Position.y > ay)
                {
                    rowLeft = false;
                }
            }
            if (m.candy.Position.y == ay)
            {
                inCol++;
                if (m.candy.Position.x < ax)
                {
                    colUp = false;
                }
                if (m.candy.Position.x > ax)
                {
                    colDown = false;
                }
            }
        }
        bool corner = (rowLeft || rowRight) && (colDown || colUp);
        SkillType s = SkillType.NONE;
        if (inRow >= 5 || inCol >= 5)
        {
            s = SkillType.C_SKILL;
        }
        else if (inRow >= 3 && inCol >= 3)
        {
            if (corner)
            {
                s = SkillType.L_SKILL;
            }
            else
            {
                s = SkillType.T_SKILL;
            }
        }
        else if (inRow == 4)
        {
            s = SkillType.H_SKILL;
        }
        else if (inCol == 4)
        {
            s = SkillType.V_SKILL;
        }
        if (at.candy.skillType != SkillType.NONE)
        {
            s = SkillType.NONE;
        }
        EffectSpawner.spawn.CreateScoreBubble((int)ax, (int)ay, all.Count * Singleton<CalcScore>.Instance.iCandyCombo, t);
        SoundController.Sound.playRemove(true);
        HitNear(all);
        foreach (CandyObj m in all)
        {
            if (m != at || s == SkillType.NONE)
            {
                m.Destroy();
            }
        }
        if (s != SkillType.NONE)
        {
            at.ChangeToSkill(s);
        }
    }

    void CheckSquare(CandyObj o)
    {
        List<CandyObj> block = RuleCheckerFour(o);
        if (block.Count == 0)
        {
            return;
        }
        block.Add(o);
        EffectSpawner.spawn.CreateScoreBubble((int)o.candy.Position.x, (int)o.candy.Position.y, block.Count * Singleton<CalcScore>.Instance.iCandyCombo, o.candy.CandyType);
        SoundController.Sound.playRemove(true);
        HitNear(block);
        foreach (CandyObj m in block)
        {
            m.Destroy();
        }
    }

    // The other three candies of a 2x2 square of the candy's type that the candy stands in; empty if none.
    public List<CandyObj> RuleCheckerFour(CandyObj o)
    {
        List<CandyObj> list = new List<CandyObj>();
        int row = (int)o.candy.Position.x;
        int col = (int)o.candy.Position.y;
        int t = o.candy.CandyType;
        if (t > 6)
        {
            return list;
        }
        for (int dr = -1; dr <= 1; dr += 2)
        {
            for (int dc = -1; dc <= 1; dc += 2)
            {
                CandyObj a = Get(row + dr, col);
                CandyObj b = Get(row, col + dc);
                CandyObj c = Get(row + dr, col + dc);
                if (SquarePart(a, t) && SquarePart(b, t) && SquarePart(c, t))
                {
                    list.Add(a);
                    list.Add(b);
                    list.Add(c);
                    return list;
                }
            }
        }
        return list;
    }

    bool SquarePart(CandyObj m, int type)
    {
        return m && m.candy.CandyType == type && m.candy.State == CandyState.NONE;
    }

    // Fires a special: every other candy its effect reaches is destroyed.
    public void UseSkill(CandyObj o)
    {
        int r = (int)o.candy.Position.x;
        int c = (int)o.candy.Position.y;
        int t = o.candy.CandyType;
        SkillType s = o.candy.skillType;
        if (t > 6)
        {
            t = Random.Range(1, 7);
        }
        List<CandyObj> list = new List<CandyObj>();
        foreach (CandyObj m in CandySpawner.spawn.CandyObjArray)
        {
            if (!m || m == o)
            {
                continue;
            }
            int dr = Mathf.Abs((int)m.candy.Position.x - r);
            int dc = Mathf.Abs((int)m.candy.Position.y - c);
            bool hit;
            switch (s)
            {
                case SkillType.H_SKILL:
                    hit = dr == 0;
                    break;
                case SkillType.V_SKILL:
                    hit = dc == 0;
                    break;
                case SkillType.CROSS_SKILL:
                    hit = dr == 0 || dc == 0;
                    break;
                case SkillType.H3_SKILL:
                    hit = dr <= 1;
                    break;
                case SkillType.V3_SKILL:
                    hit = dc <= 1;
                    break;
                case SkillType.CROSS_H3_SKILL:
                    hit = dr <= 1 || dc <= 1;
                    break;
                case SkillType.L_SKILL:
                case SkillType.T_SKILL:
                    hit = dr <= 1 && dc <= 1;
                    break;
                case SkillType.METER_SKILL:
                    hit = dr <= 2 && dc <= 2;
                    break;
                case SkillType.C_C_SKILL:
                case SkillType.C_5_SKILL:
                    hit = true;
                    break;
                default:
                    hit = m.candy.CandyType == t;
                    break;
            }
            if (hit)
            {
                list.Add(m);
            }
        }
        // The leftover-move bomb takes five candies at random.
        while (s == SkillType.C_5_SKILL && list.Count > 5)
        {
            list.RemoveAt(Random.Range(0, list.Count));
        }
        EffectSpawner.spawn.CreateScoreBubble(r, c, list.Count * Singleton<CalcScore>.Instance.iCandyBase, o.candy.CandyType);
        for (int i = 0; i < list.Count; i++)
        {
            CandyObj m = list[i];
            if (s == SkillType.L_C_SKILL)
            {
                m.ChangeToSkill(SkillType.L_SKILL);
            }
            if (s == SkillType.T_C_SKILL)
            {
                m.ChangeToSkill(SkillType.T_SKILL);
            }
            if (s == SkillType.RANDOM_C_H_V_SKILL)
            {
                if (Random.Range(0, 2) == 0)
                {
                    m.ChangeToSkill(SkillType.H_SKILL);
                }
                else
                {
                    m.ChangeToSkill(SkillType.V_SKILL);
                }
            }
            if (o.candy.islaying)
            {
                m.candy.islaying = true;
            }
            m.candy.RemoveIndex = i;
            m.Destroy();
        }
    }

    public bool isLockMove(int row, int col)
    {
        return TopSpawner.spawn.TopObjArray[row, col] != null;
    }

    // The key of a movable plain candy at a cell, else null (works on the keys before the candies exist).
    string MoveKey(int row, int col)
    {
        string key = CandySpawner.spawn.GetMapKey(row, col);
        if (!DataManager.Instance.dDataGameObj.ContainsKey(key) || DataManager.Instance.dDataGameObj[key]["move"] != "Y" || isLockMove(row, col))
        {
            return null;
        }
        int t = int.Parse(DataManager.Instance.dDataGameObj[key]["type"]);
        if (t > 0 && t <= 6)
        {
            return key;
        }
        return null;
    }

    // A swap that makes a run: the moved cell and the run, each with the direction of the swap; null if none.
    public Dictionary<Vector2, OrientationType> CheckStalemate(bool bTip = false)
    {
        LevelManager.Size size = Singleton<LevelManager>.Instance.GribVisibleSize;
        int[] dr = { 1, -1, 0, 0 };
        int[] dc = { 0, 0, -1, 1 };
        for (int r = 0; r < size.height; r++)
        {
            for (int c = 0; c < size.width; c++)
            {
                string k = MoveKey(r, c);
                for (int d = 0; k != null && d < 4; d++)
                {
                    int r2 = r + dr[d];
                    int c2 = c + dc[d];
                    string k2 = MoveKey(r2, c2);
                    if (k2 == null || k2 == k)
                    {
                        continue;
                    }
                    Dictionary<Vector2, OrientationType> found = new Dictionary<Vector2, OrientationType>();
                    for (int axis = 0; axis < 2; axis++)
                    {
                        List<Vector2> run = new List<Vector2>();
                        for (int s = -1; s <= 1; s += 2)
                        {
                            int x = r2 + s * axis;
                            int y = c2 + s * (1 - axis);
                            while (!(x == r && y == c) && MoveKey(x, y) == k)
                            {
                                run.Add(new Vector2(x, y));
                                x += s * axis;
                                y += s * (1 - axis);
                            }
                        }
                        if (run.Count >= 2)
                        {
                            foreach (Vector2 p in run)
                            {
                                found[p] = (OrientationType)d;
                            }
                        }
                    }
                    if (found.Count == 0)
                    {
                        continue;
                    }
                    found[new Vector2(r, c)] = (OrientationType)d;
                    if (bTip)
                    {
                        foreach (Vector2 p in found.Keys)
                        {
                            CandySpawner.spawn.CandyObjArray[(int)p.x, (int)p.y].ShowTips();
                        }
                    }
                    return found;
                }
            }
        }
        return null;
    }

    public void CheckStalemateGoIEnumerator(bool bBuy = false)
    {
        StartCoroutine(IECheckStalemate(bBuy));
    }

    // Once the board rests: shows the hint (not after buying moves), or reshuffles when no swap is left.
    IEnumerator IECheckStalemate(bool bBuy)
    {
        while (!PassLevel.action.isCanUseSkill(true) || PassLevel.action.isRestChange)
        {
            yield return new WaitForSeconds(0.1f);
        }
        if (!PassLevel.isWinFlag && CheckStalemate(!bBuy) == null)
        {
            PassLevel.action.StartCheckStalemate(true);
        }
    }

    // A ready-made run on the board.
    public bool CheckThreeRemove()
    {
        foreach (CandyObj o in CandySpawner.spawn.CandyObjArray)
        {
            if (o && (o.GetRow(o.candy.Position, o.candy.CandyType).Count >= 2 || o.GetCollumn(o.candy.Position, o.candy.CandyType).Count >= 2))
            {
                return true;
            }
        }
        return false;
    }

    // While a cake goal needs more cakes than the board holds, one more cake is queued to drop in.
    public IEnumerator checkAddDangao()
    {
        yield return new WaitForSeconds(0.5f);
        foreach (Bubble b in PassLevel.action.AllTargetBubbles)
        {
            if (b.key != "DG")
            {
                continue;
            }
            int n = addDangao;
            foreach (CandyObj o in CandySpawner.spawn.CandyObjArray)
            {
                if (o && o.candy.Key == "DG")
                {
                    n++;
                }
            }
            if (n < b.value)
            {
                addDangao++;
            }
        }
    }
}
