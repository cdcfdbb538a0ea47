/*
 * Popup that lists a product's reviews, fetched by product id from WebApiServices. The constructor
 * shows a centred spinner, then on a worker thread builds a header with the review count, one grid
 * per review from prepareReviewLayout (or a no-reviews message), and a back button from
 * CreateBackButton, and swaps them in on the main thread. If any of that work throws, the popup
 * shows only a centred back button, so it can still be closed. Every back button routes its click
 * to CancelButton_Clicked, which pops the popup.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Messier16.Forms.Controls;
using Albelio.Web.Models.Catalog;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PancakeView;
using WelveTia.Helper;

namespace WelveTia.Views
{
    class ReviewListPopupPage : PopupPage
    {
        string productId;
        public ReviewListPopupPage(string productId)
        {
            // The field keeps the id, but the lambda below uses the constructor parameter, which
            // shadows the field inside the constructor.
            this.productId = productId;
            Padding = 30;
            Content = new ActivityIndicator() { VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Center, IsRunning = true };
            Task.Run(() =>
            {
                try
                {



                StackLayout stack = new StackLayout() { Padding = 15, BackgroundColor = Color.White };
                // If this call throws, the popup replaces the spinner with a back button.
                var reviews = WebApiServices.getReviews(productId);

                StackLayout stk = new StackLayout() { Orientation = StackOrientation.Horizontal, Spacing = 2 };
                stk.Children.Add(new CustomLabelBold() { FontSize = 18, Text = strings.get("reviews"), HorizontalOptions = LayoutOptions.Start, TextColor = Color.Black, FontAttributes=FontAttributes.Bold });
                // With three reviews the text is "(3) " followed by the localized reviewstitle
                // string; the 15-unit top and bottom margins separate it from the header and the
                // list.
                CustomLabel reviewsCount = new CustomLabel() { Text = "(" + reviews.Count.ToString() + ") " + strings.get("reviewstitle"), HorizontalOptions = LayoutOptions.Start, TextColor = Color.Black,Margin=new Thickness(0,15,0,15) };
                stack.Children.Add(stk);
                stack.Children.Add(reviewsCount);
                // An empty list shows the no-reviews message in place of review grids; the back
                // button is appended after either branch.
                if (!reviews.Any())
                {
                    stack.Children.Add(new Label() { Text = strings.get("thisproducthasnoreviews"), HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand, FontSize = 16 });
                }
                else
                {
                    foreach (ProductReviewModel review in reviews)
                    {
                        stack.Children.Add(prepareReviewLayout(review));
                    }
                }

                Button cancelButton = CreateBackButton(LayoutOptions.EndAndExpand);
                stack.VerticalOptions = LayoutOptions.FillAndExpand;
                stack.Children.Add(cancelButton);

                var scroll = new ScrollView();
                scroll.Content = stack;

                Device.BeginInvokeOnMainThread(() =>
                {
                    Content = scroll;
                });
                }
                catch (Exception)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // The exception is discarded, so the user sees no error text, only the way
                        // back to the product.
                        Content = new StackLayout() { Padding = 15, BackgroundColor = Color.White, VerticalOptions = LayoutOptions.FillAndExpand, Children = { CreateBackButton(LayoutOptions.CenterAndExpand) } };
                    });
                }



            });

        }

        /// <summary>
        /// The green "back to product" button that closes the popup.
        /// </summary>
        private Button CreateBackButton(LayoutOptions verticalOptions)
        {
            Button cancelButton = new BorderButton() { Text = strings.get("backtoproduct"), WidthRequest = 200, HeightRequest = 50, CornerRadius = 5, VerticalOptions = verticalOptions, HorizontalOptions = LayoutOptions.Center };
            // Each call creates a new button wired to the same handler, so the normal layout and
            // the failure layout both close the popup.
            cancelButton.Clicked += CancelButton_Clicked;
            cancelButton.TextColor = Color.White;
            cancelButton.BackgroundColor = Color.FromHex("#3C8131");
            return cancelButton;
        }

        private Grid prepareReviewLayout(ProductReviewModel review)
        {
            Grid grid = new Grid();
            // One star-width column and five auto-height rows hold the byline, title, text, rating
            // and divider, placed below by row index.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });




            CustomLabel customerNameLabel = new CustomLabel() { TextColor = Color.Black };
            customerNameLabel.Text = strings.get("by") + " " + review.CustomerName + " ...." + strings.get("on") + " " + review.WrittenOnStr;
            customerNameLabel.TextColor = Color.Black;
            customerNameLabel.FontSize = 16;
            // Children.Add(view, left, right, top, bottom) uses exclusive right and bottom edges,
            // so 0, 1, 0, 1 places the view in column 0, row 0.
            grid.Children.Add(customerNameLabel, 0, 1, 0, 1);


            CustomLabelBold titleLabel = new CustomLabelBold() { TextColor = Color.Black };
            titleLabel.Text = review.Title;
            titleLabel.FontSize = 14;
            titleLabel.FontAttributes = FontAttributes.Bold;
            grid.Children.Add(titleLabel, 0, 1, 1, 2);

            CustomLabel commentLabel = new CustomLabel() { TextColor = Color.Black };
            commentLabel.Text = review.ReviewText;
            commentLabel.FontSize = 14;
            grid.Children.Add(commentLabel, 0, 1, 2, 3);

            RatingBar rating = new RatingBar();
            rating.FillColor = Color.FromHex("#faa21b");
            rating.MaxRating = 5;
            rating.HeightRequest = 20;
            // Android keeps the control's default star images at a width of 100; other platforms
            // get bundled star images, a width of 130, and an animation shifting the bar 12 units
            // left over 5000 ms.
            if (Device.RuntimePlatform == Device.Android)
            {
                rating.WidthRequest = 100;
            }
            else
            {
                rating.WidthRequest = 130;
                rating.Image = "star_outline_big.png";
                rating.FilledImage = "star_big.png";
                rating.TranslateTo(-12, 0, 5000);

            }
            rating.HorizontalOptions = LayoutOptions.Start;
            rating.VerticalOptions = LayoutOptions.Center;
            rating.Rating = review.Rating;
            // Disabling the bar makes it display the review's score while ignoring taps, so the
            // rating cannot be changed from here.
            rating.IsEnabled = false;
            grid.Children.Add(rating, 0, 1, 3, 4);

            // A 1-high light grey BoxView in the last row separates consecutive reviews.
            grid.Children.Add(new BoxView { HeightRequest = 1, BackgroundColor = Color.LightGray }, 0, 1, 4, 5);

            return grid;
        }

        private void CancelButton_Clicked(object sender, EventArgs e)
        {
            // Pops the topmost popup from the Rg.Plugins popup stack, which is this page while it
            // is showing.
            Navigation.PopPopupAsync();
        }
    }
}
