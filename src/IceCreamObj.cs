/*
 * Builds and clears a frozen treat block that spans several grid cells around one anchor cell.
 * InitIceCream reads resType, shape and direction for its key from dDataIce, sets the sprite,
 * writes itself into every covered cell of GribSpawner.spawn.IceArray and offsets the image to
 * match the block's extent. GetPosList and GetImgPostion both work from ice.Position, ice.shape
 * and ice.direction, so they must stay in step when a shape is added. checkRemove recomputes the
 * covered cells and, only when BarrierArray holds nothing on any of them, passes the object to
 * GameLogic.action.removeObj and empties its IceArray slots.
 */
using System.Collections.Generic;
using UnityEngine;


//=========================================冰激凌格子object

public class IceCreamObj : MonoBehaviour
{

    /// <summary>
    /// Created by InitIceCream; GetPosList, GetImgPostion and checkRemove all read it, so none of
    /// them can run before init.
    /// </summary>
    public IceCream ice;

    public GameObject render;

    /// <summary>
    /// One list reused by every GetPosList call: each call clears it, so a caller must finish with
    /// the returned list before the next call.
    /// </summary>
    List<Vector2> pos = new List<Vector2>();

    public void candy2()
    {
    }

    //初始化
    public void InitIceCream(int row, int col, string key)
    {

        ice = new IceCream();
        // Position must be set before GetPosList below, which builds every covered cell from it.
        ice.Position = new Vector2(row, col);
        ice.Key = key;
        transform.localPosition = Singleton<DataManager>.Instance.GetPositionByRowCol(row, col);


        // resType is 1-based: a value of 1 selects IceSprite[0], so it must be at least 1;
        // int.Parse throws on text that is not an integer.
        ice.imgIndex = int.Parse(Singleton<DataManager>.Instance.dDataIce[key]["resType"]);

        render.GetComponent<SpriteRenderer>().sprite = GameController.Instance.IceSprite[ice.imgIndex - 1];

        int shape = int.Parse(Singleton<DataManager>.Instance.dDataIce[key]["shape"]);
        int direction = int.Parse(Singleton<DataManager>.Instance.dDataIce[key]["direction"]);
        ice.shape = shape;
        ice.direction = direction;
        // Every covered cell, anchor included, points to this same object, so a lookup on any
        // covered cell returns this block.
        List<Vector2> posadd = GetPosList(shape, direction);
        for (int i = 0; i < posadd.Count; i++)
        {
            GribSpawner.spawn.IceArray[(int)posadd[i].x, (int)posadd[i].y] = this;
        }

        // Runs after shape and direction are stored, since GetImgPostion reads them from ice
        // rather than from the locals.
        render.transform.localPosition = GetImgPostion();
    }

    /// <summary>
    /// Shifts the render child by half a cell per extra column to the right and per extra row
    /// downward, i.e. ((cols-1)·CandySzie/2, -(rows-1)·CandySzie/2); example: shape 6 direction 1
    /// covers 3 rows by 2 columns, giving (CandySzie/2, -CandySzie). Unlisted shapes keep a zero
    /// offset.
    /// </summary>
    public Vector3 GetImgPostion()
    {
        Vector3 imgpos = new Vector3(0, 0, 0);
        if (ice.shape == 2)
        {
            // Direction 1 extends the block along rows, any other value along columns; the same
            // split holds in every shape below.
            if (ice.direction == 1)
            {
                imgpos = new Vector3(0, -DataManager.CandySzie / 2, 0);
            }
            else
            {
                imgpos = new Vector3(DataManager.CandySzie / 2, 0, 0);
            }
        }
        else if (ice.shape == 4)
        {
            // Shape 4 has a single 2×2 layout, so direction is ignored here and in GetPosList.
            imgpos = new Vector3(DataManager.CandySzie / 2, -DataManager.CandySzie / 2, 0);
        }
        else if (ice.shape == 6)
        {
            if (ice.direction == 1)
            {
                imgpos = new Vector3(DataManager.CandySzie / 2, -DataManager.CandySzie, 0);
            }
            else
            {
                imgpos = new Vector3(DataManager.CandySzie, -DataManager.CandySzie / 2, 0);
            }
        }

        else if (ice.shape == 8)
        {
            if (ice.direction == 1)
            {
                imgpos = new Vector3(DataManager.CandySzie / 2, -(DataManager.CandySzie + DataManager.CandySzie / 2), 0);
            }
            else
            {
                imgpos = new Vector3((DataManager.CandySzie + DataManager.CandySzie / 2), -DataManager.CandySzie / 2, 0);
            }
        }
        else if (ice.shape == 12)
        {
            if (ice.direction == 1)
            {
                imgpos = new Vector3((DataManager.CandySzie), -(DataManager.CandySzie + DataManager.CandySzie / 2), 0);
            }
            else
            {
                imgpos = new Vector3((DataManager.CandySzie + DataManager.CandySzie / 2), -(DataManager.CandySzie), 0);
            }
        }
        return imgpos;
    }

