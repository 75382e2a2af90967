/*
 * Each public method passes its arguments, in order, to Up. Up logs the call and forwards it to
 * the Android activity method of the same name; on other platforms or outside the Google build,
 * the call is only logged.
 */
using UnityEngine;

namespace FireBaseNew
{
	// Player and level analytics, handed on to the Android activity like GameController's upXxxDataForFirebase.
	public class Action
	{
		static void Up(string method, params object[] args)
		{
			Debug.Log(" ==== FireBaseNew " + method + " == " + string.Join(",", args));
			if (Application.platform == RuntimePlatform.Android && Singleton<DataManager>.Instance.b_isGoolge)
			{
				new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity").Call(method, args);
			}
		}

		public static void UpDataUserOption(string option, int level, string move)
		{
			Up("UpDataUserOption", option, level, move);
		}

		public static void UpDataUserltv()
		{
			// Sends the stored passed-level id and gold, each 0 when not yet saved.
			Up("UpDataUserltv", Singleton<DataManager>.Instance.GetDBKey("DB_iNowPassLevelID", 0), Singleton<DataManager>.Instance.GetDBKey("db_gold", 0));
		}

		public static void UpdateLevelData(int level, string beginTime, string finishTime, string winOrFail, int moveCount, int buyMoveCount, int buyMoveTimes, int targetOrder, int target1, int target2, int target3, int target4)
		{
			// The activity method receives these twelve values in exactly this order.
			Up("UpdateLevelData", level, beginTime, finishTime, winOrFail, moveCount, buyMoveCount, buyMoveTimes, targetOrder, target1, target2, target3, target4);
		}
	}
}
