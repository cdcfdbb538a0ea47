/*
 * Launches the iOS app by its registered delegate name on a new temporary device folder with a set
 * location, pointed at an in-process ShopServer, and checks its start and its push handling. The
 * constructor sets the device environment variables and the API URL before UIApplication.Launch,
 * so the app reads them at start. It then wraps the headless Forms loop in a Screen that the tests
 * drive. xUnit builds a new instance for each test, so each test gets its own device and server.
 * Dispose undoes what the constructor set.
 */
using System.Text.Json;
using BRIRETEC.Mobile.PushNotifications;
using Foundation;
using Stubs.Forms;
using Stubs.iOS;
using UIKit;
using UserNotifications;
using WelveTia.Helper;
using WelveTia.Tests.Support;
using WelveTia.Views;
using Xamarin.Forms;
using Xunit;

namespace WelveTia.Tests
{
    /// <summary>
    /// The iOS app, launched as UIApplication.Main launches it (the class registered as "AppDelegate") on a fresh
    /// device with a location fix, against the server stand-in.
    /// </summary>
    public sealed class IosTests : IDisposable
    {
        /// <summary>
        /// Saved so that Dispose can put back the context the test thread had before the app ran.
        /// </summary>
        readonly SynchronizationContext _context = SynchronizationContext.Current;
        readonly string _device = Directory.CreateTempSubdirectory("welvetia-iphone-").FullName;
        readonly ShopServer _server = new ShopServer();
        readonly Screen _screen;

        public IosTests()
        {
            Environment.SetEnvironmentVariable("WELVETIA_DEVICE_DIR", _device);
            // Latitude and longitude the app reads as its location, and the first test expects
            // these exact numbers back.
            Environment.SetEnvironmentVariable("WELVETIA_DEVICE_LOCATION", "30.0444,31.2357");
            IniProperties.Api_URL = _server.Url;
            Assert.NotNull(typeof(WelveTia.iOS.AppDelegate).Assembly); // the app is installed: its assembly is loaded
            UIApplication.Launch("AppDelegate");
            _screen = new Screen(HeadlessForms.Loop);
        }

        [Fact]
        public void IosStartShowsHomePageAfterStoringTheLaunchLocation()
        {
            _screen.Loop.WaitFor(() => _screen.Page is HomePage);

            Assert.IsType<AppShell>(Application.Current.MainPage);
            // The app stores its preferences in the device folder as a JSON map of strings.
            var preferences = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(Path.Combine(_device, "preferences.json")));
            Assert.Equal("True", preferences["gettingLocation"]);
            // Parsed with the invariant culture so that the dot parses under any test culture.
            Assert.Equal(30.0444, double.Parse(preferences["LatitudeUserValue"], System.Globalization.CultureInfo.InvariantCulture));
            Assert.Equal(31.2357, double.Parse(preferences["LongitudeUserValue"], System.Globalization.CultureInfo.InvariantCulture));
            Assert.Empty(_screen.Loop.Errors);
        }

        [Fact]
        public void PushReachesTheAppsSubscribersThroughTheNotificationManagerOnceOpened()
        {
            var received = new List<string>();
            var subscriber = new object();
            // Per the asserts below, this message carries the google.c.a.e value as a double and
            // is published only when a notification is opened.
            MessagingCenter.Subscribe<object, double>(subscriber, "didReceiveNotification", (sender, value) => received.Add("value " + value.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            MessagingCenter.Subscribe<UNNotificationContent>(subscriber, MessageUi.WillPresentNotification, c => received.Add("shown " + c.UserInfo["google.c.a.e"]));
            MessagingCenter.Subscribe<UNNotificationContent>(subscriber, MessageUi.DidReceiveNotification, c => received.Add("opened " + c.UserInfo["google.c.a.e"]));
            try
            {
                // Delivered without opening, so only the will-present message goes out.
                Assert.True(Apns.Deliver(new NSDictionary("google.c.a.e", "1"), open: false));
                // Drain runs the work that delivery queued on the loop before the check.
                _screen.Loop.Drain();
                Assert.Equal(new[] { "shown 1" }, received);

                Assert.True(Apns.Deliver(new NSDictionary("google.c.a.e", "2.5"), open: true));
                _screen.Loop.Drain();
                // On opening, the value message comes first, then the present message, then the
                // open message.
                Assert.Equal(new[] { "shown 1", "value 2.5", "shown 2.5", "opened 2.5" }, received);
            }
            finally
            {
                // MessagingCenter subscriptions are global, so they are removed here even when an
                // assert fails, which leaves later tests unaffected.
                MessagingCenter.Unsubscribe<object, double>(subscriber, "didReceiveNotification");
                MessagingCenter.Unsubscribe<UNNotificationContent>(subscriber, MessageUi.WillPresentNotification);
                MessagingCenter.Unsubscribe<UNNotificationContent>(subscriber, MessageUi.DidReceiveNotification);
            }
        }

        public void Dispose()
        {
            _screen.Settle();
            SynchronizationContext.SetSynchronizationContext(_context);
            Environment.SetEnvironmentVariable("WELVETIA_DEVICE_LOCATION", null);
            Environment.SetEnvironmentVariable("WELVETIA_DEVICE_DIR", null);
            _server.Dispose();
            // A file still held open can make the delete fail, and the folder is then left behind.
            try { Directory.Delete(_device, true); } catch (IOException) { }
        }
    }
}
