using System;
using UnityEngine;

// Time and sprite helpers shared by the screens.
public static class Util
{
    // Seconds since 1970-01-01 (UTC), the unit of every stored time.
    public static int GetNowTime()
    {
        return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }

    // Today as "yyyyMMdd", the suffix of the once-a-day keys.
    public static string GetNowTime_Day()
    {
        return DateTime.Now.ToString("yyyyMMdd");
    }

    // Yesterday as "yyyyMMdd".
    public static string GetLast_Day()
    {
        return DateTime.Now.AddDays(-1).ToString("yyyyMMdd");
    }

    // Milliseconds since midnight, for telling quick repeated taps apart.
    public static int GetNowTime_FF()
    {
        return (int)DateTime.Now.TimeOfDay.TotalMilliseconds;
    }

    // Today as "yyyyMMdd" from the network time when InitGame has it, else from this device.
    public static string getInterNetTime()
    {
        if (!string.IsNullOrEmpty(InitGame.sNetChinaTime) && InitGame.sNetChinaTime != "0")
        {
            return InitGame.sNetChinaTime;
        }
        return GetNowTime_Day();
    }

    public static long toInt64(string value)
    {
        return Convert.ToInt64(value);
    }

    public static Sprite GetResourcesSprite(string path)
    {
        return Resources.Load<Sprite>(path);
    }

    public static Sprite GetResourcesSprite(string path, int width, int height)
    {
        Texture2D texture = Resources.Load<Texture2D>(path);
        return Sprite.Create(texture, new Rect(0, 0, width, height), new Vector2(0.5f, 0.5f));
    }
}
