/*
 * Builds in code the item templates HomePage uses for its image slider and its manufacturer list.
 * Each template property's factory creates fresh views for every item shown. Slider items send
 * taps to a command on the HomeViewModel through a binding. Manufacturer items raise a Tapped
 * handler on the page. Both kinds of item carry a hidden label bound to the item's Id.
 */
using Xamarin.Forms;
using WelveTia.ViewModels;
using Xamarin.Forms.Xaml;
using WelveTia.Helper;

namespace WelveTia.Views
{
    public partial class HomePage : ContentPage
    {
      

        /// <summary>
        /// Expression-bodied, so each read returns a new DataTemplate, and its factory runs once
        /// per displayed item.
        /// </summary>
        private DataTemplate SliderItemTemplate => new DataTemplate(LoadSliderItem);

        private DataTemplate ManufacturerItemTemplate => new DataTemplate(LoadManufacturerItem);

        private object LoadSliderItem()
        {
            var tap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            // The item's own binding context is the slider item, so the relative source searches
            // upward for the first ancestor whose BindingContext is a HomeViewModel, where
            // SelectedSliderCommand lives.
            tap.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("SelectedSliderCommand",
                    source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(HomeViewModel))));
            // The "." path passes the whole bound item as the command parameter.
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

            var stack = new StackLayout
            {
                Spacing = 0,
                Margin = new Thickness(0),
                Padding = new Thickness(0)
            };
            stack.GestureRecognizers.Add(tap);

            // Never shown; it only holds the item's Id in the visual tree.
            var idLabel = new CustomLabel { IsVisible = false };
            idLabel.SetBinding(Label.TextProperty, "Id");
            stack.Children.Add(idLabel);

            var image = new Image
            {
                Aspect = Aspect.AspectFill,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(image, 0);
            // Reads the URL through the item's nested PictureModel.
            image.SetBinding(Image.SourceProperty, "PictureModel.FullSizeImageUrl");
            stack.Children.Add(image);

            // Zero padding lets the image fill the rounded border at a fixed 170 height.
            return new Frame
            {
                CornerRadius = 15,
                BorderColor = Color.FromRgb(220, 220, 220),
                HorizontalOptions = LayoutOptions.Fill,
                HasShadow = false,
                HeightRequest = 170,
                Padding = new Thickness(0),
                Content = stack
            };
        }

        private object LoadManufacturerItem()
        {
            var grid = new Grid();
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(125) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(260) });

            var tap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            // Taps call a page event handler rather than a command, and no parameter is bound.
            tap.Tapped += TapGestureRecognizer_TappedManufacturer;
            grid.GestureRecognizers.Add(tap);

            var idLabel = new CustomLabel { IsVisible = false };
            idLabel.SetBinding(Label.TextProperty, "Id");
            grid.Children.Add(idLabel);

            var image = new Image
            {
                HeightRequest = 110,
                WidthRequest = 250,
                Aspect = Aspect.Fill,
                Margin = new Thickness(3),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand
            };
            // Binds to the item's own FullSizeImageUrl, without going through PictureModel as
            // slider items do.
            image.SetBinding(Image.SourceProperty, "FullSizeImageUrl");

            var frame = new Frame
            {
                CornerRadius = 15,
                Margin = new Thickness(5, 0, 5, 0),
                HasShadow = false,
                BorderColor = Color.WhiteSmoke,
                Padding = new Thickness(0),
                Content = image
            };
            Grid.SetRow(frame, 0);
            Grid.SetColumn(frame, 0);
            grid.Children.Add(frame);

            return grid;
        }
    }
}
