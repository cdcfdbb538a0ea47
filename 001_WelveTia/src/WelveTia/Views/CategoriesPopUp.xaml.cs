/*
 * A popup page that creates a fresh categories view model, binds it, triggers its category load
 * each time the popup appears, and pops itself off the popup stack when closed.
 */
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.PancakeView;
using Xamarin.Forms.Xaml;

using AniForms = Rg.Plugins.Popup.Animations;
using WelveTia.ViewModels;

namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CategoriesPopUp : Rg.Plugins.Popup.Pages.PopupPage
    {

        /// <summary>
        /// Static, so every new popup overwrites it and it points at the latest instance's view
        /// model.
        /// </summary>
        public static CategoriesProductsViewModel viewModel;
        public CategoriesPopUp()
        {
            InitializeComponent();
            BindingContext = viewModel = new CategoriesProductsViewModel();

        }

        protected override void OnAppearing()
        {
            // Runs on each appearance, so categories reload whenever the popup is shown again.
            viewModel.LoadItemsCategoriesPopUpCommand.Execute(null);
            base.OnAppearing();



        }




        async void OnClose(object sender, EventArgs e)
        {
            // Pops the top popup on the stack.
            await PopupNavigation.Instance.PopAsync();
        }



    }
}
