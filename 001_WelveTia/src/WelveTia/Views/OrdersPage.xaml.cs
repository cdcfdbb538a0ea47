/*
 * Shows the customer's orders as a list of cards, filled from WebApiServices.getOrders. The page
 * starts with a spinner, and each time it appears a background task fetches the orders, builds a
 * green header with a back button, then either a list or a "no orders" message, and swaps that in
 * as Content on the main thread. Each row is an OrderCell bound to one order; its Details button
 * reads the hidden id and order number labels from its own layout and pushes an OrderPage through
 * the static thisPage reference set in the constructor.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using WelveTia.Helper;
using WelveTia.Models;
using Albelio.Web.Models.Order;
using CPicker = Xamarin.Forms.Picker;
using Xamarin.Essentials;
namespace WelveTia.Views
    {
    class OrdersPage : ContentPage
        {
        /// <summary>
        /// Set in the constructor so OrderCell can reach this page's Navigation; the most recently
        /// constructed OrdersPage is the one used.
        /// </summary>
        public static Page thisPage;
        /// <summary>
        /// Replaced on every OnAppearing, so the list reflects the latest fetch.
        /// </summary>
        CustomerOrderListModel ordersList;
        public OrdersPage()
            {

            thisPage = this;
            this.Title = strings.get("myorders565");
            BackgroundColor = Color.White;

            Shell.SetNavBarIsVisible(this, false);
            // Shown as the whole Content until the task in OnAppearing replaces it.
            ActivityIndicator a = new ActivityIndicator();
            a.Color = Color.Black;
            a.WidthRequest = 40;
            a.HeightRequest = 40;
            a.BackgroundColor = Color.Transparent;
            a.VerticalOptions = LayoutOptions.Center;
            a.HorizontalOptions = LayoutOptions.Center;
            Content = a;

            }

        protected override void OnAppearing()
            {
            // The task is not awaited, so base.OnAppearing runs at once and the spinner stays
            // until the fetch and layout building finish.
            _ = Task.Run(() =>
              {
                  StackLayout wrapper = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand };
                  StackLayout slHeader = new StackLayout { Orientation = StackOrientation.Horizontal,Padding=0,Margin=0, Spacing = 1, VerticalOptions = LayoutOptions.CenterAndExpand, HeightRequest = 60, HorizontalOptions = LayoutOptions.FillAndExpand, BackgroundColor = Color.FromHex("#3C8131") };
                  ImageButton CancelButton = new ImageButton { Source = strings.get("backSearch"), BackgroundColor = Color.Transparent, HeightRequest = 22, WidthRequest = 20, Margin = new Thickness(10, 0, 10, 0), HorizontalOptions = LayoutOptions.End };
                  CustomLabelBold Header_main = new CustomLabelBold { TextColor = Color.White, Text = strings.get("myorders"), FontSize = 20, HorizontalOptions = LayoutOptions.StartAndExpand, VerticalOptions = LayoutOptions.Center };
                  CancelButton.Clicked += CancelButton_Clicked;
                  slHeader.Children.Add(CancelButton);
                  slHeader.Children.Add(Header_main);
                  // Runs on the worker thread; Orders must be non-null here because its Count is
                  // read next.
                  ordersList = WebApiServices.getOrders();
                  if (ordersList.Orders.Count > 0)
                      {
                      ListView ordersource = new ListView { Footer = "" };
                      ordersource.ItemTemplate = new DataTemplate(typeof(OrderCell));
                      ordersource.ItemsSource = ordersList.Orders;
                      ordersource.HasUnevenRows = true;
                      // Only clears the selection; opening an order goes through the Details
                      // button in each cell.
                      ordersource.ItemSelected += List_ItemSelected;
                      ordersource.SeparatorVisibility = SeparatorVisibility.None;
                      ordersource.BackgroundColor = Color.White;
                      wrapper.Children.Add(slHeader);
                      wrapper.Children.Add(ordersource);
                      // Content is set inside BeginInvokeOnMainThread because the page is changed
                      // from the worker thread.
                      Device.BeginInvokeOnMainThread(() =>
                           {
                               this.Content = wrapper;
                           });
                      }
                  else
                      {
                      CustomLabel noreturns = new CustomLabel { TextColor = Color.Black, Text = strings.get("noorders"), FontSize = 18, HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand };
                      wrapper.Children.Add(slHeader);
                      wrapper.Children.Add(noreturns);
                      Device.BeginInvokeOnMainThread(() =>
                          {
                              this.Content = wrapper;
                          });
                      }
              });

            base.OnAppearing();
            }


        /// <summary>
        /// Leaves the page by routing to "MyAccountPage" rather than popping the navigation stack.
        /// </summary>
        private void CancelButton_Clicked(object sender, EventArgs e)
            {

            _ = Shell.Current.GoToAsync("MyAccountPage");

            }
        void List_ItemSelected(object sender, SelectedItemChangedEventArgs e)
            {
            if (e == null)
                {
                return;
                }
            ((ListView)sender).SelectedItem = null;


            }
        }

    /// <summary>
    /// One order card: a framed vertical stack whose first two children are hidden labels carrying
    /// the order id and number for the Details button.
    /// </summary>
    class OrderCell : ViewCell
        {
        public OrderCell()
            {
            // Must stay the first child of vl, because DetailsButton_Clicked reads
            // Children.First() as the order id.
            CustomLabel id = new CustomLabel();
            id.SetBinding(Label.TextProperty, "Id");
            id.IsVisible = false;

            // Must stay the second child of vl, because DetailsButton_Clicked reads ElementAt(1)
            // as the order number.
            CustomLabel CustomOrderNumber = new CustomLabel();
            CustomOrderNumber.SetBinding(Label.TextProperty, "CustomOrderNumber");
            CustomOrderNumber.IsVisible = false;
            StackLayout vl = new StackLayout();
            vl.Padding = 5;
            Frame frame = new Frame();
            frame.Margin = 5;
            frame.Padding = 0;
            frame.Content = vl;
            frame.BackgroundColor = Color.White;

            CustomLabel ordernumber = new CustomLabel();
            ordernumber.SetBinding(Label.TextProperty, "CustomOrderNumber");
            ordernumber.FontAttributes = FontAttributes.Bold;
            ordernumber.TextColor = Color.Black;
            ordernumber.FontSize = 20;
            // When a row gets its order, the title is put before the bound text, so a number of
            // 1001 is shown as the "ordernumber" string, ": " and then 1001.
            ordernumber.BindingContextChanged += (sender, e) => Label_BindingContextChanged(sender, e, strings.get("ordernumber") + ": ");

            CustomLabel OrderStatus = new CustomLabel();
            OrderStatus.SetBinding(Label.TextProperty, "OrderStatus");
            OrderStatus.TextColor = Color.Black;
            OrderStatus.FontSize = 15;
            OrderStatus.BindingContextChanged += (sender, e) => Label_BindingContextChanged(sender, e, strings.get("orderStatus") + ": ");

            CustomLabel CreatedOn = new CustomLabel();
            // Binds through CreatedOn to its DateTime member, so the date is shown with the
            // default DateTime text format.
            CreatedOn.SetBinding(Label.TextProperty, "CreatedOn.DateTime");
            CreatedOn.TextColor = Color.Black;
            CreatedOn.FontSize = 15;
            CreatedOn.BindingContextChanged += (sender, e) => Label_BindingContextChanged(sender, e, strings.get("orderdate") + ": ");


            CustomLabel totalLabel = new CustomLabel();
            totalLabel.SetBinding(Label.TextProperty, "OrderTotal");
            totalLabel.TextColor = Color.Black;
            totalLabel.FontSize = 15;
            // Keeps the total written left to right even when the page uses right-to-left flow.
            totalLabel.FlowDirection = FlowDirection.LeftToRight;
            CustomLabel DisplayTotal = new CustomLabel();
            // The total has a separate fixed caption label in a horizontal row instead of a
            // BindingContextChanged prefix.
            DisplayTotal.Text = strings.get("ordertotal") + ": ";
            DisplayTotal.TextColor = Color.Black;
            DisplayTotal.FontSize = 15;
            StackLayout sl = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 1 };
            sl.Children.Add(DisplayTotal);
            sl.Children.Add(totalLabel);

            BorderButton details = new BorderButton { Text = strings.get("details") };
            details.Clicked += DetailsButton_Clicked;
            details.WidthRequest = 150;
            details.HeightRequest = 45;
            details.Margin = 10;
            details.BackgroundColor = Color.FromHex("#3C8131");
            details.TextColor = Color.White;
            details.HorizontalOptions = LayoutOptions.End;
            vl.Children.Add(id);
            vl.Children.Add(CustomOrderNumber);
            vl.Children.Add(ordernumber);
            vl.Children.Add(OrderStatus);
            vl.Children.Add(CreatedOn);
            vl.Children.Add(sl);
            vl.Children.Add(details);
            View = frame;
            }
        /// <summary>
        /// Reads the label's current text, which the binding has set, and writes it back with the
        /// title in front.
        /// </summary>
        private void Label_BindingContextChanged(object sender, EventArgs e, string title)
            {
            CustomLabel label = (CustomLabel)sender;
            label.Text = title + label.Text;
            }
        private void DetailsButton_Clicked(object sender, EventArgs e)
            {

            var button = (Button)sender;
            // The button's parent is vl, so children 0 and 1 are the hidden id and order number
            // labels.
            StackLayout stackLayout = (StackLayout)button.Parent;
            var id = ((CustomLabel)stackLayout.Children.First()).Text;
            var ordernumber = ((CustomLabel)stackLayout.Children.ElementAt(1)).Text;
            // Pushes the detail page through the static OrdersPage reference; the push is not
            // awaited.
            OrdersPage.thisPage.Navigation.PushAsync(new OrderPage(id, ordernumber));
            }
        private void CancelButton_Clicked(object sender, EventArgs e)
            {
            _ = Task.Run(() =>
              {
                  Button button = (Button)sender;
                  StackLayout Mainstack = (StackLayout)button.Parent;
                  var id = ((CustomLabel)Mainstack.Children.First()).Text;
                  WebApiServices.CanceledOrder(id);
                  button.IsVisible = false;
              });

            }
        }
    }
