/*
 * Keeps one persistent component that schedules local notifications when the app is paused and
 * clears them on Android when it resumes or starts. PushManager fans out to the lives-refill,
 * multi-day return and China-only meal reminders. Rescheduling happens on every pause, and Android
 * clears the queue first on resume, so Android reminders are rebuilt fresh from current game state
 * each time. Each reminder is routed to one of three senders. NotificationMessage runs on
 * non-Android platforms, AndroidLocalNotification runs only on Android, and
 * LocalNotificationPushAndroid sends only when InitGame.isChina. The first two also record the
 * push through DataManager.InsPush.
 */
using UnityEngine;
using System;

public class GamePush : MonoBehaviour {

    /// <summary>
    /// Holds the surviving instance; Awake sets it and destroys later duplicates, so other code can
    /// reach the component through this field.
    /// </summary>
    public static GamePush GPUSH = null;

    public static int iPowerFen = 3;

    /// <summary>
    /// Static initializers run in textual order, so this reads iPowerFen after it is set and yields
    /// 3 * 60 = 180; declaring it above iPowerFen would make it 0.
    /// </summary>
    public static int iPowerMiao = iPowerFen * 60;

    public static int iPushIDCount = 1;

    /// <summary>
    /// PushPowerTip sets this once it schedules a lives reminder and returns early while it is
    /// true; nothing in this class clears it, so later pauses skip that reminder.
    /// </summary>
    public bool bPowerPush; 

    public void candy2()
    {
    }



    void Start()

    {
        // Only fills the singleton if Awake has not already done so.
        if (GPUSH == null)
            GPUSH = this;
    }

    void Update ()
    {

    }

    void Awake() 

    {
        // A second instance removes only itself (the component, not its GameObject) and returns
        // before CleanNotification, so the live instance's queue is untouched.
        if (GPUSH && GPUSH != this)
        {
            Destroy(this);
            return;
        }

        // Cancels notifications left from a previous run before this instance takes over.
        CleanNotification();


        GPUSH = this;
        DontDestroyOnLoad(this);

    }

    /// <summary>
    /// 	a notification message - Very simple to use
    ///		example: NotificationMessage("test", 10, false);
    /// </summary>
    /// <param name='message'> message </param>
    /// <param name='hour'> Hour of today to deliver the notification </param>
    /// <param name='isRepeatDay'> Notificatio will repeat every day at the same time (HOUR) </param>
    /// <param name='p_id'> notification id </param>
    public void NotificationMessage(string message, int hour, bool isRepeatDay, int p_id = 0)
    {
        // Builds today's date at the given hour, so NotificationMessage("test", 10, false) after
        // 10:00 yields a past time that the DateTime overload drops; an hour outside 0–23 makes
        // the DateTime constructor throw.
        int n_year = DateTime.Now.Year;
        int n_month = DateTime.Now.Month;
        int n_day = DateTime.Now.Day;

        DateTime newDate = new DateTime(n_year, n_month, n_day, hour, 0, 0);

        NotificationMessage(message, newDate, isRepeatDay, p_id);
    }

    /// <summary>
    /// 	a notification message  - A bit more complicate to use
    ///		example: NotificationMessage("test", 2012, 11, 6, 1, 0, 0, false);
    /// </summary>
    /// <param name='message'> message</param>
    /// <param name='year'> year </param>
    /// <param name='month'> month </param>
    /// <param name='day'> day </param>
    /// <param name='hour'> hour </param>
    /// <param name='minute'> minute </param>
    /// <param name='second'> second </param>
    /// <param name='isRepeatDay'> repeat every day </param>
    /// <param name='p_id'> notification id </param>
    public void NotificationMessage(string message, int year, int month, int day, int hour, int minute, int second, bool isRepeatDay, int p_id = 0)
    {

        // Any out-of-range component throws ArgumentOutOfRangeException from the constructor
        // rather than being clamped.
        DateTime newDate = new DateTime(year, month, day, hour, minute, second);
        NotificationMessage(message, newDate, isRepeatDay, p_id);
    }

