/*
 * Displays a privacy policy page bound to its own AccountViewModel, loading the policy text on
 * appearance if absent and navigating to the account page when tapped.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.ViewModels;

namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PrivacyPolicy : ContentPage
    {
        public Page page;
        private AccountViewModel viewModel;
        public  PrivacyPolicy()
        {
			InitializeComponent ();
			this.page = this;
            this.BindingContext = viewModel = new AccountViewModel();
        }

		
		protected override void OnAppearing()
		{
			base.OnAppearing();
			// Loads only while the body is empty, so returning to the page keeps text already
			// fetched.
			if (string.IsNullOrEmpty(viewModel.PrivacyPolicyBody))
			{
				viewModel.LoadPrivacyPolicyCommand.Execute(null);
			}
		}
		
        async void TapGestureRecognizer_Back_Tapped(object sender, EventArgs e)
        {
            // IsBusy blocks overlapping navigations from repeated taps; finally always clears it.
            if (this.IsBusy)
            {
                return;
            }
            this.IsBusy = true;

            try
            {
                await Shell.Current.GoToAsync("MyAccountPage");
            }
            catch (Exception)
            {
            }
            finally
            {
                this.IsBusy = false;
            }
        }

    }
}
