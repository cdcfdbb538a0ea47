/*
 * Runs the checkout step of an order that is paid for in a web view. Each time the page appears it
 * loads checkout data through its view model, and every web navigation shows a loading dialog
 * until the navigation finishes. When the web view reaches the payment-completion URL,
 * ConfirmCheckout reads the shipping method, payment method and address chosen on
 * PaymentMethodP.viewModel and submits the order. If the order succeeds, it reports revenue
 * through a delegate and restarts the app shell. If the payment fails, the page clears the stored
 * total and goes back.
 */
using Acr.UserDialogs;
using Grand.Plugin.Misc.Mobile.Models;
using Rg.Plugins.Popup.Services;
using System;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.Helper;
using WelveTia.ViewModels;

namespace WelveTia.Views
{
    [QueryProperty(nameof(total), "total")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckOutPage : ContentPage
    {
        /// <summary>
        /// The order total passed in the route, which the payment address request is made for.
        /// </summary>
        public string total { set => viewModel.total = value; }
        public static int index { get; set; }
        CheckoutViewModel viewModel;
        public Page page;
        public delegate void DoSomeDelegateCheckOut(string parameter, Action<string> callback);
        public DoSomeDelegateCheckOut OnDoingCheckout;

        /// <summary>
        /// Invoked only after a confirmed order, with the order total, the order id as text and a
        /// callback that does nothing.
        /// </summary>
        public delegate void DoSomeDelegateCheckOutRevenue(string contentType, string OrderId, Action<string> callback);
        public DoSomeDelegateCheckOutRevenue OnDoingCheckoutRevenue;
        public CheckOutPage()
        {
            InitializeComponent();
            page = this;
            // The same view model instance is kept in a field so the total setter and OnAppearing
            // act on the bound context.
            this.BindingContext = viewModel = new CheckoutViewModel();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, not only the first, so returning to the page reloads
            // checkout.
            viewModel.LoadCheckOutCommand.Execute(null);

        }
        private void OnNavigatedHandler(object sender, WebNavigatedEventArgs e)
        {
            var actualUrl = e.Url;
            if (!string.IsNullOrEmpty(actualUrl))
            {
                // A prefix match, case-insensitive, so the completion URL still matches when more
                // query parameters follow PayId=0.
                if (actualUrl.StartsWith(IniProperties.Api_URL + "checkout/CompletePayOnline?PayId=0", StringComparison.OrdinalIgnoreCase))
                {
                    ConfirmCheckout();
                }
                else if (actualUrl.StartsWith(IniProperties.Api_URL + "checkout/PaymentFaild", StringComparison.OrdinalIgnoreCase))
                {
                    // Clearing the stored total before going back makes the previous page start
                    // its payment request again.
                    PaymentMethodP.viewModel.total = null;
                    Shell.Current.Navigation.PopAsync();
                    Toast.ShowSuccess(strings.get("Anerroroccurredduringpayment"));
                }
            }
            // Runs after every finished navigation, matching or not, to close the dialog opened in
            // wv_Navigating.
            UserDialogs.Instance.HideLoading();

        }
        // محاولة فتح الموقع 
        private void wv_Navigating(object sender, WebNavigatingEventArgs e)
        {
            UserDialogs.Instance.ShowLoading();

        }
        private async void ConfirmCheckout()
        {
            try
            {
                UserDialogs.Instance.ShowLoading();
                CheckoutMobModel checkoutMob = new CheckoutMobModel();
                if (string.IsNullOrEmpty(PaymentMethodP.viewModel.ShippingMethodSelected))
                {
                    Toast.ShowError(strings.get("pleaseselectshippingoption"));
                    return;
                }
                if (string.IsNullOrEmpty(PaymentMethodP.viewModel.PaymentMethodSelected))
                {
                    Toast.ShowError(strings.get("pleaseselectpaymentmethod"));
                    return;
                }
                // The total is cleared before the order is submitted, so it stays cleared even if
                // the request throws.
                PaymentMethodP.viewModel.total = null;
                checkoutMob.Paymentmethod = PaymentMethodP.viewModel.PaymentMethodSelected;
                checkoutMob.ShippingMethod = PaymentMethodP.viewModel.ShippingMethodSelected;
                if (Device.RuntimePlatform != "iOS")
                {
                    //is android/non-Apple device
                    checkoutMob.WhereFromOrder = (int)WhereFromOrder.Android;
                }
                else
                {
                    //is if apple
                    checkoutMob.WhereFromOrder = (int)WhereFromOrder.Apple;
                }
                checkoutMob.ShippingAddressId = Convert.ToInt32(PaymentMethodP.viewModel.addressId);
                var resultmob = await WebApiServices.ConfirmOrderMobile(checkoutMob);
                // The id and total are read before the error check, and both are used only when no
                // error text came back.
                var orderId = Convert.ToInt32(resultmob.OrderId);
                var Total = PaymentMethodP.viewModel.OrderTotalModel.OrderTotalVal.ToString();
                if (!string.IsNullOrEmpty(resultmob.Errors))
                {

                    Toast.ShowError(resultmob.Errors);
                    return;
                }
                UserDialogs.Instance.HideLoading();
                this.OnDoingCheckoutRevenue?.Invoke(Total, orderId.ToString(), (s) =>
                {

                });
                Toast.ShowSuccess(strings.get("ordercompletedWithOrder") + resultmob.OrderId.ToString());
                // These flags are reset before MainPage is replaced by a new AppShell, which
                // discards the current navigation stack.
                WebApiServices.IsOrderConmpeted = true;
                IniProperties.TimerOfferIsRun = false;
                IniProperties.TimerIsRun = false;
                Application.Current.MainPage = new AppShell();

            }
            catch (Exception)
            {
                UserDialogs.Instance.HideLoading();
                Toast.ShowError(strings.get("Anerroroccurredduringpayment"));
            }
        }
    }
}
