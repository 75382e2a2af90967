/*
 * A lazily created singleton reads the registry once and maps each UIPanelType to a Resources
 * path. OpenPanel instantiates the prefab under the Canvas object when one is found, pushes the
 * panel and starts its OnEnter coroutine. ClosePanel only asks the top panel's OnExitBase to exit.
 * RemovePanel is what takes a given panel off the stack, destroys it, and then either opens the
 * next queued panel or resumes the panel now on top. A chain of queued panels passes from each
 * panel to the next through nextPanels.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// Opens panels by UIPanelType from the panel registry (Resources/UIPanelType) and keeps the open ones
// on a stack: the top one is paused when another opens over it and resumed when that one closes.
public class UI
{
    [Serializable]
    private class UIPanelTypeJson
    {
        public List<UIPanelInfo> infoList;
    }

    private static UI _instance;

    public static UI Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new UI();
            }
            return _instance;
        }
    }

    private Dictionary<UIPanelType, string> panelPathDict = new Dictionary<UIPanelType, string>();
    private List<BasePanel> panelStack = new List<BasePanel>();
    private Dictionary<BasePanel, List<UIPanelType>> nextPanels = new Dictionary<BasePanel, List<UIPanelType>>();

    private UI()
    {
        TextAsset ta = Resources.Load<TextAsset>("UIPanelType");
        UIPanelTypeJson json = JsonUtility.FromJson<UIPanelTypeJson>(ta.text);
        foreach (UIPanelInfo info in json.infoList)
        {
            // Dictionary.Add throws if the registry lists a panel type twice.
            panelPathDict.Add(info.panelType, info.path);
        }
    }

    private BasePanel Top
    {
        // This throws on an empty stack, which is why callers check Count first.
        get { return panelStack[panelStack.Count - 1]; }
    }

    public void OpenPanel(UIPanelType panelType)
    {
        OpenPanel(panelType, null);
    }

    // next: the panels to open one after another once this one closes, the last one first.
    public void OpenPanel(UIPanelType panelType, List<UIPanelType> next)
    {
        if (panelStack.Count > 0)
        {
            // The panel underneath is paused before the new one is created.
            Top.OnPause();
        }
        GameObject canvas = GameObject.Find("Canvas");
        // A panel type missing from the registry throws KeyNotFoundException here.
        GameObject prefab = Resources.Load<GameObject>(panelPathDict[panelType]);
        GameObject go = canvas ? UnityEngine.Object.Instantiate(prefab, canvas.transform) : UnityEngine.Object.Instantiate(prefab);
        go.name = prefab.name;
        BasePanel panel = go.GetComponent<BasePanel>();
        panelStack.Add(panel);
        if (next != null && next.Count > 0)
        {
            nextPanels[panel] = next;
        }
        // OnEnter runs as a coroutine on the new panel itself, so it stops if that panel's object
        // is destroyed.
        panel.StartCoroutine(panel.OnEnter());
    }

    public void ClosePanel()
    {
        ClosePanel(true, false);
    }

    public void ClosePanel(bool isShowExit)
    {
        ClosePanel(isShowExit, false);
    }

    public void ClosePanel(bool isShowExit, bool closeMsk)
    {
        if (panelStack.Count == 0)
        {
            return;
        }
        Top.OnExitBase(isShowExit, closeMsk);
    }

    public void RemovePanel(BasePanel panel)
    {
        if (!panelStack.Contains(panel))
        {
            return;
        }
        panelStack.Remove(panel);
        List<UIPanelType> next;
        // TryGetValue leaves next null when the panel had no chain.
        nextPanels.TryGetValue(panel, out next);
        nextPanels.Remove(panel);
        panel.OnExit();
        UnityEngine.Object.Destroy(panel.gameObject);
        if (next != null)
        {
            // Panels are taken from the end of the list. For next = [A, B], B opens first and
            // carries [A] with it, and A opens when B is removed.
            UIPanelType nextType = next[next.Count - 1];
            next.RemoveAt(next.Count - 1);
            OpenPanel(nextType, next);
        }
        else if (panelStack.Count > 0)
        {
            // The panel underneath is resumed only when there is no chain. With a chain, the new
            // panel opens over it and pauses it again.
            Top.OnResumeBase();
        }
    }

    public void ClearUI()
    {
        // This only forgets the panels: it neither calls OnExit nor destroys their objects.
        panelStack.Clear();
        nextPanels.Clear();
    }

    public int GetUICount()
    {
        return panelStack.Count;
    }
}
