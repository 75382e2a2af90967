/*
 * Builds the level's floor: a CellObj for every sub key found in GameSub, the barriers (key N = none)
 * the ice blocks (key X = none; only the anchor cell, index 0, makes the block) and the conveyors (key N = none).
 */
using UnityEngine;

public class GribSpawner : MonoBehaviour
{
    public static GribSpawner spawn;

    public GameObject CellPrefab;
    public GameObject BarrierPrefab;
    public GameObject IcePrefab;
    public GameObject TransferPrefab;
    public GameObject CellParent;

    public CellObj[,] CellObjArray;
    public IceCreamObj[,] IceArray;
    public BarrierObj[,] BarrierArray;
    // The conveyor layer of the level ("key#mark#"), null where there is none.
    public string[,] TransferArray;

    void Awake()
    {
        spawn = this;
    }

    public void GribInit()
    {
        LevelManager lm = Singleton<LevelManager>.Instance;
        int height = lm.GribVisibleSize.height;
        int width = lm.GribVisibleSize.width;
        CellObjArray = new CellObj[height, width];
        IceArray = new IceCreamObj[height, width];
        BarrierArray = new BarrierObj[height, width];
        TransferArray = new string[height, width];
        for (int row = 0; row < height; row++)
        {
            for (int col = 0; col < width; col++)
            {
                // A cell gets a floor object only when its sub key is not N and GameSub has a row
                // for it; elsewhere CellObjArray stays null, as do the other arrays at cells
                // without their layer.
                string key = LevelManager.GetSubKeyByID(lm.sub[row, col]);
                if (key != "N" && DataManager.Instance.dDataGameSub.ContainsKey(key))
                {
                    CellObjArray[row, col] = Create(CellPrefab).GetComponent<CellObj>();
                    CellObjArray[row, col].InitCellObj(row, col, key);
                }
                // Barrier, conveyor and ice entries are '#'-separated strings, and only the part
                // before the first '#' is compared with the none key.
                key = lm.barrier[row, col].Split('#')[0];
                if (key != "N")
                {
                    NewBarrier(row, col, key);
                }
                key = lm.transfer[row, col].Split('#')[0];
                if (key != "N")
                {
                    // The whole entry, mark included, is kept here, while the belt object only
                    // takes the key as its name.
                    TransferArray[row, col] = lm.transfer[row, col];
                    GameObject belt = Create(TransferPrefab);
                    belt.name = key;
                    belt.transform.localPosition = Ulti.GetPositionByRowCol(row, col);
                }
                string[] ice = lm.ice[row, col].Split('#');
                if (ice[0] != "X" && ice[1] == "0")
                {
                    Create(IcePrefab).GetComponent<IceCreamObj>().InitIceCream(row, col, ice[0]);
                }
            }
        }
    }

    /// <summary>
    /// Public, so a barrier can also be placed after setup; the reference already held at that cell
    /// is simply overwritten.
    /// </summary>
    public void NewBarrier(int row, int col, string key)
    {
        BarrierArray[row, col] = Create(BarrierPrefab).GetComponent<BarrierObj>();
        BarrierArray[row, col].InitBarrier(row, col, key);
    }

    GameObject Create(GameObject prefab)
    {
        GameObject obj = Instantiate(prefab);
        // Passing false keeps the prefab's local transform, so each object is laid out in
        // CellParent's space, which is where the belt's localPosition is then set.
        obj.transform.SetParent(CellParent.transform, false);
        return obj;
    }
}
