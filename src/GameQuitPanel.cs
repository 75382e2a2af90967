/*
 * Quit dialog that shows a native center banner while it is visible. Opening and resuming call
 * PlayCenterBanner on the Android activity, and pausing and exiting call HideCenterBanner, so
 * every show is paired with a hide. All four calls happen only on Android with b_isGoolge set.
 * Quit ends the application and keep closes the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameQuitPanel : GameQuitPanelBase {

	public static GameQuitPanel panel;
    public Text titleText;
    public Text CenterText;

    public Text QuitText;
    public Text keepButton;

    public override void InitUI()
    {
        panel = this;
		InitLanguageFont ();
        if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge)
        {
            AndroidJavaClass ajc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            ajc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = ajc.GetStatic<AndroidJavaObject>("currentActivity");
            // Calls the activity method by name through JNI, so the name must match the Java side.
            jo.Call("PlayCenterBanner");
        }
    }

    /// <summary>
    /// Unlike the exit dialog, these labels pass LanguageColor entries 0 and 2.
    /// </summary>
    public void InitLanguageFont()
    {
		Singleton<DataManager>.Instance.SetLanguageFont(titleText,Singleton<DataManager>.Instance.LanguageColor[0],Singleton<DataManager>.Instance.LanguageColor[2],0,"GameQuit_title","Public");
		Singleton<DataManager>.Instance.SetLanguageFont(CenterText,Singleton<DataManager>.Instance.LanguageColor[0],Singleton<DataManager>.Instance.LanguageColor[2],0,"GameQuit_Center","Public");
		Singleton<DataManager>.Instance.SetLanguageFont(QuitText,Singleton<DataManager>.Instance.LanguageColor[0],Singleton<DataManager>.Instance.LanguageColor[2],0,"GameQuit_Quit","Public");
		Singleton<DataManager>.Instance.SetLanguageFont(keepButton,Singleton<DataManager>.Instance.LanguageColor[0],Singleton<DataManager>.Instance.LanguageColor[2],0,"GameQuit_keep","Public");
	}

	public override void OnQuitButton()
    {
        // Application.Quit has no effect in the Unity editor.
        Application.Quit();
    }
    public override void OnkeepButton()
    {
        UI.Instance.ClosePanel(true,false);
    }

    /// <summary>
    /// Mirrors the show calls in InitUI and OnResume, so the banner is hidden whenever the panel is
    /// paused.
    /// </summary>
    public override void OnPause()
    {
        if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge)
        {
            AndroidJavaClass ajc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            ajc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = ajc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("HideCenterBanner");
        }
    }
    public override void OnResume()
    {
        if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge)
        {
            AndroidJavaClass ajc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            ajc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = ajc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("PlayCenterBanner");
        }
    }
    public override void OnExit()
    {
        if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge)
        {
            AndroidJavaClass ajc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            ajc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = ajc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("HideCenterBanner");
        }
    }
}
