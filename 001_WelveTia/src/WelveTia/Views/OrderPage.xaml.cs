/*
 * Shows the details of one order: the constructor puts up a spinner, then on a worker thread
 * fetches the order through WebApiServices.getOrderDetails and builds the whole view tree before
 * swapping it in on the main thread. The fetched model is kept in orderDetails, which every
 * section builder reads and which the cancel handler later reads for the order Id. Each purchased
 * item becomes a grid from createOrderCell, and that grid carries hidden id and name labels as its
 * first two children. Tgr_Tapped reads those two labels back to navigate to product details, so
 * the two methods depend on that child order.
 */
using FFImageLoading.Forms;
using Albelio.Web.Models.Order;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.Helper;

namespace WelveTia.Views
{
    /// <summary>
    /// Page built entirely in code: a fixed green header bar sits above a scrolling column of white
    /// frames for order info, products, shipping address, payment, shipping, summary and an
    /// optional cancel button.
    /// </summary>
    public class OrderPage : ContentPage
    {
        /// <summary>
        /// Filled once by the background task in the constructor and read afterwards by
        /// CancelButton_Clicked; it stays null until the fetch returns.
        /// </summary>
        public OrderDetailsModel orderDetails { get; set; }

        /// <summary>
        /// Only orderId is used for the fetch; the displayed order number comes from the fetched
        /// model's CustomOrderNumber instead.
        /// </summary>
        public OrderPage(string orderId, string orderNumber)
        {
            ActivityIndicator activityIndicator = new ActivityIndicator();
            Title = strings.get("myordersdetails");
            // The Shell navigation bar is hidden because the page draws its own header with a back
            // button further down; Title is still set above.
            Shell.SetNavBarIsVisible(this, false);
            activityIndicator.Color = Color.Black;
            activityIndicator.WidthRequest = 40;
            activityIndicator.HeightRequest = 40;
            activityIndicator.BackgroundColor = Color.Transparent;
            activityIndicator.VerticalOptions = LayoutOptions.Center;
            activityIndicator.HorizontalOptions = LayoutOptions.Center;
            // The spinner is the page content only until the background task replaces it with
            // Allwrapper.
            Content = activityIndicator;
            // The network call and all view construction run off the UI thread, so the constructor
            // returns at once with the spinner showing; only the final Content assignment is
            // marshalled back to the main thread.
            Task.Run(() =>
            {
                // Every later line dereferences orderDetails and its address and item members
                // directly, so the rest of the task relies on this call returning a populated
                // model.
                orderDetails = WebApiServices.getOrderDetails(orderId);

                ScrollView scrollView = new ScrollView();
                // Allwrapper stacks the header bar above the scroll view, so the header stays in
                // place while only stackLayout's frames scroll.
                StackLayout Allwrapper = new StackLayout();
                StackLayout stackLayout = new StackLayout();
                stackLayout.Padding = 5;
                scrollView.Content = stackLayout;
                // Green 60-unit header row holding the back button followed by the title text.
                StackLayout backImgLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Padding = 0,
                    Margin = 0,
                    Spacing = 1,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HeightRequest = 60,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = Color.FromHex("#3C8131"),
                };


                ImageButton backButton = new ImageButton()
                {
                    Source = strings.get("backSearch"),
                    BackgroundColor = Color.Transparent,
                    HeightRequest = 22,
                    WidthRequest = 20,
                    Margin = new Thickness(10, 0, 10, 0),
                    HorizontalOptions = LayoutOptions.End

                };
                CustomLabelBold headerName = new CustomLabelBold
                {
                    TextColor = Color.White,
                    Text = strings.get("myordersdetails"),
                    FontSize = 20,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                };
                // The back button leads to the orders list through BackButton_Clicked rather than
                // a stack pop.
                backButton.Clicked += BackButton_Clicked;

                backImgLayout.Children.Add(backButton);
                backImgLayout.Children.Add(headerName);
                Allwrapper.Children.Add(backImgLayout);
                Allwrapper.Children.Add(scrollView);
                // First card: order number, status, date and total, stacked inside
                // orderLabelStackLayout with a 5-unit margin.
                Frame orderInfoFrame = new Frame { Padding = 0, BackgroundColor = Color.White };
                CustomLabelBold orderNumLabel = new CustomLabelBold
                {
                    FontAttributes = FontAttributes.Bold,
                    TextColor = Color.Black,
                    FontSize = 20,
                    Text = strings.get("ordernumber") + ": " + orderDetails.CustomOrderNumber
                };

                CustomLabel orderStatusLabel = new CustomLabel
                {
                    TextColor = Color.Black,
                    FontSize = 15,
                    Text = strings.get("orderStatus") + ": " + orderDetails.OrderStatus
                };

                // The date is formatted by the default ToString of CreatedOn's DateTime part, so
                // its layout follows the device culture.
                CustomLabel orderDateLabel = new CustomLabel
                {
                    TextColor = Color.Black,
                    FontSize = 15,
                    Text = strings.get("orderdate") + ": " + orderDetails.CreatedOn.DateTime.ToString()
                };

                CustomLabelBold orderTotalLabel = new CustomLabelBold
                {
                    TextColor = Color.Black,
                    FontSize = 15,
                    FontAttributes = FontAttributes.Bold,
                    Text = strings.get("ordertotal") + ": "
                };
                // The total's label and value sit side by side with 1 unit of spacing; the value
                // is set RightToLeft, as the other amounts on this page are.
                StackLayout orderTotalStack = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 1,
                    Children =
                {
                    orderTotalLabel,
                    new CustomLabelBold
                    {
                        TextColor = Color.Black,
                        FontSize = 15,
                        FontAttributes = FontAttributes.Bold,
                        Text = orderDetails.OrderTotal,
                        FlowDirection = FlowDirection.RightToLeft
                    }
                }
                };

                StackLayout orderLabelStackLayout = new StackLayout
                {
                    Margin = 5,
                    Children =
                    {
                        orderNumLabel,
                        orderStatusLabel,
                        orderDateLabel,
                        orderTotalStack
                    }
                };
                orderInfoFrame.Content = orderLabelStackLayout;

                // Billing card: a bold heading and the name line are always added, while the
                // email, phone, street, city line and country are each added only when their
                // source fields are non-empty.
                Frame billingAddressFrame = new Frame { Padding = 0, BackgroundColor = Color.White };
                StackLayout billingAddressStackLayout = new StackLayout { Margin = 5 };
                Label BillingAddressLabel = new CustomLabel
                {
                    TextColor = Color.Black,
                    FontSize = 20,
                    FontAttributes = FontAttributes.Bold,
                    Text = strings.get("billingaddress")
                };
                billingAddressStackLayout.Children.Add(BillingAddressLabel);
                Label BillingAddressNameLabel = new CustomLabel
                {
                    TextColor = Color.Black,
                    FontSize = 15,
                    Text = orderDetails.BillingAddress.FirstName + " " + orderDetails.BillingAddress.LastName
                };
                billingAddressStackLayout.Children.Add(BillingAddressNameLabel);
                Label BillingAddressEmailLabel = new CustomLabel
                {
                    TextColor = Color.Black,
                    FontSize = 15,
                    Text = strings.get("EMAIL") + ": " + orderDetails.BillingAddress.Email
                };
                // Each optional label is built first and attached only if its field has text, so a
                // missing email leaves no "Email: " line with an empty value.
                if (!string.IsNullOrEmpty(orderDetails.BillingAddress.Email))
                {
                    billingAddressStackLayout.Children.Add(BillingAddressEmailLabel);
                }
                Label BillingAddressMobileLabel = new CustomLabel
                {
                    TextColor = Color.Black,
                    FontSize = 15,
                    Text = strings.get("Mobile") + ": " + orderDetails.BillingAddress.PhoneNumber
                };
                if (!string.IsNullOrEmpty(orderDetails.BillingAddress.PhoneNumber))
                {
                    billingAddressStackLayout.Children.Add(BillingAddressMobileLabel);
                }
                Label BillingAddressStreetLabel = new CustomLabel
                {
                    TextColor = Color.Black,
                    FontSize = 15,
                    Text = orderDetails.BillingAddress.Address1
                };
                if (!string.IsNullOrEmpty(orderDetails.BillingAddress.Address1))
                {
                    billingAddressStackLayout.Children.Add(BillingAddressStreetLabel);
                }
                Label BillingAddressStateLabel = new CustomLabel
                {
                    TextColor = Color.Black,
                    FontSize = 15,
                    Text = orderDetails.BillingAddress.City + ", " + orderDetails.BillingAddress.StateProvinceName + " " + orderDetails.BillingAddress.ZipPostalCode
                };
                // The combined line appears if any one of city, state or postal code is present;
                // with City "Springfield", StateProvinceName "IL" and ZipPostalCode "62701" it
                // reads "Springfield, IL 62701".
                if (!string.IsNullOrEmpty(orderDetails.BillingAddress.City) || !string.IsNullOrEmpty(orderDetails.BillingAddress.StateProvinceName) || !string.IsNullOrEmpty(orderDetails.BillingAddress.ZipPostalCode))
                {

                    billingAddressStackLayout.Children.Add(BillingAddressStateLabel);
                }
                Label BillingAddressCountryLabel = new CustomLabel
                {
                    TextColor = Color.Black,
                    FontSize = 15,
                    Text = orderDetails.BillingAddress.CountryName
                };
                if (!string.IsNullOrEmpty(orderDetails.BillingAddress.CountryName))
                {
                    billingAddressStackLayout.Children.Add(BillingAddressCountryLabel);
                }
                billingAddressFrame.Content = billingAddressStackLayout;

                // Shipping address card, built with the same rules as the billing card: heading
                // and name always, and every other line only when its field is non-empty.
                Frame shippingAddressFrame = new Frame { Padding = 0, BackgroundColor = Color.White };
                StackLayout shippingAddressStackLayout = new StackLayout { Margin = 5 };
                Label shippingAddressLabel = new CustomLabelBold
                {
                    TextColor = Color.Black,
                    FontSize = 20,
                    FontAttributes = FontAttributes.Bold,
                    Text = strings.get("shippingaddress")
                };
                shippingAddressStackLayout.Children.Add(shippingAddressLabel);
                Label shippingAddressNameLabel = new CustomLabel
                {
                    TextColor = Color.Black,
                    FontSize = 15,
                    Text = orderDetails.ShippingAddress.FirstName + " " + orderDetails.ShippingAddress.LastName
                };
                shippingAddressStackLayout.Children.Add(shippingAddressNameLabel);
                Label shippingAddressEmailLabel = new CustomLabel
                {
                    TextColor = Color.Black,
                    FontSize = 15,
                    Text = strings.get("EMAIL") + ": " + orderDetails.ShippingAddress.Email
                };
                if (!string.IsNullOrEmpty(orderDetails.ShippingAddress.Email))
                {
                    shippingAddressStackLayout.Children.Add(shippingAddressEmailLabel);
                }
                Label shippingAddressMobileLabel = new CustomLabel
                {
                    TextColor = Color.Black,
                    FontSize = 15,
                    Text = strings.get("Mobile") + ": " + orderDetails.ShippingAddress.PhoneNumber
                };
                if (!string.IsNullOrEmpty(orderDetails.ShippingAddress.PhoneNumber))
                {
                    shippingAddressStackLayout.Children.Add(shippingAddressMobileLabel);
                }
                Label shippingAddressStreetLabel = new CustomLabel
                {
                    TextColor = Color.Black,
                    FontSize = 15,
                    Text = orderDetails.ShippingAddress.Address1
                };
                if (!string.IsNullOrEmpty(orderDetails.ShippingAddress.Address1))
                {
                    shippingAddressStackLayout.Children.Add(shippingAddressStreetLabel);
                }
                Label shippingAddressStateLabel = new CustomLabel
                {
                    TextColor = Color.Black,
                    FontSize = 15,
                    Text = orderDetails.ShippingAddress.City + ", " + orderDetails.ShippingAddress.StateProvinceName + " " + orderDetails.ShippingAddress.ZipPostalCode,
                };
                if (!string.IsNullOrEmpty(orderDetails.ShippingAddress.City) || !string.IsNullOrEmpty(orderDetails.ShippingAddress.StateProvinceName) || !string.IsNullOrEmpty(orderDetails.ShippingAddress.ZipPostalCode))
                {
                    shippingAddressStackLayout.Children.Add(shippingAddressStateLabel);
                }
                Label shippingAddressCountryLabel = new CustomLabel
                {
                    TextColor = Color.Black,
                    FontSize = 15,
                    Text = orderDetails.ShippingAddress.CountryName
                };
                if (!string.IsNullOrEmpty(orderDetails.ShippingAddress.CountryName))
                {
                    shippingAddressStackLayout.Children.Add(shippingAddressCountryLabel);
                }

                shippingAddressFrame.Content = shippingAddressStackLayout;

                // Payment card: heading, method and status are all added unconditionally, even
                // when the model's values are empty.
                Frame PaymentFrame = new Frame { Padding = 0, BackgroundColor = Color.White };
                StackLayout PaymentStackLayout = new StackLayout { Margin = 5 };
                Label PaymentLabel = new CustomLabelBold
                {
                    TextColor = Color.Black,
                    FontSize = 20,
                    FontAttributes = FontAttributes.Bold,
                    Text = strings.get("PaymentOrder")
                };
                Label PaymentMethodLabel = new CustomLabel
                {
                    TextColor = Color.Black,
                    FontSize = 15,
                    Text = strings.get("paymentmethod") + ": " + orderDetails.PaymentMethod
                };
                Label PaymentStatusLabel = new CustomLabel
                {
                    TextColor = Color.Black,
                    FontSize = 15,
                    Text = strings.get("paymentstatus") + ": " + orderDetails.PaymentMethodStatus
                };
                PaymentStackLayout.Children.Add(PaymentLabel);
                PaymentStackLayout.Children.Add(PaymentMethodLabel);
                PaymentStackLayout.Children.Add(PaymentStatusLabel);
                PaymentFrame.Content = PaymentStackLayout;



                // Shipping card, laid out like the payment card, with method and status lines.
                Frame shippingFrame = new Frame { Padding = 0, BackgroundColor = Color.White };
                StackLayout shippingStackLayout = new StackLayout { Margin = 5 };
                Label shippingLabel = new CustomLabelBold
                {
                    TextColor = Color.Black,
                    FontSize = 20,
                    FontAttributes = FontAttributes.Bold,
                    Text = strings.get("shipping")
                };
                Label shippingMethodLabel = new CustomLabel
                {
                    TextColor = Color.Black,
                    FontSize = 15,
                    Text = strings.get("shippingmethod") + ": " + orderDetails.ShippingMethod
                };
                Label shippingStatusLabel = new CustomLabel
                {
                    TextColor = Color.Black,
                    FontSize = 15,
                    Text = strings.get("shippingstatus") + ": " + orderDetails.ShippingStatus
                };
                shippingStackLayout.Children.Add(shippingLabel);
                shippingStackLayout.Children.Add(shippingMethodLabel);
                shippingStackLayout.Children.Add(shippingStatusLabel);
                shippingFrame.Content = shippingStackLayout;

                // Products card: a bold heading, then one grid per order item from
                // createOrderCell, with thin separators between them.
                Frame productsFrame = new Frame { Padding = 0, BackgroundColor = Color.White };
                Label productsHeaderLabel = new CustomLabel
                {
                    TextColor = Color.Black,
                    FontSize = 20,
                    FontAttributes = FontAttributes.Bold,
                    Text = strings.get("products")
                };
                StackLayout productsStackLayout = new StackLayout()
                {
                    Margin = 5,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                };
                productsStackLayout.Children.Add(productsHeaderLabel);
                // counter tracks how many items have been added, so a separator is placed only
                // between items and not after the last one.
                var counter = 1;

                foreach (OrderItemModel itemModel in orderDetails.Items)
                {

                    productsStackLayout.Children.Add(createOrderCell(itemModel));
                    // With 3 items, the checks are 1<3 and 2<3 (separator each time), then 3<3
                    // (none), giving exactly 2 gray 1-unit lines; a single item gets none.
                    if (counter++ < orderDetails.Items.Count)
                        productsStackLayout.Children.Add(new BoxView() { HeightRequest = 1, Color = Color.LightGray });
                }
                productsFrame.VerticalOptions = LayoutOptions.FillAndExpand;
                productsFrame.Content = productsStackLayout;


                // Summary card: a TableView of right-aligned amount rows under a bold heading; its
                // stack requests a height of 210.
                Frame orderSummaryFrame = new Frame { Padding = 0, BackgroundColor = Color.White };
                StackLayout orderSummaryStackLayout = new StackLayout { Margin = 5, HeightRequest = 210 };
                // TableIntent.Data tells the platform renderer to style the table as a data
                // listing.
                TableView orderSummaryDetailsTableView = new TableView { Intent = TableIntent.Data };

                // stack1 to stack4 are the subtotal, shipping, tax and total rows; stack5 and
                // stack6 are discount rows that stay empty unless their discount string has text.
                StackLayout stack1 = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Children =
                {
                    new Label
                    {
                        Text = strings.get("subtotal"),
                        VerticalOptions = LayoutOptions.Center,

                        TextColor = Color.Black,
                        FontSize = 15
                    },
                    new Label
                    {
                        Text = orderDetails.OrderSubtotal,
                        FlowDirection = FlowDirection.RightToLeft,
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.EndAndExpand,
                        TextColor = Color.Black,
                        FontSize = 15
                    }
                }
                };

