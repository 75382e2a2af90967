/*
 * Static helpers for joining candy lists and turning grid cells into positions.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class Ulti : MonoBehaviour {
    public Ulti() { }
    public void candy2() { }

    /// <summary>
    /// Builds l1 reversed, then bonus if not null, then l2 in order, e.g. l1 [a,b], bonus x, l2 [c]
    /// gives [b,a,x,c].
    /// </summary>
    public static List<CandyObj> ListPlus(List<CandyObj> l1, List<CandyObj> l2, CandyObj bonus) {
        List<CandyObj> Result = new List<CandyObj>();
        for (int i = l1.Count - 1; i >= 0; i--) {
            Result.Add(l1[i]);
        }
        if (bonus != null) {
            Result.Add(bonus);
        }

        for (int i = 0; i < l2.Count; i++) {
            Result.Add(l2[i]);
        }

        return Result;
    }
    public static Vector3 GetPositionByRowCol(int row, int col) {
        // Column maps to x and row to y, each scaled by DataManager.CandySzie, e.g. with size s,
        // row 2 and col 3 give (3s, 2s, 0).
        return new Vector3(col * DataManager.CandySzie, row * DataManager.CandySzie, 0f);
    }
}
