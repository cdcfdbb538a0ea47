/*
 * Builds the shell's two flyout menu rows, favorites and all products, in code rather than XAML.
 * Each template property creates a fresh DataTemplate on every read. That template's factory calls
 * CreateMenuRow with a translation key and a click handler. CreateMenuRow stacks a tappable
 * label-and-arrow line over a thin gray separator, and resolves both the label text and the arrow
 * image through Translate.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.Helper;
using WelveTia.Views;

namespace WelveTia
{
    public partial class AppShell : Shell
    {
        private DataTemplate FavoritesItemTemplate =>
            new DataTemplate(() => CreateMenuRow("MyFavorites", WishlistitemClicked));

        private DataTemplate ProductsItemTemplate =>
            new DataTemplate(() => CreateMenuRow("AllProducts", ProductsClicked));

        /// <summary>
        /// Runs the translate markup extension from code, as XAML would, but with no service
        /// provider, so callers get a plain object they must cast.
        /// </summary>
        private static object Translate(string key)
        {
            return ((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null);
        }

        private static View CreateMenuRow(string textKey, EventHandler tapped)
        {
            var row = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 50d,
                BackgroundColor = Color.White,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            var content = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 35d,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.EndAndExpand,
                Margin = new Thickness(15d, 0d, 10d, 0d)
            };

            // Only the inner horizontal layout carries the tap, so touches on the separator or the
            // outer padding do not fire the handler.
            var tap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            tap.Tapped += tapped;
            content.GestureRecognizers.Add(tap);

            // The label's text is null if the translation is not a string.
            var label = new Label
            {
                Text = Translate(textKey) as string,
                TextColor = Color.Black,
                FontSize = 18d,
                VerticalTextAlignment = TextAlignment.End,
                VerticalOptions = LayoutOptions.EndAndExpand,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            content.Children.Add(label);

            // The arrow key may resolve to an ImageSource or a string, and a string goes through
            // ImageSource's implicit conversion from string.
            var arrowSource = Translate("arrowrightblack");
            var arrow = new Image
            {
                HeightRequest = 15d,
                WidthRequest = 15d,
                Source = arrowSource as ImageSource ?? (ImageSource)(arrowSource as string),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.EndAndExpand
            };
            content.Children.Add(arrow);

            row.Children.Add(content);

            // A half-point, half-opacity gray line under each row marks where one row ends and the
            // next begins.
            var separator = new BoxView
            {
                Color = Color.Gray,
                HeightRequest = 0.5,
                Opacity = 0.5,
                Margin = new Thickness(0d, 5d, 0d, 0d)
            };
            row.Children.Add(separator);

            return row;
        }
    }
}
