/*
 * Game-scene screen whose only work runs on start: it asks the UI manager to open the game panel
 * and clears the data manager's bGameingOpenUI flag.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using LitJson;

public class GameSceneUI : BaseUI {

    public UnityEngine.UI.Button DebugBtn;
    public UnityEngine.UI.Text DebugText;
    public GameObject cow;
    public GameObject Level_Parent;
    public GameObject SpriteTmp;
    public override EnumUIType GetUIType() {
        return EnumUIType.GameSceneUI;
    }



    public void candy2() {



    }

    void Start() {
        Singleton<UIManager>.Instance.OpenUI(EnumUIType.GamePanelUI);
        Singleton<DataManager>.Instance.bGameingOpenUI = false;
    }

    protected override void OnAwake() {
        base.OnAwake();
    }

    protected override void OnRelease() {
        base.OnRelease();
    }

    /// <summary>
    /// Has the listener-plus-arguments shape of an event callback, ignores every argument and
    /// always switches to the level scene.
    /// </summary>
    private void Stop(GameObject _listener, object _args, params object[] _params) {
        Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.LevelScene);
    }
    public void Debug() {

    }
}