    /// <summary>
    /// Anchor cell position plus the image offset, i.e. where the block's sprite sits in the
    /// parent's local space.
    /// </summary>
    public Vector3 GetPos()
    {
        return Singleton<DataManager>.Instance.GetPositionByRowCol((int)ice.Position.x, (int)ice.Position.y) + GetImgPostion();

    }
    /// <summary>
    /// Lists covered cells as (row, col): the row index decreases from the anchor (x, x-1, ...) and
    /// the column index increases (y, y+1, ...). Example: anchor (5,2) with shape 4 gives (5,2),
    /// (5,3), (4,2), (4,3). Shape equals the cell count; an unlisted shape returns only the anchor.
    /// All covered rows and columns must fit inside IceArray and BarrierArray, or indexing in the
    /// callers throws.
    /// </summary>
    public List<Vector2> GetPosList(int shape, int direction)
    {
        pos.Clear();
        // The anchor is always first, whatever the shape.
        pos.Add(new Vector2((int)ice.Position.x, (int)ice.Position.y));
        //====================================================================================2格
        if (shape == 2)
        {
            if (direction == 1)
            {
                pos.Add(new Vector2((int)ice.Position.x - 1, (int)ice.Position.y));
            }
            else
            {
                pos.Add(new Vector2((int)ice.Position.x, (int)ice.Position.y + 1));
            }
        }
        //====================================================================================4格
        else if (shape == 4)//羽格    三个
        {
            pos.Add(new Vector2((int)ice.Position.x, (int)ice.Position.y + 1));
            pos.Add(new Vector2((int)ice.Position.x - 1, (int)ice.Position.y));
            pos.Add(new Vector2((int)ice.Position.x - 1, (int)ice.Position.y + 1));
        }
        //=============================================================================================6格
        else if (shape == 6)
        {
            // Direction 1 gives 3 rows by 2 columns; otherwise 2 rows by 3 columns. Both start
            // from the same 2×2 square.
            if (direction == 1)
            {
                pos.Add(new Vector2((int)ice.Position.x, (int)ice.Position.y + 1));
                pos.Add(new Vector2((int)ice.Position.x - 1, (int)ice.Position.y));
                pos.Add(new Vector2((int)ice.Position.x - 1, (int)ice.Position.y + 1));

                pos.Add(new Vector2((int)ice.Position.x - 2, (int)ice.Position.y));
                pos.Add(new Vector2((int)ice.Position.x - 2, (int)ice.Position.y + 1));

            }
            else
            {
                pos.Add(new Vector2((int)ice.Position.x, (int)ice.Position.y + 1));
                pos.Add(new Vector2((int)ice.Position.x - 1, (int)ice.Position.y));
                pos.Add(new Vector2((int)ice.Position.x - 1, (int)ice.Position.y + 1));

                pos.Add(new Vector2((int)ice.Position.x, (int)ice.Position.y + 2));
                pos.Add(new Vector2((int)ice.Position.x - 1, (int)ice.Position.y + 2));

            }
        }
        //=============================================================================================8格
        else if (shape == 8)
        {
            if (direction == 1)
            {
                pos.Add(new Vector2((int)ice.Position.x, (int)ice.Position.y + 1));
                pos.Add(new Vector2((int)ice.Position.x - 1, (int)ice.Position.y));
                pos.Add(new Vector2((int)ice.Position.x - 1, (int)ice.Position.y + 1));

                pos.Add(new Vector2((int)ice.Position.x - 2, (int)ice.Position.y));
                pos.Add(new Vector2((int)ice.Position.x - 2, (int)ice.Position.y + 1));

                pos.Add(new Vector2((int)ice.Position.x - 3, (int)ice.Position.y));
                pos.Add(new Vector2((int)ice.Position.x - 3, (int)ice.Position.y + 1));

            }
            else
            {
                pos.Add(new Vector2((int)ice.Position.x, (int)ice.Position.y + 1));
                pos.Add(new Vector2((int)ice.Position.x - 1, (int)ice.Position.y));
                pos.Add(new Vector2((int)ice.Position.x - 1, (int)ice.Position.y + 1));

                pos.Add(new Vector2((int)ice.Position.x, (int)ice.Position.y + 2));
                pos.Add(new Vector2((int)ice.Position.x - 1, (int)ice.Position.y + 2));

                pos.Add(new Vector2((int)ice.Position.x, (int)ice.Position.y + 3));
                pos.Add(new Vector2((int)ice.Position.x - 1, (int)ice.Position.y + 3));

            }
        }
        //=============================================================================================12格

        else if (shape == 12)
        {
            // Direction 1 gives 4 rows by 3 columns, adding column y+2 for all four rows;
            // otherwise 3 rows by 4 columns, adding row x-2.
            if (direction == 1)
            {
                pos.Add(new Vector2((int)ice.Position.x, (int)ice.Position.y + 1));
                pos.Add(new Vector2((int)ice.Position.x - 1, (int)ice.Position.y));
                pos.Add(new Vector2((int)ice.Position.x - 1, (int)ice.Position.y + 1));

                pos.Add(new Vector2((int)ice.Position.x - 2, (int)ice.Position.y));
                pos.Add(new Vector2((int)ice.Position.x - 2, (int)ice.Position.y + 1));

                pos.Add(new Vector2((int)ice.Position.x - 3, (int)ice.Position.y));
                pos.Add(new Vector2((int)ice.Position.x - 3, (int)ice.Position.y + 1));

                pos.Add(new Vector2((int)ice.Position.x, (int)ice.Position.y + 2));
                pos.Add(new Vector2((int)ice.Position.x - 1, (int)ice.Position.y + 2));
                pos.Add(new Vector2((int)ice.Position.x - 2, (int)ice.Position.y + 2));
                pos.Add(new Vector2((int)ice.Position.x - 3, (int)ice.Position.y + 2));

            }
            else
            {
                pos.Add(new Vector2((int)ice.Position.x, (int)ice.Position.y + 1));
                pos.Add(new Vector2((int)ice.Position.x - 1, (int)ice.Position.y));
                pos.Add(new Vector2((int)ice.Position.x - 1, (int)ice.Position.y + 1));

                pos.Add(new Vector2((int)ice.Position.x, (int)ice.Position.y + 2));
                pos.Add(new Vector2((int)ice.Position.x - 1, (int)ice.Position.y + 2));

                pos.Add(new Vector2((int)ice.Position.x, (int)ice.Position.y + 3));
                pos.Add(new Vector2((int)ice.Position.x - 1, (int)ice.Position.y + 3));

                pos.Add(new Vector2((int)ice.Position.x - 2, (int)ice.Position.y));
                pos.Add(new Vector2((int)ice.Position.x - 2, (int)ice.Position.y + 1));
                pos.Add(new Vector2((int)ice.Position.x - 2, (int)ice.Position.y + 2));
                pos.Add(new Vector2((int)ice.Position.x - 2, (int)ice.Position.y + 3));
            }
        }
        return pos;
    }
    /// <summary>
    /// Removes the block only when no covered cell has a BarrierArray entry; for example, a 2×2
    /// block with one barrier left on (4,3) stays and IceArray is untouched.
    /// </summary>
    public void checkRemove()
    {
        List<Vector2> pos = GetPosList(ice.shape, ice.direction);
        bool remove = true;
        for (int i = 0; i < pos.Count; i++)
        {
            // The loop does not stop at the first obstacle, but the outcome is the same: any
            // non-null entry keeps the block.
            if (GribSpawner.spawn.BarrierArray[(int)pos[i].x, (int)pos[i].y] != null)
            {
                remove = false;
            }
        }
        if (remove)
        {
            GameLogic.action.removeObj(ObjType.ICE, gameObject,0, "");
            for (int i = 0; i < pos.Count; i++)
            {
                // Clearing every covered slot, not just the anchor, leaves no IceArray cell still
                // pointing at the removed block.
                GribSpawner.spawn.IceArray[(int)pos[i].x, (int)pos[i].y] = null;
            }

        }
    }



}
