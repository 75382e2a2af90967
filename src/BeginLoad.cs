/*
 * Drives the startup loading screen. Start launches two coroutines: one cycles the dots after
 * "Loading" every half second. The other first calls native Android splash-hiding methods, then
 * begins loading the next scene in the background. The scene is picked from
 * InitGame.Action.iDB_FirstLogin, and activation is held back so the bar can count up one percent
 * per frame to 100 before the switch. displayProgress and toProgress are shared by the loading
 * loops and feed SetLoadingPercentage, which maps them onto the bar fill and the percentage label.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BeginLoad : MonoBehaviour {
    private AsyncOperation operation;//异步对象
    /// <summary>
    /// displayProgress is what the bar shows and only climbs by one per step; toProgress is the
    /// target taken from the load operation, in the 0 to 100 range.
    /// </summary>
    private int displayProgress = 0, toProgress = 0;//当前进度和当前真实进度
    public Text loadingText;
    public Image loadingBar; //进度条
    public Text loadingNum; //进度数值
    private bool isLoadingEnd = false;

    // Use this for initialization
    void Start() {
        StartCoroutine(onHideSplash());
        StartCoroutine(UPLoadingText());

        Singleton<DataManager>.Instance.isOpenSign = false;

        //Firebase启动 载入
        GameController.Instance.UpSceneDataForFirebase(0);
    }

    public IEnumerator onHideSplash() {
        yield return new WaitForSeconds(0.2f);
        // The two native calls are separate checks, so on Android both run when both flags are
        // set; each gets the current activity from UnityPlayer and calls a method on it by name.
        if (Singleton<DataManager>.Instance.b_isGoolge && Application.platform == RuntimePlatform.Android) {
            Debug.Log("onHideSplash 4 ");
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("onHideSplash");
        }

        if (Application.platform == RuntimePlatform.Android && InitGame.isChina) {
            Debug.Log("App HideSplash 08 ");
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("HideSplash");
        }

        Debug.Log("Dev ======= onHideSplash");
        yield return new WaitForSeconds(0.1f);

        //后台数据统计 加载状态2 完成
        GameController.Instance.UpLaunchDataForFirebase("2");

        //额外操作完成再开始加载
        StartCoroutine(AsyncLoading());
    }

    //载入文字动画
    private IEnumerator UPLoadingText() {
        int index = 0;
        // Each pass waits 0.5 s and shows the next of four strings, with index wrapping from 3
        // back to 0, so a full cycle of dots takes 2 s.
        while (!isLoadingEnd) {
            yield return new WaitForSeconds(0.5f);
            if (index == 0) {
                loadingText.text = "Loading";
                index = 1;
            } else if (index == 1) {
                loadingText.text = "Loading.";
                index = 2;
            } else if (index == 2) {
                loadingText.text = "Loading..";
                index = 3;
            } else if (index == 3) {
                loadingText.text = "Loading...";
                index = 0;
            }
        }
    }

	//异步加载函数
    IEnumerator AsyncLoading() {
        string sceneName = "GameScene";
        // A zero flag means first launch: it is set to 1 here so later launches go to LevelScene,
        // and launchType records which branch ran (1 first, 2 later).
        if (InitGame.Action.iDB_FirstLogin == 0) {
            GameController.Instance.launchType = 1;
            InitGame.Action.iDB_FirstLogin = 1;
            sceneName = "GameScene";
            Singleton<DataManager>.Instance.ChangeSceneType = EnumSceneType.GameScene;
        } else {
            GameController.Instance.launchType = 2;
			sceneName = "LevelScene";
            Singleton<DataManager>.Instance.ChangeSceneType = EnumSceneType.LevelScene;
        }
        operation = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(sceneName);
        //阻止当加载完成自动切换  
        operation.allowSceneActivation = false;
        while (operation.progress < 0.9f) {
            toProgress = (int)(operation.progress * 100);
            //让进度条匀速平滑加载  
            while (displayProgress < toProgress) {
                ++displayProgress;
                SetLoadingPercentage(displayProgress);
                yield return new WaitForEndOfFrame();
            }
            yield return new WaitForEndOfFrame();
        }
        // Once the load reaches 0.9 the target jumps to 100 and the remaining percent is animated
        // one per frame before activation is allowed.
        toProgress = 100;
        while (displayProgress < toProgress) {
            ++displayProgress;
            SetLoadingPercentage(displayProgress);
            yield return new WaitForEndOfFrame();
        }
        //允许切换
        operation.allowSceneActivation = true;
    }

    void SetLoadingPercentage(int Percentage) {
        // Percentage is 0 to 100, and dividing by 100f gives the 0 to 1 range fillAmount uses,
        // e.g. 37 gives 0.37 and the label "37%".
        loadingBar.fillAmount = Percentage / 100f;
        loadingNum.text = Percentage + "%";
    }
}
