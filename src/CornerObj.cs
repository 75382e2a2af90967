/*
 * Places one border sprite of the board outline next to a cell. InitCorner first moves the object
 * to the cell's position, then picks a sprite from the array for the corner type, indexed by the
 * direction's enum order, and finally nudges it toward an edge or a diagonal corner of that cell.
 * All offsets are in units of CornerSzie, which Awake sets to half of DataManager.CandySzie, so
 * Awake must have run before InitCorner for the sizes to match.
 */
using UnityEngine;
using DG.Tweening;

public enum CornerType
{
    Interior,		//内角
    Line,		//边朝下
    OutSide,		//外角
}
/// <summary>
/// The enum order (Left 0, Top 1, Bot 2, Right 3) is the index into each sprite array, so each
/// array needs four sprites in that order.
/// </summary>
public enum CornerDirectionType  
{
    Left,
    Top,
    Bot,
    Right
}
/// <summary>
/// Chooses which end of an edge a Line piece sits on.
/// </summary>
public enum CornerABType  
{
    A,
    B,
}
public class CornerObj : MonoBehaviour
{
    public Sprite[] InteriorCorner;
    public Sprite[] LineCorner;
    public Sprite[] OutSidelCorner;
    /// <summary>
    /// Distance from a cell's centre to its edge once Awake has run; the initial value is replaced
    /// there.
    /// </summary>
    private float CornerSzie = 0.342f;

    public void candy2()
    {
    }

    void Awake()
    {
        CornerSzie = DataManager.CandySzie / 2;
    }

    public void InitCorner(int row, int col, CornerType cornerType, CornerDirectionType cornerDirectionType, CornerABType cornerABType)
    {
        // Line pieces sit half a cell out on the named side and a quarter cell along it: A toward
        // the lower or left end, B toward the upper or right end. Example: if CornerSzie is 0.342,
        // Left A moves by (-0.342, -0.171).
        if (cornerType == CornerType.Line)
        {
            // Each branch resets the position from the cell before adding its offset, so calling
            // InitCorner again does not stack offsets.
            transform.localPosition = Singleton<DataManager>.Instance.GetPositionByRowCol(row, col);

            GetComponent<SpriteRenderer>().sprite = LineCorner[(int)cornerDirectionType];

            if (cornerDirectionType == CornerDirectionType.Left)
            {
                if (cornerABType == CornerABType.A)
                {
                    transform.localPosition = transform.localPosition + new Vector3(-CornerSzie, -CornerSzie / 2, 0);
                }
                else if (cornerABType == CornerABType.B)
                {
                    transform.localPosition = transform.localPosition + new Vector3(-CornerSzie, CornerSzie / 2, 0);
                }
            }
            if (cornerDirectionType == CornerDirectionType.Top)
            {
                if (cornerABType == CornerABType.A)
                {
                    transform.localPosition = transform.localPosition + new Vector3(-CornerSzie / 2, CornerSzie, 0);
                }
                else if (cornerABType == CornerABType.B)
                {
                    transform.localPosition = transform.localPosition + new Vector3(CornerSzie / 2, CornerSzie, 0);
                }
            }
            if (cornerDirectionType == CornerDirectionType.Right)
            {
                if (cornerABType == CornerABType.A)
                {
                    transform.localPosition = transform.localPosition + new Vector3(CornerSzie, -CornerSzie / 2, 0);
                }
                else if (cornerABType == CornerABType.B)
                {
                    transform.localPosition = transform.localPosition + new Vector3(CornerSzie, CornerSzie / 2, 0);
                }
            }
            if (cornerDirectionType == CornerDirectionType.Bot)
            {
                if (cornerABType == CornerABType.A)
                {
                    transform.localPosition = transform.localPosition + new Vector3(-CornerSzie / 2, -CornerSzie, 0);
                }
                else if (cornerABType == CornerABType.B)
                {
                    transform.localPosition = transform.localPosition + new Vector3(CornerSzie / 2, -CornerSzie, 0);
                }
            }
        }

        // Outside corners go to a diagonal corner of the cell: Left upper-left, Bot lower-left,
        // Top upper-right, Right lower-right.
        if (cornerType == CornerType.OutSide)
        {
            transform.localPosition = Singleton<DataManager>.Instance.GetPositionByRowCol(row, col);
            GetComponent<SpriteRenderer>().sprite = OutSidelCorner[(int)cornerDirectionType];

            if (cornerDirectionType == CornerDirectionType.Left)
            {
                transform.localPosition = transform.localPosition + new Vector3(-CornerSzie, CornerSzie, 0);
            }
            if (cornerDirectionType == CornerDirectionType.Bot)
            {
                transform.localPosition = transform.localPosition + new Vector3(-CornerSzie, -CornerSzie, 0);
            }
            if (cornerDirectionType == CornerDirectionType.Top)
            {
                transform.localPosition = transform.localPosition + new Vector3(CornerSzie, CornerSzie, 0);
            }
            if (cornerDirectionType == CornerDirectionType.Right)
            {
                transform.localPosition = transform.localPosition + new Vector3(CornerSzie, -CornerSzie, 0);
            }
        }

        // Interior corners use the same diagonals with a different mapping: Left lower-left, Bot
        // upper-left, Top lower-right, Right upper-right.
        if (cornerType == CornerType.Interior)
        {
            transform.localPosition = Singleton<DataManager>.Instance.GetPositionByRowCol(row, col);
            GetComponent<SpriteRenderer>().sprite = InteriorCorner[(int)cornerDirectionType];
            if (cornerDirectionType == CornerDirectionType.Left)
            {
                transform.localPosition = transform.localPosition + new Vector3(-CornerSzie, -CornerSzie, 0);
            }
            if (cornerDirectionType == CornerDirectionType.Bot)
            {
                transform.localPosition = transform.localPosition + new Vector3(-CornerSzie, CornerSzie, 0);
            }
            if (cornerDirectionType == CornerDirectionType.Top)
            {
                transform.localPosition = transform.localPosition + new Vector3(CornerSzie, -CornerSzie, 0);
            }
            if (cornerDirectionType == CornerDirectionType.Right)
            {
                transform.localPosition = transform.localPosition + new Vector3(CornerSzie, CornerSzie, 0);
            }
        }
    }
}
