/*
 * Builds the wishlist screen in code around a WishlistViewModel that the page creates once and
 * keeps in a field. The page's bindings for the items and the busy state resolve against that view
 * model. Each row shows an item's ProductName and UnitPrice and sends the item to the view model's
 * commands. The list is loaded through LoadWishListModelCommand when the page appears, not in the
 * constructor.
 */
using Xamarin.Forms;
using WelveTia.Helper;
using WelveTia.ViewModels;

namespace WelveTia.Views
{
    /// <summary>
    /// The signed-in customer's wishlist: each item can be moved to the cart or deleted.
    /// </summary>
    class WishlistPage : ContentPage
    {
        WishlistViewModel viewModel;

        public WishlistPage()
        {
            BackgroundColor = Color.White;
            Title = strings.get("Wishlist");
            BindingContext = viewModel = new WishlistViewModel();

            // With selection off, rows react only through their two buttons.
            var list = new CollectionView { SelectionMode = SelectionMode.None };
            list.SetBinding(ItemsView.ItemsSourceProperty, "WishListItems");
            list.ItemTemplate = new DataTemplate(() =>
            {
                var row = new StackLayout { Orientation = StackOrientation.Horizontal, Padding = 10 };
                var name = new CustomLabel { TextColor = Color.Black, HorizontalOptions = LayoutOptions.StartAndExpand, VerticalOptions = LayoutOptions.Center };
                name.SetBinding(Label.TextProperty, "ProductName");
                var price = new CustomLabel { TextColor = Color.Black, VerticalOptions = LayoutOptions.Center };
                price.SetBinding(Label.TextProperty, "UnitPrice");
                var addToCart = new Button { Text = strings.get("AddToCart") };
                // A row's BindingContext is its wishlist item, so the command is bound with
                // viewModel as an explicit source, while CommandParameter "." passes the row's
                // item itself.
                addToCart.SetBinding(Button.CommandProperty, new Binding("AddToCartCommand", source: viewModel));
                addToCart.SetBinding(Button.CommandParameterProperty, ".");
                var delete = new Button { Text = strings.get("Delete") };
                delete.SetBinding(Button.CommandProperty, new Binding("DeleteCommand", source: viewModel));
                delete.SetBinding(Button.CommandParameterProperty, ".");
                row.Children.Add(name);
                row.Children.Add(price);
                row.Children.Add(addToCart);
                row.Children.Add(delete);
                return row;
            });

            var busy = new ActivityIndicator { Color = Color.Black };
            busy.SetBinding(ActivityIndicator.IsRunningProperty, "IsBusy");
            busy.SetBinding(VisualElement.IsVisibleProperty, "IsBusy");

            var content = new StackLayout();
            content.Children.Add(busy);
            content.Children.Add(list);
            Content = content;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, so coming back to the page reloads the list.
            viewModel.LoadWishListModelCommand.Execute(null);
        }
    }
}
