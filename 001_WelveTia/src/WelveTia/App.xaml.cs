/*
 * Starts the app by registering services, fixing a light theme and choosing a culture from a
 * stored language id. It restores the login flag from secure storage, then starts background tasks
 * that set up the API client, load all products and fetch customer info, each gated on
 * InitApiTask. The first page depends on network access at launch: the shell when online,
 * otherwise a no-internet page with a flag set. Finally it compares the running version with a
 * fixed string and opens the store page on any difference.
 */
using System;
using WelveTia.Services;
using Xamarin.Forms;
using WelveTia.Views;
using Xamarin.Essentials;
using WelveTia.Helper;
using System.Globalization;
using Grand.Plugin.Misc.Mobile.Models;
using Plugin.FirebasePushNotification;
using System.Threading.Tasks;
using Plugin.FirebasePushNotification.Abstractions;
using Rg.Plugins.Popup.Services;
using WelveTia.ViewModels;

namespace WelveTia
{
    public partial class App : Application
    {
        ProductDetailsMobileModel product = new ProductDetailsMobileModel();
        public static ProductDetailsViewModel viewModel;
        public static Task InitApiTask;
        public static MasterDetailPage masterDetailPage;
        /// <summary>
        /// Completes only after InitApiTask, then assigns the product list to
        /// IniProperties.ListProducts, so awaiting it guarantees that list is set.
        /// </summary>
        public static Task InitApiAllProductsTask;
        public App()
        {
            InitializeComponent();


            DependencyService.Register<MockDataStore>();

            DependencyService.Register<IOAuth2Service>();

            Device.SetFlags(new[] { "CarouselView_Experimental", "IndicatorView_Experimental", "SwipeView_Experimental", "RadioButton_Experimental" });

            #region initialize theme
            Application.Current.UserAppTheme = OSAppTheme.Light;
            #endregion
            #region check language
            // Blocks on the secure-storage read, and a missing key becomes "0"; a stored value
            // that is not an integer makes Convert.ToInt32 throw.
            WebApiServices.LanguageId = Convert.ToInt32(SecureStorage.GetAsync("LanguageId").Result ?? "0");
            // Only id 1 selects en-US, while 0 or any other id, such as 2, falls through to ar-EG.
            if (WebApiServices.LanguageId == 1)
            {
                CultureInfo CultureInfo = new CultureInfo("en-US");
                // Setting the process defaults lets threads without a culture of their own,
                // including the Task.Run work below, use the chosen culture.
                CultureInfo.DefaultThreadCurrentCulture = CultureInfo;
                CultureInfo.DefaultThreadCurrentUICulture = CultureInfo;
            }
            else
            {
                CultureInfo CultureInfo = new CultureInfo("ar-EG");
                CultureInfo.DefaultThreadCurrentCulture = CultureInfo;
                CultureInfo.DefaultThreadCurrentUICulture = CultureInfo;

            }
            #endregion
            #region check login

            var IsLoggedInSet = SecureStorage.GetAsync("LoggedIn").Result;
            // A missing key means logged out, and stored text other than True or False makes
            // Convert.ToBoolean throw.
            WebApiServices.loggedIn = IsLoggedInSet == null ? false : Convert.ToBoolean(IsLoggedInSet);
            #endregion
            // Every server call waits for InitApiTask: the client is set up, a first-time guest
            // gets its guid and keys, then the request credentials are built from them.
            WebApiServices.initContainer();
            InitApiTask = Task.Run(async () =>
            {
                await WebApiServices.createUser(WebApiServices.Signature(IniProperties.Api_PublicKey, IniProperties.Api_SecretKey));
                WebApiServices.initAuthInfo();
            });
            InitApiAllProductsTask = Task.Run(async () =>
            {
                await InitApiTask;
                IniProperties.ListProducts = WebApiServices.GetAllProducts();
            });
            var oneSecond = TimeSpan.FromSeconds(1);
            var connection = Connectivity.NetworkAccess;
            // Subscribes this device to the "all" push topic regardless of login state.
            CrossFirebasePushNotification.Current.Subscribe("all");
            Task.Run(async () =>
            {
                await App.InitApiTask;
                await WebApiServices.getCustomerInfo();
            });


            // Network access is checked once here, and the background tasks above run whether or
            // not the device is online.
            if (connection == NetworkAccess.Internet)
            {
                MainPage = new AppShell();

            }
            else
            {
                IniProperties.NoInternet = true;
                MainPage = new NoInternetPage();
            }

            CheckForUpdates();


        }
        /// <summary>
        /// Marshals the alert to the main thread, so it can be called from background tasks.
        /// </summary>
        private void DisplayError(string message)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                await Current.MainPage.DisplayAlert("Error", message, "OK");
            });
        }


        void CheckConnection()
        {

            if (Connectivity.NetworkAccess != NetworkAccess.Internet && !IniProperties.NoInternet)
                Shell.Current.GoToAsync("NoInternetPage");


        }
        void CheckForUpdates()
        {

            string appNewVersion = "4.9";
            var currentNumber = VersionTracking.CurrentVersion;
            // Plain string inequality, so any installed version that is not exactly "4.9", older
            // or newer, opens the store page on the main thread.
            if (appNewVersion != currentNumber)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    Device.OpenUri(new Uri("https://play.google.com/store/apps/details?id=com.example.storeapp"));

                });
            }
        }

        protected override void OnStart()
        {
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }
    }
}
