/*
 * Builds the Shell template for a "Home" menu entry: a white 50-unit-high container stacking a
 * tappable horizontal row above a thin gray divider. The row holds a label and an arrow image
 * whose text and source come from TranslateExtension, and tapping the row calls HomeClicked.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.Helper;

namespace WelveTia
{
    public partial class AppShell : Shell
    {
        private DataTemplate CreateHomeItemTemplate()
        {
            // The factory lambda runs each time the template is instantiated, so each item gets
            // its own views, gesture recognizer and HomeClicked subscription instead of sharing
            // them.
            return new DataTemplate(() =>
            {
                var homeTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
                homeTap.Tapped += HomeClicked;

                var homeLabel = new Label
                {
                    Text = (string)((IMarkupExtension)new TranslateExtension { Text = "Home" }).ProvideValue(null),
                    TextColor = Color.Black,
                    FontSize = 18d,
                    VerticalTextAlignment = TextAlignment.End,
                    VerticalOptions = LayoutOptions.EndAndExpand,
                    HorizontalOptions = LayoutOptions.StartAndExpand
                };

                // The source is the string that TranslateExtension returns, which Xamarin.Forms
                // converts to an ImageSource through its implicit string conversion.
                var arrowImage = new Image
                {
                    HeightRequest = 15d,
                    WidthRequest = 15d,
                    Source = (ImageSource)(string)((IMarkupExtension)new TranslateExtension { Text = "arrowrightblack" }).ProvideValue(null),
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.EndAndExpand
                };

                var row = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 35d,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.EndAndExpand,
                    Margin = new Thickness(15d, 0d, 10d, 0d)
                };
                // The recognizer is attached to the row rather than to the label, so taps on
                // either the label or the arrow raise HomeClicked, while taps on the divider do
                // not.
                row.GestureRecognizers.Add(homeTap);
                row.Children.Add(homeLabel);
                row.Children.Add(arrowImage);

                var separator = new BoxView
                {
                    Color = Color.Gray,
                    HeightRequest = 0.5,
                    Opacity = 0.5,
                    Margin = new Thickness(0d, 5d, 0d, 0d)
                };

                var container = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HeightRequest = 50d,
                    BackgroundColor = Color.White,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                // A vertical StackLayout stacks its children in the order they are added, so the
                // row must be added before the separator to sit above it.
                container.Children.Add(row);
                container.Children.Add(separator);

                return container;
            });
        }
    }
}
