// Stand-in for the local notification plug-ins: nothing reaches a device. Pending notifications
// are kept, and what is scheduled and cancelled is written to the log.
using System.Collections.Generic;
using UnityEngine;

public enum NotificationType { OpenApp = 1 }

public static class GaltatoLocalNotification
{
	public enum NotificationExecuteMode { Inexact, Exact }

	public static readonly Dictionary<int, string> Pending = new Dictionary<int, string>();

	public static void SendNotification(NotificationType type, int seconds, string title, string body, Color color, bool sound, bool vibrate, bool lights, string bigIcon, NotificationExecuteMode mode)
	{
		Pending[(int)type] = title + ": " + body;
		Debug.Log("Notification: scheduled " + type + " in " + seconds + " s: " + title + " / " + body);
	}

	public static void CancelNotification(NotificationType type) { LocalNotification.CancelNotification((int)type); }
}

public static class LocalNotification
{
	public static void CancelNotification(int id)
	{
		GaltatoLocalNotification.Pending.Remove(id);
		Debug.Log("Notification: cancelled " + id);
	}
}
