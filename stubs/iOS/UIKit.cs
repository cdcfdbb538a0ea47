// Stands in for Xamarin.iOS UIKit: UIApplication (Main, SharedApplication, the remote-notification
// registration), UIApplicationDelegate, UIDevice and the legacy notification settings. UIApplication.Main starts
// the app as iOS does: it creates the class registered under the delegate's name, runs FinishedLaunching and
// OnActivated, hands the screen to the person (the screen stand-in of stubs/Forms) and, when they are done,
// sends the app to the background. Settings: WELVETIA_API_URL, the shop's address handed to the app (default
// http://127.0.0.1:5080/, the server stand-in); WELVETIA_IOS_VERSION, the iOS version of the device (default 14.0).
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using Foundation;
using UserNotifications;
using Xamarin.Forms;

namespace UIKit
{
    public class UIApplication : NSObject
    {
        public static UIApplication SharedApplication { get; private set; } = new UIApplication();

        public UIApplicationDelegate Delegate { get; set; }
        public bool IsRegisteredForRemoteNotifications { get; private set; }

        public void RegisterForRemoteNotifications() => IsRegisteredForRemoteNotifications = true;

        /// <summary>iOS 8/9: asks the person once, as UNUserNotificationCenter.RequestAuthorization does.</summary>
        public void RegisterUserNotificationSettings(UIUserNotificationSettings notificationSettings)
        {
            UNUserNotificationCenter.Current.Ask((notificationSettings.Types & UIUserNotificationType.Alert) != 0);
        }

        public const string DefaultApiUrl = "http://127.0.0.1:5080/";

        public static void Main(string[] args, string principalClassName, string delegateClassName)
        {
            // The shop's address (the setting WELVETIA_API_URL) is handed to the app before it is created.
            var url = Environment.GetEnvironmentVariable("WELVETIA_API_URL");
            Type.GetType("WelveTia.Helper.IniProperties, WelveTia", true).GetProperty("Api_URL").SetValue(null, string.IsNullOrEmpty(url) ? DefaultApiUrl : url);
            var app = Launch(delegateClassName);
            new Stubs.Forms.Screen().Run(Console.In, Console.Out);
            app.Delegate.OnResignActivation(app);
            app.Delegate.DidEnterBackground(app);
        }

        /// <summary>The launch part of Main: the app is running and active when this returns.</summary>
        public static UIApplication Launch(string delegateClassName)
        {
            var type = Stubs.iOS.Registrar.Find(delegateClassName)
                ?? throw new InvalidOperationException("No class is registered as \"" + delegateClassName + "\"");
            // A launch is a new process: DependencyService looks through the loaded assemblies afresh.
            var flags = BindingFlags.NonPublic | BindingFlags.Static;
            typeof(DependencyService).GetField("s_initialized", flags).SetValue(null, false);
            ((IList)typeof(DependencyService).GetField("DependencyTypes", flags).GetValue(null)).Clear();
            ((IDictionary)typeof(DependencyService).GetField("DependencyImplementations", flags).GetValue(null)).Clear();
            var app = SharedApplication = new UIApplication();
            app.Delegate = (UIApplicationDelegate)Activator.CreateInstance(type);
            app.Delegate.FinishedLaunching(app, null);
            app.Delegate.OnActivated(app);
            return app;
        }
    }

    public class UIApplicationDelegate : NSObject
    {
        public virtual bool FinishedLaunching(UIApplication application, NSDictionary launchOptions) => true;
        public virtual void OnActivated(UIApplication application) { }
        public virtual void OnResignActivation(UIApplication application) { }
        public virtual void DidEnterBackground(UIApplication application) { }
        public virtual void DidReceiveRemoteNotification(UIApplication application, NSDictionary userInfo, Action<UIBackgroundFetchResult> completionHandler) { }
    }

    public enum UIBackgroundFetchResult
    {
        NewData,
        NoData,
        Failed
    }

    public class UIDevice : NSObject
    {
        public static UIDevice CurrentDevice { get; } = new UIDevice();

        public string SystemVersion => Environment.GetEnvironmentVariable("WELVETIA_IOS_VERSION") is string v && v.Length > 0 ? v : "14.0";

        public bool CheckSystemVersion(int major, int minor)
        {
            var parts = SystemVersion.Split('.').Select(int.Parse).Concat(new[] { 0, 0 }).ToArray();
            return parts[0] > major || (parts[0] == major && parts[1] >= minor);
        }
    }

    [Flags]
    public enum UIUserNotificationType : ulong
    {
        None = 0,
        Badge = 1,
        Sound = 2,
        Alert = 4
    }

    public class UIUserNotificationSettings : NSObject
    {
        UIUserNotificationSettings(UIUserNotificationType types)
        {
            Types = types;
        }

        public UIUserNotificationType Types { get; }

        public static UIUserNotificationSettings GetSettingsForTypes(UIUserNotificationType types, NSSet categories) => new UIUserNotificationSettings(types);
    }
}
