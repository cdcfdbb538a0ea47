/*
 * Starts the app on a new Phone against an in-process ShopServer, and checks what the first screen
 * shows when online and when offline.
 */
using WelveTia.Helper;
using WelveTia.Tests.Support;
using WelveTia.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace WelveTia.Tests
{
    public class StartTests
    {
        [Fact]
        public void LauncherStartShowsHomePageFilledFromTheServer()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            var data = server.Seed;

            phone.WaitFor<HomePage>();
            var screen = phone.Screen.Text();

            Assert.IsType<AppShell>(Application.Current.MainPage);
            // The home page's best sellers: the six most sold products, leaving out any that never
            // sold.
            var bestSellers = data.Products.Where(p => p.Sold > 0).OrderByDescending(p => p.Sold).Take(6);
            // Every slider, certification, manufacturer and best-seller image must show in the
            // screen text as a bracketed name.
            foreach (var image in data.Sliders.Concat(data.Certifications).Select(s => s.Image)
                         .Concat(data.Manufacturers.Select(m => m.Image)).Concat(bestSellers.Select(p => p.Image)))
                Assert.Contains($"[{image}]", screen);
            Assert.Contains("-- opened https://play.google.com/store/apps/details?id=com.example.storeapp", screen); // installed 1.0, not 4.9
            Assert.Empty(phone.Errors);
        }

        [Fact]
        public void OfflineStartShowsNoInternetPageWhoseRetryShowsTheShellOnceOnline()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server, online: false);
            phone.WaitFor<NoInternetPage>();

            phone.Screen.Tap(strings.get("TryAgain"));
            // While offline, a retry leaves the app on the same page.
            Assert.IsType<NoInternetPage>(phone.Page);

            // Going online through the override lets the next retry open the shell, and
            // Phone.Dispose clears the override.
            Connectivity.Override = NetworkAccess.Internet;
            phone.Screen.Tap(strings.get("TryAgain"));
            phone.WaitFor<HomePage>();
            Assert.IsType<AppShell>(Application.Current.MainPage);
        }
    }
}
