/*
 * Fills the holes of the board, every frame: each empty cell takes the nearest candy above it in its
 * column (a removed, locked or fixed candy stops the fall), and cells with nothing left above are
 * filled with new candies dropped in from above the top row.
 */
using UnityEngine;

public class DropController : MonoBehaviour
{
    public static DropController Controlle;

    // Set while a conveyor moves candies.
    public bool nowUserTransfer;

    void Awake()
    {
        Controlle = this;
    }

    void Update()
    {
        _DropAndSpawn();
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
