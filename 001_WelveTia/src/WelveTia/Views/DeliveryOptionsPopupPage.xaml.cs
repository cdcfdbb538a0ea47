/*
 * Popup page that shows either today's or tomorrow's shipping-method list and lets the user pick
 * one before paying. The constructor builds a new CheckoutViewModel, stores the address id on it
 * and chooses which list is visible. Shipping methods load on appearance if none are loaded yet.
 * Tapping a row highlights it and records its text, and the pay button passes that choice to
 * PaymentMethodP.page and closes the popup.
 */
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using System.Linq;
using System.Net.Http;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.Helper;
using WelveTia.ViewModels;

namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    
    public partial class DeliveryOptionsPopupPage : PopupPage
    {

        /// <summary>
        /// Static, so every instance shares one view model, and each new page replaces it.
        /// </summary>
        public static CheckoutViewModel viewModel;

        public string ShippingMethodSelected;

        public DoSomeDelegateCheckOut OnDoingCheckout;

        public DoSomeDelegateCheckOutRevenue OnDoingCheckoutRevenue;
        public delegate void DoSomeDelegateCheckOut(string contentType, string contentId, Action<string> action);
        public delegate void DoSomeDelegateCheckOutRevenue(string contentType, string OrderId, Action<string> callback);
        Frame lastElementSelected;
        /// <summary>
        /// Type 1 shows the today list; any other value shows the tomorrow list.
        /// </summary>
        public DeliveryOptionsPopupPage(int Type, string addrees)
        {

            InitializeComponent();
            BindingContext = viewModel = new CheckoutViewModel();

            DeliveryOptions.IsVisible = true;
            viewModel.addressId = addrees;
            if (Type == 1)
            {
                ListShippingMethodToday.IsVisible = true;
                ListShippingMethodTomorrow.IsVisible = false;
            }
            else
            {
                ListShippingMethodToday.IsVisible = false;
                ListShippingMethodTomorrow.IsVisible = true;

            }



        }
        

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Loading only when the list is empty avoids reloading each time the popup reappears.
            if (viewModel.ListShippingMethod.Count == 0)
            {
                viewModel.LoadShippingMethodCommand.Execute(true);
            }

        }

        async void OnClose(object sender, EventArgs e)
        {
            await PopupNavigation.Instance.PopAsync(true);
        }

        void ItemSelect(object sender, EventArgs e)
        {
            // Expects the row's children in fixed order: index 0 the method name label, index 1 a
            // label whose text parses as a boolean, index 2 the frame to highlight.
            var item = (Grid)sender;
            Frame FrameSelect = (Frame)item.Children.ElementAt(2);
            Label Lable = (Label)item.Children.ElementAt(0);
            // Rows whose flag label reads false are ignored.
            if (Convert.ToBoolean(((Label)item.Children.ElementAt(1)).Text))
            {
                // Resets the previously chosen frame so only one row looks selected.
                if (lastElementSelected != null)
                {
                    VisualStateManager.GoToState(lastElementSelected, "UnSelectedPayment");

                }
                VisualStateManager.GoToState((Frame)item.Children.ElementAt(2), "SelectedPayment");
                lastElementSelected = (Frame)item.Children.ElementAt(2);

                FrameSelect.BackgroundColor = Color.FromHex("#f5e6f4");
                ShippingMethodSelected = Lable.Text;


            }

        }

        private void btnPay_Clicked(object sender, EventArgs e)
        {

            // If no row was picked, this is still null and is passed on as such.
            viewModel.ShippingMethodSelected = ShippingMethodSelected;
            PaymentMethodP.page.refresh(viewModel.ShippingMethodSelected);
            PopupNavigation.Instance.PopAsync(true);

        }




    }
}
