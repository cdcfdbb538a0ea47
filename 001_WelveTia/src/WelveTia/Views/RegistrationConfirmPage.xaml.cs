/*
 * Builds a four-digit confirmation-code screen entirely in code, then starts a two-minute expiry
 * countdown as soon as it is constructed. The view model receives the registration model and is
 * the page's binding context. Tapping the login button joins the four digit entries into the view
 * model's NewConfirmCode and runs RegistrationConfirmCommand. Tapping the resend label runs
 * LoginCodeCommand1 and restarts the countdown. The isCountingDown flag is shared by both
 * countdown methods, so only one countdown loop runs at a time, and a resend tap during a running
 * countdown is ignored.
 */
using FFImageLoading.Forms;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.Helper;
using WelveTia.ViewModels;

namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegistrationConfirmPage : ContentPage
    {
        /// <summary>
        /// Created in the constructor and also set as BindingContext, so bindings and the event
        /// handlers below work on the same instance.
        /// </summary>
        RegisterViewModel viewModel;
        /// <summary>
        /// Holds the four single-digit entries in display order; the focus-advancing handlers use
        /// an entry's index here to find the next one.
        /// </summary>
        private Entry[] digitEntries;
        StackLayout digitsStackLayout;

        BorderButton OrderButton;
        Label countdownLabel;
        ActivityIndicator activityIndicator;
        /// <summary>
        /// Set to two minutes each time a countdown starts; the end time is derived from it once
        /// and not recomputed during the loop.
        /// </summary>
        TimeSpan countdownTime;
        /// <summary>
        /// Guards both countdown methods so a second call returns at once instead of starting a
        /// parallel loop that would write to the same label.
        /// </summary>
        bool isCountingDown = false;

        CustomLabelBold ConfirmLabe2, ConfirmLabel5;
        public RegistrationConfirmPage(Grand.Plugin.Misc.Mobile.Models.RegisterMobileUser model)
        {
            InitializeComponent();
            BindingContext = viewModel = new RegisterViewModel();
            // The text is composed once here, and MessageText below copies it as a plain string,
            // so later changes to messageusername do not update the label.
            viewModel.messageusername = WelveTia.Helper.strings.get("wesendSMSforphonenumber") + " " + model.Username;

            viewModel.RegisterMobileUser = model;
            viewModel.UserName = model.Username;

            activityIndicator = new ActivityIndicator
            {
                Color = Color.Red,
                IsRunning = false,
                IsVisible = false,
            };
            var Button = new StackLayout();

            Button.Margin = new Thickness(10, 0, 10, 0);

            var digitsFrame = new Frame
            {
                HorizontalOptions = LayoutOptions.Center,
                CornerRadius = 10f,
                BorderColor = Color.FromHex("#389546"),
                BackgroundColor = Color.White,
                Padding = 0,
            };
            digitsStackLayout = new StackLayout()
            {
                FlowDirection = FlowDirection.LeftToRight,
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Center, // Center horizontally within its parent
            };

            // Exactly four entries are created, and the code read by Button_Clicked is their texts
            // joined in this order.
            digitEntries = new Entry[4];
            for (int i = 0; i < 4; i++)
            {
                var digitframe = new Frame
                {
                    HorizontalOptions = LayoutOptions.Center,
                    CornerRadius = 10f,
                    BorderColor = Color.FromHex("#389546"),
                    BackgroundColor = Color.White,
                    Padding = 0,
                };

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
                // Completed has two handlers: this lambda, which only moves focus forward, and
                // DigitEntryOnCompleted, which also skips empty entries and unfocuses the current
                // one.
                digitEntry.Completed += (sender, e) =>
                {
                    Entry entry = (Entry)sender;
                    int index = Array.IndexOf(digitEntries, entry);
                    // The last entry is index 3, and 3 < 3 is false, so completing the final digit
                    // moves focus nowhere.
                    if (index < digitEntries.Length - 1)
                    {
                        digitEntries[index + 1].Focus();
                    }
                };
                digitEntry.TextChanged += DigitEntryOnTextChanged;
                digitEntry.Completed += DigitEntryOnCompleted;
                digitEntries[i] = digitEntry;

                digitframe.Content = digitEntry;
                digitsStackLayout.Children.Add(digitframe);


            }

            var Backlabelstack = new StackLayout
            {

                HeightRequest = 60,
                Padding = 0,
                Margin = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
            };
            // The back icon's source is a string fetched by key from strings.get, cached for 30
            // days, and not retried if loading fails.
            var Image = new CachedImage
            {
                CacheDuration = TimeSpan.FromDays(30),
                Margin = new Thickness(10, 10, 10, 0),
                WidthRequest = 25,
                HeightRequest = 25,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                RetryCount = 0,
                Source = strings.get("backSearch")
            };
            var TapGestureBack = new TapGestureRecognizer();
            TapGestureBack.Tapped += TapGestureRecognizer_Back_Tapped;
            Image.GestureRecognizers.Add(TapGestureBack);
            Backlabelstack.Children.Add(Image);

            var HeaderText = new CustomLabelBold()
            {
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Start,
                TextColor = Color.Black,
                FontSize = 20,
                Margin = new Thickness(20, 10, 20, 0),
                Text = strings.get("Confirmphonenumber1"),
            };
            var MessageText = new CustomLabelBold()
            {
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Start,
                TextColor = Color.Gray,
                FontSize = 15,
                Margin = new Thickness(20, 0, 20, 0),
                Text = viewModel.messageusername,
            };
            var Texttimercountdown = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 4,
                Margin = 10,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
            };

            ConfirmLabe2 = new CustomLabelBold()
            {

                TextColor = Color.Black,
                VerticalOptions = LayoutOptions.Start,
                FontSize = 14,
                Text = strings.get("Itexpiresin"),
            };
            // Shows the remaining time as mm:ss while counting down and a message from strings.get
            // once the code expires.
            countdownLabel = new Label { FontSize = 14, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center, TextColor = Color.FromHex("#714694") };

            Texttimercountdown.Children.Add(ConfirmLabe2);
            Texttimercountdown.Children.Add(countdownLabel);

            var Textresendcode = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 4,
                Margin = new Thickness(20, 20, 20, 0),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
            };

            var Labelsendcode = new CustomLabelBold()
            {
                TextColor = Color.Gray,
                VerticalOptions = LayoutOptions.Start,
                FontSize = 14,
                Text = strings.get("Nomessagewasreceived"),

            };
            ConfirmLabel5 = new CustomLabelBold()
            {
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.Gray,
                VerticalOptions = LayoutOptions.Start,
                FontSize = 14,
                Text = strings.get("Resend"),

            };
            var TapGestureLoginCodeLabel = new TapGestureRecognizer();
            // The resend label is wired to the countdown method that also requests a new code; the
            // constructor uses the variant that only counts down.
            TapGestureLoginCodeLabel.Tapped += StartButtonClicked;
            ConfirmLabel5.GestureRecognizers.Add(TapGestureLoginCodeLabel);
            Textresendcode.Children.Add(Labelsendcode);
            Textresendcode.Children.Add(ConfirmLabel5);

            OrderButton = new BorderButton
            {
                VerticalOptions = LayoutOptions.Start,
                Text = strings.get("Login"),
            };
            OrderButton.Clicked += Button_Clicked;
            OrderButton.WidthRequest = 150;
            OrderButton.HeightRequest = 45;
            OrderButton.Margin = new Thickness(20, 10, 20, 10);
            OrderButton.BackgroundColor = Color.FromHex("#714694");
            OrderButton.HeightRequest = 60;
            OrderButton.TextColor = Color.White;
            OrderButton.HorizontalOptions = LayoutOptions.FillAndExpand;
            OrderButton.Margin = Device.RuntimePlatform == Device.iOS ? new Thickness(20, 20, 20, 20) : new Thickness(20, 20, 20, 20);
            OrderButton.CornerRadius = 10;

            Button.Children.Add(Backlabelstack);
            Button.Children.Add(HeaderText);
            Button.Children.Add(MessageText);
            Button.Children.Add(digitsStackLayout);
            Button.Children.Add(Texttimercountdown);
            Button.Children.Add(Textresendcode);
            Button.Children.Add(OrderButton);

            // Must run after OrderButton, ConfirmLabe2, countdownLabel and ConfirmLabel5 are
            // created, because the countdown touches them immediately. It runs synchronously up to
            // its first await, so the first mm:ss value is already set before Content is assigned.
            StartButtonClicked1();
            Content = Button;


        }



        void Button_Clicked(object sender, EventArgs e)
        {

            // Reset first so that repeated taps rebuild the code instead of appending to the
            // previous attempt.
            viewModel.RegisterModel.NewConfirmCode = string.Empty;
            foreach (var entry in digitEntries)
            {

                // An empty entry adds nothing to the result, so blanks shorten the code rather
                // than leaving gaps. For example, "1", empty, "3", "4" gives "134".
                viewModel.RegisterModel.NewConfirmCode += entry.Text;

            }

            viewModel.RegistrationConfirmCommand.Execute(true);
        }
        async void TapGestureRecognizer_Back_Tapped(object sender, EventArgs e)
        {
            // Navigates through Shell using the route name "LoginPage".
            await Shell.Current.GoToAsync("LoginPage");
        }



        /// <summary>
        /// Counts down the first code's validity without requesting a code; otherwise it mirrors
        /// StartButtonClicked.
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
            // While counting, the login button is enabled and purple; after expiry it is disabled
            // with a pale background.
            OrderButton.IsEnabled = true;
            ConfirmLabe2.IsVisible = true;
            OrderButton.BackgroundColor = Color.FromHex("#714694");
            countdownTime = TimeSpan.FromMinutes(2);
            // The end time is fixed from the wall clock once, so the display stays accurate even
            // if Task.Delay runs late.
            DateTime endTime = DateTime.Now.Add(countdownTime);

            while (endTime > DateTime.Now)
            {
                TimeSpan remainingTime = endTime - DateTime.Now;
                // The custom TimeSpan format prints only the minutes and seconds components and
                // drops fractions. For example, 119.4 seconds left shows "01:59".
                countdownLabel.Text = remainingTime.ToString(@"mm\:ss");
                // The await returns control to the UI thread between ticks, so the page stays
                // responsive and the loop ends at most about a second after expiry.
                await Task.Delay(1000);
            }

            countdownLabel.Text = strings.get("Thiscodehasexpired");
            activityIndicator.IsRunning = false;
            activityIndicator.IsVisible = false;
            OrderButton.IsEnabled = false;
            ConfirmLabe2.IsVisible = false;
            // The resend label is gray while a code is valid and turns purple after expiry.
            ConfirmLabel5.TextColor = Color.FromHex("#714694");
            OrderButton.BorderColor = Color.Transparent;
            OrderButton.BackgroundColor = Color.FromHex("#F7EEFF");
            // Cleared only after the expired state is applied, so a resend tap becomes effective
            // from this point.
            isCountingDown = false;

        }
        /// <summary>
        /// Returns before requesting anything if a countdown is running, so LoginCodeCommand1 runs
        /// at most once per countdown.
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
            // The command is started, and the countdown starts right away without waiting for it
            // to finish.
            viewModel.LoginCodeCommand1.Execute(true);
            ConfirmLabel5.TextColor = Color.Gray;
            countdownTime = TimeSpan.FromMinutes(2);
            DateTime endTime = DateTime.Now.Add(countdownTime);

            while (endTime > DateTime.Now)
            {
                TimeSpan remainingTime = endTime - DateTime.Now;
                countdownLabel.Text = remainingTime.ToString(@"mm\:ss");
                await Task.Delay(1000);
            }

            countdownLabel.Text = strings.get("Thiscodehasexpired");
            activityIndicator.IsRunning = false;
            activityIndicator.IsVisible = false;
            OrderButton.IsEnabled = false;
            ConfirmLabel5.TextColor = Color.FromHex("#714694");
            OrderButton.BorderColor = Color.Transparent;
            OrderButton.BackgroundColor = Color.FromHex("#F7EEFF");
            ConfirmLabe2.IsVisible = false;

            isCountingDown = false;

        }
        /// <summary>
        /// Moves focus forward once an entry holds one character; MaxLength is 1, so that happens
        /// after each typed digit. Clearing an entry returns early and does not move focus back.
        /// </summary>
        private void DigitEntryOnTextChanged(object sender, TextChangedEventArgs e)
        {
            var entry = (Entry)sender;
            if (string.IsNullOrEmpty(entry.Text))
            {
                return;
            }

            // A length check instead of a non-empty check keeps the handler tied to a single typed
            // character.
            if (entry.Text.Length == 1)
            {
                int index = Array.IndexOf(digitEntries, entry);
                if (index < digitEntries.Length - 1)
                {
                    digitEntries[index + 1].Focus();
                }
            }
        }
        /// <summary>
        /// Ignores Completed on an empty entry so the user stays on the missing digit; otherwise it
        /// unfocuses this entry before focusing the next one.
        /// </summary>
        private void DigitEntryOnCompleted(object sender, EventArgs e)
        {
            var entry = (Entry)sender;
            if (string.IsNullOrEmpty(entry.Text))
            {
                return;
            }
            // Unfocus comes before the index check, so on the last entry the keyboard focus is
            // simply released.
            entry.Unfocus();
            int index = Array.IndexOf(digitEntries, entry);
            if (index < digitEntries.Length - 1)
            {
                digitEntries[index + 1].Focus();
            }
        }
    }
}
