/*
 * Shows a page bound to a WishlistViewModel that loads the wallet list when it appears and no
 * wallet model is set yet. A back tap navigates to the account page and then adds a footer, with
 * IsBusy keeping taps from overlapping.
 */
using System;
using WelveTia.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WalletNewPage : ContentPage
    {
        WishlistViewModel ViewModel;

        public WalletNewPage()
        {
            InitializeComponent();
            BindingContext = ViewModel = new WishlistViewModel();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The load is skipped once WalletModel is set, so later appearances do not request it
            // again.
            if (ViewModel.WalletModel == null)
            {
                ViewModel.LoadWalletList.Execute(null);
            }
        }

        private async void TapGestureRecognizer_Back_Tapped(object sender, EventArgs e)
        {
            if (IsBusy)
                return;

            // IsBusy is set before the await so a second tap during navigation returns early, and
            // finally clears it even when navigation throws.
            IsBusy = true;
            try
            {
                await Shell.Current.GoToAsync("MyAccountPage");

                stkFooter.Children.Add(new Controls.Footer("Home", this));
            }
            catch (System.Exception)
            {
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
