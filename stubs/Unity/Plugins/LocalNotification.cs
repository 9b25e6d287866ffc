// Stands in for the Android local-notification plug-in: a scheduled notification is logged.
using UnityEngine;

public class LocalNotification
{
    public static void SendNotification(int id, long delayMs, string title, string message, Color32 bgColor,
        bool sound = true, bool vibrate = true, bool lights = true, string bigIcon = "", string soundName = null,
        string channel = "default")
    {
        Debug.Log("Notification " + id + " in " + delayMs + " ms: " + title + " - " + message);
    }
}