    /// <summary>
    /// 	a notification message  - A bit more complicate to use
    ///		example: NotificationMessage("test", DateTime.Now.AddSeconds(1), false);
    /// </summary>
    /// <param name='message'> message</param>
    /// <param name='newDate'> deliver date </param>
    public void NotificationMessage(string message, DateTime newDate, bool isRepeatDay, int p_id = 0)
    {
        // On Android, AndroidLocalNotification posts the same notice.
        int delay_int = (int)(newDate - DateTime.Now).TotalSeconds;
        // The delay is truncated to whole seconds, so a target 0.8 s ahead gives 0 and is skipped;
        // on Android this overload sends nothing at all.
        if (delay_int <= 0 || Application.platform == RuntimePlatform.Android)
            return;

        // The push is recorded with its id before sending; callers that omit p_id record id 0.
        DataManager.Instance.InsPush(p_id, newDate);
        CandyLocalNotification.SendNotification(delay_int, "", message, new Color32(0xff, 0x44, 0x44, 255),
                                           true, true, true, "", CandyLocalNotification.NotificationExecuteMode.Inexact);
    }

    public void AndroidLocalNotification(string message, int delay_int, int id, bool AlwayIsShown_Boolean)
    {
        // Mirror of the non-Android guard: only Android with a positive delay gets through.
        if (delay_int <= 0 || Application.platform != RuntimePlatform.Android)
            return;

        // The stored delivery time is rebuilt as now plus the delay.
        DataManager.Instance.InsPush(id, DateTime.Now.AddSeconds(delay_int));
        CandyLocalNotification.SendNotification(delay_int, "", message, new Color32(0xff, 0x44, 0x44, 255),
                                           true, true, true, "", CandyLocalNotification.NotificationExecuteMode.Inexact);
    }

    /// <summary>
    /// Push消息管理
    /// </summary>

    public void PushManager()
    {
        // Debug builds add test pushes at 5, 15 and 30 s, but LocalNotificationPushAndroid only
        // sends them when InitGame.isChina.
        if (Debug.isDebugBuild)
        {
            LocalNotificationPushAndroid("Push 测试 1！", 5);
            LocalNotificationPushAndroid("Push 测试 2！", 15);
            LocalNotificationPushAndroid("Push 测试 3！", 30);
        }

        PushPowerTip();

        PushToDay();

        ChinaReward();


    }

    public void rouseTip()
    {
        // Rows are looked up by string keys "1" to "Count", so the table must use contiguous keys
        // starting at "1" or the lookup fails.
        for (int i = 0; i < DataManager.Instance.dDataGamePush.Count; i++)
        {
            string typeid = DataManager.Instance.dDataGamePush[(i + 1) + string.Empty]["typeid"];
            if (typeid.Equals("4"))
            {
                int dayOfPush = int.Parse(DataManager.Instance.dDataGamePush[(i + 1) + string.Empty]["pushcondition"]);
                int nowDayId = int.Parse(DataManager.Instance.dDataGamePush[(i + 1) + string.Empty]["ptime"]);
                // Schedules every pushcondition days within the next 60 at hour ptime, minute and
                // second 30; pushcondition 7 and ptime 20 give days 7, 14 … 56, eight pushes at
                // 20:30:30. A pushcondition of 0 makes j % 0 throw.
                for (int j = 0; j < 60; j++)
                {
                    DateTime nowTime = DateTime.Now;
                    if (j > 0)
                        nowTime = nowTime.AddDays(j);

                    if (j >= dayOfPush)
                    {
                        if (j % dayOfPush == 0)
                        {
                             
                            int n_year = nowTime.Year;
                            int n_month = nowTime.Month;
                            int n_day = nowTime.Day;
                            int hour = nowDayId;
                            int minute = 30;
                            int second = 30;

                            string msg = DataManager.Instance.dDataGamePush[(i + 1) + string.Empty]["eng"];

                            // All repeats of one row share id i + 1, so InsPush records that id
                            // several times.
                            NotificationMessage(msg, n_year, n_month, n_day, hour, minute, second, false, i + 1);
                        }
                    }
                }
            }
        }
    }

