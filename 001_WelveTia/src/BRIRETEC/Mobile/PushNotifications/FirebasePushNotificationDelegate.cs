using Foundation;
using UserNotifications;

namespace BRIRETEC.Mobile.PushNotifications
{
	/// <summary>
	/// The delegate the notification centre takes; a manager says which delegate handles the push notifications.
	/// </summary>
	public abstract class FirebasePushNotificationDelegate : NSObject, IUNUserNotificationCenterDelegate
	{
		public abstract FirebasePushNotificationDelegate InitializePushNotificationDelegate();
	}
}
