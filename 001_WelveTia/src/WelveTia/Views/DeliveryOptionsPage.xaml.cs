/*
 * Runs the delivery and payment step of checkout. It creates a CheckoutViewModel, keeps it in a
 * static field, and loads shipping methods the first time the page appears while the list is
 * empty. Taps on shipping or payment rows find the row's child views by position and move a visual
 * state from the previously selected frame to the tapped one. They then copy the row's label text
 * into the view model and ask it to reload the order total. Radio buttons and tap gestures switch
 * between the today and tomorrow shipping lists, and two other taps show or hide the delivery
 * options panel.
 */
using System;
using System.Linq;
using Refit;
using WelveTia.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeliveryOptionsPage : ContentPage
    {

        /// <summary>
        /// Static, so each new page instance replaces the view model that any other reader of this
        /// field sees.
        /// </summary>
        public static WelveTia.ViewModels.CheckoutViewModel viewModel;
        public delegate void DoSomeDelegateCheckOut(string contentType, string contentId,
       Action<string> action);
        public delegate void DoSomeDelegateCheckOutRevenue(string contentType, string OrderId,
       Action<string> callback);
        public DoSomeDelegateCheckOut OnDoingCheckout;
        public DoSomeDelegateCheckOutRevenue OnDoingCheckoutRevenue;

        /// <summary>
        /// Frame last put in the selected state, so the next tap can revert it. It is null until
        /// the first selection.
        /// </summary>
        Frame lastElementSelected;
        Frame lastElementPaymentSelected;

        public DeliveryOptionsPage()
        {
            InitializeComponent();
            BindingContext = viewModel = new CheckoutViewModel();
            DeliveryOptions.IsVisible = true;
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Fetches only while the list is empty, so showing the page again keeps the methods
            // already loaded.
            if (viewModel.ListShippingMethod.Count == 0)
            {
                viewModel.LoadShippingMethodCommand.Execute(true);
            }
            // Day names come from the current UI culture, so the labels follow the device
            // language.
            TodaywEntName.Text = System.Threading.Thread.CurrentThread.CurrentUICulture.DateTimeFormat.GetDayName(DateTime.Now.DayOfWeek);
            TomorrowEnt.Text = System.Threading.Thread.CurrentThread.CurrentUICulture.DateTimeFormat.GetDayName(DateTime.Now.AddDays(1).DayOfWeek);
        }

        private void ItemSelect(object sender, EventArgs e)
        {
            // Assumes a fixed row layout: child 0 is the method label, child 1 is a label whose
            // text must parse as a boolean (Convert.ToBoolean throws otherwise), and child 2 is
            // the frame.
            var element = (Frame)((Grid)sender).Children.ElementAt(2);
            var text = (Label)((Grid)sender).Children.ElementAt(0);
            bool isenable = Convert.ToBoolean(((Label)((Grid)sender).Children.ElementAt(1)).Text);
            // A disabled row ignores the tap and leaves the previous selection and total
            // unchanged.
            if (isenable)
            {
                if (lastElementSelected != null)
                {
                    VisualStateManager.GoToState(lastElementSelected, "UnSelected");
                }
                VisualStateManager.GoToState((Frame)((Grid)sender).Children.ElementAt(2), "Selected");
                lastElementSelected = (Frame)((Grid)sender).Children.ElementAt(2);
                element.BackgroundColor = Color.FromHex("#3C8131");
                viewModel.ShippingMethodSelected = text.Text;
                // The total is reloaded after the method name is stored, so it uses the new
                // choice.
                viewModel.LoadOrderTotalCommand.Execute(true);
            }
        }

        private void ItemSelectPaymentMethod(object sender, EventArgs e)
        {
            // Payment rows have only a label at child 0 and a frame at child 1. There is no
            // enabled flag, so any payment row can be selected.
            var element = (Frame)((Grid)sender).Children.ElementAt(1);
            var text = (Label)((Grid)sender).Children.ElementAt(0);
            if (lastElementPaymentSelected != null)
            {
                VisualStateManager.GoToState(lastElementPaymentSelected, "UnSelectedPayment");
            }
            VisualStateManager.GoToState((Frame)((Grid)sender).Children.ElementAt(1), "SelectedPayment");
            lastElementPaymentSelected = (Frame)((Grid)sender).Children.ElementAt(1);
            element.BackgroundColor = Color.FromHex("#3C8131");
            viewModel.PaymentMethodSelected = text.Text;
            viewModel.LoadOrderTotalCommand.Execute(true);
        }

        /// <summary>
        /// The two lists are mutually exclusive, so unchecking Today shows the tomorrow list.
        /// </summary>
        private void Today_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            if (e.Value)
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
        private void Tomorrow_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            if (e.Value)
            {
                ListShippingMethodToday.IsVisible = false;
                ListShippingMethodTomorrow.IsVisible = true;
            }
            else
            {
                ListShippingMethodToday.IsVisible = true;
                ListShippingMethodTomorrow.IsVisible = false;
            }
        }

        void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // Checking the radio button raises the CheckedChanged handlers, which switch the
            // visible list.
            Today.IsChecked = true;
            Tomorrow.IsChecked = false;
        }

        void TapGestureRecognizer_Tapped_1(object sender, EventArgs e)
        {
            Today.IsChecked = false;
            Tomorrow.IsChecked = true;
        }
        void TapGestureRecognizer_Tapped_DeliveryOptionsopen(object sender, EventArgs e)
        {
            // The open and close markers are swapped so only the one matching the panel state is
            // shown.
            DeliveryOptions.IsVisible = true;
            open.IsVisible = true;
            close.IsVisible = false;
        }

        void TapGestureRecognizer_Tapped_DeliveryOptionsclose(object sender, EventArgs e)
        {
            DeliveryOptions.IsVisible = false;
            open.IsVisible = false;
            close.IsVisible = true;
        }
    }
}
