using UnityEngine;

// A cell of ScrollLoopController's list: DataIndex is the item it shows, configureCellData fills it for that item.
public class ScrollCell : MonoBehaviour
{
    public int DataIndex;

    public virtual void configureCellData()
    {
    }
}
