// Stand-in for the Android local-notification plug-in: logs the notifications posted and cancelled instead of posting them (no device here).
using UnityEngine;

public class CandyLocalNotification
{
    public enum NotificationExecuteMode { Inexact }

    public static void SendNotification(int delaySeconds, string title, string message, Color32 bgColor, bool sound = true, bool vibrate = true,
        bool lights = true, string bigIcon = "", NotificationExecuteMode executeMode = NotificationExecuteMode.Inexact)
        => Debug.Log("Local notification in " + delaySeconds + "s: " + title + " - " + message);

    public static void CancelAllNotifications() => Debug.Log("Local notifications cancelled");
}
