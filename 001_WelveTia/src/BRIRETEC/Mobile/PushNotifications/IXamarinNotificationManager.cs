namespace BRIRETEC.Mobile.PushNotifications
{
	/// <summary>
	/// The platform's notification manager, got through DependencyService: Dependency hooks it up to the
	/// platform's notifications and registers for them.
	/// </summary>
	public interface IXamarinNotificationManager
	{
		void Dependency(bool registerForNotifications);
	}
}
