using UnityEngine;

// Cloud save of the level scores for the player's Google account (DB_GoogleID), handed on to the Android activity.
public class FireBase : MonoBehaviour
{
	public static FireBase Action;

	void Awake()
	{
		Action = this;
		DontDestroyOnLoad(gameObject);
	}

	public void UnityUpdateScore(int level, int star, int score)
	{
		Debug.Log("FireBase.UnityUpdateScore " + level + " " + star + " " + score);
		if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge)
		{
			new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity").Call("UnityUpdateScore", Singleton<DataManager>.Instance.GetDBKey("DB_GoogleID", string.Empty), level, star, score);
		}
	}

	// Uploads every passed level.
	public void UpdateAllScoreData()
	{
		for (int i = 1; i <= Singleton<UserManager>.Instance.iNowPassLevelID; i++)
		{
			Singleton<UserManager>.Instance.UpdateScore(i);
		}
	}
}
