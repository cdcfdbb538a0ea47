/*
 * Code-behind for a brands page that adds a footer, creates a HomeViewModel held in a static
 * field, and loads all brands when its manufacturer list is empty. Tap handlers read the tapped
 * Grid's first child Label as an Id, look up the matching manufacturer, and navigate by Shell
 * route.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.Helper;
using WelveTia.ViewModels;
using WelveTia.Views.Controls;

namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BrandsPage : ContentPage
    {
        /// <summary>
        /// Static, so every new BrandsPage replaces the model other code sees.
        /// </summary>
        public static HomeViewModel viewModel;

        public BrandsPage()
        {
            InitializeComponent();

            stkFooter.Children.Add(new Footer("Brands", this));

            BindingContext = viewModel = new HomeViewModel();

            // Skips the load when the new model already holds items.
            if (viewModel.HomeManufacturerItems.Count == 0)
            {
                viewModel.LoadItemsAllBrandCommand.Execute(null);
            }
        }

        private void TapGestureRecognizer_Category(object sender, EventArgs e)
        {
            // Assumes the Grid's first child is a Label whose Text is the Id, otherwise the cast
            // throws.
            var idHoleder = (Label)((Grid)sender).Children.ElementAt(0);

            var selected = viewModel.HomeManufacturerItems.Where(g => g.Id == idHoleder.Text).FirstOrDefault();
        }

        private async void ToolbarItem_WishList(object sender, EventArgs e)
        {
            await Shell.Current.GoToAsync("WishlistPage");
        }

        private async void ToolbarItem_Search(object sender, EventArgs e)
        {
            await Shell.Current.GoToAsync("SearchProductPage");
        }

        private async void OpenCartPage_Tapped(object sender, EventArgs e)
        {
            // Logged-out users are sent to the login route instead of the cart.
            if (!WebApiServices.loggedIn)
            {
                await Shell.Current.GoToAsync("LoginPage");
            }
            else
            {
                await Shell.Current.Navigation.PushAsync(new CartPage(), true);
            }
        }


        private async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            var idHoleder = (Label)((Grid)sender).Children.ElementAt(0);

            var selected = viewModel.HomeManufacturerItems.Where(g => g.Id == idHoleder.Text).FirstOrDefault();

            // No matching Id means no navigation.
            if (selected == null)
            {
                return;
            }
            // Id and Name go as query parameters, so Name "Acme" with Id "7" gives
            // "ProductPage?manufacturerId=7&CategoryTitle=Acme".
            await Shell.Current.GoToAsync($"ProductPage?manufacturerId={selected.Id}&CategoryTitle={selected.Name}");

        }
    }
}
