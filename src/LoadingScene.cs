/*
 * Runs the loading screen shown between scenes. Start localizes the loading label, starts the
 * StartLoading coroutine, shows a picture and caption chosen by
 * DataManager.LoadingSceneImageIndex, and on Android with b_isGoolge set asks the Unity player
 * activity to hide its banners. The coroutine turns off the map controller, waits 0.1 s, then
 * loads the scene named for DataManager's ChangeSceneType after clearing the UI.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public class LoadingScene : MonoBehaviour {

    public Text LOADINGTEXT;
    public Text LOADINGTEXT_X;

    public GameObject explain_ImgObj;
    public Sprite[] LLoadingImg;
    public void candy2()
    {
       

    }
	void Start () 
	{
        Singleton<DataManager>.Instance.SetLanguageFont(LOADINGTEXT, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[0], 0f, "LOADINGTEXT", "Public");
		// The coroutine runs up to its first yield inside this call, so the map controller is
		// already off before RandImg and the banner calls run.
		StartCoroutine (StartLoading());

        RandImg();
        hideBanner();
        HideCenterBanner();
    }

    public void hideBanner()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Singleton<DataManager>.Instance.b_isGoolge)
            {
                // Looks up the current Android activity through Unity's player class and calls a
                // Java method on it by name, so that method must exist on the activity.
                AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                jc = new
                 AndroidJavaClass("com.unity3d.player.UnityPlayer");
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>(
                           "currentActivity");
                jo.Call("hideBanner");
            }
          
        }
       
    }

    public void HideCenterBanner()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Singleton<DataManager>.Instance.b_isGoolge)
            {
                AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                jc = new
                 AndroidJavaClass("com.unity3d.player.UnityPlayer");
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>(
                           "currentActivity");
                jo.Call("HideCenterBanner");
            }
           
        }
       
    }

    public void RandImg()
    {
        // The index must fall inside LLoadingImg; the caption key is one-based, so index 0 shows
        // sprite 0 with the text "LOADINGTEXT1".
        int rdnum = DataManager.LoadingSceneImageIndex;
        explain_ImgObj.gameObject.GetComponent<Image>().sprite = LLoadingImg[rdnum];
        Singleton<DataManager>.Instance.SetLanguageFont(LOADINGTEXT_X, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[1], 0.16f, "LOADINGTEXT" + (rdnum + 1), "Public");
    }

	IEnumerator StartLoading ()
	{

		if (MapController.controller)
		{
			MapController.controller.gameObject.SetActive(false);
		}
		// Waiting lets one frame or more draw the loading screen before the scene load starts.
		yield return new WaitForSeconds(0.1f);

        Debug.Log("Doran==== 111111111111");
		EnumSceneType ChangeSceneType = Singleton<DataManager>.Instance.ChangeSceneType;
		string sceneName = Singleton<SceneManager>.Instance.GetSceneName (ChangeSceneType);
        Debug.Log("Doran==== 2222222222");
        UI.Instance.ClearUI ();
		// The call returns, so the steps below still run in this coroutine step.
		Application.LoadLevel (sceneName);
        Debug.Log("Doran==== 3333333");
        // If the loading UI exists, it stays visible when the target is LevelScene and is hidden
        // for every other target.
        if (LoadingSceneUI.action)
        {
            if (Singleton<DataManager>.Instance.ChangeSceneType == EnumSceneType.LevelScene)
            {
                yield break;
            }
            LoadingSceneUI.action.HideLoadingSceneUI();
        }
	}
}
