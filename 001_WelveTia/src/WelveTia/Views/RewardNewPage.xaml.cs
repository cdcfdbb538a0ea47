/*
 * Sets up a WishlistViewModel as the page's binding context and, on appearing, loads the reward
 * list only if none is loaded yet; the back tap navigates to the account page.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.ViewModels;
using WelveTia.Views.Controls;

namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RewardNewPage : ContentPage
    {
        WishlistViewModel ViewModel;

        public RewardNewPage()
        {
            InitializeComponent();
            BindingContext = ViewModel = new WishlistViewModel();
       
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // A null RewardModel means nothing is loaded yet, so returning to the page does not
            // reload.
            if(ViewModel.RewardModel == null)
            {
                ViewModel.LoadRewardList.Execute(null);
            }
        }

        async void TapGestureRecognizer_Back_Tapped(object sender, EventArgs e)
        {


            // This blocks repeated taps while a navigation is still awaiting.
            if (IsBusy)
                return;
            IsBusy = true;

            try
            {
                await Shell.Current.GoToAsync("MyAccountPage");
                // This runs only after GoToAsync completes; a navigation exception skips it.
                stkFooter.Children.Add(new Footer("Home", this));
            }
            catch (Exception ex)
            {

            }
            finally
            {
                // Resetting IsBusy here, even after an exception, keeps later taps working.
                IsBusy = false;
            }



        }

    }
}
