/*
 * Requests notification permission and registers for remote notifications, using the legacy
 * settings API before iOS 10 and the notification center from iOS 10 on, and connects or
 * disconnects Firebase Cloud Messaging. The class holds no state of its own; each method acts on
 * shared singletons (UIApplication, UNUserNotificationCenter, Messaging.SharedInstance), so
 * callers can create a fresh instance for every call.
 */
using System;
using Firebase.CloudMessaging;
using Foundation;
using PCLCrypto;
using UIKit;
using UserNotifications;
using Xamarin.Forms;
using Xamarin.Forms.Platform.iOS;

namespace BRIRETEC.Mobile.iOS.PushNotifications
{
	public class FirebasePushNotificationService
	{
		/// <summary>
		/// Initialize the IOS Application with the Device Token Notification.
		/// </summary>
		public void FacebookPushNotificationService()
		{
			UIApplication application = UIApplication.SharedApplication;

			// CheckSystemVersion(10, 0) is false on iOS 9 and earlier, so those devices take the
			// UIUserNotificationSettings path.
			if (!UIDevice.CurrentDevice.CheckSystemVersion(10, 0))
			{
				var notificationSetting = UIUserNotificationSettings.GetSettingsForTypes(
					UIUserNotificationType.Alert |
					UIUserNotificationType.Badge |
					UIUserNotificationType.Sound,
						new NSSet()
				);

				UIApplication.SharedApplication.RegisterUserNotificationSettings(notificationSetting);
				UIApplication.SharedApplication.RegisterForRemoteNotifications();
			}
			else
			{
				UNUserNotificationCenter center = UNUserNotificationCenter.Current;
				// The center has one delegate property, so any later assignment, such as the one
				// in a Dependency call, replaces this instance.
				center.Delegate = new XamarinNotificationManager();
				// Request Permission for Notifications
				center.RequestAuthorization(UNAuthorizationOptions.Alert |
											UNAuthorizationOptions.Badge |
											UNAuthorizationOptions.Sound, (granted, error) =>
											{
											});

				// Registration does not wait for the permission answer, because
				// RequestAuthorization reports it asynchronously through the callback.
				application.RegisterForRemoteNotifications();
			}
		}

		public void ConnectToFirebaseCloudMessaging()
		{
			Messaging.SharedInstance.Connect((error) =>
			{
				if (error == null)
				{
					// On a successful connect, the current FCM token is read from the shared
					// instance on the main thread and written to the console.
					Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
					{
						var refreshedToken = Messaging.SharedInstance.FcmToken;
						Console.WriteLine("TOKEN: {0}", refreshedToken);
					});
				}
				else
				{
					Console.WriteLine("Error:" + error);
				}

			});
		}

		public void DisconnectFromFirebaseCloudMessaging()
		{
			Messaging.SharedInstance.Disconnect();
		}
	}
}