    public void activityTip()
    {
        for (int i = 0; i < DataManager.Instance.dDataGamePush.Count; i++)
        {
            string typeid = DataManager.Instance.dDataGamePush[(i + 1) + string.Empty]["typeid"];
            if (typeid.Equals("1"))
            {
                // Among typeid "1" rows only the first two positions (keys "1" and "2") do
                // anything.
                if (i == 1)
                {
                    if (GameActivity.activity.iNowActivity != 0)    //活动转起来
                    {
                        // The stored end time is in seconds on the same scale as GetAudioNowTime;
                        // subtracting pushcondition hours gives the push moment, e.g. 2 hours
                        // moves it back 7200 s.
                        int EndTime = DataManager.Instance.GetDBKey("db_Activate_Now", 0);

                        int hourOfPush = int.Parse(DataManager.Instance.dDataGamePush[(i + 1) + string.Empty]["pushcondition"]);
                        int hourOfTime = hourOfPush * 60 * 60;

                        EndTime = EndTime - hourOfTime;

                        if (EndTime > DataManager.GetAudioNowTime())
                        {
                            DateTime time = GetTime(EndTime + string.Empty);

                            // The push goes out only if that moment's two-digit hour equals ptime
                            // exactly, so ptime must be padded like "09".
                            string nowTime = time.ToString("HH");

                            string ptime = DataManager.Instance.dDataGamePush[(i + 1) + string.Empty]["ptime"];

                            if (nowTime == ptime)
                            {
                                //推
                                string msg = DataManager.Instance.dDataGamePush[(i + 1) + string.Empty]["eng"];

                                string actname = DataManager.Instance.dDataActivity[GameActivity.activity.iNowActivity + string.Empty]["typeremark"];

                                // Fills the ActivitieTime and ActivitieName placeholders in the
                                // message text.
                                msg = msg.Replace("ActivitieTime", (ptime));
                                msg = msg.Replace("ActivitieName", (actname));

                                NotificationMessage(msg, time, false, i + 1);
                            }
                        }
                    }
                }
                else if (i == 0)
                {
                    // This value is an activity id used as a key into dDataActivity; 0 skips the
                    // row.
                    int EndTime = GameActivity.activity.getOpenActivityID();

                    if (EndTime == 0)
                        continue;

                    int day = GameActivity.activity.getOpenActivityDay();
                    if (day == 100)
                        continue;

                    string msg = DataManager.Instance.dDataGamePush[(i + 1) + string.Empty]["eng"];

                    string actname = DataManager.Instance.dDataActivity[EndTime + string.Empty]["typeremark"];

                    msg = msg.Replace("ActivitieName", (actname));



                    string ptime = DataManager.Instance.dDataGamePush[(i + 1) + string.Empty]["ptime"];

                    DateTime nowTime = DateTime.Now;
                    int n_year = nowTime.Year;
                    int n_month = nowTime.Month;
                    int nday = nowTime.Day;
                    int hour = int.Parse(ptime);
                    int minute = 30;
                    int second = 30;


                    // Fires at ptime:30:30 today plus day days; with day 0 and that time already
                    // past, NotificationMessage drops it.
                    DateTime pushTime = new DateTime(n_year, n_month, nday, hour, minute, second).AddDays(day);
                    NotificationMessage(msg, pushTime, false, i + 1);
                }
            }
        }
    }

    private DateTime GetTime(string timeStamp)
    {
        // Appending seven zeros multiplies the seconds by 10,000,000 to get ticks, added to
        // 1970-01-01 converted to local time; "60" yields one minute after that start.
        DateTime dateTimeStart = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        long lTime = long.Parse(timeStamp + "0000000");
        TimeSpan toNow = new TimeSpan(lTime);
        return dateTimeStart.Add(toNow);

    }

