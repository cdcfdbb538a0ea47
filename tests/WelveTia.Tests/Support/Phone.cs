using Stubs.Android;
using Stubs.Server;
using WelveTia.Helper;
using WelveTia.Views;
using Stubs.Forms;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace WelveTia.Tests.Support
{
    /// <summary>
    /// A fresh phone (its own device folder, so a first start) on which the launcher of stubs/Android starts the app
    /// against a server, as `dotnet run --project stubs/Android` does; the test then works its screen.
    /// </summary>
    public sealed class Phone : IDisposable
    {
        readonly SynchronizationContext _context = SynchronizationContext.Current;
        readonly string _device = Directory.CreateTempSubdirectory("welvetia-phone-").FullName;

        public Phone(ShopServer server, bool online = true)
        {
            Environment.SetEnvironmentVariable("WELVETIA_DEVICE_DIR", _device);
            Connectivity.Override = online ? NetworkAccess.Internet : NetworkAccess.None;
            Screen = Launcher.Start(server.Url);
            Screen.Settle();
        }

        public Screen Screen { get; }

        /// <summary>The page shown.</summary>
        public Page Page => Screen.Page;

        /// <summary>Works the app until the page shown is a T.</summary>
        public T WaitFor<T>() where T : Page
        {
            Screen.Loop.WaitFor(() => Screen.Page is T);
            return (T)Screen.Page;
        }

        /// <summary>Works the app until the condition holds.</summary>
        public void WaitFor(Func<bool> condition) => Screen.Loop.WaitFor(condition);

        /// <summary>The last code the server texted to the number.</summary>
        public static string TextedCode(string number)
        {
            lock (Sms.Outbox) return Sms.Outbox.Last(m => m.Phone == number).Text.Split(' ').Last();
        }

        /// <summary>Types a code into the four digit boxes of a confirm page.</summary>
        public void TypeCode(string code)
        {
            for (int i = 0; i < 4; i++) Screen.Type("- #" + (i + 1), code[i].ToString());
        }

        /// <summary>Logs in from Home or the login page: My profile, the number, next, the code the server texts, Login.</summary>
        public void LogIn(string number = "01000000001")
        {
            WaitFor(() => Page is HomePage || Page is LoginPage);
            if (Page is HomePage)
            {
                Screen.Tap(strings.get("MyProfile"));
                WaitFor<LoginPage>();
            }
            Screen.Type(strings.get("Mobile"), number);
            Screen.Tap(strings.get("next"));
            WaitFor<LoginConfirmPage>();
            TypeCode(TextedCode(number));
            Screen.Tap(strings.get("Login"));
            WaitFor(() => WebApiServices.loggedIn && Page is HomePage);
            Screen.Settle();
        }

        /// <summary>Exceptions that escaped the app (on a phone, it would have closed).</summary>
        public IReadOnlyList<Exception> Errors => Screen.Loop.Errors;

        public void Dispose()
        {
            Connectivity.Override = null;
            foreach (var dialog in Acr.UserDialogs.UserDialogs.Open) dialog.Close();
            SynchronizationContext.SetSynchronizationContext(_context);
            Environment.SetEnvironmentVariable("WELVETIA_DEVICE_DIR", null);
            try { Directory.Delete(_device, true); } catch (IOException) { }
        }
    }
}
