/*
 * OpenUI reactivates the stored object if it is still alive. Otherwise it instantiates the prefab
 * under the Canvas object when one is found and stores it. CloseUI forgets the entry and destroys
 * the object if it is alive.
 */
using System.Collections.Generic;
using UnityEngine;

// Opens a BaseUI screen by its EnumUIType from its prefab (Art/UI/Prefab/<type>), one instance per type.
public class UIManager
{
    private Dictionary<EnumUIType, GameObject> openUIs = new Dictionary<EnumUIType, GameObject>();

    public void OpenUI(EnumUIType uiType)
    {
        GameObject go;
        // Unity's null check treats a destroyed object as absent, so a screen destroyed elsewhere
        // is recreated.
        if (openUIs.TryGetValue(uiType, out go) && go)
        {
            go.SetActive(true);
            return;
        }
        GameObject prefab = Resources.Load<GameObject>("Art/UI/Prefab/" + uiType);
        GameObject canvas = GameObject.Find("Canvas");
        go = canvas ? Object.Instantiate(prefab, canvas.transform) : Object.Instantiate(prefab);
        go.name = prefab.name;
        openUIs[uiType] = go;
    }

    public void CloseUI(EnumUIType uiType)
    {
        GameObject go;
        if (openUIs.TryGetValue(uiType, out go))
        {
            openUIs.Remove(uiType);
            if (go)
            {
                Object.Destroy(go);
            }
        }
    }
}
