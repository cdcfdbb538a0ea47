/*
 * Builds a phone-code confirmation page entirely in code: four one-character numeric entries, a
 * two-minute countdown, a resend link and a login button, all stacked in one StackLayout. The
 * constructor loads a LoginViewModel from the given user, creates the controls, wires their
 * handlers and starts the first countdown before it sets the page content. Entering a digit or
 * completing an entry moves focus to the next entry. The login button joins the entries into the
 * view model's Code and runs LoginCommand. Both countdown methods share the isCountingDown flag,
 * so a new countdown cannot start while one is running; when time runs out, login is disabled and
 * the resend link is highlighted.
 */
using System;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Grand.Plugin.Misc.Mobile.Models;
using WelveTia.Helper;
using WelveTia.ViewModels;
using System.Threading.Tasks;

namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginConfirmPage : ContentPage
    {
        /// <summary>
        /// Serves as the page's BindingContext and also receives the code that is assembled from
        /// the entries.
        /// </summary>
        LoginViewModel viewModel;
        
        /// <summary>
        /// Kept in left-to-right order, because the focus handlers use Array.IndexOf on this array
        /// to find the entry that follows the sender.
        /// </summary>
        private Entry[] digitEntries;
        private Frame[]  digitFrame;
        private StackLayout digitsStackLayout;
        BorderButton OrderButton;
        private ActivityIndicator activityIndicator;
        private Label countdownLabel;
        
        /// <summary>
        /// Starts at two minutes and is set back to two minutes at the start of each countdown, so
        /// the value it held before does not matter.
        /// </summary>
        private TimeSpan countdownTime = TimeSpan.FromMinutes(2);
        /// <summary>
        /// Shared by both countdown methods and set back to false only after a countdown loop ends,
        /// so resend taps during a running countdown do nothing.
        /// </summary>
        private bool isCountingDown;
        /// <summary>
        /// Kept as fields so the countdown methods can hide the "expires in" caption and recolor
        /// the resend label after the layout is built.
        /// </summary>
        CustomLabelBold ConfirmLabe2, ConfirmLabel5;
        public LoginConfirmPage(MobileUser model)
        {
            InitializeComponent();

            BindingContext = viewModel = new LoginViewModel();
            // Must be set before the layout is built, because the gray label below copies this
            // string once into its Text instead of binding to it.
            viewModel.messageusername=strings.get("wesendSMSforphonenumber")+" "+ model.Username;
            viewModel.UserName = model.Username;
            viewModel.UserModelUser = model;
            activityIndicator = new ActivityIndicator
            {

                Color = Color.Red,
                IsRunning = false,
                IsVisible = false
            };
            // The forced LeftToRight direction keeps the on-screen order of the boxes the same as
            // the array order, which the focus-advance logic depends on.
            digitsStackLayout = new StackLayout
            {
                FlowDirection=FlowDirection.LeftToRight,
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Center
            };
            // The count sets both the array size and the number of boxes, so the submitted code
            // has at most four characters.
            int digitCount = 4;
            digitEntries = new Entry[digitCount];
            for (int i = 0; i < digitCount; i++)
            {
                var digitFrameItem = new Frame
                {
                    HorizontalOptions = LayoutOptions.Center,
                    CornerRadius = 10,
                    BorderColor = Color.FromHex("#389546"),
                    BackgroundColor = Color.White,
                    Padding = 0
                };
                // The numeric keyboard and MaxLength of 1 limit each box to a single character,
                // which lets the TextChanged handler treat length 1 as "box filled".
                var digitEntry = new Entry
                {
                    Placeholder = "-",
                    PlaceholderColor = Color.Gray,
                    TextColor = Color.FromHex("#389546"),
                    BackgroundColor = Color.White,
                    WidthRequest = 50,
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Entry)),
                    Keyboard = Keyboard.Numeric,
                    MaxLength = 1
                };
                // Runs together with DigitEntryOnCompleted, which is subscribed below. This lambda
                // is subscribed first, so it runs first, and it moves focus even when the entry is
                // empty.
                digitEntry.Completed += (sender, e) =>
                {
                    var current = (Entry)sender;
                    // Gives the sender's position. For example, the second box returns 1 and focus
                    // moves to index 2. The last box, at index 3, fails the check and focus stays
                    // put.
                    int index = Array.IndexOf(digitEntries, current);
                    if (index < digitEntries.Length - 1)
                    {
                        digitEntries[index + 1].Focus();
                    }
                };
                digitEntry.TextChanged += DigitEntryOnTextChanged;
                digitEntry.Completed += DigitEntryOnCompleted;
                digitEntries[i] = digitEntry;
                digitFrameItem.Content = digitEntry;
                digitsStackLayout.Children.Add(digitFrameItem);
            }
            var backTap = new TapGestureRecognizer();
            backTap.Tapped += TapGestureRecognizer_Back_Tapped;
            var resendTap = new TapGestureRecognizer();
            // The resend label uses the countdown method that also asks the view model to send the
            // code again.
            resendTap.Tapped += StartButtonClicked;
            var lblConfirm = new StackLayout
            {
                Margin= new Thickness(10, 0, 10, 0),
                Children = {
                        new StackLayout
                        {
                                // Header row that holds only the back arrow image; tapping the
                                // image runs the back handler.
                                HeightRequest = 60,
                                Padding = 0,
                                Margin = 0,
                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                VerticalOptions = LayoutOptions.Start,
                                Children =
                                {
                                    new FFImageLoading.Forms.CachedImage
                                    {
                                            // The image source comes from strings.get rather than
                                            // a fixed file name, with a thirty-day cache and no
                                            // retries.
                                            WidthRequest = 25,
                                            HeightRequest = 25,
                                            Margin = new Thickness(10, 10, 10, 0),
                                             Source = strings.get("backSearch"),
                                             CacheDuration = TimeSpan.FromDays(30),
                                            VerticalOptions = LayoutOptions.Center,
                                            HorizontalOptions = LayoutOptions.Start,
                                            RetryCount = 0,
                                            GestureRecognizers =
                                            {
                                             backTap
                                           }
                                     
                                    }
                                }
                        },
                                    new CustomLabelBold
                                    {
                                         FontAttributes = FontAttributes.Bold,
                                         VerticalOptions = LayoutOptions.Start,
                                         
                                         TextColor=Color.Black,
                                         FontSize = 20,
                                        Margin =new Thickness(20, 10, 20, 0),
                                         Text = strings.get("Confirmphonenumber1"),



                                    },
                                    
                                   new CustomLabelBold
                                    {
                                         FontAttributes = FontAttributes.Bold,
                                         VerticalOptions = LayoutOptions.Start,
                                         TextColor=Color.Gray,
     FontSize = 15,
                                        Margin =new Thickness(20, 0, 20, 0),
                                         Text = viewModel.messageusername,



                                    },
                                    digitsStackLayout,
                                     new StackLayout
                                    {
                                         HorizontalOptions = LayoutOptions.CenterAndExpand,
                                        Margin= new Thickness(10) ,
                                        Orientation = StackOrientation.Horizontal,
                                        Spacing = 4,
                                        Children = {
                                             (ConfirmLabe2 = new CustomLabelBold
                                                {
                                                     VerticalOptions = LayoutOptions.Start,
                                                      TextColor=Color.Black,
                                                     FontSize = 14,
                                                     Text = strings.get("Itexpiresin")


                                                })
                                            , (countdownLabel = new Label
                                                {
                                                     HorizontalOptions = LayoutOptions.Center,
                                                      VerticalOptions = LayoutOptions.Center,
                                            FontSize=14,
                                            TextColor = Color.FromHex("#714694")
                                                })
                                           


                                        }
                                    },
                                    
                                 new StackLayout
                                    {
                                        Margin= new Thickness(20,20,20,0) ,
                                          HorizontalOptions = LayoutOptions.CenterAndExpand,
                                        Orientation = StackOrientation.Horizontal,
                                        Spacing = 4,
                                        Children = {
                                         new CustomLabelBold
                                                {
                                                     VerticalOptions = LayoutOptions.Start,
                                                      TextColor=Color.Gray,
                                                     FontSize = 14,
                                                     Text = strings.get("Nomessagewasreceived")


                                                }
                                         ,(ConfirmLabel5 = new CustomLabelBold
                                                {
                                                FontAttributes = FontAttributes.Bold,
                                                     VerticalOptions = LayoutOptions.Start,
                                                      TextColor=Color.Gray,
                                                     FontSize = 14,
                                                     Text = strings.get("Resend")


                                                        ,
                                                        GestureRecognizers =
                                                    {

                                                     resendTap

                                                       }


                                                })

                                            }
                                    },

                         (OrderButton = new BorderButton
                                {

                                     Text =strings.get("Login"),
                                      BackgroundColor= Color.FromHex("#714694"),
                                     WidthRequest = 150,
                                       HeightRequest = 60,
                                    TextColor = Color.White,
                                    HorizontalOptions = LayoutOptions.FillAndExpand,
                                    Margin=Device.RuntimePlatform == "iOS" ? new Thickness(20, 20, 20, 20) : new Thickness(20, 20, 20, 20),
                                CornerRadius=10,
                                      VerticalOptions = LayoutOptions.Start

                                })
                }
            };
            // Wired only after the initializer, because OrderButton gets its value inside the
            // object initializer above.
            OrderButton.Clicked += Button_Clicked;
            
            // Must come after the layout is built, because it sets OrderButton and ConfirmLabe2
            // right away. As an async void it returns at its first await, so the constructor goes
            // on to set Content. Unlike a resend, this first countdown does not run
            // LoginCodeCommand1.
            StartButtonClicked1();
            this.Content = lblConfirm;
            
        }

        /// <summary>
        /// Joins the box texts in array order. Empty or null boxes add nothing, so the boxes "1",
        /// "2", empty and "4" give the code "124". The command then runs with true as its
        /// parameter.
        /// </summary>
        private void Button_Clicked(object sender, EventArgs e)
        {
            viewModel.Code = string.Empty;
            foreach (var entry in digitEntries)
            {
                viewModel.Code += entry.Text;
            }
            viewModel.LoginCommand.Execute(true);
        }
        /// <summary>
        /// Navigates through Shell routing to the "LoginPage" route.
        /// </summary>
        private async void TapGestureRecognizer_Back_Tapped(object sender, EventArgs e)
        {
            await Shell.Current.GoToAsync("LoginPage");
        }
        /// <summary>
        /// Countdown for the code that was already sent when the page opened. It puts the page in
        /// its active state, ticks once per second, then switches to the expired state.
        /// </summary>
        private async void StartButtonClicked1()
        {
            if (isCountingDown)
            {
                return;
            }

            isCountingDown = true;
            activityIndicator.IsVisible = true;
            activityIndicator.IsRunning = true;
            // Sets the login button back to enabled and purple, in case an earlier countdown left
            // it disabled and pale.
            OrderButton.IsEnabled = true;
           ConfirmLabe2.IsVisible = true;
            OrderButton.BackgroundColor = Color.FromHex("#714694");
            countdownTime = TimeSpan.FromMinutes(2);

            // Calculate the current time and the target time
            DateTime endTime = DateTime.Now.Add(countdownTime);

            // Use a while loop to keep track of the countdown
            while (endTime > DateTime.Now)
            {
                // The remaining time is worked out from the clock on each pass rather than counted
                // down by one, so a late delay does not make the display drift. For example, 119.6
                // seconds left shows as "01:59".
                TimeSpan remainingTime = endTime - DateTime.Now;
                countdownLabel.Text = remainingTime.ToString(@"mm\:ss");
                // Awaiting the delay returns control to the UI between ticks instead of blocking
                // it.
                await Task.Delay(1000);
            }

            // Countdown is complete
            countdownLabel.Text = strings.get("Thiscodehasexpired");
            // Expired state: the spinner stops, login is disabled and the caption is hidden.
            activityIndicator.IsRunning = false;
            activityIndicator.IsVisible = false;
            OrderButton.IsEnabled = false;
            ConfirmLabe2.IsVisible = false;
            // Purple marks the resend link as the action to take now; during a resend countdown it
            // is gray.
            ConfirmLabel5.TextColor= Color.FromHex("#714694");
            OrderButton.BorderColor = Color.Transparent;
            
             OrderButton.BackgroundColor = Color.FromHex("#F7EEFF");
            
            // Cleared last, so a resend tap is accepted only after the expired state has been
            // fully applied.
            isCountingDown = false;
        }
        /// <summary>
        /// Resend path: the same flow as the first countdown, but it also runs LoginCodeCommand1
        /// and grays the resend label while the countdown runs.
        /// </summary>
        private async void StartButtonClicked(object sender, EventArgs e)
        {
                if (isCountingDown)
            {
                return;
            }

            isCountingDown = true;
            activityIndicator.IsVisible = true;
            activityIndicator.IsRunning = true;
            OrderButton.IsEnabled = true;
            OrderButton.BackgroundColor = Color.FromHex("#714694");
            ConfirmLabe2.IsVisible = true;
            // Runs only when no countdown is active, because taps during a countdown return early
            // above. So each accepted tap triggers exactly one resend request.
            viewModel.LoginCodeCommand1.Execute(true);
            ConfirmLabel5.TextColor = Color.Gray;
            countdownTime = TimeSpan.FromMinutes(2);

            // Calculate the current time and the target time
            DateTime endTime = DateTime.Now.Add(countdownTime);

            // Use a while loop to keep track of the countdown
            while (endTime > DateTime.Now)
            {
                // Same clock-based tick as the first countdown; the two loops must stay in step if
                // either one changes.
                TimeSpan remainingTime = endTime - DateTime.Now;
                countdownLabel.Text = remainingTime.ToString(@"mm\:ss");
                await Task.Delay(1000);
            }

            // Countdown is complete
            countdownLabel.Text = strings.get("Thiscodehasexpired");
            activityIndicator.IsRunning = false;
            activityIndicator.IsVisible = false; 
            // Turns login off once time runs out, so a code entered after expiry cannot be
            // submitted from this button.
            OrderButton.IsEnabled = false;
            ConfirmLabel5.TextColor = Color.FromHex("#714694");
            OrderButton.BorderColor = Color.Transparent;
            
            OrderButton.BackgroundColor = Color.FromHex("#F7EEFF");
            ConfirmLabe2.IsVisible = false;
            isCountingDown = false;
        }
        /// <summary>
        /// Moves focus forward as soon as a box holds one character.
        /// </summary>
        void DigitEntryOnTextChanged(object sender, TextChangedEventArgs e)
        {
            var entry = (Entry)sender;

            // Clearing a box raises this event with empty text and returns here, so deleting a
            // digit does not move focus back.
            if (string.IsNullOrEmpty(entry.Text))
                return;

            if (entry.Text.Length == 1)
            {
                // Move focus to the next entry
                int index = Array.IndexOf(digitEntries, entry);

                // The last box has no next box, so after the fourth digit focus stays on it.
                if (index < digitEntries.Length - 1)
                {
                    digitEntries[index + 1].Focus();
                }
              
            }
        }

        /// <summary>
        /// Handles the keyboard's done action. An empty box returns early and keeps focus; a filled
        /// box gives up focus and hands it to the next box.
        /// </summary>
        void DigitEntryOnCompleted(object sender, EventArgs e)
        {
            var entry = (Entry)sender;

            if (string.IsNullOrEmpty(entry.Text))
                return;

            // Unfocusing before the next box takes focus leaves no two boxes focused at once; on
            // the last box this just dismisses focus.
            entry.Unfocus();

            // Move focus to the next entry
            int index = Array.IndexOf(digitEntries, entry);

            if (index < digitEntries.Length - 1)
            {
                digitEntries[index + 1].Focus();
            }
        }
    }
}
