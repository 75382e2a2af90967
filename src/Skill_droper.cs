using UnityEngine;

// A drop of the dropper booster, coloured by the candy type it flies to.
public class Skill_droper : MonoBehaviour
{
    public Sprite[] lDrop;

    public void SetStyle(int iCandyType)
    {
        GetComponent<SpriteRenderer>().sprite = lDrop[iCandyType - 1];
    }
}
