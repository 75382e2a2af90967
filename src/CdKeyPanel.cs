using UnityEngine;

// Redeems the code typed in the input field: on Android (Google build) the native side checks it (CheckCdKey).
public class CdKeyPanel : CdKeyPanelBase
{
    public override void InitUI()
    {
    }

    public override void OnCdKeyButton()
    {
        if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge)
        {
            AndroidJavaObject jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("CheckCdKey", detail.InputField_ft_InputField.text);
        }
    }
}
