/*
 * A top object over one cell (TopSpawner.TopObjArray). RemoveTopBySuo breaks it: the cell is freed
 * at once, the goal is credited and the view shrinks away.
 */
using UnityEngine;

public class TopObj : MonoBehaviour
{
    public Top top;
    public GameObject render;
    public bool isDrop;
    public bool isJump;

    public void InitTop(int row, int col, string key)
    {
        top = new Top();
        top.Key = key;
        top.Position = new Vector2(row, col);
        transform.localPosition = Ulti.GetPositionByRowCol(row, col);
        render.GetComponent<SpriteRenderer>().sprite = GameController.Instance.TopSprite[int.Parse(DataManager.Instance.dDataGameTop[key]["type"]) - 1];
        BaseUIAnimation.action.TopAnimation(gameObject);
    }

    public void RemoveTopBySuo()
    {
        int row = (int)top.Position.x, col = (int)top.Position.y;
        TopSpawner.spawn.TopObjArray[row, col] = null;
        PassLevel.action.RemoveTarget(transform.localPosition, row, col, top.Key);
        BaseUIAnimation.action.DestroyTopAnimation2(gameObject, row, col);
    }
}
