/*
 * Boots the game once its object starts. Init turns off fullscreen, caps the frame rate at 60 and
 * then runs the managers' load steps in a fixed order: static data, tween setup, scene info, user
 * info, power timer, and finally language text. The language text uses the TMP font picked by
 * DataManager.LanguageTp. WLog passes a message to the loading screen once that screen exists.
 */
using UnityEngine;
using System.Collections;
using TMPro ;

public class GameControllerStart : MonoBehaviour 
{
    public TMP_FontAsset[] lLanguage;

    public Console console;
	public GameControllerStart()
	{
		
	}
	
	public void candy2()
	{
		
	}
	public static GameControllerStart Instance = null;

    void Awake()
    {
		Instance = this;
    }

	public void Init()
    {
        Screen.fullScreen = false;
        Application.targetFrameRate = 60;

		Singleton<DataManager>.Instance.LocalStaticLoadData ();

		InitObjPool ();

		Singleton<SceneManager>.Instance.InitSceneInfo ();

		Singleton<UserManager>.Instance.InitUserBasicInfo();

		Singleton<DataManager>.Instance.LoadPowerTime ();

		int LanguageCurr = (int)DataManager.LanguageTp;
		// LanguageTp's integer value indexes lLanguage, so every language value needs a font entry
		// in this array.
		TMP_FontAsset ta = lLanguage [LanguageCurr];
		Singleton<DataManager>.Instance.LoadLanguage (ta);
    }

	IEnumerator ChangeIE()
	{
		yield return new WaitForSeconds(0.01f);
	}

	public void WLog(string str)
	{
		StartCoroutine(WLog_(str));
	}

	/// <summary>
	/// Waits one second, then checks once per second until LoadingSceneUI.action exists. The
	/// message is delivered once, and it waits forever if that screen never appears.
	/// </summary>
	IEnumerator WLog_(string str)
	{
		yield return new WaitForSeconds(1f);
		while(true)
		{
			yield return new WaitForSeconds(1f);
			if(LoadingSceneUI.action)
			{
				LoadingSceneUI.action.Wlog(str);
				break;
			}
		}
	}

	public void InitObjPool()
	{
		Hashtable ht = new Hashtable();
		ht.Add("time",0.1f);
		ht.Add("islocal",true);
		ht.Add("position",new Vector3(0,0,0));
		ht.Add("oncomplete","AnimationEnd");
		ht.Add("EaseType","linear");
		// iTween moves this object to the local origin over 0.1 s with linear easing, then calls
		// AnimationEnd on it.
		iTween.MoveTo(this.gameObject,ht);
	}

    void Start()
    {
		Init();
    }

    public GameObject TouchChecker(Vector3 mouseposition)
    {

        if (Physics2D.OverlapPoint(mouseposition))
        {
            return Physics2D.OverlapPoint(mouseposition).gameObject;
        } 
		return null;
	}
}
