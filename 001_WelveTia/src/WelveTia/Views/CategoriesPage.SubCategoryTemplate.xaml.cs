/*
 * Builds, in code, the view for one subcategory item: a single 37-unit-high grid row holding a
 * centered bold name above a 2-unit colored bar. Each element binds to the item's own Id, Name,
 * FontColor and BackgroundColor. A tap runs the selection command of the enclosing
 * CategoriesViewModel and passes the item as its parameter.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.Helper;
using WelveTia.ViewModels;

namespace WelveTia.Views
{
    public partial class CategoriesPage : ContentPage
    {
        /// <summary>
        /// Each call builds a new view tree that shares nothing with other items.
        /// </summary>
        private static View CreateSubCategoryItemView()
        {
            var grid = new Grid();
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(37) });

            var tapGesture = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            // The command does not come from the item. The binding climbs to the first ancestor
            // whose binding context is a CategoriesViewModel and binds to that object's
            // SelectedSubCategoryCommand.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("SelectedSubCategoryCommand",
                    source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(CategoriesViewModel))));
            // The path "." passes the tapped item itself as the command parameter.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            grid.GestureRecognizers.Add(tapGesture);

            // This hidden label holds the item's Id without showing it, and it overlaps the stack
            // in row 0.
            var idLabel = new CustomLabel { IsVisible = false };
            idLabel.SetBinding(Label.TextProperty, new Binding("Id"));
            grid.Children.Add(idLabel);

            var stack = new StackLayout
            {
                Margin = new Thickness(3, 0, 3, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(10)
            };
            Grid.SetRow(stack, 0);

            var nameLabel = new CustomLabelBold
            {
                FontSize = 13,
                LineBreakMode = LineBreakMode.TailTruncation,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            nameLabel.SetBinding(Label.TextColorProperty, new Binding("FontColor"));
            nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
            stack.Children.Add(nameLabel);

            var underline = new BoxView
            {
                HeightRequest = 2,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.End
            };
            // The bar's color is bound to the item's BackgroundColor rather than set here, so the
            // item changes its underline through that property alone.
            underline.SetBinding(VisualElement.BackgroundColorProperty, new Binding("BackgroundColor"));
            stack.Children.Add(underline);

            grid.Children.Add(stack);
            return grid;
        }
    }
}