    public void VersionsUpdate(int type = 1)
    {
        for (int i = 0; i < DataManager.Instance.dDataGamePush.Count; i++)
        {
            string typeid = DataManager.Instance.dDataGamePush[(i + 1) + string.Empty]["typeid"];
            if (typeid.Equals("2"))
            {
                int endTime = int.Parse(DataManager.Instance.dDataGamePush[(i + 1) + string.Empty]["pushcondition"]);

                int hourTime = int.Parse(DataManager.Instance.dDataGamePush[(i + 1) + string.Empty]["ptime"]);

                // type 1 covers days 0–2, type 2 days 3–4, type 3 days 5–59, and any other type
                // all 60 days.
                for (int j = 0; j < 60; j++)
                {
                    DateTime nowTime = DateTime.Now;

                    if (type == 1)
                        if (j > 2)
                            break;

                    if (type == 2)
                    {
                        if (j <= 2)
                            continue;
                        if (j > 4)
                            break;
                    }
                    if (type == 3)
                        if (j <= 4)
                            continue;



                    if (j > 0)
                        nowTime = nowTime.AddDays(j);

                    // nowTime keeps the current time of day, so the cutoff compares against now
                    // plus j days rather than the 30:30 push time.
                    int nowTimeStamp = DataManager.Instance.DateTimeToStamp(nowTime);

                    // Only days whose stamp is past pushcondition get a push, at hour ptime.
                    if (nowTimeStamp > endTime)
                    {
                        int n_year = nowTime.Year;
                        int n_month = nowTime.Month;
                        int n_day = nowTime.Day;
                        int hour = hourTime;
                        int minute = 30;
                        int second = 30;

                        string msg = DataManager.Instance.dDataGamePush[(i + 1) + string.Empty]["eng"];

                        NotificationMessage(msg, n_year, n_month, n_day, hour, minute, second, false, i + 1);
                    }
                }
            }
        }
    }

    public void PushPowerTip()
    {
        if (bPowerPush)
            return;

        // Stored life count; an active infinite-lives state counts as full (5), so no reminder is
        // set.
        int iLife = DataManager.Instance.GetDBKey("DB_LoveCount", 0);

        int iInfType = Singleton<UserManager>.Instance.getLoveInfinite();

        if (iInfType > 0)
            iLife = 5;

        if (iLife >= 5)
            return;

        bPowerPush = true;

        //推送            
        int toNow = DataManager.Instance.GetDBKey("DB_FullLoveTime", 0);

        // Seconds until lives are full, from the stored full time minus the current time.
        int n_time = toNow - Util.GetNowTime();

        if (InitGame.isChina)
        {
            
            // Reminders 10 s or less ahead are not sent on China builds.
            if (n_time > 10)
                LocalNotificationPushAndroid("你的体力恢复满了！快继续收集甜美糖果吧！", n_time);
        }
        else
        {
            // Each of these two calls sends only on its own platform; on Android the reminder uses
            // id 10, elsewhere the default id 0.
            NotificationMessage("❤️❤️Lives are restored!!!❤️❤️", DateTime.Now.AddSeconds(n_time), false);
            if (n_time > 0)
                AndroidLocalNotification("❤️❤️Lives are restored!!!❤️❤️", n_time, 10, false);
        }

    }

    public void PushToDay()
    {        
        // 86,400 s; the reminders fall 1, 2, 3 and 5 days out.
        int toDay = 1 * 24 * 60 * 60;
        NotificationMessage("Level Up Challenge🤣🤣🤣", DateTime.Now.AddSeconds(toDay), false);
        NotificationMessage("🎁🎁Free Gifts!!!💝💝", DateTime.Now.AddSeconds(toDay * 2), false);
        NotificationMessage("🌟🌟🌟Collect More Stars🌟🌟🌟", DateTime.Now.AddSeconds(toDay * 3), false);
        NotificationMessage("📩Have a check!", DateTime.Now.AddSeconds(toDay * 5), false);

        // Android copies use fixed ids 11–14 and omit the emoji text.
        AndroidLocalNotification("Level Up Challenge", 1 * 24 * 60 * 60, 11, false);
        AndroidLocalNotification("Free Gifts!!!", 2 * 24 * 60 * 60, 12, false);
        AndroidLocalNotification("Collect More Stars", 3 * 24 * 60 * 60, 13, false);
        AndroidLocalNotification("Have a check!", 5 * 24 * 60 * 60, 14, false);

        Debug.Log("yc 开始推送");
        if (InitGame.isChina)
        {
            // China builds add reminders at one and three days.
            int Mintime = 24 * 60 * 60;
            LocalNotificationPushAndroid("别忘了领取每日免费的礼物哦！",Mintime);
            Mintime = 3 * 24 * 60 * 60;
            LocalNotificationPushAndroid("熊猫先生需要你的帮助！探索更多有趣的关卡！", Mintime);
        }

    }

