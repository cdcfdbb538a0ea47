/*
 * Runs the checkout page, where the shopper picks an address, a delivery day, a shipping option, a
 * payment method, a coupon, and whether to use the wallet and reward points. Each choice is
 * written into the shared static CheckoutViewModel, and most of them re-run LoadOrderTotalCommand
 * so the shown total follows the selection. The static page references let popups call refresh or
 * refresh1 to push their choice back. btnPay_Clicked checks that address, shipping and payment are
 * set. It then either sends a manual-payment order on to CheckOutPage with its total, or confirms
 * the order directly and restarts the shell.
 */
using Acr.UserDialogs;
using Grand.Plugin.Misc.Mobile.Models;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Linq;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.Helper;
using WelveTia.ViewModels;

namespace WelveTia.Views
{
    [QueryProperty(nameof(addressId), "addressId")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentMethodP : ContentPage
    {
        /// <summary>
        /// The address picked on MyAddress, handed to the view model before the page appears.
        /// </summary>
        public string addressId { set => viewModel.addressId = value; }
        /// <summary>
        /// Static so popups and other pages can reach the current checkout state; each new
        /// PaymentMethodP replaces it with a fresh view model.
        /// </summary>
        public static CheckoutViewModel viewModel;
        public DoSomeDelegateCheckOut OnDoingCheckout;
        public DoSomeDelegateCheckOutRevenue OnDoingCheckoutRevenue;
        public static PaymentMethodP page;
        public static PaymentMethodP page1;
        /// <summary>
        /// These four statics act as 0/1 flags rather than bools; the tap handlers test them for
        /// exactly 0 or 1 to decide which way to toggle.
        /// </summary>
        public static int UseWallet = 0;
        public static int UseToday = 0;
        public static int UseTomorrow = 0;
        public static int UseRewardPoints = 0;
        /// <summary>
        /// Remembers the previously highlighted payment frame so only one frame stays in the
        /// SelectedPayment state.
        /// </summary>
        Frame lastElementPaymentSelected = null;
        public PaymentMethodP()
        {
            InitializeComponent();

            // Assigning BindingContext and the static in one statement keeps the bindings and the
            // popups pointed at the same instance.
            BindingContext = viewModel = new CheckoutViewModel();
            page = this;
            page1 = this;
            coupon.IsVisible = true;

        }
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Day names come from the current UI culture, so the Today and Tomorrow labels follow
            // the device language.
            TodaywEntName.Text = Thread.CurrentThread.CurrentUICulture.DateTimeFormat.GetDayName(DateTime.Now.DayOfWeek);
            TomorrowEnt.Text = Thread.CurrentThread.CurrentUICulture.DateTimeFormat.GetDayName(DateTime.Now.AddDays(+1).DayOfWeek);
            // Addresses and coupons reload every time the page appears, so changes made on a
            // pushed page show up on return.
            viewModel.LoadCustomerAddressesCommand.Execute(null);
            viewModel.LoadAppliedDiscountCouponCodesCommand.Execute(true);
            // Payment methods and totals load only when missing, so returning from a popup keeps
            // the current selection and total instead of reloading them.
            if (viewModel.PaymentMethod == null)
                viewModel.LoadPaymentMethodCommand.Execute(true);
            if (viewModel.OrderTotalModel == null)
                viewModel.LoadOrderTotalCommand.Execute(true);

            // The toggle images and static flags are re-synced from the view model here, so the
            // tap handlers start from the stored state rather than a stale one.
            ImageWallet.Source = viewModel.UseWallet == true ? "Toggleon.svg" : "Toggleoff.svg";
            UseWallet = viewModel.UseWallet == true ? 1 : 0;
            ImagePoints.Source = viewModel.UseRewardPoints == true ? "Toggleon.svg" : "Toggleoff.svg";
            UseRewardPoints = viewModel.UseRewardPoints == true ? 1 : 0;
        }

        /// <summary>
        /// Call that function to refresh page from Modal page
        /// </summary>
        public void refresh(string ShippingMethodSelected)
        {
            // Called after a shipping option is chosen elsewhere; the total is recomputed because
            // shipping changes it.
            viewModel.ShippingMethodSelected = ShippingMethodSelected;
            viewModel.LoadOrderTotalCommand.Execute(true);

        }
        /// <summary>
        /// Call that function to refresh page from Modal page
        /// </summary>
        public void refresh1(string addressId)
        {
            viewModel.addressId = addressId;
            viewModel.LoadCustomerAddressesCommand.Execute(null);
        }

        /// <summary>
        /// Opens the delivery options popup for today only while today is the chosen day; the
        /// IsBusy guard stops a second popup from stacking on a repeated event.
        /// </summary>
        private async void Today_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            if (IsBusy)
                return;
            IsBusy = true;
           
            try
            {
                if (UseToday == 1)
                {
                    await Shell.Current.Navigation.PushPopupAsync(new DeliveryOptionsPopupPage(1,viewModel.addressId));
                }
            }
            catch (Exception) { }
            finally
            {
                // IsBusy is cleared even when the push throws, because the exception is discarded
                // and the page must stay usable.
                IsBusy = false;
            }
        }
        private async void Tomorrow_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            if (IsBusy)
                return;
            IsBusy = true;

