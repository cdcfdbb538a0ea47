/*
 * Shows contact text from an account view model, loading it when the page appears with none held,
 * and navigates back to the account page through Shell on a guarded tap.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.ViewModels;

namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactUsPage : ContentPage
    {
        AccountViewModel viewModel;
        public Page page;
        public ContactUsPage()
        {
            InitializeComponent();
            page = this;
            BindingContext = viewModel = new AccountViewModel();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Loads only while the body is null or empty, so returning to the page keeps text
            // already loaded.
            if (string.IsNullOrEmpty(viewModel.ContactUsBody))
            {
                viewModel.LoadContactUsCommand.Execute(null);
            }
        }

        async void TapGestureRecognizer_Back_Tapped(object sender, EventArgs e)
        {
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                await Shell.Current.GoToAsync("MyAccountPage");
            }
            catch (Exception)
            {
            }

            finally
            {
                // Cleared in finally, so failed navigation, whose exception is swallowed, still
                // allows later taps.
                IsBusy = false;
            }

        }


    }
}
