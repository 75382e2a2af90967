/*
 * Loads the Data/GameSub text asset into a two-level dictionary on first use, then serves cells by
 * GameSubKey row and GameSubType column. Each getter calls InitDate while the table is still null,
 * so callers need no setup call first.
 */
using System.Collections.Generic;
using UnityEngine;

public class DataGameSub : Singleton<DataGameSub> {
    public const string loadPath = "Data/";
    public Dictionary<GameSubKey, Dictionary<GameSubType, string>> dDataObj;

    public DataGameSub() { }

    public Dictionary<GameSubType, string> GetContentByKey(GameSubKey _key) {
        if (null == dDataObj) {
            InitDate();
        }
        // An unknown key throws KeyNotFoundException.
        return dDataObj[_key];
    }

    public void candy2() { }

    public string GetContentByKeyAndType(GameSubKey _key, GameSubType _type) {
        if (null == dDataObj) {
            InitDate();
        }

        return dDataObj[_key][_type];
    }


    public string[] GetContentArr(GameSubKey _key, GameSubType _type, char str) {
        if (null == dDataObj) {
            InitDate();
        }
        return dDataObj[_key][_type].Split(str);
    }


    public void InitDate() {
        dDataObj = new Dictionary<GameSubKey, Dictionary<GameSubType, string>>();
        string content = string.Empty;
        TextAsset tA = (TextAsset)Resources.Load(loadPath + "GameSub", typeof(TextAsset));
        content = tA.ToString();
        string[] tableContent = content.Split('\n');
        string oneDate;
        Dictionary<GameSubType, string> e = null;
        foreach (GameSubKey keyCode in System.Enum.GetValues(typeof(GameSubKey))) {
            // Rows are found by enum value plus 2, so the file's first two lines are skipped, e.g.
            // a key with value 0 reads line index 2; a file with too few lines throws.
            oneDate = tableContent[((int)keyCode + 2)];
            int nArryVaule = oneDate.Split(',').Length;
            e = new Dictionary<GameSubType, string>();
            foreach (GameSubType TypeCode in System.Enum.GetValues(typeof(GameSubType))) {
                // Each cell is the comma-separated field at the GameSubType value's index; a row
                // with too few fields throws.
                e.Add(TypeCode, oneDate.Split(',')[((int)TypeCode)]);
            }
            dDataObj.Add(keyCode, e);
        }
    }
}
