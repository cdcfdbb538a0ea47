/*
 * Builds the shell's support menu entry in code as a DataTemplate. The template is a white item 50
 * units high. It holds a horizontal row with a translated label and a right-arrow image, then a
 * faint gray divider. Tapping the row runs MenuItem_chat.
 */
using System;
using Xamarin.Forms;
using WelveTia.Helper;
using WelveTia.Models;
using WelveTia.ViewModels;
using WelveTia.Views;

namespace WelveTia
{
    public partial class AppShell : Xamarin.Forms.Shell
    {
        private DataTemplate CreateSupportItemTemplate()
        {
            // The factory lambda runs each time the template is instantiated, so every item gets
            // its own views and its own tap recognizer.
            return new DataTemplate(() =>
            {
                var itemLayout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HeightRequest = 50,
                    BackgroundColor = Color.White,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };

                var rowLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 35,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.EndAndExpand,
                    Margin = new Thickness(15, 0, 10, 0)
                };

                // The recognizer is attached to the row only, so taps on the divider below it do
                // not trigger the handler.
                var tap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
                tap.Tapped += MenuItem_chat;
                rowLayout.GestureRecognizers.Add(tap);

                var supportLabel = new Label
                {
                    Text = (string)new TranslateExtension { Text = "support" }.ProvideValue(null),
                    TextColor = Color.Black,
                    FontSize = 18,
                    VerticalTextAlignment = TextAlignment.End,
                    VerticalOptions = LayoutOptions.EndAndExpand,
                    HorizontalOptions = LayoutOptions.StartAndExpand
                };
                rowLayout.Children.Add(supportLabel);

                var arrowImage = new Image
                {
                    HeightRequest = 15,
                    WidthRequest = 15,
                    Source = (ImageSource)(string)new TranslateExtension { Text = "arrowrightblack" }.ProvideValue(null),
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.EndAndExpand
                };
                rowLayout.Children.Add(arrowImage);

                itemLayout.Children.Add(rowLayout);

                var divider = new BoxView
                {
                    Color = Color.Gray,
                    HeightRequest = 0.5,
                    Opacity = 0.5,
                    Margin = new Thickness(0, 5, 0, 0)
                };
                itemLayout.Children.Add(divider);

                return itemLayout;
            });
        }
    }
}
