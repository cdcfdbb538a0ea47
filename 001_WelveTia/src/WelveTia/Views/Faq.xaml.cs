/*
 * Binds the page to a new AccountViewModel and loads the FAQ text when the page appears with none
 * loaded. A back tap navigates to the account route, with IsBusy blocking repeat taps until that
 * navigation ends.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.ViewModels;

namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Faq : ContentPage
    {
        readonly AccountViewModel viewModel;
        public Page page;
        public Faq()
        {
            InitializeComponent();
            page = this;
            BindingContext = viewModel = new AccountViewModel();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Loads only while FaqBody is null or empty, so returning to the page keeps text
            // already fetched.
            if (string.IsNullOrEmpty(viewModel.FaqBody))
            {
                viewModel.LoadFaqCommand.Execute(null);
            }
        }

        private async void TapGestureRecognizer_Back_Tapped(object sender, EventArgs e)
        {
          
                // A tap arriving while navigation is still pending returns at once.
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
                    // Cleared in finally so later taps work again even when GoToAsync throws.
                    IsBusy = false;
                }
            
        }
    }
}
