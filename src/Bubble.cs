/*
 * A goal counter: the goal's icon (key) and the count still to clear (value).
 */
using UnityEngine;
using UnityEngine.UI;

public class Bubble : MonoBehaviour
{
    public string key;
    public int value;
    public float posx;

    /// <summary>
    /// Stores the key and shows the sprite that PassLevel.action.getNewSprite returns for it, on
    /// the first SpriteRenderer in this object or its children. PassLevel.action must therefore be
    /// set first.
    /// </summary>
    public void SetBubbleStyle(string key, ObjType objType)
    {
        this.key = key;
        GetComponentInChildren<SpriteRenderer>().sprite = PassLevel.action.getNewSprite(key);
    }

    public void SetBubbleNumber(int iNumber)
    {
        // Clamps at zero: SetBubbleNumber(-3) stores and shows 0.
        value = iNumber < 0 ? 0 : iNumber;
        GetComponentInChildren<Text>().text = value.ToString();
    }

    public void GuideEnhanceSprite()
    {
        GetComponentInChildren<SpriteRenderer>().sortingOrder = 1001;
    }

    public void GuideRestoreSprite()
    {
        GetComponentInChildren<SpriteRenderer>().sortingOrder = 2;
    }
}