                StackLayout stack2 = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Children =
                {
                    new CustomLabel
                    {
                        Text = strings.get("shipping"),
                        VerticalOptions = LayoutOptions.Center,
                        TextColor = Color.Black,
                        FontSize = 15
                    },
                    new CustomLabel
                    {
                        Text = orderDetails.OrderShipping,
                        FlowDirection = FlowDirection.RightToLeft,
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.EndAndExpand,
                        TextColor = Color.Black,
                        FontSize = 15
                    }
                }
                };

                StackLayout stack3 = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Children =
                {
                    new CustomLabel
                    {
                        Text = strings.get("tax"),
                        VerticalOptions = LayoutOptions.Center,
                        TextColor = Color.Black,
                        FontSize = 15
                    },
                    new CustomLabel
                    {
                        Text = orderDetails.Tax,
                        FlowDirection = FlowDirection.RightToLeft,
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.EndAndExpand,
                        TextColor = Color.Black,
                        FontSize = 15
                    }
                }
                };

                StackLayout stack4 = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Children =
                {
                    new CustomLabel
                    {
                        Text = strings.get("ordertotal"),
                        VerticalOptions = LayoutOptions.Center,
                        TextColor = Color.Black,
                        FontSize = 15
                    },
                    new CustomLabelBold
                    {
                        Text =orderDetails.OrderTotal,
                        FlowDirection = FlowDirection.RightToLeft,
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.EndAndExpand,
                        TextColor = Color.Black,
                        FontSize = 18,
                        FontAttributes = FontAttributes.Bold
                    }
                }
                };

                StackLayout stack5 = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                };
                // Subtotal discount row, filled only when OrderSubTotalDiscount is non-empty.
                if (!string.IsNullOrEmpty(orderDetails.OrderSubTotalDiscount))
                {
                    stack5.Children.Add(new Label
                    {
                        Text = strings.get("Discount"),
                        VerticalOptions = LayoutOptions.Center,
                        TextColor = Color.Black,
                        FontSize = 15
                    });
                    stack5.Children.Add(new Label
                    {
                        Text = orderDetails.OrderSubTotalDiscount,
                        FlowDirection = FlowDirection.RightToLeft,
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.EndAndExpand,
                        TextColor = Color.Black,
                        FontSize = 15
                    });
                }

                StackLayout stack6 = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                };
                // Order-total discount row, filled only when OrderTotalDiscount is non-empty.
                if (!string.IsNullOrEmpty(orderDetails.OrderTotalDiscount))
                {
                    stack6.Children.Add(new Label
                    {
                        Text = strings.get("Discount"),
                        VerticalOptions = LayoutOptions.Center,
                        TextColor = Color.Black,
                        FontSize = 15
                    });
                    stack6.Children.Add(new Label
                    {
                        Text = orderDetails.OrderTotalDiscount,
                        FlowDirection = FlowDirection.RightToLeft,
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.EndAndExpand,
                        TextColor = Color.Black,
                        FontSize = 15
                    });
                }
                // Picks the row set: subtotal discount wins when present, otherwise the
                // order-total discount, otherwise no discount row. When both are non-empty only
                // stack5 is shown, and the discount row always sits between subtotal and shipping.
                if (!string.IsNullOrEmpty(orderDetails.OrderSubTotalDiscount))
                    orderSummaryDetailsTableView.Root = new TableRoot { new TableSection { new ViewCell { View = stack1 }, new ViewCell { View = stack5 }, new ViewCell { View = stack2 }, new ViewCell { View = stack3 }, new ViewCell { View = stack4 } } };
                else if (!string.IsNullOrEmpty(orderDetails.OrderTotalDiscount))
                    orderSummaryDetailsTableView.Root = new TableRoot { new TableSection { new ViewCell { View = stack1 }, new ViewCell { View = stack6 }, new ViewCell { View = stack2 }, new ViewCell { View = stack3 }, new ViewCell { View = stack4 } } };
                else
                    orderSummaryDetailsTableView.Root = new TableRoot { new TableSection { new ViewCell { View = stack1 }, new ViewCell { View = stack2 }, new ViewCell { View = stack3 }, new ViewCell { View = stack4 } } };
                orderSummaryDetailsTableView.HeightRequest = 600;
                Label orderSummaryLabel = new CustomLabelBold
                {
                    TextColor = Color.Black,
                    FontSize = 20,
                    FontAttributes = FontAttributes.Bold,
                    Text = strings.get("ordersummary")
                };
                orderSummaryStackLayout.Children.Add(orderSummaryLabel);
                orderSummaryStackLayout.Children.Add(orderSummaryDetailsTableView);
                orderSummaryFrame.Content = orderSummaryStackLayout;

                // Cancel button, styled in the header green; its handler reads orderDetails.Id,
                // which is already set by the time the button is added.
                BorderButton cancelOrderButton = new BorderButton();
                cancelOrderButton.Text = strings.get("CancelOrder");
                cancelOrderButton.Clicked += CancelButton_Clicked;
                cancelOrderButton.WidthRequest = 150;
                cancelOrderButton.HeightRequest = 45;
                cancelOrderButton.Margin = 10;
                cancelOrderButton.BackgroundColor = Color.FromHex("#3C8131");
                cancelOrderButton.TextColor = Color.White;
                cancelOrderButton.HorizontalOptions = LayoutOptions.FillAndExpand;
                // This replaces the margin of 10 set a few lines up: iOS keeps 10 on every side
                // and other platforms get 0.
                cancelOrderButton.Margin = (Device.RuntimePlatform == Device.iOS) ? 10 : 0;
                // Frames go into the scrolled column in this order, which is the on-screen order
                // from top to bottom.
                stackLayout.Children.Add(orderInfoFrame);
                stackLayout.Children.Add(productsFrame);
                stackLayout.Children.Add(shippingAddressFrame);
                stackLayout.Children.Add(PaymentFrame);
                stackLayout.Children.Add(shippingFrame);
                stackLayout.Children.Add(orderSummaryFrame);
                // The cancel button is shown only when the server marks the order as cancellable.
                if (orderDetails.AllowCancel)
                    stackLayout.Children.Add(cancelOrderButton);
                // Only this assignment runs on the UI thread; it swaps the spinner for the
                // finished tree in one step.
                Device.BeginInvokeOnMainThread(() =>
                {
                    Content = Allwrapper;
                });
            });

        }
        /// <summary>
        /// Navigates by route to "OrdersPage"; the task from GoToAsync is not awaited, so the
        /// handler returns before navigation finishes.
        /// </summary>
        private void BackButton_Clicked(object sender, EventArgs e)
        {

            Shell.Current.GoToAsync("OrdersPage");

        }
        /// <summary>
        /// Sends the cancel request on a worker thread, then either leaves the page or shows an
        /// alert, with all UI work sent back to the main thread.
        /// </summary>
        private void CancelButton_Clicked(object sender, EventArgs e)
        {
            Task.Run(() =>
            {
                // Success is recognised only by the exact string "Done"; any other reply leads to
                // the "cannot be canceled" alert.
                if (WebApiServices.CanceledOrder(orderDetails.Id.ToString()) == "Done")
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // On iOS the page navigates to its parent route instead of always popping,
                        // unless that parent is the home route.
                        if (Device.RuntimePlatform == Device.iOS)
                        {
                            string current = Shell.Current.CurrentState.Location.OriginalString;
                            // Removes the last segment of the current Shell location; for
                            // "//HomePage/OrdersPage/OrderPage" the cut at the last "/" leaves
                            // "//HomePage/OrdersPage".
                            int pos = current.LastIndexOf("/");
                            current = current.Substring(0, pos);
                            // Both the two-slash and three-slash forms of the home route are
                            // checked; if either matches, a stack pop is used instead of route
                            // navigation.
                            if (current != "//HomePage" && current != "///HomePage")
                                Shell.Current.GoToAsync(current);
                            else
                                Shell.Current.Navigation.PopAsync();
                        }
                        else
                            Shell.Current.Navigation.PopAsync();
                    });
                }
                else
                {
                    // Failure keeps the user on the page and shows a localized alert with an empty
                    // title and an Ok button.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        DisplayAlert("", strings.get("Theordercannotbecanceled"), strings.get("Ok"));
                    });
                }

            });
        }
        /// <summary>
        /// Builds one product row: the image spans the left 100-unit column, and the right column
        /// holds name, optional attributes, unit price, quantity and line total, in rows 0 to 4.
        /// </summary>
        private Grid createOrderCell(OrderItemModel orderItem)
        {
            // These invisible labels must stay the first two children of the grid, because
            // Tgr_Tapped reads the product id and name from Children positions 0 and 1.
            CustomLabel ProductIdLabel = new CustomLabel { Text = orderItem.ProductId.ToString(), IsVisible = false };
            CustomLabel ProductNameLabel = new CustomLabel { Text = orderItem.ProductName, IsVisible = false };
            // Four auto-height rows are declared up front, and a fifth is added only when
            // attribute text exists; column 0 is fixed at 100 units and column 1 takes the rest.
            Grid grid = new Grid
            {
                Children = { 
        ProductIdLabel,
         ProductNameLabel},

                RowDefinitions =
    {
    new RowDefinition { Height = GridLength.Auto},
    new RowDefinition { Height = GridLength.Auto},
    new RowDefinition { Height = GridLength.Auto},
    new RowDefinition { Height = GridLength.Auto},

    },
                ColumnDefinitions =
    {
    new ColumnDefinition { Width = new GridLength(100) },
    new ColumnDefinition {},
    },

            };

            CustomLabel productName = new CustomLabel();
            CustomLabel unitPriceLabel = new CustomLabel();
            CustomLabel unitPrice = new CustomLabel
            {
                Text = orderItem.UnitPrice,
                FlowDirection = FlowDirection.RightToLeft,
                FontSize = 12,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                TextColor = Color.Black
            };
            CustomLabel subTotalBottomLabel = new CustomLabel();
            CustomLabel subTotalPrice = new CustomLabel
            {
                Text = orderItem.SubTotal,
                FlowDirection = FlowDirection.RightToLeft,
                FontSize = 12,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                TextColor = Color.Black
            };
            CustomLabel attributesLabel = new CustomLabel();
            CustomLabel quantityLabel = new CustomLabel();

            productName.Text = orderItem.ProductName;
            unitPriceLabel.Text = strings.get("unitprice") + ": ";
            subTotalBottomLabel.Text = strings.get("totalprice") + ": ";
            quantityLabel.Text = strings.get("quantity") + ": " + orderItem.Quantity.ToString();

            // FFImageLoading's CachedImage keeps the downloaded picture for 30 days, and
            // RetryCount 0 means a failed load is not tried again.
            CachedImage productImage = new CachedImage
            {
                CacheDuration = TimeSpan.FromDays(30),
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                RetryCount = 0,
                Source = orderItem.FullSizeImageUrl,
            };

            productName.FontSize = 15;
            productName.HorizontalOptions = LayoutOptions.Fill;
            productName.VerticalOptions = LayoutOptions.Fill;
            productName.TextColor = Color.Black;
            unitPriceLabel.FontSize = 12;
            unitPriceLabel.HorizontalOptions = LayoutOptions.Fill;
            unitPriceLabel.VerticalOptions = LayoutOptions.Fill;
            unitPriceLabel.TextColor = Color.Black;

            StackLayout unitPriceStackLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 1,
                Children =
            {
          unitPriceLabel,
          unitPrice
            }
            };
            StackLayout subTotalBottomStackLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 1,
                Children =
            {
          subTotalBottomLabel,
          subTotalPrice
            }
            };
            subTotalBottomLabel.FontSize = 12;
            subTotalBottomLabel.HorizontalOptions = LayoutOptions.Fill;
            subTotalBottomLabel.VerticalOptions = LayoutOptions.Fill;
            subTotalBottomLabel.TextColor = Color.Black;
            subTotalBottomLabel.FontAttributes = FontAttributes.Bold;

            // Attributes go in row 1, between the name and the unit price, only when AttributeInfo
            // has text.
            if (!string.IsNullOrEmpty(orderItem.AttributeInfo))
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                attributesLabel.FontSize = 10;
                attributesLabel.HorizontalOptions = LayoutOptions.Fill;
                attributesLabel.VerticalOptions = LayoutOptions.Fill;
                attributesLabel.TextColor = Color.Black;
                // HTML line breaks become newlines, so "Color: Red<br />Size: M" shows as two
                // lines in a plain label.
                attributesLabel.Text = orderItem.AttributeInfo.Replace("<br />", "\n"); ;
                grid.Children.Add(attributesLabel, 1, 2, 1, 2);
            }

            quantityLabel.FontSize = 12;
            quantityLabel.HorizontalOptions = LayoutOptions.Fill;
            quantityLabel.VerticalOptions = LayoutOptions.Fill;
            quantityLabel.TextColor = Color.Black;
            // The image spans column 0 and rows 0 through 4 (bottom bound 5 is exclusive), so it
            // runs alongside every text row.
            grid.Children.Add(productImage, 0, 1, 0, 5);
            grid.Children.Add(productName, 1, 2, 0, 1);
            grid.Children.Add(unitPriceStackLayout, 1, 2, 2, 3);
            grid.Children.Add(quantityLabel, 1, 2, 3, 4);
            grid.Children.Add(subTotalBottomStackLayout, 1, 2, 4, 5);

            // A tap anywhere on the grid opens that product; the grid itself becomes the sender
            // that Tgr_Tapped casts.
            var tgr = new TapGestureRecognizer();
            tgr.Tapped += Tgr_Tapped;
            grid.GestureRecognizers.Add(tgr);
            return grid;
        }

        /// <summary>
        /// Recovers the product id from the tapped grid's first hidden label and opens
        /// ProductDetailsPage with it as a query parameter.
        /// </summary>
        private async void Tgr_Tapped(object sender, EventArgs e)
        {
            Grid productGridSender = (Grid)sender;
            // The cast relies on createOrderCell adding ProductIdLabel before any other child; the
            // label at position 1 holds the product name.
            string productId = ((CustomLabel)productGridSender.Children.First()).Text;
            string productName = ((CustomLabel)productGridSender.Children.ElementAt(1)).Text;
            // The id text is parsed back to an int and formatted into the route; for product 42
            // the target is "ProductDetailsPage?productId=42".
            await Shell.Current.GoToAsync(string.Format("{0}?{1}={2}", "ProductDetailsPage", "productId", Convert.ToInt32(productId)));
        }
    }
}
