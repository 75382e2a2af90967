/*
 * Shows a notice dialog whose text and OK action both depend on NoticePattern, which is read from
 * DataManager once, in InitUI. Pattern 1 uploads all score data, pattern 2 passes the stored key
 * to the Android activity to download scores, and pattern 3 only closes the panel. Any other value
 * sets only the title and button text, and OK then does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class NoticePanel : NoticePanelBase
{
    public static NoticePanel panel;

    /// <summary>
    /// This is a copy taken in InitUI, so InitLanguageFont and OnOKButton see the value from when
    /// the panel opened, not later changes in DataManager.
    /// </summary>
    private int NoticePattern;

    public Text Explain;
    public Text Title;
    public Text OkText;
    public override void InitUI()
    {
        panel = this;
        NoticePattern = Singleton<DataManager>.Instance.NoticePattern;
        InitLanguageFont();
    }

    public void InitLanguageFont()
    {
        if (NoticePattern == 1)
        {
            Singleton<DataManager>.Instance.SetLanguageFont(Explain, Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0, "Notice_Explain1", "Public");
        }
        else if (NoticePattern == 2)
        {
            Singleton<DataManager>.Instance.SetLanguageFont(Explain, Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0, "Notice_Explain2", "Public");
        }
        else if (NoticePattern == 3)
        {
            Singleton<DataManager>.Instance.SetLanguageFont(Explain, Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0, "ADS_LODING", "Public");
        }
        Singleton<DataManager>.Instance.SetLanguageFont(Title, Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0, "Notice_Title", "Public");
        Singleton<DataManager>.Instance.SetLanguageFont(OkText, Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0, "Notice_OkText", "Public");
    }

    public override void OnOKButton()
    {

        if (NoticePattern == 1)
        {
            SaveData();
        }
        else if (NoticePattern == 2)
        {
            LoadData();
        }
        else if (NoticePattern == 3)
        {
            UI.Instance.ClosePanel();
        }
    }

    public void LoadData()
    {
        // Save and load both need FireBase.Action and a non-empty "DB_GoogleID" key. An empty key
        // returns before ClosePanel, so the dialog remains on screen. When FireBase.Action tests
        // false, the panel simply closes.
        if (FireBase.Action)
        {

            string key = Singleton<DataManager>.Instance.GetDBKey("DB_GoogleID", string.Empty);
            if (key == string.Empty)
            {

                return;
            }

            // The download call happens only on Android with b_isGoolge set. On other platforms
            // this path just closes the panel.
            if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge)
            {
                AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                jo.Call("DownLoadGoogleScore", new System.Object[] { key });
            }

        }

        UI.Instance.ClosePanel();
    }

    public void SaveData()
    {
        if (FireBase.Action)
        {
            string key = Singleton<DataManager>.Instance.GetDBKey("DB_GoogleID", string.Empty);
            if (key == string.Empty)
            {

                return;
            }

            // Unlike the download, this upload is not limited to Android.
            FireBase.Action.UpdateAllScoreData();
        }

        UI.Instance.ClosePanel();
    }

    public void candy2()
    {


    }
}
