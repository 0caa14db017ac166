// Stand-in for the OneSignal push SDK, which no registry serves. No server: it keeps the app id
// and the opened-notification handler that the app registers.
namespace OneSignalPush
{
    public class OneSignal
    {
        public delegate void NotificationOpened(OSNotificationOpenedResult result);

        public enum OSInFocusDisplayOption
        {
            None,
            Notification
        }

        public static OSInFocusDisplayOption inFocusDisplayType;
        public static string appId;
        public static NotificationOpened notificationOpened;

        public static Builder StartInit(string appId)
        {
            OneSignal.appId = appId;
            return new Builder();
        }

        public class Builder
        {
            public Builder HandleNotificationOpened(NotificationOpened handler)
            {
                notificationOpened = handler;
                return this;
            }

            public void EndInit()
            {
            }
        }
    }

    public class OSNotificationOpenedResult
    {
    }
}
