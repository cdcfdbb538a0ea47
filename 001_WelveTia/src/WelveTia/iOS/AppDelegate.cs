/*
 * Starts the iOS app: initializes Xamarin.Forms and its renderers and plugins, reads the device
 * position once and stores it in Preferences, removes an old temporary results folder, sets up
 * push notifications, and then loads the shared App. Firebase Cloud Messaging is connected
 * whenever the app becomes active and disconnected when it goes to the background. Remote
 * notifications delivered to the delegate are passed to FirebasePushNotificationManager and
 * reported to iOS as new data.
 */
using System;
using Firebase.CloudMessaging;
using Foundation;
using PCLCrypto;
using Plugin.FirebasePushNotification;
using UIKit;
using UserNotifications;
using Xamarin.Essentials;
using BRIRETEC.Mobile.iOS.PushNotifications;
using BRIRETEC.Mobile.PushNotifications;

namespace WelveTia.iOS
{
    // The UIApplicationDelegate for the application. This class is responsible for launching the
    // User Interface of the application, as well as listening (and optionally responding) to
    // application events from iOS.
    [Register("AppDelegate")]
    public partial class AppDelegate : global::Xamarin.Forms.Platform.iOS.FormsApplicationDelegate
    {
        public override void OnResignActivation(UIApplication uiApplication)
        {

            base.OnResignActivation(uiApplication);
        }
        public override bool FinishedLaunching(UIApplication app, NSDictionary options)
        {
		
			Xamarin.Forms.Forms.Init();
			Xamarin.FormsMaps.Init(); //Xamarin forms maps initialiseren


            //Initialize FFImageLoading for Xamarin.Forms
            Messier16.Forms.Controls.Platform.iOS.CameraViewRenderer.Init();
            FFImageLoading.Forms.Platform.CachedImageRenderer.Init();
            FFImageLoading.Forms.Platform.CachedImageRenderer.InitImageSourceHandler();
            Rg.Plugins.Popup.IOS.Renderers.PopupPageRenderer.Init();

            //GPS
            var geolocator = Plugin.Geolocator.CrossGeolocator.Current;
            Plugin.Geolocator.Abstractions.Position location = null;
            try
            {
                // GetResult waits synchronously, so launch does not continue until the position
                // read finishes. Any exception is swallowed and leaves location null.
                location = geolocator.GetPositionAsync().GetAwaiter().GetResult();
            }
            catch
            {
            }

            // The else branch runs only when a position was read and geolocation is enabled;
            // otherwise gettingLocation is false and both coordinates are stored as 120000.
            if (location == null || !geolocator.IsGeolocationEnabled)
            {
                Preferences.Set("gettingLocation", false);
                Preferences.Set("LongitudeUserValue", (double)120000);
                Preferences.Set("LatitudeUserValue", (double)120000);
            }
            else
            {
                Preferences.Set("gettingLocation", true);
                // ToString and Parse both use the current culture, so the formatted text parses
                // back under the same decimal separator rules.
                Preferences.Set("LongitudeUserValue", double.Parse((location.Longitude).ToString()));
                Preferences.Set("LatitudeUserValue", double.Parse((location.Latitude).ToString()));
            }

			#region Check Crash App
			// Personal combined with ".." and "tmp/results" points to a results folder inside tmp,
			// one level above the documents directory.
			var path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "..", "tmp/results"); // iPhone sometimes stores data in the library folder
			var yesterday = System.DateTime.Now.AddDays(-1);
			try
			{
				if (System.IO.Directory.Exists(path))
				{
					var directory = new System.IO.DirectoryInfo(path);
					// Only a folder created more than a day before launch is deleted.
					// Directory.Delete without the recursive flag throws on a non-empty folder,
					// and the empty catch swallows that and any other IO error.
					if (directory.CreationTime <= yesterday)
						System.IO.Directory.Delete(path);
				}
			}
			catch
			{
			}
			#endregion

			Xamarin.Forms.Forms.Init(); // you can use rgister it in another place

			// Registration happens here and again inside FacebookPushNotificationService.
			// Dependency runs last, so the manager resolved from DependencyService replaces the
			// center delegate that method assigned on iOS 10 and later.
			app.RegisterForRemoteNotifications();
			new FirebasePushNotificationService().FacebookPushNotificationService();
			Xamarin.Forms.DependencyService.Get<IXamarinNotificationManager>().Dependency(true);
			//Firebase gets set according the the factory in iOS folder.
			FirebasePushNotificationManager.Initialize(options);

            // LoadApplication comes after all platform setup, so the shared App starts with
            // renderers, plugins and notifications already in place.
            LoadApplication(new App());
            return base.FinishedLaunching(app, options);
        }

        public override void OnActivated(UIApplication uiApplication)
        {
            base.OnActivated(uiApplication);
            // A new stateless instance is enough, because connect and disconnect act on
            // Messaging.SharedInstance.
            new FirebasePushNotificationService().ConnectToFirebaseCloudMessaging();
        }

        public override void DidEnterBackground(UIApplication uiApplication)
        {
            base.DidEnterBackground(uiApplication);
            new FirebasePushNotificationService().DisconnectFromFirebaseCloudMessaging();
        }

		public override void DidReceiveRemoteNotification(UIApplication application, NSDictionary userInfo, Action<UIBackgroundFetchResult> completionHandler)
		{
			FirebasePushNotificationManager.DidReceiveMessage(userInfo);
			// Every delivered message is reported as NewData, whatever the manager did with it.
			completionHandler(UIBackgroundFetchResult.NewData);
		}
	}
}
