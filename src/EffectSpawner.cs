/*
 * Board effects: score bubbles (which add the score), the brushes' sweep and the dropper's flights.
 */
using UnityEngine;
using DG.Tweening;

public class EffectSpawner : MonoBehaviour
{
    public static EffectSpawner spawn;

    void Awake()
    {
        spawn = this;
    }

    public void CreateScoreBubble(int row, int col, int iScore, int iCandyType)
    {
        Singleton<LevelManager>.Instance.AddScore(iScore);
    }

    public void CakeAnimation(GameObject obj, int row, int col)
    {
        obj.transform.DOPunchScale(new Vector3(0.3f, 0.3f, 0), 0.3f);
    }

    public void PieAnimation(GameObject obj, int row, int col, int type)
    {
        obj.transform.DOPunchScale(new Vector3(0.3f, 0.3f, 0), 0.3f);
    }

    // The row brush and the column brush sweep to the far ends of their lines.
    public void CreateSkill_brush(GameObject brushRow, GameObject brushCol, Vector3 rowFrom, Vector3 colFrom, Vector2 rowTo, Vector2 colTo)
    {
        brushRow.transform.DOMove(rowTo, 0.8f).OnComplete(() => Destroy(brushRow));
        brushCol.transform.DOMove(colTo, 0.8f).OnComplete(() => Destroy(brushCol));
    }

    public void Createskill_dropper(CandyObj candy)
    {
        SkillLevel.action.StartCoroutine(SkillLevel.action.DropperFlyCandy(candy));
    }

    // A drop flies to a candy of the same colour and removes it.
    public void Skill_dropperFly(GameObject obj, Vector3[] waypoints, CandyObj candy, Vector3 pos, bool islaying)
    {
        obj.transform.DOMove(pos, 0.5f).OnComplete(() =>
        {
            Destroy(obj);
            if (!candy) return;
            candy.candy.islaying = islaying;
            candy.Destroy();
        });
    }
}
