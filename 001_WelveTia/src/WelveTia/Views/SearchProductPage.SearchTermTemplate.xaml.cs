/*
 * Builds the item template for the search-term list in SearchProductPage. Each row is a
 * fixed-height grid holding a white frame with an arrow image and a label showing the item's
 * Keyword. Tapping the row runs SelectSearchTextCommand from the nearest ancestor ProductViewModel
 * and passes it the tapped item.
 */
using FFImageLoading.Forms;
using Xamarin.Forms;
using WelveTia.Helper;
using WelveTia.ViewModels;

namespace WelveTia.Views
{
    public partial class SearchProductPage : ContentPage
    {
        /// <summary>
        /// The lambda inside the DataTemplate runs once per displayed item, so each row gets its
        /// own grid, recognizer and label.
        /// </summary>
        private static DataTemplate CreateSearchTextTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    RowSpacing = 5.0
                };
                // One fixed 50-unit row; the frame is placed in row 0.
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                var tapGestureRecognizer = new TapGestureRecognizer
                {
                    NumberOfTapsRequired = 1
                };
                // The row's own binding context is the search item, so the command is looked up on
                // the first ancestor whose BindingContext is a ProductViewModel.
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("SelectSearchTextCommand",
                        source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(ProductViewModel))));
                // The "." path binds the whole item, so the command receives the tapped
                // search-term object itself.
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                // Attached to the grid so a tap anywhere on the row triggers the command.
                grid.GestureRecognizers.Add(tapGestureRecognizer);

                var frame = new Frame
                {
                    HasShadow = false,
                    BorderColor = Color.White,
                    CornerRadius = 3f,
                    BackgroundColor = Color.White,
                    Padding = new Thickness(0.0)
                };
                Grid.SetRow(frame, 0);

                var stackLayout = new StackLayout
                {
                    Padding = new Thickness(5.0),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Orientation = StackOrientation.Horizontal
                };

                var arrowImage = new CachedImage
                {
                    Source = "statisticsArrow.png",
                    WidthRequest = 25.0,
                    HeightRequest = 25.0,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Start
                };
                stackLayout.Children.Add(arrowImage);

                // TailTruncation keeps long keywords on one line, cut with an ellipsis.
                var keywordLabel = new CustomLabel
                {
                    LineBreakMode = LineBreakMode.TailTruncation,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Start,
                    FontSize = 16,
                    TextColor = Color.Black
                };
                keywordLabel.SetBinding(Label.TextProperty, new Binding("Keyword"));
                stackLayout.Children.Add(keywordLabel);

                frame.Content = stackLayout;
                grid.Children.Add(frame);
                return grid;
            });
        }
    }
}
