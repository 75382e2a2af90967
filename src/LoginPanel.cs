/*
 * Drives the store sign-in panel on Android when DataManager.b_isGoolge is set, calling methods on
 * the current Unity activity through JNI. CheckLogin reports the state, and signIn, signOut,
 * showAchievements and showLeaderboard act on it. Init chooses which of two button layouts is
 * visible from that state and sets their labels; UpUI reruns Init so the panel can refresh after
 * the state changes. If achievements or the leaderboard are asked for while signed out, BtnID
 * remembers which one, sign-in starts, and the next Init that finds the player signed in opens it.
 * On any other platform, every handler except the first label does nothing.
 */
#pragma warning disable 618
using UnityEngine;
using DG.Tweening;
using LitJson;
using UnityEngine.UI;

public class LoginPanel : LoginPanelBase
{
    public static LoginPanel panel = null;
    /// <summary>
    /// 0 means nothing pending, 1 means achievements and 2 means leaderboard. The field is static,
    /// so it outlives a panel instance, but InitUI clears it each time the panel opens.
    /// </summary>
    public static int BtnID = 0;

    public override void InitUI()
    {
        panel = this;
        BtnID = 0;
        Init();
    }

    private void Init()
    {
        // The sign button gets this label before the platform check, so every platform shows it.
        Singleton<DataManager>.Instance.SetLanguageFont(detail.SignText_Text, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[3], 0.068f, "Login_GooglePlay", "Public");
        if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject adObj = jc.GetStatic<AndroidJavaObject>("currentActivity");

            // Only the exact reply "signIn" counts as signed in; any other string is treated as
            // signed out.
            string StrAA = adObj.Call<string>("CheckLogin");
            if (StrAA == "signIn")
            {
                // PayManager.pay.Updatachengjiu runs every time Init finds the player signed in.
                PayManager.pay.Updatachengjiu();
                ChangePosBtn(StrAA);

                // Opens the screen that was requested before sign-in finished.
                if (BtnID == 1)
                {
                    ShowChengjiu();
                }
                else if (BtnID == 2)
                {
                    Showpaihang();
                }
                BtnID = 0;
                Singleton<DataManager>.Instance.SetLanguageFont(detail.SignText_Text, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[3], 0.068f, "Login_SignOut", "Public");
                Singleton<DataManager>.Instance.SetLanguageFont(detail.chengjiuText_Text, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[3], 0.068f, "text_ACHIEVEMENT", "Public");
                Singleton<DataManager>.Instance.SetLanguageFont(detail.paihangText_Text, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[3], 0.068f, "text_LEADERBOARD", "Public");
            }
            else
            {
                // The signed-out layout uses its own label fields, the ones ending in 1_Text.
                ChangePosBtn(StrAA);
                Singleton<DataManager>.Instance.SetLanguageFont(detail.chengjiuText1_Text, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[3], 0.068f, "text_ACHIEVEMENT", "Public");
                Singleton<DataManager>.Instance.SetLanguageFont(detail.paihangText1_Text, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[3], 0.068f, "text_LEADERBOARD", "Public");
            }
        }
    }
    /// <summary>
    /// "signIn" shows SignInPanel_Image and hides SignOutPanel_Image; any other string does the
    /// reverse.
    /// </summary>
    public void ChangePosBtn(string strpos)
    {
        if (strpos == "signIn")
        {
            detail.SignInPanel_Image.gameObject.SetActive(true);
            detail.SignOutPanel_Image.gameObject.SetActive(false);
        }
        else
        {
            detail.SignInPanel_Image.gameObject.SetActive(false);
            detail.SignOutPanel_Image.gameObject.SetActive(true);
        }

    }

    public void candy2() { }

    /// <summary>
    /// Acts as a toggle: signed in calls signOut, otherwise signIn. This method does not refresh
    /// the panel; that is left to UpUI or Init.
    /// </summary>
    public override void OnSignButton()
    {
        if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject adObj = jc.GetStatic<AndroidJavaObject>("currentActivity");

            string StrAA = adObj.Call<string>("CheckLogin");
            if (StrAA == "signIn")
            {
                adObj.Call("signOut");
            }
            else
            {
                adObj.Call("signIn");

            }
        }
    }


    /// <summary>
    /// The signed-in and signed-out achievement buttons both land here, and ShowChengjiu checks the
    /// state itself.
    /// </summary>
    public override void OnchengjiuBtn()
    {
        ShowChengjiu();
    }
    public override void OnchengjiuBtn1()
    {
        ShowChengjiu();
    }
    public override void OnpaihangBtn()
    {
        Showpaihang();
    }
    public override void OnpaihangBtn1()
    {
        Showpaihang();
    }

    public void UpUI(string str)
    { 
        Init();
    }

    public void ShowChengjiu()
    {
        if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject adObj = jc.GetStatic<AndroidJavaObject>("currentActivity");

            string StrAA = adObj.Call<string>("CheckLogin");

            // When signed in, the activity's showAchievements is called at once.
            if (StrAA == "signIn")
            {
                AndroidJavaClass jc2 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                AndroidJavaObject adObj2 = jc2.GetStatic<AndroidJavaObject>("currentActivity");

                adObj.Call("showAchievements");
            }
            else
            {
                // When signed out, sign-in starts and BtnID 1 is recorded, so a later Init after
                // sign-in opens achievements.
                OnSignButton();
                BtnID = 1;
            }
        }
    }
    public void Showpaihang()
    {
        if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject adObj = jc.GetStatic<AndroidJavaObject>("currentActivity");

            string StrAA = adObj.Call<string>("CheckLogin");
            if (StrAA == "signIn")
            {

                AndroidJavaClass jc2 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                AndroidJavaObject adObj2 = jc2.GetStatic<AndroidJavaObject>("currentActivity");

                adObj.Call("showLeaderboard");

            }
            else
            {
                // BtnID 2 is recorded before sign-in starts, so a later Init after sign-in opens
                // the leaderboard.
                BtnID = 2;
                OnSignButton();
            }
        }
    }

}
