/*
 * Implements the shared notification-manager interface on iOS and registers itself with the
 * Xamarin.Forms DependencyService. Dependency makes the instance the notification-center delegate,
 * records whether alerts are enabled, and registers with the legacy settings API. When the user
 * responds to a notification, or one arrives in the foreground, the content is passed on through
 * MessagingCenter. On a response, a numeric "google.c.a.e" value is also sent under
 * "didReceiveNotification". The content is sent on the main thread under the MessageUi keys.
 * Dependency has to run before any delegate callback can fire, because it assigns the delegate.
 */
using Firebase.CloudMessaging;
using Foundation;
using PCLCrypto;
using System;
using UIKit;
using UserNotifications;
using Xamarin.Forms;
using BRIRETEC.Mobile.iOS.PushNotifications;
using BRIRETEC.Mobile.PushNotifications;

[assembly: Dependency(typeof(OldXamarinNotificationManager))]

namespace BRIRETEC.Mobile.iOS.PushNotifications
{
	public class OldXamarinNotificationManager : FirebasePushNotificationDelegate, IXamarinNotificationManager
	, IUNUserNotificationCenterDelegate, IMessagingDelegate
	{
		//Als iOS actief is wordt het obsolete gedeelte gebruikt
		[Obsolete]
		public void RegisterForNotifications()
		{
				var settings = UIUserNotificationSettings.GetSettingsForTypes(
					UIUserNotificationType.Alert | UIUserNotificationType.Badge | UIUserNotificationType.Sound,
					new NSSet());

				UIApplication.SharedApplication.RegisterUserNotificationSettings(settings);
				UIApplication.SharedApplication.RegisterForRemoteNotifications();
		}

		/// <summary>
		///  initialisatie van firebase push notifications
		/// </summary>
		/// <returns>The push notification delegate.</returns>
		public override FirebasePushNotificationDelegate InitializePushNotificationDelegate()
		{
			// The explicit cast returns null when no delegate is set, and throws
			// InvalidCastException when the delegate is of another type.
			return (FirebasePushNotificationDelegate)Messaging.SharedInstance.Delegate;
		}

		UNUserNotificationCenter userCenter;
		/// <summary>
		/// Stays false until the asynchronous GetNotificationSettings callback in Dependency runs;
		/// it becomes true only when the alert setting is Enabled.
		/// </summary>
		bool NotificationsSupported = false;

		#region IXamarinNotificationManager implementions
		/// <summary>
		/// The delegate is assigned before registration, so callbacks go to this instance. The
		/// settings query completes asynchronously, so NotificationsSupported may still be false
		/// when RegisterForNotifications runs.
		/// </summary>
		public void Dependency(bool registerForNotifications)
		{
			userCenter = UNUserNotificationCenter.Current;
			userCenter.Delegate = this;
			userCenter.GetNotificationSettings(settings => NotificationsSupported = settings.AlertSetting == UNNotificationSetting.Enabled);
			RegisterForNotifications();
		}

		#endregion

		#region IUNUserNotificationCenterDelegate implementations
		public void DidReceiveNotificationResponse(UNUserNotificationCenter center, UNNotificationResponse response, Action completionHandler)
		{
			// Reads the "google.c.a.e" entry as a number; a missing key or a non-string value
			// yields 0.
			var original = (response.Notification.Request.Content.UserInfo["google.c.a.e"] as NSString)?.DoubleValue ?? 0;

			// The numeric message is delivered before the method returns. The content message is
			// queued to the main thread and is delivered after it.
			MessagingCenter.Send<object, double>(this, "didReceiveNotification", original);
			Device.BeginInvokeOnMainThread(() =>
			{
				MessagingCenter.Send(response.Notification.Request.Content, MessageUi.DidReceiveNotification);
			});
		}

		/// <summary>
		/// Passes the content of a notification that arrives while the app is in the foreground to
		/// MessageUi.WillPresentNotification subscribers, on the main thread.
		/// </summary>
		public void WillPresentNotification(UNUserNotificationCenter center, UNNotification notification, Action<UNNotificationPresentationOptions> completionHandler)
		{
			Device.BeginInvokeOnMainThread(() =>
			{
				MessagingCenter.Send(notification.Request.Content, MessageUi.WillPresentNotification);
			});
		}
		#endregion

	}
}
