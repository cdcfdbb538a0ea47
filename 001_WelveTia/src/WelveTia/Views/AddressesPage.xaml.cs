/*
 * Displays the customer's info and addresses through an AccountViewModel, and its tap and click
 * handlers push pages that edit info, addresses or the password. Each constructor replaces the
 * shared static view model. OnAppearing reloads info and addresses every time the page shows, so
 * data is refreshed after returning from a pushed page.
 */
using Albelio.Web.Models.Common;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.ViewModels;

namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddressesPage : ContentPage
    {
        public static AccountViewModel viewModel;

        public AddressesPage()
        {
            InitializeComponent();
            BindingContext = viewModel = new AccountViewModel();
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            viewModel.LoadCustomerInfoCommand.Execute(null);
            viewModel.LoadCustomerAddressesCommand.Execute(null);
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {

        }

        private async void TapGestureRecognizer_Tapped_EditMyInfo(object sender, EventArgs e)
        {

            await Navigation.PushAsync(new EditMyInfoPage());
        }

        private async void TapGestureRecognizer_Tapped_EditAddress(object sender, EventArgs e)
        {
            var grid = (Grid)sender;

            // The tapped grid's first child is expected to be a label whose text is an address Id,
            // e.g. "7" selects the address with Id 7; model stays null if none matches.
            Label label = (Label)grid.Children.ElementAt(0);
            int f = Convert.ToInt32(label.Text);
            AddressModel model = viewModel.CustomerAddressModel.Addresses.Where(g => g.Id == f).FirstOrDefault();

            // Passing true opens the page in edit mode for this address, whereas the add button
            // passes false with no model.
            await Navigation.PushAsync(new AddEditAddressPage(model, true, null, null, null,0));
        }

        private async void Button_Clicked_AddNewAddress(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new AddEditAddressPage(null, false, null, null, null,0));
        }

        private async void Button_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ChangePasswordPage());

        }
    }
}
