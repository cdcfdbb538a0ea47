/*
 * Shows the customer's details and saved addresses through an AccountViewModel, reloading both
 * each time the page appears. Address rows carry their id in the sender StackLayout's ClassId,
 * which the edit and delete handlers parse to an int. Editing and adding both open MapPage,
 * passing the matching address or null.
 */
using System;
using System.Linq;
using Albelio.Web.Models.Common;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using WelveTia.ViewModels;
namespace WelveTia.Views {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyInformation : ContentPage {
        /// <summary>
        /// Each new page instance reassigns this field, and OnAppearing and the handlers use
        /// whichever instance was assigned last.
        /// </summary>
        public static AccountViewModel viewModel;
        public MyInformation() {
            InitializeComponent();
            BindingContext = viewModel = new AccountViewModel();
        }
        protected override void OnAppearing() {
            base.OnAppearing();
            // Runs on every appearance, so returning from MapPage shows the current address list.
            viewModel.LoadCustomerInfoCommand.Execute(null);
            viewModel.LoadCustomerAddressesCommand.Execute(null);
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e) {

        }

        private async void TapGestureRecognizer_Back_Tapped(object sender, EventArgs e) {
            // Ignores repeated taps while a navigation is still pending.
            if (IsBusy) {
                return;
            }
            IsBusy = true;
            try {
                await Shell.Current.GoToAsync("MyAccountPage");
            }
            catch (Exception) {
            }
            finally {
                IsBusy = false;
            }
        }

        private async void TapGestureRecognizer_Tapped_EditAddress(object sender, EventArgs e) {
            var ids = ((StackLayout)sender).ClassId;
            // Convert.ToInt32 throws on a non-numeric ClassId and returns 0 for a null one.
            var addressId = Convert.ToInt32(ids);
            // FirstOrDefault gives null when no address has this id, so MapPage then gets the same
            // argument as in the add case.
            var address = viewModel.CustomerAddressModel.Addresses.Where(g => g.Id == addressId).FirstOrDefault();
            await Navigation.PushAsync(new MapPage(address,1));
        }

        private void Button_Clicked_DeleteAddress(object sender, EventArgs e) {
            var ids = ((StackLayout)sender).ClassId;
            var addressId = Convert.ToInt32(ids);
            viewModel.IsBusy = true;
            // Deletion and the address reload run together on a background thread, the reload only
            // after deleteAddress returns.
            System.Threading.Tasks.Task.Run(() => {
                Helper.WebApiServices.deleteAddress(addressId.ToString());
                viewModel.LoadCustomerAddressesCommand.Execute(null);
        });
        }

        private async void Button_Clicked_AddNewAddress(object sender, EventArgs e) {
            await Navigation.PushAsync(new MapPage(null,1));
        }

        private void TapGestureRecognizer_Tapped_1(object sender, EventArgs e)
        {

        }
    }
}
