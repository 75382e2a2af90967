using System;
using System.Collections.Generic;
using UnityEngine;

// Changes scenes through the loading scene: ChangeScene records the target in DataManager.ChangeSceneType,
// shows the loading overlay and loads LoadingScene, whose LoadingScene.StartLoading loads GetSceneName(target).
public class SceneManager
{
    private Dictionary<EnumSceneType, string> sceneNames = new Dictionary<EnumSceneType, string>();

    public void InitSceneInfo()
    {
        foreach (EnumSceneType sceneType in Enum.GetValues(typeof(EnumSceneType)))
        {
            sceneNames[sceneType] = sceneType.ToString();
        }
    }

    public string GetSceneName(EnumSceneType sceneType)
    {
        return sceneNames[sceneType];
    }

    public void ChangeScene(EnumSceneType sceneType)
    {
        Singleton<DataManager>.Instance.ChangeSceneType = sceneType;
        if (LoadingSceneUI.action)
        {
            LoadingSceneUI.action.ShowLoadingSceneUI();
        }
        Application.LoadLevel("LoadingScene");
    }
}
