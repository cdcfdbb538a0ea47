/*
 * Dependency makes this instance the notification-center delegate and registers alert, badge and
 * sound settings through the legacy UIApplication API. InitializePushNotificationDelegate returns
 * the instance itself. The class is registered with DependencyService, and
 * FirebasePushNotificationService also creates an instance directly to serve as the center
 * delegate.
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

[assembly: Dependency(typeof(XamarinNotificationManager))]

namespace BRIRETEC.Mobile.iOS.PushNotifications
{
	public class XamarinNotificationManager : FirebasePushNotificationDelegate, IXamarinNotificationManager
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
			// Returning the instance, rather than reading Messaging's delegate, means the result
			// is never null and needs no cast.
			return this;
		}

		public void Dependency(bool registerForNotifications)
		{
			UNUserNotificationCenter.Current.Delegate = this;
			RegisterForNotifications();
		}
	}
}
