// Stands in for Xamarin.Firebase.iOS.CloudMessaging (Messaging: SharedInstance, Delegate, Connect, Disconnect,
// FcmToken). Connecting needs the network (WELVETIA_OFFLINE=1 takes it away); the first connection gets the
// app's registration token.
using System;
using Foundation;

namespace Firebase.CloudMessaging
{
    public interface IMessagingDelegate
    {
    }

    public class Messaging : NSObject
    {
        public static Messaging SharedInstance { get; } = new Messaging();

        public IMessagingDelegate Delegate { get; set; }
        public string FcmToken { get; private set; }
        public bool IsDirectChannelEstablished { get; private set; }

        public void Connect(Action<NSError> handler)
        {
            if (Environment.GetEnvironmentVariable("WELVETIA_OFFLINE") == "1")
            {
                handler(new NSError(new NSString("com.google.fcm"), 501));
                return;
            }
            FcmToken ??= Guid.NewGuid().ToString("N");
            IsDirectChannelEstablished = true;
            handler(null);
        }

        public void Disconnect() => IsDirectChannelEstablished = false;
    }
}
