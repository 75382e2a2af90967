/*
 * A barrier on one floor cell (GribSpawner.BarrierArray); the candy matched on it breaks it.
 */
using UnityEngine;

public class BarrierObj : MonoBehaviour
{
    [System.Serializable]
    public class Barrier
    {
        public string Key;
    }

    public Barrier barrier;

    public void InitBarrier(int row, int col, string key)
    {
        barrier = new Barrier { Key = key };
        transform.localPosition = Ulti.GetPositionByRowCol(row, col);
        GetComponent<SpriteRenderer>().sprite = GameController.Instance.BarrierSprite[int.Parse(DataManager.Instance.dDataGameBarrier[key]["type"]) - 1];
    }
}
