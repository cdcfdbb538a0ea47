// Stands in for Messier16.Forms.Controls.RatingBar (Rating, MaxRating, Image, FilledImage, FillColor): a row of
// MaxRating stars (buttons named "star1".."starN"); tapping star n sets Rating to n unless the bar is disabled.
using Xamarin.Forms;

namespace Messier16.Forms.Controls
{
    public class RatingBar : ContentView
    {
        public static readonly BindableProperty RatingProperty =
            BindableProperty.Create(nameof(Rating), typeof(int), typeof(RatingBar), 0, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((RatingBar)b).ShowStars());

        public static readonly BindableProperty MaxRatingProperty =
            BindableProperty.Create(nameof(MaxRating), typeof(int), typeof(RatingBar), 5,
                propertyChanged: (b, o, n) => ((RatingBar)b).ShowStars());

        public static readonly BindableProperty ImageProperty =
            BindableProperty.Create(nameof(Image), typeof(ImageSource), typeof(RatingBar), null);

        public static readonly BindableProperty FilledImageProperty =
            BindableProperty.Create(nameof(FilledImage), typeof(ImageSource), typeof(RatingBar), null);

        public static readonly BindableProperty FillColorProperty =
            BindableProperty.Create(nameof(FillColor), typeof(Color), typeof(RatingBar), Color.Default);

        readonly StackLayout stars = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 0 };

        public RatingBar()
        {
            Content = stars;
            ShowStars();
        }

        public int Rating
        {
            get => (int)GetValue(RatingProperty);
            set => SetValue(RatingProperty, value);
        }

        public int MaxRating
        {
            get => (int)GetValue(MaxRatingProperty);
            set => SetValue(MaxRatingProperty, value);
        }

        public ImageSource Image
        {
            get => (ImageSource)GetValue(ImageProperty);
            set => SetValue(ImageProperty, value);
        }

        public ImageSource FilledImage
        {
            get => (ImageSource)GetValue(FilledImageProperty);
            set => SetValue(FilledImageProperty, value);
        }

        public Color FillColor
        {
            get => (Color)GetValue(FillColorProperty);
            set => SetValue(FillColorProperty, value);
        }

        /// <summary>
        /// Stars are text glyphs, so Image, FilledImage and FillColor are stored but never shown,
        /// unlike the real RatingBar, which draws each star from those images.
        /// </summary>
        void ShowStars()
        {
            stars.Children.Clear();
            for (int i = 1; i <= MaxRating; i++)
            {
                int value = i;
                var star = new Button { Text = i <= Rating ? "★" : "☆", StyleId = "star" + i, AutomationId = "star" + i };
                star.Clicked += (s, e) => { if (IsEnabled) Rating = value; };
                stars.Children.Add(star);
            }
        }
    }
}
