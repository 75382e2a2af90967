/*
 * Fills the holes of the board, every frame: each empty cell takes the nearest candy above it in its
 * column (a removed, locked or fixed candy stops the fall), and cells with nothing left above are
 * filled with new candies dropped in from above the top row. IETransfer moves the conveyors after a move.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DropController : MonoBehaviour
{
    public static DropController Controlle;

    // Set from a move until the conveyors have carried their candies.
    public bool nowUserTransfer;

    void Awake()
    {
        Controlle = this;
    }

    void Update()
    {
        _DropAndSpawn();
    }

    // After a move, once the board rests, each conveyor cell carries its candy one cell on (GameTransfer type 1-4:
    // up, down, left, right); the candy on a belt's end (mark 2) goes through its door back to the start (mark 1).
    public IEnumerator IETransfer()
    {
        string[,] belt = GribSpawner.spawn.TransferArray;
        LevelManager.Size size = Singleton<LevelManager>.Instance.GribVisibleSize;
        Dictionary<Vector2, Vector2> next = new Dictionary<Vector2, Vector2>();
        for (int row = 0; row < size.height; row++)
        {
            for (int col = 0; col < size.width; col++)
            {
                if (belt[row, col] != null && belt[row, col].Split('#')[1] == "1")
                {
                    Vector2 p = new Vector2(row, col);
                    while (next.Count <= belt.Length && belt[(int)p.x, (int)p.y].Split('#')[1] != "2")
                    {
                        Vector2 q = p + Step(belt[(int)p.x, (int)p.y]);
                        next[p] = q;
                        p = q;
                    }
                    next[p] = new Vector2(row, col);
                }
            }
        }
        if (next.Count == 0)
        {
            yield break;
        }
        nowUserTransfer = true;
        yield return new WaitForSeconds(0.3f);
        while (!PassLevel.action.isCanUseSkill(true))
        {
            yield return new WaitForSeconds(0.1f);
        }
        CandyObj[,] board = CandySpawner.spawn.CandyObjArray;
        Dictionary<Vector2, CandyObj> moved = new Dictionary<Vector2, CandyObj>();
        foreach (KeyValuePair<Vector2, Vector2> step in next)
        {
            moved[step.Value] = board[(int)step.Key.x, (int)step.Key.y];
            if (moved[step.Value] && belt[(int)step.Key.x, (int)step.Key.y].Split('#')[1] == "2")
            {
                // The belt's end is a door: its candy goes in there and comes out of the door at the start.
                Door(GameController.Instance.par_door_in, step.Key);
                Door(GameController.Instance.par_door_out, step.Value);
                moved[step.Value].transform.localPosition = Ulti.GetPositionByRowCol((int)step.Value.x, (int)step.Value.y);
            }
        }
        foreach (KeyValuePair<Vector2, CandyObj> m in moved)
        {
            board[(int)m.Key.x, (int)m.Key.y] = m.Value;
            if (m.Value)
            {
                m.Value.DropTo((int)m.Key.x, (int)m.Key.y, 0, 0);
            }
        }
        while (!PassLevel.action.isCanUseSkill(true))
        {
            yield return new WaitForSeconds(0.1f);
        }
        nowUserTransfer = false;
    }

    void Door(GameObject par, Vector2 cell)
    {
        GameObject door = Instantiate(par, CandySpawner.spawn.CandyParent.transform);
        door.transform.localPosition = Ulti.GetPositionByRowCol((int)cell.x, (int)cell.y);
        Destroy(door, 1f);
    }

    Vector2 Step(string cell)
    {
        int type = int.Parse(DataManager.Instance.dDataGameTransfer[cell.Split('#')[0]]["type"]);
        if (type == 1)
        {
            return new Vector2(1, 0);
        }
        if (type == 2)
        {
            return new Vector2(-1, 0);
        }
        if (type == 3)
        {
            return new Vector2(0, -1);
        }
        return new Vector2(0, 1);
    }

    public bool isNullGrid(int row, int col)
    {
        return CandySpawner.spawn.isNullGrid(row, col);
    }

    public void _DropAndSpawn()
    {
        CandyObj[,] board = CandySpawner.spawn.CandyObjArray;
        if (board == null || PassLevel.action.isRestChange) return;
        LevelManager.Size size = Singleton<LevelManager>.Instance.GribVisibleSize;
        CandySpawner.spawn.ClearCandyDropObjArray();
        for (int col = 0; col < size.width; col++)
        {
            int index = 0;
            for (int row = 0; row < size.height; row++)
            {
                if (isNullGrid(row, col) || board[row, col]) continue;
                int k = row + 1;
                while (k < size.height && (isNullGrid(k, col) || !board[k, col])) k++;
                if (k == size.height)
                {
                    CandySpawner.spawn.createAndDropObjByPoint(++index, row, col, 0);
                    continue;
                }
                CandyObj o = board[k, col];
                if ((o.candy.State != CandyState.NONE && o.candy.State != CandyState.MOVING) || RemoveControlle.Controlle.isLockMove(k, col)
                    || DataManager.Instance.dDataGameObj[o.candy.Key]["move"] != "Y")
                {
                    row = k;
                    continue;
                }
                board[k, col] = null;
                board[row, col] = o;
                o.DropTo(row, col, 0, 0);
            }
        }
    }
}