            try
            {
                // The popup argument 2 pairs with tomorrow, just as 1 pairs with today in the
                // handlers above.
                if (UseTomorrow == 1)
                {
                    await Shell.Current.Navigation.PushPopupAsync(new DeliveryOptionsPopupPage(2, viewModel.addressId));
                }
            }
            catch (Exception) { }
            finally
            {
                IsBusy = false;
            }
        }

        private async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // Setting one day flag to 1 and the other to 0 keeps today and tomorrow mutually
            // exclusive before the popup opens.
            UseToday = 1;
            UseTomorrow = 0;
            Today.Source = "RadioCose.svg";
            Tomorrow.Source = "Path51.svg";
            TodayFrame.BorderColor = Color.FromHex("#714694");
            TodayFrame.BackgroundColor = Color.FromHex("#F7EEFF");

            TomorrowFrame.BackgroundColor = Color.FromHex("#FBFBFB");
            TomorrowFrame.BorderColor = Color.FromHex("#D9D9D9");
            await Shell.Current.Navigation.PushPopupAsync(new DeliveryOptionsPopupPage(1,viewModel.addressId));
            
        }
 
        private async void TapGestureRecognizer_Tapped_1(object sender, EventArgs e)
        {
            // Mirror of the today handler: tomorrow gets the selected icon and colours, today is
            // reset, and the popup opens with option 2.
            UseTomorrow = 1;
            UseToday = 0;
            Tomorrow.Source = "RadioCose.svg";
            Today.Source = "Path51.svg";
            TomorrowFrame.BorderColor = Color.FromHex("#714694"); 
            TomorrowFrame.BackgroundColor = Color.FromHex("#F7EEFF");


            TodayFrame.BackgroundColor = Color.FromHex("#FBFBFB");
            TodayFrame.BorderColor = Color.FromHex("#D9D9D9");
            await Shell.Current.Navigation.PushPopupAsync(new DeliveryOptionsPopupPage(2, viewModel.addressId));
        }

        private void ItemSelectPaymentMethod(object sender, EventArgs e)
        {
            // Expects the tapped Grid to hold the method's Label at child 0 and its Frame at child
            // 1; any other layout makes these casts throw.
            var itemselected = (Frame)((Grid)sender).Children.ElementAt(1);
            var itemselectedText = (Label)((Grid)sender).Children.ElementAt(0);
            // Tapping method A and then method B moves A's frame back to UnSelectedPayment before
            // B is marked selected.
            if (lastElementPaymentSelected != null)
            {
                VisualStateManager.GoToState(lastElementPaymentSelected, "UnSelectedPayment");
            }
            VisualStateManager.GoToState((Frame)((Grid)sender).Children.ElementAt(1), "SelectedPayment");
            lastElementPaymentSelected = (Frame)((Grid)sender).Children.ElementAt(1);

            itemselected.BackgroundColor = Color.FromHex("#F7EEFF");
            // The label text becomes the payment method identifier that btnPay_Clicked later
            // compares with "Payments.Manual".
            viewModel.PaymentMethodSelected = itemselectedText.Text;
            viewModel.LoadOrderTotalCommand.Execute(true);
        }
        private async void CheckBox_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            // The checkbox value is stored directly, and the total is recomputed with or without
            // points.
            viewModel.UseRewardPointsSelected = e.Value;
            viewModel.LoadOrderTotalCommand.Execute(true);
        }
        private async void CheckBox_CheckedChanged_1(object sender, CheckedChangedEventArgs e)
        {
            viewModel.UseWalletSelected = e.Value;
            viewModel.LoadOrderTotalCommand.Execute(true);
        }

        /// <summary>
        /// When click on btnPay
        /// </summary>
        private async void btnPay_Clicked(object sender, EventArgs e)
        {
            try
            {
                // The loading dialog is hidden in finally, so it also closes after each early
                // return below.
                UserDialogs.Instance.ShowLoading();
                CheckoutMobModel request = new CheckoutMobModel();

                // Checks run in a fixed order (address, shipping option, payment method), and only
                // the first missing one is reported.
                if(String.IsNullOrEmpty(viewModel.addressId))
                {
                    Toast.ShowError(strings.get("pleaseselectaddress"));
                    return;
                }
                if (String.IsNullOrEmpty(viewModel.ShippingMethodSelected))
                {
                    Toast.ShowError(strings.get("pleaseselectshippingoption"));
                    return;
                }
                if (String.IsNullOrEmpty(viewModel.PaymentMethodSelected))
                {
                    Toast.ShowError(strings.get("pleaseselectpaymentmethod"));
                    return;
                }
                //cashondelivery  manual
                if (viewModel.PaymentMethodSelected == "Payments.Manual")
                {
                    request.Paymentmethod = viewModel.PaymentMethodSelected;
                    request.ShippingMethod = viewModel.ShippingMethodSelected;
                    // Convert.ToInt32 throws on a non-numeric id, and the catch below shows that
                    // message as a toast.
                    request.ShippingAddressId = Convert.ToInt32(viewModel.addressId);
                    // For manual payment the server is first asked only for blocking errors; the
                    // order itself is not placed here.
                    var errors = await WebApiServices.OrderErrorMobile(request);
                    if (!string.IsNullOrEmpty(errors.Errors))
                    {
                        Toast.ShowError(errors.Errors);
                    }
                    else
                    {
                        // The total is kept on the view model and also sent as the query value, so
                        // for a total of 25.5 the route becomes "CheckOutPage?total=25.5".
                        viewModel.total = viewModel.OrderTotalModel.OrderTotalVal.ToString();
                        await Shell.Current.GoToAsync("CheckOutPage?total=" + viewModel.OrderTotalModel.OrderTotalVal.ToString());
                    }

                    UserDialogs.Instance.HideLoading();
                }
                // not cashondelivery or manual
                else
                {
                    // Clearing total marks that this path does not hand a total on to
                    // CheckOutPage.
                    viewModel.total = null;
                    request.Paymentmethod = viewModel.PaymentMethodSelected;

                    // Any platform other than iOS is reported as Android.
                    if(Device.RuntimePlatform != Device.iOS)
                    {
                        request.WhereFromOrder = (int)WhereFromOrder.Android;
                    }
                    else
                    {
                        request.WhereFromOrder = (int)WhereFromOrder.Apple;
                    }
                   
                    request.ShippingMethod = viewModel.ShippingMethodSelected;
                    request.ShippingAddressId = Convert.ToInt32(viewModel.addressId);
                    // ConfirmOrderMobile places the order in one call; its Errors text decides
                    // between the error toast and the completion steps.
                    var result = await WebApiServices.ConfirmOrderMobile(request);

                    var orderid = Convert.ToInt32(result.OrderId);
                    var total = viewModel.OrderTotalModel.OrderTotalVal.ToString();
                    if (!string.IsNullOrEmpty(result.Errors))
                    {
                        Toast.ShowError(result.Errors);
                    }
                    else
                    {
                        UserDialogs.Instance.HideLoading();
                        // The revenue callback gets the order id and total only when the order
                        // succeeded, and it is skipped when no handler is attached.
                        OnDoingCheckoutRevenue?.Invoke(Mapper.MapToEventLoggClassDto(orderid, total), args1 => { });
                        Toast.ShowSuccess(strings.get("ordercompletedWithOrder") + result.OrderId);
                        WebApiServices.IsOrderConmpeted = true;
                        IniProperties.TimerOfferIsRun = false;
                        IniProperties.TimerIsRun = false;
                        // Replacing MainPage with a new AppShell drops the whole checkout
                        // navigation stack, so the user cannot go back into a finished order.
                        Application.Current.MainPage = new AppShell();
                    }
                }
              
            }
            catch (Exception ex)
            {
                Toast.ShowError(ex.Message);
            }
            finally
            {
                UserDialogs.Instance.HideLoading();
            }
        }
         
        private void TapGestureRecognizer_Tapped_couponopen(object sender, EventArgs e)
        {
            // The open and close handlers set the three visibilities as opposite pairs; the
            // constructor starts with the coupon area visible.
            coupon.IsVisible = true;
            opencoupon.IsVisible = true;
            closecoupon.IsVisible = false;
        }

        private void TapGestureRecognizer_Tapped_Dcouponclose(object sender, EventArgs e)
        {
            coupon.IsVisible = false;
            opencoupon.IsVisible = false;
            closecoupon.IsVisible = true;
        }

        private async void TapGestureRecognizer_Tapped_11(object sender, EventArgs e)
        {
            if (IsBusy)
                return;
            IsBusy = true;

            try
            {
                // The argument 1 is passed unchanged to MyAddressPopupPage; refresh1 exists for a
                // popup to hand a chosen address id back.
                await Shell.Current.Navigation.PushPopupAsync(new MyAddressPopupPage(1));
            }
            catch (Exception) { }
            finally
            {
                IsBusy = false;
            }
        }

        private async void TapGestureRecognizer_Tapped_2(object sender, EventArgs e)
        {
            if (IsBusy)
                return;
            IsBusy = true;

            try
            {
                // Pushed on this page's own navigation stack; OnAppearing reloads addresses when
                // the user comes back.
                await Navigation.PushAsync(new AddEditAddressPage());
            }
            catch (Exception) { }
            finally
            {
                IsBusy = false;
            }
        }

        private async void TapGestureRecognizer_Back_Tapped(object sender, EventArgs e)
        {
            if (IsBusy)
                return;
            IsBusy = true;

            try
            {
                // Back pushes a new CartPage onto the stack instead of popping this page.
                await Navigation.PushAsync(new CartPage());
            }
            catch (Exception) { }
            finally
            {
                IsBusy = false;
            }
        }

        private void TapGestureRecognizer_Tapped_Wallet(object sender, EventArgs e)
        {

            // Flag 0 turns the wallet on and flag 1 turns it off; the image, static flag and view
            // model are changed together so they stay in step.
            if (UseWallet == 0)
            {
                viewModel.UseWalletSelected = true;
                ImageWallet.Source = "Toggleon.svg";
                UseWallet = 1;

            }
            else if (UseWallet == 1)
            {
                ImageWallet.Source = "Toggleoff.svg";
                UseWallet = 0;
                viewModel.UseWalletSelected = false;
            }
            // Runs after either branch so the total reflects the new wallet choice.
            viewModel.LoadOrderTotalCommand.Execute(true);

        }

        private void TapGestureRecognizer_Tapped_Points(object sender, EventArgs e)
        {

            // Same toggle pattern as the wallet, applied to reward points.
            if (UseRewardPoints == 0)
            {
                viewModel.UseRewardPointsSelected = true;
                ImagePoints.Source = "Toggleon.svg";
                UseRewardPoints = 1;

            }
            else if (UseRewardPoints == 1)
            {
                ImagePoints.Source = "Toggleoff.svg";
                UseRewardPoints = 0;
                viewModel.UseRewardPointsSelected = false;
            }
            // Recomputing after every toggle keeps the displayed total matched to the points
            // choice.
            viewModel.LoadOrderTotalCommand.Execute(true);
        }
    }
}
