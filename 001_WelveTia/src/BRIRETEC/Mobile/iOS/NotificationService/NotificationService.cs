/*
 * Registers a notification service extension with iOS under the name NotificationService; its
 * handler for incoming notification requests has an empty body.
 */
using System;
using Foundation;
using UserNotifications;

namespace BRIRETEC.Mobile.iOS.NotificationService
{
	[Register("NotificationService")]
	public class NotificationService : UNNotificationServiceExtension
	{
		public override void DidReceiveNotificationRequest(UNNotificationRequest request, Action<UNNotificationContent> contentHandler)
		{
		}

	}
}
