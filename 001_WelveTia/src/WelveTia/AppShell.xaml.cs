/*
 * Builds the app's flyout shell. It registers the navigable page types as Shell routes so handlers
 * can reach them with GoToAsync by name. It sets the login/logout text, icon and layout direction
 * from the static login and language state in WebApiServices. Flyout handlers close the flyout and
 * navigate, sending signed-out users to LoginPage for account-only pages. Logout and language
 * change do their storage and API work off the UI thread, reset both timer run flags, then put a
 * fresh AppShell into Application.Current.MainPage on the main thread, so the constructor re-reads
 * the updated state.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using WelveTia.ViewModels;
using WelveTia.Views;
using WelveTia.Models;
using WelveTia.Services;
using WelveTia.Helper;
using Acr.UserDialogs;
using Newtonsoft.Json;
using Xamarin.Essentials;
using RefitInternalGenerated;
using System.Globalization;

namespace WelveTia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppShell : Xamarin.Forms.Shell
    {


        /// <summary>
        /// The shell's view model, kept static so other code can reach it; each new AppShell
        /// overwrites it, so a reference taken from an earlier instance no longer points at the
        /// live one after logout or a language switch.
        /// </summary>
        public static AccountViewModel _viewModel;
        public AppShell()
        {
            // InitializeComponent has to run first so that btnLogin and the other XAML-declared
            // elements exist before the code below sets them.
            InitializeComponent();

            BindingContext = _viewModel = new AccountViewModel();

            // Each route name is the page's class name via nameof, so the string literals passed
            // to GoToAsync in this class, such as "LoginPage" or "WalletPage", must match a class
            // name registered here; renaming a page without updating those strings breaks that
            // navigation at run time.
            Routing.RegisterRoute(nameof(RegisterPhonePage), typeof(RegisterPhonePage));
            Routing.RegisterRoute(nameof(MapPage), typeof(MapPage));
            Routing.RegisterRoute(nameof(ItemDetailPage), typeof(ItemDetailPage));
            Routing.RegisterRoute(nameof(NewItemPage), typeof(NewItemPage));
            Routing.RegisterRoute(nameof(LoginPage), typeof(LoginPage));
            Routing.RegisterRoute(nameof(RegisterPage), typeof(RegisterPage));
            Routing.RegisterRoute(nameof(ProductDetailsPage), typeof(ProductDetailsPage));
            Routing.RegisterRoute(nameof(ProductPage), typeof(ProductPage));
            Routing.RegisterRoute(nameof(WishlistPage), typeof(WishlistPage));
            Routing.RegisterRoute(nameof(CategoriesPage), typeof(CategoriesPage));
            Routing.RegisterRoute(nameof(ContactUsPage), typeof(ContactUsPage));
            Routing.RegisterRoute(nameof(MyAccountPage), typeof(MyAccountPage));
            Routing.RegisterRoute(nameof(AddEditAddressPage), typeof(AddEditAddressPage));
            Routing.RegisterRoute(nameof(MyInformation), typeof(MyInformation));
            Routing.RegisterRoute(nameof(OrderPage), typeof(OrderPage));
            Routing.RegisterRoute(nameof(OrdersPage), typeof(OrdersPage));
            Routing.RegisterRoute(nameof(EditMyInfoPage), typeof(EditMyInfoPage));
            Routing.RegisterRoute(nameof(PasswordRecovery), typeof(PasswordRecovery));
            Routing.RegisterRoute(nameof(CartPage), typeof(CartPage));
            Routing.RegisterRoute(nameof(SearchProductPage), typeof(SearchProductPage));
            Routing.RegisterRoute(nameof(RewardPointsPage), typeof(RewardPointsPage));
            Routing.RegisterRoute(nameof(RewardNewPage), typeof(RewardNewPage));
            Routing.RegisterRoute(nameof(WalletNewPage), typeof(WalletNewPage));
            Routing.RegisterRoute(nameof(CheckOutPage), typeof(CheckOutPage)); 
            Routing.RegisterRoute(nameof(ProductOffersPage), typeof(ProductOffersPage));
            Routing.RegisterRoute(nameof(CertificationPage), typeof(CertificationPage));
            Routing.RegisterRoute(nameof(WalletPage), typeof(WalletPage));
            Routing.RegisterRoute(nameof(Faq), typeof(Faq));
            Routing.RegisterRoute(nameof(PrivacyPolicy), typeof(PrivacyPolicy));
            Routing.RegisterRoute(nameof(MyAddress), typeof(MyAddress));
            Routing.RegisterRoute(nameof(PaymentMethodP), typeof(PaymentMethodP));
            Routing.RegisterRoute(nameof(CategoriesProductsPage), typeof(CategoriesProductsPage));
            Routing.RegisterRoute(nameof(ForgotpasswordPage), typeof(ForgotpasswordPage));
            Routing.RegisterRoute(nameof(ReturnRequestsPage), typeof(ReturnRequestsPage));
            Routing.RegisterRoute(nameof(VideoPlayerPage), typeof(VideoPlayerPage));
            Routing.RegisterRoute(nameof(AddressesPage), typeof(AddressesPage));
            Routing.RegisterRoute(nameof(BestSellerPage), typeof(BestSellerPage));
            Routing.RegisterRoute(nameof(CategoriesPopUp), typeof(CategoriesPopUp));
            Routing.RegisterRoute(nameof(BrandsPage), typeof(BrandsPage));
            Routing.RegisterRoute(nameof(NoInternetPage), typeof(NoInternetPage));
            Routing.RegisterRoute(nameof(DeliveryOptionsPage), typeof(DeliveryOptionsPage));
            Routing.RegisterRoute(nameof(LoginConfirmPage), typeof(LoginConfirmPage));
            

            // Login state is read only here at construction; the flyout label and icon do not
            // follow later changes to loggedIn until a new shell is built, which is why logout
            // swaps in a new AppShell.
            if (WelveTia.Helper.WebApiServices.loggedIn)
            {
                _viewModel.TextLoginLogout = strings.get("Logout");
                _viewModel.IconLoginLogout = "aklogoutwhite.png";
            }
            else
            {
                _viewModel.TextLoginLogout = strings.get("Login");
                _viewModel.IconLoginLogout = "akloginwhite.png";
            }

            // Only LanguageId 1 gives left-to-right layout; any other value, including the 2 set
            // by the Arabic choice below, gives right-to-left.
            if(WelveTia.Helper.WebApiServices.LanguageId == 1)
            {
                FlowDirection = FlowDirection.LeftToRight;
            }
            else
            {
                FlowDirection = FlowDirection.RightToLeft;
            }


            // Same loggedIn check as above, applied to the named flyout button rather than to the
            // view model.
            if (WelveTia.Helper.WebApiServices.loggedIn)
            {
                btnLogin.Text = strings.get("Logout");                
            }
            else
            {
                btnLogin.Text = strings.get("Login");                
            }

            BuildFlyoutFooter();
            this.FlyoutBackgroundColor = Color.White;
        }

        /// <summary>
        /// Acts as a login/logout toggle: when signed out it only navigates to LoginPage; when
        /// signed in it clears the stored session values and rebuilds the shell.
        /// </summary>
        async void OnMenuItemClicked(object sender, EventArgs e)
        {
            FlyoutIsPresented = false;
            if (!WelveTia.Helper.WebApiServices.loggedIn)
            {
                await Shell.Current.GoToAsync("LoginPage");
            }
            else
            {
                // The loading dialog stays up until the background work finishes and the
                // main-thread callback below hides it.
                UserDialogs.Instance.ShowLoading();
                // Task.Run moves the storage and network calls off the UI thread; the handler
                // returns without awaiting this task.
                Task.Run(async () =>
                {
                    // Stored keys are overwritten with empty strings, and LoggedIn with "false",
                    // rather than removed, so these values are what a later read of them finds.
                    await SecureStorage.SetAsync("PrivateKey", "");
                    await SecureStorage.SetAsync("PublicKey", "");
                    await SecureStorage.SetAsync("CustomerGuid", "");
                    await SecureStorage.SetAsync("XD", "");
                    await SecureStorage.SetAsync("LoggedIn", "false");
                    // The in-memory flag is cleared before createUser runs, so any code reading it
                    // from this point sees a signed-out state.
                    WelveTia.Helper.WebApiServices.loggedIn = false;
                    // createUser is given a Signature built from the app-level public and secret
                    // keys in IniProperties; auth info is then reinitialised and the current
                    // language reapplied, in that order.
                    await WelveTia.Helper.WebApiServices.createUser(WelveTia.Helper.WebApiServices.Signature(WelveTia.Helper.IniProperties.Api_PublicKey, WelveTia.Helper.IniProperties.Api_SecretKey));
                    WelveTia.Helper.WebApiServices.initAuthInfo();
                    WebApiServices.setLanguage(WebApiServices.LanguageId.ToString());
                    // Both timer run flags are reset before the shell is rebuilt; the
                    // language-change handler resets the same pair.
                    IniProperties.TimerOfferIsRun = false;
                    IniProperties.TimerIsRun = false;
                    // UI objects must be changed on the main thread, so hiding the dialog and
                    // replacing MainPage are marshalled back; the new AppShell's constructor then
                    // shows the Login text and icon.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        UserDialogs.Instance.HideLoading();
                        Application.Current.MainPage = new AppShell();
                    });



                });
            }
        }

        async void WishlistitemClicked(object sender, System.EventArgs e)
        {
            this.FlyoutIsPresented = false;
            await Shell.Current.GoToAsync("WishlistPage");
        }

        /// <summary>
        /// Only closes the flyout, leaving whatever page is current on screen.
        /// </summary>
        async void HomeClicked(object sender, System.EventArgs e)
        {
            this.FlyoutIsPresented = false;
        }

        async void ProductsClicked(object sender, System.EventArgs e)
        {
            this.FlyoutIsPresented = false;
            await Shell.Current.GoToAsync("ProductPage");
        }
        
        async void ContactClicked(object sender, System.EventArgs e)
        {
            this.FlyoutIsPresented = false;
            await Shell.Current.GoToAsync("ContactUsPage");
            
        }


        /// <summary>
        /// Account-only pages check loggedIn: a signed-out user goes to LoginPage instead of the
        /// requested page; the same pattern repeats for reward points, return requests and wallet.
        /// </summary>
        async void MyAccountClicked(object sender, System.EventArgs e)
        {
            this.FlyoutIsPresented = false;
            if (!WelveTia.Helper.WebApiServices.loggedIn)
            {
                await Shell.Current.GoToAsync("LoginPage");
            }
            else
            {
                await Shell.Current.GoToAsync("MyAccountPage");
            }
         
        }
        
        async void RewardPointsClicked(object sender, System.EventArgs e)
        {
            this.FlyoutIsPresented = false;
            if (!WelveTia.Helper.WebApiServices.loggedIn)
            {
                await Shell.Current.GoToAsync("LoginPage");
            }
            else
            {
                await Shell.Current.GoToAsync("RewardNewPage");
            }
           
        }
        
        async void ReturnRequestsClicked(object sender, System.EventArgs e)
        {
            this.FlyoutIsPresented = false;
            if (!WelveTia.Helper.WebApiServices.loggedIn)
            {
                await Shell.Current.GoToAsync("LoginPage");
            }
            else
            {
                await Shell.Current.GoToAsync("ReturnRequestsPage");
            }
          
        }
        
        async void WalletClicked(object sender, System.EventArgs e)
        {
            this.FlyoutIsPresented = false;
            if (!WelveTia.Helper.WebApiServices.loggedIn)
            {
                await Shell.Current.GoToAsync("LoginPage");
            }
            else
            {
                await Shell.Current.GoToAsync("WalletPage");
            }
          
        }

        async void faqClicked(object sender, System.EventArgs e)
        {
            this.FlyoutIsPresented = false;
            await Shell.Current.GoToAsync("Faq");
        }

        async void PrivacyPolicyClicked(object sender, System.EventArgs e)
        {
            this.FlyoutIsPresented = false;
            await Shell.Current.GoToAsync("PrivacyPolicy");

        }
        async void MenuItem_VideoPlayer(object sender, System.EventArgs e)
        {
            this.FlyoutIsPresented = false;
            await Shell.Current.GoToAsync("VideoPlayerPage");
        }

        /// <summary>
        /// Hands the chat link to the platform via Device.OpenUri; unlike the other handlers, this
        /// one leaves the flyout open.
        /// </summary>
        void MenuItem_chat(object sender, System.EventArgs e)
        {
            Device.OpenUri(new Uri("https://api.whatsapp.com/send/?phone=200000000000&text&app_absent=0"));
        }

        async void ChangeLanguageClicked(object sender, System.EventArgs e)
        {
            // DisplayAlert returns true for the accept button (English) and false for the cancel
            // button (Arabic), which selects the branch below.
            if (await this.DisplayAlert("", strings.get("ChangeLanguage"), strings.get("English") , strings.get("Arabic")))
            {
                //do code if user pressed English

                Task.Run(async () =>
                {
                    // Awaiting App.InitApiTask makes the language change wait until the app's API
                    // initialisation task has completed before setLanguage is called.
                    await App.InitApiTask;
                    WebApiServices.setLanguage("1");
                    // Wait() blocks this pool thread until the id is stored, so "1" is saved
                    // before the shell is rebuilt and the handler moves on.
                    SecureStorage.SetAsync("LanguageId", "1").Wait();
                    var c = new CultureInfo("en-US");
                    // The default thread cultures apply to threads that have not set their own
                    // culture; this branch uses en-US, the Arabic branch ar-EG.
                    CultureInfo.DefaultThreadCurrentCulture = c;
                    CultureInfo.DefaultThreadCurrentUICulture = c;
                   
                    // LanguageId is set before the new AppShell is built, so its constructor picks
                    // LeftToRight for 1 here and RightToLeft for 2 in the other branch.
                    WebApiServices.LanguageId = 1;
                    IniProperties.TimerOfferIsRun = false;
                    IniProperties.TimerIsRun = false;
                    
                    // Replacing MainPage on the main thread makes the new shell re-run the
                    // constructor, recomputing texts and FlowDirection for the new language.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        UserDialogs.Instance.HideLoading();
                        Application.Current.MainPage = new AppShell();
                    });



                });


                
            }
            else
            {
                ////do code if user pressed Arabic
                
                Task.Run(async () =>
                {
                    // Mirrors the English branch step for step, with id "2" and culture ar-EG.
                    await App.InitApiTask;
                    WebApiServices.setLanguage("2");
                    // Blocks until the id "2" is stored, so the saved language matches the one
                    // applied before the shell is rebuilt.
                    SecureStorage.SetAsync("LanguageId", "2").Wait();
                    var c = new CultureInfo("ar-EG");
                    CultureInfo.DefaultThreadCurrentCulture = c;
                    CultureInfo.DefaultThreadCurrentUICulture = c;
                    WebApiServices.LanguageId = 2;
                    IniProperties.TimerOfferIsRun = false;
                    IniProperties.TimerIsRun = false;
                    
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        UserDialogs.Instance.HideLoading();
                        // The rebuilt shell reads LanguageId 2 and so lays itself out
                        // right-to-left.
                        Application.Current.MainPage = new AppShell();
                    });



                });
            }

           
        }

    }












    
    
}
