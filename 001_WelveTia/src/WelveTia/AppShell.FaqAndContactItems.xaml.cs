/*
 * Builds the FAQ and contact rows of the shell menu in code. Both rows come from a single builder
 * that takes a translation key for the label and the handler to run on a tap, so they share one
 * layout: a white block 50 units high holding a horizontal row of label and arrow, above a thin
 * grey separator. Both the label text and the arrow's image source are looked up through
 * Translate. Changing the builder changes both rows.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.Helper;
using WelveTia.ViewModels;
using WelveTia.Views;

namespace WelveTia
{
    public partial class AppShell : Xamarin.Forms.Shell
    {
        // Menu row for the FAQ entry.
        private object LoadFaqItemTemplate()
        {
            return CreateMenuItemView("faq", faqClicked);
        }

        // Menu row for the contact entry.
        private object LoadContactItemTemplate()
        {
            return CreateMenuItemView("ContactUS", ContactClicked);
        }

        /// <summary>
        /// Returns the outer vertical layout. The tap recognizer is attached only to the inner row,
        /// so a tap on the separator does not run the handler.
        /// </summary>
        private View CreateMenuItemView(string textKey, EventHandler tapped)
        {
            var tapGesture = new TapGestureRecognizer
            {
                NumberOfTapsRequired = 1
            };
            // Each call creates its own recognizer, so the handler is attached to this row alone.
            tapGesture.Tapped += tapped;

            var titleLabel = new Label
            {
                Text = (string)Translate(textKey),
                TextColor = Color.Black,
                FontSize = 18d,
                VerticalTextAlignment = TextAlignment.End,
                VerticalOptions = LayoutOptions.EndAndExpand,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };

            var arrowImage = new Image
            {
                HeightRequest = 15d,
                WidthRequest = 15d,
                Source = (ImageSource)(string)Translate("arrowrightblack"),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.EndAndExpand
            };

            var rowLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 35d,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.EndAndExpand,
                Margin = new Thickness(15d, 0d, 10d, 0d)
            };
            // Because the recognizer sits on the row, taps on either the label or the arrow run
            // the handler.
            rowLayout.GestureRecognizers.Add(tapGesture);
            rowLayout.Children.Add(titleLabel);
            rowLayout.Children.Add(arrowImage);

            // A half-unit-high grey line at half opacity, placed 5 units below the row, separates
            // the menu entries.
            var separator = new BoxView
            {
                Color = Color.Gray,
                HeightRequest = 0.5,
                Opacity = 0.5,
                Margin = new Thickness(0d, 5d, 0d, 0d)
            };

            var itemLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 50d,
                BackgroundColor = Color.White,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            itemLayout.Children.Add(rowLayout);
            itemLayout.Children.Add(separator);

            return itemLayout;
        }
    }
}
