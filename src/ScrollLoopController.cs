using System.Collections.Generic;
using UnityEngine;

// The map's looping scroll list. The maps (prefab MapCell) are 1280 high and stacked upwards in the map view, the
// ScrollRect's content (MapController.MapScrollView); only three cells exist: as the view scrolls, the cells that
// leave it are moved to the maps coming in and configured for them.
public class ScrollLoopController : MonoBehaviour
{
    public int cellHeight = 1280;
    public int cellCount = 3;
    private List<int> datas;
    private List<ScrollCell> cells = new List<ScrollCell>();
    private Transform content;
    private GameObject cellPrefab;
    private int first = -1;

    public void initWithData(List<int> list)
    {
        datas = list;
        content = MapController.controller.MapScrollView.transform;
        cellPrefab = Resources.Load<GameObject>("Art/UI/Prefab/MapCell");
    }

    // Sizes the view for count maps and shows map index.
    public void SetMap(int index, int count)
    {
        ((RectTransform)content).sizeDelta = new Vector2(720, count * cellHeight);
        Show(index);
    }

    void Update()
    {
        if (content)
        {
            Show((int)(-content.localPosition.y / cellHeight));
        }
    }

    // Shows the map index and the one below and above it.
    private void Show(int index)
    {
        int start = System.Math.Max(0, System.Math.Min(index - 1, datas.Count - cellCount));
        if (start == first)
        {
            return;
        }
        first = start;
        List<ScrollCell> free = cells.FindAll(c => c.DataIndex < start || c.DataIndex >= start + cellCount);
        for (int i = start; i < start + cellCount && i < datas.Count; i++)
        {
            if (cells.Exists(c => c.DataIndex == i && !free.Contains(c)))
            {
                continue;
            }
            ScrollCell cell;
            if (free.Count > 0)
            {
                cell = free[0];
                free.RemoveAt(0);
            }
            else
            {
                cell = Instantiate(cellPrefab).GetComponent<ScrollCell>();
                cell.transform.SetParent(content, false);
                cells.Add(cell);
            }
            cell.DataIndex = datas[i];
            cell.transform.localPosition = new Vector3(360, i * cellHeight);
            cell.configureCellData();
        }
    }
}
