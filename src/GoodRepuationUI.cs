/*
 * Rating prompt that closes itself on a tap outside it. Each frame, unless the current scene type
 * is GameScene, a left-button press is hit-tested through GameControllerStart; no hit, or a hit
 * object whose name lacks GoodRepuationUI, calls CloseUI(false).
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class GoodRepuationUI : BaseUI {
    public Text iMoney;
    public Image[] star;

    public GameObject Close_Btn;
    public void candy2() {



    }
    public override EnumUIType GetUIType()
    {
        return EnumUIType.GoodRepuationUI;
    }
    public override void OnStart()
    {
        InitLanguageFont();
    }
    // Update is called once per frame
    void Update()
    {
        if (Singleton<DataManager>.Instance.ChangeSceneType == EnumSceneType.GameScene)
        {
            return;
        }
        if (Input.GetMouseButtonDown(0))
        {
            GameObject temp_CheckerGO = GameControllerStart.Instance.TouchChecker(Input.mousePosition);
            if (temp_CheckerGO == null)
            {
                CloseUI(false);
                return;
            }
            else if (temp_CheckerGO.name.LastIndexOf("GoodRepuationUI") < 0)
            {
                CloseUI(false);
            }
        }
    }

    public void InitLanguageFont()
    {
    }

    protected override void OnAwake() {
        base.OnAwake();

    }

    protected override void OnRelease() {
        base.OnRelease();

    }
}
