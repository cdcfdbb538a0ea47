/*
 * Lists return requests from WebApiServices as bordered cards. The constructor shows a spinner,
 * then on a worker thread fetches the requests, builds one card per item through
 * createStackLayout, and swaps in the finished scroll view on the main thread; any exception shows
 * its message instead. createStackLayout reads only its model argument, touches no page state, and
 * returns a detached Frame, which is why the worker thread can call it.
 */
using System;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Albelio.Web.Models.Order;
using Xamarin.Essentials;
using Xamarin.Forms;
using WelveTia.Helper;

namespace WelveTia.Views
{
    class ReturnRequestsPage : ContentPage
    {
        public ReturnRequestsPage()
        {
            BackgroundColor = Color.White;

            Title = strings.get("ReturnRequests");
            Content = new ActivityIndicator();
            // Fetching and view building run on a thread-pool thread so the network call does not
            // block the UI; Content is only reassigned inside BeginInvokeOnMainThread.
            Task.Run(() =>
            {
                try
                {
                StackLayout content = new StackLayout();
                var scroll = new ScrollView();
                scroll.Content = content;
                // A failure of this call is caught below and its message replaces the spinner.
                var model = WebApiServices.getReturnRequests();
                StackLayout stk = new StackLayout()
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Margin = 10
                };

                // An empty Items list leaves stk with no children, so the page shows a blank
                // scroll view rather than a message.
                foreach (var s in model.Items)
                {
                    stk.Children.Add(createStackLayout(s));
                }

                content.Children.Add(stk);

                Device.BeginInvokeOnMainThread(() =>
                {
                    // Replacing Content removes the spinner; scroll already holds the whole tree
                    // built above.
                    Content = scroll;
                });
                }
                catch (Exception ex)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // Exceptions thrown while building the cards also land here, not only
                        // those from the web call.
                        Content = new Label() { Text = ex.Message, TextColor = Color.Black, Margin = 10 };
                    });
                }
            });

        }

        public Frame createStackLayout(ReturnRequestModel model)
        {
            StackLayout stk = new StackLayout() { Orientation = StackOrientation.Vertical, Padding = 5 };

            // The Frame takes stk as its Content before any labels exist; because stk is the same
            // object, the children added afterwards still appear inside the card.
            Frame frm = new Frame() { BackgroundColor = Color.White, Padding = 5, CornerRadius = 5, BorderColor = Color.WhiteSmoke, HasShadow = false, VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand, Content = stk };
            // With CustomNumber 42 and status Pending, this reads the localized Return text
            // followed by " : #42-- Pending".
            stk.Children.Add(new CustomLabel()
            {
                Text =strings.get("Return")+" : #" + model.CustomNumber+"-- "+model.ReturnRequestStatus,
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.Black,
                FontSize = 15,
                HorizontalTextAlignment = TextAlignment.Start
            });

            stk.Children.Add(new CustomLabel()
            {
                Text = strings.get("ReturnedItem") +" : "+ model.ProductName +" "+ strings.get("x") +" "+model.Quantity.ToString(),
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.Black,
                FontSize = 12,
                HorizontalTextAlignment = TextAlignment.Start
            });

            stk.Children.Add(new CustomLabel()
            {
                Text = strings.get("ReturnReason") + " : " + model.ReturnReason,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                TextColor = Color.Black,
                FontSize = 12,
                HorizontalTextAlignment = TextAlignment.Start
            });
            stk.Children.Add(new CustomLabel()
            {
                Text = strings.get("ReturnAction") + " : " + model.ReturnAction,
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.Black,
                FontSize = 12,
                HorizontalTextAlignment = TextAlignment.Start
            });

            // The DateTime is formatted with its default ToString, so the pattern follows the
            // device's current culture.
            stk.Children.Add(new CustomLabel()
            {
                Text = strings.get("DateRequested")+" : "+ model.CreatedOn.DateTime.ToString(),
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.Black,
                FontSize = 12,
                HorizontalTextAlignment = TextAlignment.Start
            });
            stk.Children.Add(new CustomLabel()
            {
                Text = strings.get("YourComments") + " : " + model.Comments,
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.Black,
                FontSize = 12,
                HorizontalTextAlignment = TextAlignment.Start
            });
            // A 0.5-high WhiteSmoke BoxView acts as a divider at the bottom of each card.
            stk.Children.Add(new BoxView() { Color = Color.WhiteSmoke, HeightRequest=0.5, VerticalOptions = LayoutOptions.CenterAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand });

           
            return frm;
        }
    }
}
