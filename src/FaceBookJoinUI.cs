using System.Collections;
using UnityEngine;

// The screen LevelSceneUI.Open_FBFree opens: its Join button opens the studio's Facebook page in the browser, as
// SettingPanel's Facebook button does; its close button closes it.
public class FaceBookJoinUI : BaseUI {
    public GameObject Close_Btn;
    public GameObject Join_Btn;

    public override EnumUIType GetUIType() {
        return EnumUIType.FaceBookJoinUI;
    }

    public void Join() {
        SoundController.Sound.playNow("button");
        Application.OpenURL("https://social.example/studiopage");
    }

    IEnumerator Call_Quit(float time) {
        yield return new WaitForSeconds(time);
        SoundController.Sound.playNow("button");
        CloseUI(false);
    }

    public void Quit() {
        if (!DataManager.bClick) {
            return;
        }
        BaseUIAnimation.action.ClickButton(Close_Btn.gameObject);
        StartCoroutine(Call_Quit(DataManager.btnAnimationTime));
    }
}
