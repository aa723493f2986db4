// Stand-in for Plugin.FirebasePushNotification, which NuGet does not serve here. It registers as a
// device does: it issues a token and raises OnTokenRefresh from the push service's own thread.
// IssueToken and OpenNotification do what the push service does when it renews the token or the
// user opens a notification.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Plugin.FirebasePushNotification
{
    public class FirebasePushNotificationTokenEventArgs : EventArgs
    {
        public FirebasePushNotificationTokenEventArgs(string token) { Token = token; }
        public string Token { get; }
    }

    public class FirebasePushNotificationResponseEventArgs : EventArgs
    {
        public FirebasePushNotificationResponseEventArgs(IDictionary<string, object> data) { Data = data; }
        public IDictionary<string, object> Data { get; }
    }

    public delegate void FirebasePushNotificationTokenEventHandler(object source, FirebasePushNotificationTokenEventArgs e);
    public delegate void FirebasePushNotificationResponseEventHandler(object source, FirebasePushNotificationResponseEventArgs e);

    public interface IFirebasePushNotification
    {
        string Token { get; }
        void RegisterForPushNotifications();
        event FirebasePushNotificationTokenEventHandler OnTokenRefresh;
        event FirebasePushNotificationResponseEventHandler OnNotificationOpened;
    }

    public class FirebasePushNotificationManager : IFirebasePushNotification
    {
        public string Token { get; private set; }

        public event FirebasePushNotificationTokenEventHandler OnTokenRefresh;
        public event FirebasePushNotificationResponseEventHandler OnNotificationOpened;

        public void RegisterForPushNotifications()
        {
            if (Token == null)
                Task.Run(IssueToken);
        }

        public void IssueToken()
        {
            Token = Guid.NewGuid().ToString("N");
            OnTokenRefresh?.Invoke(this, new FirebasePushNotificationTokenEventArgs(Token));
        }

        public void OpenNotification(IDictionary<string, object> data)
            => OnNotificationOpened?.Invoke(this, new FirebasePushNotificationResponseEventArgs(data));
    }

    public static class CrossFirebasePushNotification
    {
        public static IFirebasePushNotification Current { get; } = new FirebasePushNotificationManager();
    }
}
