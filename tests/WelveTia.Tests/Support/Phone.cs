using Stubs.Android;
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
