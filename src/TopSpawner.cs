/*
 * Builds the top layer of the level (key @ = none): a TopObj locks the candy under it.
 */
using UnityEngine;

/// <summary>
/// Holds one TopObj per visible cell in TopObjArray, indexed [row, col], with null where a cell has
/// no top. TopObj.RemoveTopBySuo clears its own entry.
/// </summary>
public class TopSpawner : MonoBehaviour
{
    public static TopSpawner spawn;

    public GameObject TopPrefab;
    public GameObject TopParent;

    public TopObj[,] TopObjArray;

    void Awake()
    {
        spawn = this;
    }

    public void TopInit()
    {
        LevelManager lm = Singleton<LevelManager>.Instance;
        // The array is sized from the visible grid, so lm.top must cover at least height by width.
        TopObjArray = new TopObj[lm.GribVisibleSize.height, lm.GribVisibleSize.width];
        for (int row = 0; row < lm.GribVisibleSize.height; row++)
        {
            for (int col = 0; col < lm.GribVisibleSize.width; col++)
            {
                string key = LevelManager.GetTopKeyByID(lm.top[row, col]);
                // A key of "@" marks a cell without a top.
                if (key != "@") NewTop(row, col, key);
            }
        }
    }

    public void NewTop(int row, int col, string key)
    {
        GameObject obj = Instantiate(TopPrefab);
        obj.transform.SetParent(TopParent.transform, false);
        // NewTop can also be called for a single cell. It overwrites whatever entry that cell
        // held.
        TopObjArray[row, col] = obj.GetComponent<TopObj>();
        TopObjArray[row, col].InitTop(row, col, key);
    }
}
