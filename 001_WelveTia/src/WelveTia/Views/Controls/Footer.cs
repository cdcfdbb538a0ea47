using System;
using Xamarin.Forms;
using WelveTia.Helper;

namespace WelveTia.Views.Controls
{
    /// <summary>
    /// The tab bar that pages place at their foot: Home, SearchProduct, Cart and MyProfile. The tab
    /// named by the page is shown as the current one; tapping it does nothing.
    /// </summary>
    public class Footer : ContentView
    {
        // The cart icon of the footer on the page shown; the view models set its Source when the cart count changes.
        public static Image cartImg = new Image();

        readonly string selectedTab;
        readonly Page page;

        public Footer(string selectedTab, Page page)
        {
            this.selectedTab = selectedTab;
            this.page = page;

            cartImg = new Image { Source = IniProperties.cartIconSource ?? "cartDark.svg", HeightRequest = 25, WidthRequest = 25 };
            // A page shown again (back from another page) takes the icon back, with the count as it is now.
            var icon = cartImg;
            page.Appearing += (s, e) => { cartImg = icon; icon.Source = IniProperties.cartIconSource ?? "cartDark.svg"; };

            var grid = new Grid { BackgroundColor = Color.White, ColumnSpacing = 0, Padding = new Thickness(0, 5) };
            AddTab(grid, 0, "Home", new Image { Source = "home.png", HeightRequest = 25, WidthRequest = 25 });
            AddTab(grid, 1, "SearchProduct", new Image { Source = "search.png", HeightRequest = 25, WidthRequest = 25 });
            AddTab(grid, 2, "Cart", cartImg);
            AddTab(grid, 3, "MyProfile", new Image { Source = "profile.png", HeightRequest = 25, WidthRequest = 25 });
            Content = grid;
        }

        void AddTab(Grid grid, int column, string tab, Image icon)
        {
            var stack = new StackLayout { StyleId = tab, Spacing = 2, HorizontalOptions = LayoutOptions.FillAndExpand };
            stack.Children.Add(icon);
            stack.Children.Add(new Label
            {
                Text = strings.get(tab),
                FontSize = 11,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = tab == selectedTab ? Color.Black : Color.Gray
            });
            var tap = new TapGestureRecognizer();
            tap.Tapped += async (s, e) =>
            {
                if (tab == selectedTab)
                    return;
                try
                {
                    switch (tab)
                    {
                        case "Home":
                            await page.Navigation.PopToRootAsync();
                            break;
                        case "SearchProduct":
                            await Shell.Current.GoToAsync("SearchProductPage");
                            break;
                        case "Cart":
                            await Shell.Current.GoToAsync(WebApiServices.loggedIn ? "CartPage" : "LoginPage");
                            break;
                        case "MyProfile":
                            await Shell.Current.GoToAsync(WebApiServices.loggedIn ? "MyAccountPage" : "LoginPage");
                            break;
                    }
                }
                catch (Exception ex)
                {
                }
            };
            stack.GestureRecognizers.Add(tap);
            Grid.SetColumn(stack, column);
            grid.Children.Add(stack);
        }
    }
}
