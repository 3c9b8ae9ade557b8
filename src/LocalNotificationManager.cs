/*
 * Schedules a reminder local notification when the app is paused and cancels it at start and on
 * resume, so it can only fire while the app stays in the background. DontDestroyOnLoad keeps this
 * component across scene loads.
 */
using UnityEngine;
public class LocalNotificationManager : MonoBehaviour
{
    void Start ()
    {
        
        ClearAllLocalNotification ();
        DontDestroyOnLoad (this);
    }
    /// <summary>
    /// Create the open app notification.
    /// </summary>
    public  void CreateOpenAppNotification ()
    {
        // 86400 seconds is 24 hours after the pause.
        int notificationTime_s = 86400;
        GaltatoLocalNotification.SendNotification (NotificationType.OpenApp, notificationTime_s, "魔法使い(30)", "無料コインが貯まっています！", Color.white, true, true, true, string.Empty, GaltatoLocalNotification.NotificationExecuteMode.Inexact);
    }
    void OnApplicationPause (bool pauseStatus)
    {
        if (pauseStatus == true) {
            CreateOpenAppNotification ();
        } else {
            // Resuming also forces portrait orientation.
            Screen.orientation = ScreenOrientation.Portrait;
            ClearAllLocalNotification ();
        }
    }
    /// <summary>
    /// Clears all local notification.
    /// </summary>
    void ClearAllLocalNotification ()
    {
        GaltatoLocalNotification.CancelNotification (NotificationType.OpenApp);
    }
}