    public void ChinaReward()
    {
        if (InitGame.isChina)
        {
            System.DateTime now = System.DateTime.Now;
            string th = now.ToString("yyyy-MM-dd");
            string time = th.ToString() + " 12:01:00";
            DateTime dt = System.Convert.ToDateTime(time);
            TimeSpan ts = dt - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            // Seconds since 1970 for today at 12:01 parsed as local time, minus 28,800 s (8 hours)
            // before comparing with Util.GetNowTime.
            long toNow = System.Convert.ToInt64(ts.TotalSeconds) - 28800;
            int n_time = int.Parse(toNow + "") - Util.GetNowTime();
            if (n_time > 0)
            {
                // The reminder is skipped if today's claim key is already set.
                int iTime = DataManager.Instance.GetDBKey("FreeDropsChinaUIAM" + (Util.getInterNetTime()), 0);

                if(iTime == 0)
                     LocalNotificationPushAndroid("别错过了美味的体力大餐！", n_time);
            }

            now = System.DateTime.Now;
            th = now.ToString("yyyy-MM-dd");
            // Same calculation for 20:01, checked against its own claim key.
            time = th.ToString() + " 20:01:00";
            dt = System.Convert.ToDateTime(time);
            ts = dt - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            toNow = System.Convert.ToInt64(ts.TotalSeconds) - 28800;
            n_time = int.Parse(toNow + "") - Util.GetNowTime();
            if (n_time > 0)
            {
                int iTime = DataManager.Instance.GetDBKey("FreeDropsChinaUIPM" + (Util.getInterNetTime()), 0);

                if (iTime == 0)
                    LocalNotificationPushAndroid("别错过了美味的体力大餐！", n_time);
            }

        }
    }

    void OnApplicationPause(bool paused)
    {
        // Pausing reschedules everything and resuming cancels it, so pending reminders exist only
        // while the app is in the background.
        if (paused) {
            PushManager();
		}
		else {
			CleanNotification();
		}
    }

    //清除推送队列
    public void CleanNotification()
    {
		// On other platforms nothing is cancelled here, and the InsPush records stay.
		if (Application.platform == RuntimePlatform.Android)
		{
			ClearAndoridPush();
		}
    }

    /// <summary>
    /// TEST 清除数据库
    /// </summary>

    public void TestClearDB()
    {
        DataManager.Instance.TestDeletePush();
    }


    private void LocalNotificationPushAndroid(string message, int itime)
    {
        // Delays under 5 s are ignored, and only China builds send anything.
        if (itime < 5)
            return;

        Debug.Log("jy LocalNotificationPushAndroid = message=" + message);
        Debug.Log("jy LocalNotificationPushAndroid = itime=" + itime);
        if (InitGame.isChina)
        {
            CandyLocalNotification.SendNotification(itime, "疯狂糖果", message, new Color32(0xff, 0x44, 0x44, 255),
                                               true, true, true, "", CandyLocalNotification.NotificationExecuteMode.Inexact);
        }
    }

    //清除队列
    void ClearAndoridPush()
	{
		// Cancels the queued notifications, then drops the stored records so both stay in step.
		CandyLocalNotification.CancelAllNotifications();
		DataManager.Instance.ClearPush();
	}
}
