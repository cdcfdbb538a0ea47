/*
 * Lists the customer's saved addresses; tapping one sends its id to the payment route, and a
 * button opens the add-address page.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using WelveTia.ViewModels;

namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyAddress : ContentPage
    {
        // event content delegate
        public delegate void DoSomeDelegateCheckOut(string contentType, string contentId, Action<string> action);

        public DoSomeDelegateCheckOut OnDoingCheckout;
        /// <summary>
        /// Static, so each new page replaces the instance other code reads through
        /// MyAddress.viewModel.
        /// </summary>
        public static AccountViewModel viewModel;

        public MyAddress()
        {
            InitializeComponent();
            
            BindingContext = viewModel = new AccountViewModel();

          
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Runs on every appearance, so the list reloads after returning from
            // AddEditAddressPage.
            viewModel.LoadCustomerAddressesCommand.Execute(null);
        }

        private async void TapGestureRecognizer_Tapped_DeliveryToAddress(object sender, EventArgs e)
        {
            // do action 
            OnDoingCheckout?.Invoke("some strings", "checkout", (args1) => { });

            var grid = (Grid)sender;

            // The tapped Grid's first child must be a Label holding the address id, or the cast
            // throws.
            var lbl = (Label)grid.Children.ElementAt(0);

            // An id of 12 gives the route "PaymentMethodP?addressId=12".
            await Shell.Current.GoToAsync("PaymentMethodP?addressId=" + lbl.Text);
        }

        private async void Button_Clicked_AddNewAddress(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new AddEditAddressPage());
        }
    }
}
