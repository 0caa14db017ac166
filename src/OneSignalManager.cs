/*
 * Starts OneSignal push notifications, registers an empty handler for opened notifications and
 * shows pushes received while the app is in focus as notifications.
 */
using UnityEngine;
using OneSignalPush;

public class OneSignalManager : MonoBehaviour
{
    void Start()
    {
        OneSignal.StartInit("YOUR_ONESIGNAL_APP_ID").HandleNotificationOpened(HandleNotificationOpened).EndInit();
        OneSignal.inFocusDisplayType = OneSignal.OSInFocusDisplayOption.Notification;
    }
    static void HandleNotificationOpened(OSNotificationOpenedResult result)
    {
        
    }
}
