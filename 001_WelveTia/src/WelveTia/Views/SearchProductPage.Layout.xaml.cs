/*
 * Builds the search page in code: a header with a back tap and a search box, above a grid whose
 * lists, no-data label and spinner bind to view-model properties.
 */
using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.Helper;
using WelveTia.ViewModels;
using Xamarin.Essentials;
using FFImageLoading.Forms;
using FFImageLoading;

namespace WelveTia.Views
{
    public partial class SearchProductPage : ContentPage
    {
        private SearchBar searchBox;
        private StackLayout stkFooter;

        /// <summary>
        /// Resolves a key through TranslateExtension, passing no service provider.
        /// </summary>
        private static object Translate(string key)
        {
            return ((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null);
        }

        private void InitializeComponent()
        {
            BackgroundColor = Color.FromRgb(245, 245, 245);
            Shell.SetNavBarIsVisible(this, false);
            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
            Title = (string)Translate("AllProducts");

            var rootLayout = new StackLayout();

            var header = new StackLayout
            {
                BackgroundColor = Color.FromRgb(252, 252, 252),
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(0)
            };

            var backImage = new CachedImage
            {
                BackgroundColor = Color.Transparent,
                Source = (ImageSource)(string)Translate("backSearch"),
                WidthRequest = 25,
                HeightRequest = 25,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                Margin = new Thickness(10)
            };
            Grid.SetRow(backImage, 0);
            Grid.SetColumn(backImage, 0);
            var backTap = new TapGestureRecognizer();
            backTap.Tapped += TapGestureRecognizer_Back_Tapped;
            backImage.GestureRecognizers.Add(backTap);
            header.Children.Add(backImage);

            searchBox = new SearchBar
            {
                StyleId = "searchBox",
                Placeholder = (string)Translate("Searchitems1"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                WidthRequest = 100
            };
            searchBox.TextChanged += searchBox_TextChanged;
            header.Children.Add(searchBox);

            rootLayout.Children.Add(header);

            var contentGrid = new Grid();
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var contentLayout = new StackLayout();
            Grid.SetRow(contentLayout, 0);

            var noDataLabel = new CustomLabelBold
            {
                Text = (string)Translate("NoDataFound"),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.Black,
                FontSize = 15,
                FontAttributes = FontAttributes.Bold
            };
            noDataLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowNoDataFound");
            contentLayout.Children.Add(noDataLabel);

            var popularSearchLayout = new StackLayout();
            popularSearchLayout.SetBinding(VisualElement.IsVisibleProperty, "ShowPopularSearch");

            var popularSearchLabel = new CustomLabelBold
            {
                Text = (string)Translate("PopularSearches"),
                FontSize = 20,
                TextColor = Color.Black,
                FontAttributes = FontAttributes.Bold
            };
            popularSearchLayout.Children.Add(popularSearchLabel);

            var popularSearchList = new CollectionView
            {
                HorizontalOptions = LayoutOptions.Center,
                ItemsLayout = new GridItemsLayout(ItemsLayoutOrientation.Vertical)
                {
                    Span = 2,
                    HorizontalItemSpacing = 15,
                    VerticalItemSpacing = 15
                },
                ItemTemplate = CreateSearchTextTemplate()
            };
            popularSearchList.SetBinding(ItemsView.ItemsSourceProperty, "PopularSearchTermItems");
            popularSearchLayout.Children.Add(popularSearchList);

            contentLayout.Children.Add(popularSearchLayout);

            var productList = new CollectionView
            {
                SelectionMode = SelectionMode.None,
                Margin = new Thickness(10, 10, 10, 0),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Never,
                VerticalScrollBarVisibility = ScrollBarVisibility.Never,
                ItemsLayout = new GridItemsLayout(ItemsLayoutOrientation.Vertical)
                {
                    VerticalItemSpacing = 5,
                    Span = 2
                },
                ItemTemplate = new DataTemplate(new ProductTemplate { root = this, parentValues = new object[] { this } }.LoadDataTemplate)
            };
            Grid.SetRow(productList, 0);
            productList.SetBinding(VisualElement.HeightRequestProperty, "CollectionProductsHeight");
            productList.SetBinding(ItemsView.RemainingItemsThresholdReachedCommandProperty, "ItemTresholdReachedCommand");
            productList.SetBinding(VisualElement.IsVisibleProperty, "ShowProductList");
            productList.SetBinding(ItemsView.RemainingItemsThresholdProperty, "RemainingItemsThreshold");
            productList.SetBinding(ItemsView.ItemsSourceProperty, "ProductItems");
            contentLayout.Children.Add(productList);

            contentGrid.Children.Add(contentLayout);

            stkFooter = new StackLayout
            {
                StyleId = "stkFooter",
                Margin = new Thickness(0),
                VerticalOptions = LayoutOptions.EndAndExpand,
                BackgroundColor = Color.White
            };
            Grid.SetRow(stkFooter, 1);
            contentGrid.Children.Add(stkFooter);

            var busyIndicator = new ActivityIndicator
            {
                HorizontalOptions = LayoutOptions.Center,
                HeightRequest = 40,
                WidthRequest = 40,
                Color = (Color)Application.Current.Resources["Primary"],
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(busyIndicator, 0);
            busyIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsBusy");
            busyIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsBusy");
            contentGrid.Children.Add(busyIndicator);

            rootLayout.Children.Add(contentGrid);

            Content = rootLayout;
        }
    }
}
