/*
 * Shows a popup form where the user enters a review title, review text and a star rating for one
 * product, then sends them through WebApiServices.addReview. The caller passes in a
 * TaskCompletionSource and awaits it: it is set to true after a successful submission and to false
 * on cancel, and the popup is closed in both cases. Validation and the web call run inside
 * Task.Run, and every alert, toast and navigation step is posted back with
 * Device.BeginInvokeOnMainThread.
 */
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using WelveTia.Helper;

namespace WelveTia.Views {
    class AddReviewPopupPage : PopupPage {
        string productId;
        Entry reviewTitleEntry;
        Editor reviewText;
        Messier16.Forms.Controls.RatingBar ratingBar;
        /// <summary>
        /// Shared with the caller, which learns the outcome from it; both handlers use
        /// TrySetResult, so a later completion attempt is ignored instead of throwing.
        /// </summary>
        TaskCompletionSource<bool> reviewAddingCompletionTask;
        /// <summary>
        /// Builds the whole layout here: a white StackLayout inside a ScrollView, holding the title
        /// entry, text editor, rating row and button row in that order.
        /// </summary>
        public AddReviewPopupPage(TaskCompletionSource<bool> reviewAddingCompletionTask, string productId) {
            this.productId = productId;
            this.reviewAddingCompletionTask = reviewAddingCompletionTask;
            Padding = 30;
            StackLayout stackLayout = new StackLayout() {
                Padding = 15,
                BackgroundColor = Color.White
            };
            ScrollView scrollView = new ScrollView() {
                Content = stackLayout
            };

            CustomLabel titleLabel = new CustomLabel() { Text = strings.get("reviewstitle") + ": ", TextColor = Color.Black };
            reviewTitleEntry = new Entry();
            CustomLabel textLabel = new CustomLabel() { Text = strings.get("reviewtext") + ": ", TextColor = Color.Black };
            reviewText = new Editor() { HeightRequest = 100, BackgroundColor = Color.White };
            StackLayout stackEditor = new StackLayout() { BackgroundColor = Color.LightGray, Padding = 1 };
            stackEditor.Children.Add(reviewText);

            CustomLabel ratingLabel = new CustomLabel() { Text = strings.get("rating") + ": ", TextColor = Color.Black };
            ratingBar = new Messier16.Forms.Controls.RatingBar() { Margin = 0 };
            ratingBar.FillColor = Color.FromHex("#f0ad4e");
            ratingBar.MaxRating = 5;
            ratingBar.HeightRequest = 20;
            // Android gets a 100-wide bar with the control's default images; every other platform
            // gets a 140-wide bar with the big star images.
            if (Device.RuntimePlatform == Device.Android) {
                ratingBar.WidthRequest = 100;
            } else {
                ratingBar.WidthRequest = 140;
                ratingBar.Image = "star_outline_big.png";
                ratingBar.FilledImage = "star_big.png";
            }
            ratingBar.HorizontalOptions = LayoutOptions.Start;
            ratingBar.VerticalOptions = LayoutOptions.Center;
            StackLayout stackLayoutRating = new StackLayout() { Orientation = StackOrientation.Horizontal };
            stackLayoutRating.Children.Add(ratingLabel);
            stackLayoutRating.Children.Add(ratingBar);

            // Cancel sits at the end of its half and Submit uses EndAndExpand, so together they
            // stay grouped in the centred button row.
            Button cancelButton = new BorderButton() { Text = strings.get("cancell"), VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.End };
            cancelButton.Clicked += CancelButton_Clicked;
            cancelButton.CornerRadius = 5;
            cancelButton.TextColor = Color.White;
            cancelButton.WidthRequest = 90;
            cancelButton.BackgroundColor = Color.FromHex("#3C8131");
            cancelButton.BorderColor = Color.Transparent;

            Button submitButton = new BorderButton() { Text = strings.get("submit"), TextColor = Color.White, BackgroundColor = Color.FromHex("#3C8131"), BorderColor = Color.Transparent, VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.EndAndExpand };
            submitButton.CornerRadius = 5;
            submitButton.WidthRequest = 90;
            submitButton.Clicked += SubmitReviewButton_Clicked;
            StackLayout stackLayoutButton = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.EndAndExpand, Margin = 10 };
            stackLayoutButton.Children.Add(cancelButton);
            stackLayoutButton.Children.Add(submitButton);

            stackLayout.Children.Add(titleLabel);
            stackLayout.Children.Add(reviewTitleEntry);
            stackLayout.Children.Add(textLabel);
            // On iOS the editor is wrapped in a light gray stack with padding 1, which draws a
            // thin frame around it; other platforms add the editor directly.
            if (Device.RuntimePlatform == Device.iOS) stackLayout.Children.Add(stackEditor);
            else stackLayout.Children.Add(reviewText);
            stackLayout.Children.Add(stackLayoutRating);
            stackLayout.Children.Add(stackLayoutButton);

            Content = scrollView;
        }

        async void SubmitReviewButton_Clicked(object sender, EventArgs e) {
            Task.Run(() => {
                // All three inputs are required; a rating of 0 means no star was selected, so it
                // also triggers the fill-all-info alert.
                if (string.IsNullOrEmpty(reviewTitleEntry.Text) || string.IsNullOrEmpty(reviewText.Text) || ratingBar.Rating == 0) {
                    Device.BeginInvokeOnMainThread(() => {
                        DisplayAlert("", strings.get("fillallinfo"), strings.get("Ok"));
                    });
                } else {
                    // This call runs on the background task; the returned string is compared with
                    // the empty string, and that case counts as success.
                    var result = WebApiServices.addReview(productId, reviewTitleEntry.Text, reviewText.Text, ratingBar.Rating);
                    // On success the caller's task is completed with true before the popup is
                    // popped from the Shell navigation stack.
                    if (result == "") {
                        Device.BeginInvokeOnMainThread(() => {
                            reviewAddingCompletionTask.TrySetResult(true);
                            Shell.Current.Navigation.PopPopupAsync();
                        });
                    } else {
                        // Any other returned string is shown as an error toast and the popup stays
                        // open, so the user can edit and submit again.
                        Device.BeginInvokeOnMainThread(() => {
                            WelveTia.Helper.Toast.ShowError(result);
                        });
                    }
                }
            });
        }

        /// <summary>
        /// Reports false to the waiting caller first, then closes the popup.
        /// </summary>
        void CancelButton_Clicked(object sender, EventArgs e) {
            reviewAddingCompletionTask.TrySetResult(false);
            Navigation.PopPopupAsync();
        }
    }
}
