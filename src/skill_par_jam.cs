using UnityEngine;

// The jam splash of a candy, coloured by its type.
public class skill_par_jam : MonoBehaviour
{
    public Sprite[] lJam;

    public void SetStyle(int iCandyType)
    {
        GetComponent<SpriteRenderer>().sprite = lJam[iCandyType - 1];
    }
}
