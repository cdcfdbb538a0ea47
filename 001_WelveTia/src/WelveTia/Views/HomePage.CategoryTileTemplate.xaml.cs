/*
 * Builds the view for one category tile on the home page in code: a grid that is 120 units high,
 * holding a hidden id label and a stack with a framed image above a one-line name. Each element
 * binds to the tile's own item, while the tap reaches up to an ancestor HomeViewModel for its
 * command.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.Helper;
using WelveTia.ViewModels;

namespace WelveTia.Views
{
    public partial class HomePage : ContentPage
    {
        private sealed partial class CategoryTemplate
        {
            /// <summary>
            /// Creates a new grid on every call, so each tile gets its own view tree; the caller
            /// receives it as an object.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var grid = new Grid();
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(120) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                var tapGesture = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
                // The relative source looks for the nearest ancestor whose binding context is a
                // HomeViewModel, so the command comes from the page's view model rather than the
                // tile's item.
                var viewModelSource = ((IMarkupExtension<RelativeBindingSource>)new RelativeSourceExtension
                {
                    AncestorType = typeof(HomeViewModel)
                }).ProvideValue(null);
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("SelectedCategoryCommand", source: viewModelSource));
                // The path "." passes the whole category item to the command, not just its Id.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tapGesture);

                var idLabel = new CustomLabel { IsVisible = false };
                idLabel.SetBinding(Label.TextProperty, new Binding("Id"));
                grid.Children.Add(idLabel);

                var stack = new StackLayout
                {
                    Padding = new Thickness(0),
                    Margin = new Thickness(10, 0, 10, 0)
                };
                // The grid has one row and one column, so the hidden id label and this stack share
                // cell 0,0.
                Grid.SetRow(stack, 0);

                // Aspect.Fill stretches the image to fill the 80 by 80 frame, ignoring its aspect
                // ratio.
                var image = new Image { Aspect = Aspect.Fill };
                image.SetBinding(Image.SourceProperty, new Binding("FullSizeImageUrl"));

                var frame = new Frame
                {
                    BorderColor = Color.FromRgb(73, 132, 77),
                    WidthRequest = 80,
                    HeightRequest = 80,
                    Padding = new Thickness(0),
                    CornerRadius = 100,
                    VerticalOptions = LayoutOptions.Fill,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    Content = image
                };
                stack.Children.Add(frame);

                var nameLabel = new CustomLabel
                {
                    FontSize = 12,
                    Margin = new Thickness(0),
                    FontFamily = "MyAwesomeCustomFont",
                    LineBreakMode = LineBreakMode.WordWrap,
                    MaxLines = 1,
                    HorizontalTextAlignment = TextAlignment.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    TextColor = Color.Black
                };
                nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
                stack.Children.Add(nameLabel);

                grid.Children.Add(stack);
                return grid;
            }
        }

        private sealed partial class RootTemplate
        {
            internal object[] parentValues;
            internal HomePage root;
        }
    }
}
