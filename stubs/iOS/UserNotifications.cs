// Stands in for Xamarin.iOS UserNotifications: the notification centre (its delegate, the permission prompt, the
// settings), the notification types it hands to the delegate, and the notification service extension base.
// The person answers the permission prompt with yes unless WELVETIA_NOTIFICATION_PERMISSION=denied.
using System;
using Foundation;

namespace UserNotifications
{
    /// <summary>Every method of the protocol is optional: iOS calls those the delegate has (see Stubs.iOS.Apns).</summary>
    public interface IUNUserNotificationCenterDelegate
    {
    }

    public class UNUserNotificationCenter : NSObject
    {
        bool asked, allowed;

        public static UNUserNotificationCenter Current { get; } = new UNUserNotificationCenter();

        public IUNUserNotificationCenterDelegate Delegate { get; set; }

        /// <summary>True when the person lets the app show alerts.</summary>
        internal bool AlertsAllowed => asked && allowed;

        public void RequestAuthorization(UNAuthorizationOptions options, Action<bool, NSError> completionHandler)
        {
            Ask((options & UNAuthorizationOptions.Alert) != 0);
            completionHandler(allowed, null);
        }

        /// <summary>The prompt is shown once; later requests get the first answer.</summary>
        internal void Ask(bool alerts)
        {
            if (asked) return;
            asked = true;
            allowed = alerts && Environment.GetEnvironmentVariable("WELVETIA_NOTIFICATION_PERMISSION") != "denied";
        }

        public void GetNotificationSettings(Action<UNNotificationSettings> completionHandler)
            => completionHandler(new UNNotificationSettings(AlertsAllowed ? UNNotificationSetting.Enabled : UNNotificationSetting.Disabled));
    }

    public class UNNotificationSettings : NSObject
    {
        internal UNNotificationSettings(UNNotificationSetting alertSetting)
        {
            AlertSetting = alertSetting;
        }

        public UNNotificationSetting AlertSetting { get; }
    }

    public enum UNNotificationSetting : long
    {
        NotSupported,
        Disabled,
        Enabled
    }

    [Flags]
    public enum UNAuthorizationOptions : ulong
    {
        None = 0,
        Badge = 1,
        Sound = 2,
        Alert = 4
    }

    [Flags]
    public enum UNNotificationPresentationOptions : ulong
    {
        None = 0,
        Badge = 1,
        Sound = 2,
        Alert = 4
    }

    public class UNNotificationContent : NSObject
    {
        internal UNNotificationContent(NSDictionary userInfo)
        {
            UserInfo = userInfo;
        }

        public NSDictionary UserInfo { get; }
    }

    public class UNNotificationRequest : NSObject
    {
        internal UNNotificationRequest(string identifier, UNNotificationContent content)
        {
            Identifier = identifier;
            Content = content;
        }

        public string Identifier { get; }
        public UNNotificationContent Content { get; }
    }

    public class UNNotification : NSObject
    {
        internal UNNotification(UNNotificationRequest request)
        {
            Request = request;
        }

        public UNNotificationRequest Request { get; }
    }

    public class UNNotificationResponse : NSObject
    {
        internal UNNotificationResponse(UNNotification notification)
        {
            Notification = notification;
        }

        public UNNotification Notification { get; }
    }

    /// <summary>Base of a notification service extension: it may change a notification's content before iOS shows it.</summary>
    public class UNNotificationServiceExtension : NSObject
    {
        public virtual void DidReceiveNotificationRequest(UNNotificationRequest request, Action<UNNotificationContent> contentHandler)
        {
        }
    }
}
