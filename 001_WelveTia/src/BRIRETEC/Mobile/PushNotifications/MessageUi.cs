namespace BRIRETEC.Mobile.PushNotifications
{
	/// <summary>
	/// MessagingCenter messages the notification managers send with the notification's content.
	/// </summary>
	public static class MessageUi
	{
		public const string DidReceiveNotification = "DidReceiveNotification";
		public const string WillPresentNotification = "WillPresentNotification";
	}
}
