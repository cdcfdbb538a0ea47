/*
 * Shows a no-connection page that sets the shared NoInternet flag when it appears; a tap rechecks
 * connectivity and, only once internet access is reported, clears the flag and replaces the app's
 * main page with the shell.
 */
using System;
using Xamarin.Forms;

using WelveTia.ViewModels;
using WelveTia.Helper;
using Xamarin.Essentials;

namespace WelveTia.Views
{
    public partial class NoInternetPage : ContentPage
    {
        private BaseViewModel _viewModel;
        public NoInternetPage()
        {
            InitializeComponent();
            BindingContext = _viewModel = new BaseViewModel();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            IniProperties.NoInternet = true;
            _viewModel.IsEnabled = true;
        }

        public async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // With no internet access the tap does nothing, so the user can retry.
            if (Connectivity.NetworkAccess == NetworkAccess.Internet)
            {
                // Connection to internet is available
                _viewModel.IsBusy = true;
                _viewModel.IsEnabled = false;
                IniProperties.NoInternet = false;
                // Replacing MainPage drops this page.
                Application.Current.MainPage = new AppShell();
            }
        }
    }
}
