/*
 * Shows the account screen and routes each of its taps to another page or to a logout or language
 * change. The constructor reads the static WebApiServices.loggedIn flag to pick which sections and
 * which button label to show, binds a new AccountViewModel and adds a footer. OnAppearing then
 * reloads customer data through that view model. Most tap handlers use the page's IsBusy flag as a
 * guard, so a second tap is ignored while a navigation is still being awaited. Logout and language
 * change update shared static state and secure storage on a background task, then replace
 * Application.Current.MainPage with a fresh AppShell on the main thread.
 */
using Acr.UserDialogs;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.Views.Controls;

using WelveTia.Helper;

using WelveTia.Models;

using System.Threading.Tasks;
using WelveTia.ViewModels;

namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyAccountPage : ContentPage
    {
        /// <summary>
        /// Assigned in the constructor and used by OnAppearing and Button_Clicked, so it is set
        /// before either can run.
        /// </summary>
        AccountViewModel viewModel;
        public MyAccountPage ()
		{
			InitializeComponent();
            // The login state is read only here, so these labels and visibilities stay fixed for
            // the life of this page instance and change only when a new page is built, as happens
            // after logout rebuilds the shell.
            if (WebApiServices.loggedIn)
            {
                btnLogin.Text = strings.get("Logout");
            }
            else{
                 btnLogin.Text = strings.get("Login");
            }
            // The two IsNotLogin elements and the four IsLogin elements take opposite values, so
            // only one group is visible at a time.
            IsNotLogin.IsVisible = !WebApiServices.loggedIn;
            IsNotLogin1.IsVisible = !WebApiServices.loggedIn;
            IsLogin.IsVisible = WebApiServices.loggedIn;
            IsLogin1.IsVisible = WebApiServices.loggedIn;
            IsLogin3.IsVisible = WebApiServices.loggedIn;
            IsLogin4.IsVisible = WebApiServices.loggedIn;

            // The field and the BindingContext hold the same instance, so commands run from
            // code-behind act on the data the XAML shows.
            BindingContext = viewModel = new AccountViewModel();
           
            stkFooter.Children.Add(new WelveTia.Views.Controls.Footer("MyProfile", this));


        }
        /// <summary>
        /// Replacing MainPage with a new AppShell drops the current navigation stack rather than
        /// popping this page.
        /// </summary>
        private async void TapGestureRecognizer_Back_Tapped(object sender, EventArgs e)
        {
            // Each handler runs on the UI thread, and the check and the set happen before the
            // first await. A tap that arrives while the navigation is awaited therefore sees
            // IsBusy true and returns; finally clears the flag even when navigation throws.
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                Application.Current.MainPage = new AppShell();
                stkFooter.Children.Add(new Footer("Home", this));

            }
            catch (Exception ex)
            {

            }
            finally
            {
                IsBusy = false;

            }
        }

        protected override void OnAppearing()
         {
             base.OnAppearing();
            // Runs on every appearance, so returning from EditMyInfoPage or another pushed page
            // reloads the customer data.
            viewModel.LoadCustomerInfoCommand.Execute(null);
        }

        private async void TapGestureRecognizer_Tapped_6(object sender, EventArgs e)
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                await Shell.Current.GoToAsync(nameof(LoginPage));
            }
            catch (Exception ex)
            {

            }
            finally
            {
                IsBusy = false;

            }
        }
        private async void TapGestureRecognizer_Tapped_EditMyInfo(object sender, EventArgs e)
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                // Pushed onto the page's own Navigation stack instead of going through a Shell
                // route, as ChangePasswordPage is too.
                await Navigation.PushAsync(new EditMyInfoPage());
            } catch (Exception ex)
            {

            }
            finally
            {
                IsBusy = false;

            }
        }

        /// <summary>
        /// Despite its name, this handler opens the AddressesPage route, while
        /// TapGestureRecognizer_Tappedaddresses below opens the "MyInformation" route.
        /// </summary>
        private async void TapGestureRecognizer_Tapped_MyInformation(object sender, EventArgs e)
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                await Shell.Current.GoToAsync(nameof(AddressesPage));
            }
            catch (Exception ex)
            {

            }
            finally
            {
                IsBusy = false;

            }

        }

        private async void TapGestureRecognizer_Tapped_myorders(object sender, EventArgs e)
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                await Shell.Current.GoToAsync(nameof(OrdersPage));
            }
            catch (Exception ex)
            {

            }
            finally
            {
                IsBusy = false;

            }
        }

        /// <summary>
        /// Delete runs only if the user picks the accept button ("Yes"). It has no IsBusy guard,
        /// and the command is started without being awaited.
        /// </summary>
        private async void Button_Clicked(object sender, EventArgs e)
        {
            bool answer = await DisplayAlert("", strings.get("Doyouwanttodeletetheaccount"), strings.get("Yes"), strings.get("No"));
            if (answer == true)
            {



                viewModel.DeleteCustomerCommand.Execute(null);


            }
        }

        private async void TapGestureRecognizer_Tappedaddresses(object sender, EventArgs e)
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                // A literal route string, not nameof, so it must match the route name registered
                // with Shell.
                await Shell.Current.GoToAsync("MyInformation");
            }
            catch (Exception ex)
            {

            }
            finally
            {
                IsBusy = false;

            }
           
        }

        private async void TapGestureRecognizer_Tapped_2(object sender, EventArgs e)
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                await Shell.Current.GoToAsync(nameof(RewardNewPage)); 
            }
            catch (Exception ex)
            {

            }
            finally
            {
                IsBusy = false;

            }
        }
        /// <summary>
        /// Synchronous, so the IsBusy guard here covers only the call that opens the external chat
        /// URI.
        /// </summary>
        void MenuItem_chat(object sender, EventArgs e)
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {

                Device.OpenUri(new Uri("https://api.whatsapp.com/send/?phone=15550100000&text&app_absent=0"));
            }
            catch (Exception ex)
            {

            }
            finally
            {
                IsBusy = false;

            }
        }
        private async void faqClicked(object sender, EventArgs e)
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                await Shell.Current.GoToAsync(nameof(Faq));
               
            }
            catch (Exception ex)
            {

            }
            finally
            {
                IsBusy = false;

            }
        }

        private async void ContactClicked(object sender, EventArgs e)
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                await Shell.Current.GoToAsync(nameof(ContactUsPage));
            }
            catch (Exception ex)
            {

            }
            finally
            {
                IsBusy = false;

            }
        }

        private async void PrivacyPolicyClicked(object sender, EventArgs e)
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                await Shell.Current.GoToAsync(nameof(PrivacyPolicy));
            }
            catch (Exception ex)
            {

            }
            finally
            {
                IsBusy = false;

            }
        }

        private async void TapGestureRecognizer_Tapped_Return(object sender, EventArgs e)
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                await Shell.Current.GoToAsync(nameof(ReturnRequestsPage));
            }
            catch (Exception ex)
            {

            }
            finally
            {
                IsBusy = false;

            }
        }

        private async void TapGestureRecognizer_Tapped_Wallet(object sender, EventArgs e)
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                await Shell.Current.GoToAsync(nameof(WalletNewPage));
            }
            catch (Exception ex)
            {

            }
            finally
            {
                IsBusy = false;

            }
        }

        private async void TapGestureRecognizer_Tapped_Wishlist(object sender, EventArgs e)
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                // Set before navigating so WishlistPage can read it when it opens from this
                // screen.
                IniProperties.WishlistNav = 2;
                await Shell.Current.GoToAsync(nameof(WishlistPage));
            }
            catch (Exception ex)
            {

            }
            finally
            {
                IsBusy = false;

            }
        }

        private async void TapGestureRecognizer_Tapped_ChangePassword(object sender, EventArgs e)
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                await Navigation.PushAsync(new ChangePasswordPage());
            }
            catch (Exception ex)
            {

            }
            finally
            {
                IsBusy = false;

            }
        }
        /// <summary>
        /// Doubles as login and logout. When the user is logged out it only navigates to LoginPage.
        /// Otherwise it clears the session in the background and rebuilds the app shell.
        /// </summary>
        private async void OnMenuItemClicked(object sender, EventArgs e)
        {
            if (!WebApiServices.loggedIn)
            {
                await Shell.Current.GoToAsync(nameof(LoginPage));
            }
            else
            {
                UserDialogs.Instance.ShowLoading();
                // The task is not awaited, so the handler returns at once. The loading dialog
                // shown just before stays up until the finally block hides it.
                Task.Run(async () =>
                {
                    try
                    {
                    // Overwrites the stored keys and customer entry and writes "false" to
                    // LoggedIn, so the logged-out state holds across restarts.
                    await SecureStorage.SetAsync("PrivateKey", "");
                    await SecureStorage.SetAsync("PublicKey", "");
                    await SecureStorage.SetAsync("CustomerGuid", "");
                    await SecureStorage.SetAsync("XD", "");
                    await SecureStorage.SetAsync("LoggedIn", "false");
                    WebApiServices.loggedIn = false;
                    // After the login flag is cleared, a new user is created with a signature
                    // built from the API public and secret keys. Auth info is then re-initialised
                    // and the current LanguageId is reapplied, in that order.
                    await WebApiServices.createUser(WebApiServices.Signature(IniProperties.Api_PublicKey, IniProperties.Api_SecretKey));
                    WebApiServices.initAuthInfo();
                    WebApiServices.setLanguage(WebApiServices.LanguageId.ToString());
                    // Both timer flags are cleared, as the language change below also does before
                    // rebuilding the shell.
                    IniProperties.TimerOfferIsRun = false;
                    IniProperties.TimerIsRun = false;
                    }
                    catch (Exception ex)
                    {

                    }
                    finally
                    {
                    // Because this sits in finally, the loading dialog is hidden and the shell
                    // rebuilt even if any logout step throws. UI work is marshalled to the main
                    // thread because this code runs on a thread-pool thread.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        UserDialogs.Instance.HideLoading();
                        Application.Current.MainPage = new AppShell();
                    });
                    }

                });
            }

        }
        private async void ChangeLanguageClicked(object sender, EventArgs e)
        {
            // DisplayAlert returns true only for the accept button ("English"). The cancel button
            // ("Arabic") returns false and takes the else branch.
            if (await DisplayAlert("", strings.get("ChangeLanguage"), strings.get("English"), strings.get("Arabic")))
            {
                
                    Task.Run(async () =>
                    {
                        // Waits for App.InitApiTask to finish so setLanguage does not run against
                        // an API layer that is not yet set up.
                        await App.InitApiTask;
                        WebApiServices.setLanguage("1");
                        // Blocking with Wait is done on the thread-pool thread from Task.Run, not
                        // the UI thread. It ensures LanguageId is saved before the shell is
                        // rebuilt.
                        SecureStorage.SetAsync("LanguageId", "1").Wait();
                        System.Globalization.CultureInfo c = new System.Globalization.CultureInfo("en-US");
                        // These defaults apply to threads that have not set their own culture, so
                        // later work picks up "en-US" formatting and resources.
                        System.Globalization.CultureInfo.DefaultThreadCurrentCulture = c;
                        System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = c;
                        WebApiServices.LanguageId = 1;
                        IniProperties.TimerOfferIsRun = false;
                        IniProperties.TimerIsRun = false;
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            UserDialogs.Instance.HideLoading();
                            // Building a new AppShell recreates the pages, so they load their text
                            // under the new language and culture.
                            Application.Current.MainPage = new AppShell();
                        });

                    });
                }
            
            else
            {
                        // Mirrors the English branch with language id "2" and the "ar-EG" culture.
                        // The API language, the stored LanguageId, the culture defaults and
                        // WebApiServices.LanguageId must all change together.
                        Task.Run(async () =>
                        {
                            await App.InitApiTask;
                            WebApiServices.setLanguage("2");
                            SecureStorage.SetAsync("LanguageId", "2").Wait();
                            System.Globalization.CultureInfo c = new System.Globalization.CultureInfo("ar-EG");
                            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = c;
                            System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = c;
                            WebApiServices.LanguageId = 2;
                            IniProperties.TimerOfferIsRun = false;
                            IniProperties.TimerIsRun = false;
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                UserDialogs.Instance.HideLoading();
                                Application.Current.MainPage = new AppShell();
                            });

                        });
                    
              
            }
        }
    }
}
