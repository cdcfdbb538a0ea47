/*
 * Lists the customer's saved addresses in a popup, sends a tapped address to one of two pages, or
 * opens a map to add a new one. The constructor puts a new view model and the page type into
 * static fields. OnAppearing loads the addresses through that view model. A tap uses the stored
 * type to pick the target page, then closes the popup.
 */
using FFImageLoading.Forms;
using Rg.Plugins.Popup.Services;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.ViewModels;

namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyAddressPopupPage : Rg.Plugins.Popup.Pages.PopupPage
    {
        /// <summary>
        /// Static, so every instance uses the type given to the most recently constructed popup.
        /// </summary>
        public static int PageType;
        public static AccountViewModel viewModel;
        public DoSomeDelegateCheckOut OnDoingCheckout;
        public delegate void DoSomeDelegateCheckOut(string contentType, string contentId, Action<string> action);

        public MyAddressPopupPage(int pageType)
        {
            InitializeComponent();
            BindingContext = MyAddressPopupPage.viewModel = new AccountViewModel();
            PageType = pageType; 
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            viewModel.LoadCustomerAddressesCommand.Execute(null);
        }
     
        private async void TapGestureRecognizer_Tapped_DeliveryToAddress(object sender, EventArgs e)
        {
            OnDoingCheckout?.Invoke("some strings", "checkout", strResposner =>
            {
                return;
            });

            // The tapped Grid's first child must be a Label holding the address text, or the cast
            // throws.
            Label label = (Label)((Grid)sender).Children.ElementAt(0);
            // Type 1 sends the address to the payment method page. Any other value sends it to the
            // home page.
            if (PageType == 1)
            {
                
                PaymentMethodP.page1.refresh1(label.Text);
            }
            else{
             HomePage.page.refresh(label.Text);
            }
            await PopupNavigation.Instance.PopAsync(true);
        }

        private async void Button_Clicked_AddNewAddress(object sender, EventArgs e)
        {
            // Ignores further clicks while a navigation is still running.
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {

                MapPage map = new MapPage(null, 1);
                // Closes the popup before the map is pushed onto the shell navigation stack.
                await PopupNavigation.Instance.PopAsync(true);

                await Shell.Current.Navigation.PushAsync(map);

            }
            catch(Exception)
            {

            }
            finally
            {
                IsBusy = false;

            }

        }

        private async void OnClose(object sender, EventArgs e)
        {
            await PopupNavigation.Instance.PopAsync(true);
        }
    }
}
