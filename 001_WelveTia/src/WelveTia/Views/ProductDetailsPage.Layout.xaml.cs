/*
 * Builds the product details page in code: a scrolling product view with image, cart quantity
 * controls, prices, description, review links and similar products, above a cart footer bar.
 * Localized texts and images come from running the translate markup extension against a small
 * service provider.
 */
using System;
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.Helper;

namespace WelveTia.Views
{
    public partial class ProductDetailsPage : ContentPage
    {
        private StackLayout stkFooter;
        private StackLayout parent_collectionlayout;

        private void InitializeComponent()
        {
            Shell.SetNavBarIsVisible(this, false);
            this.SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);

            this.BackgroundColor = (Color)App.Current.Resources["Primary"];
            this.SetBinding(Page.TitleProperty, "ProductDetailsModel.Name");

            var grdDetailsPage = new Grid
            {
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                BackgroundColor = Color.FromRgb(252, 252, 252)
            };
            grdDetailsPage.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            grdDetailsPage.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var scrProduct = new ScrollView { Padding = new Thickness(0), Margin = new Thickness(0) };
            Grid.SetRow(scrProduct, 0);

            var grdCart = new Grid { RowSpacing = 0 };
            grdCart.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grdCart.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var stkOutOfStockMain = new StackLayout { Margin = new Thickness(0, 0, 0, 20) };
            Grid.SetRow(stkOutOfStockMain, 0);

            var grdProduct = new Grid();
            grdProduct.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grdProduct.RowDefinitions.Add(new RowDefinition { Height = new GridLength(300) });
            grdProduct.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            var stkSlider = new StackLayout { BackgroundColor = Color.White, Margin = new Thickness(0) };
            Grid.SetRow(stkSlider, 1);
            var imgproduct = new CachedImage { Margin = new Thickness(10, 0, 10, 0), VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand, Aspect = Aspect.Fill, CacheDuration = TimeSpan.FromDays(30) };
            imgproduct.SetBinding(CachedImage.SourceProperty, "PictureUrl");
            stkSlider.Children.Add(imgproduct);
            grdProduct.Children.Add(stkSlider);

            var FavoriteButton = new CachedImage
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.End,
                WidthRequest = 35,
                HeightRequest = 26,
                Margin = new Thickness(10)
            };
            Grid.SetRow(FavoriteButton, 1);
            Grid.SetColumn(FavoriteButton, 0);
            FavoriteButton.SetBinding(CachedImage.SourceProperty, "wishIconSource");
            var likeTapped = new TapGestureRecognizer();
            likeTapped.Tapped += TapGestureRecognizer_Tapped;
            FavoriteButton.GestureRecognizers.Add(likeTapped);
            grdProduct.Children.Add(FavoriteButton);

            var imgOutOfStockCategory = new Image
            {
                Aspect = Aspect.Fill,
                HorizontalOptions = LayoutOptions.Center,
                HeightRequest = 90,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(imgOutOfStockCategory, 0);
            imgOutOfStockCategory.SetBinding(VisualElement.IsVisibleProperty, "ProductDetailsModel.OutOfStock");
            imgOutOfStockCategory.Source = (ImageSource)(string)Translate("OutOfStockImg", imgOutOfStockCategory, Image.SourceProperty);
            grdProduct.Children.Add(imgOutOfStockCategory);

            var grdProductDetail = new Frame
            {
                BackgroundColor = Color.White,
                Padding = new Thickness(0),
                HasShadow = true,
                Margin = new Thickness(0),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(grdProductDetail, 0);

            var grdProductDetailBack = new StackLayout
            {
                Margin = new Thickness(10, 0, 10, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal
            };

            var backVisitBuyer = new CachedImage { BackgroundColor = Color.Transparent, VerticalOptions = LayoutOptions.Start, WidthRequest = 30, HeightRequest = 30, Margin = new Thickness(10) };
            backVisitBuyer.Source = (ImageSource)(string)Translate("backSearch", backVisitBuyer, CachedImage.SourceProperty);
            var gturecognizerback = new TapGestureRecognizer();
            gturecognizerback.Tapped += TapGestureRecognizer_Back_Tapped;
            backVisitBuyer.GestureRecognizers.Add(gturecognizerback);
            grdProductDetailBack.Children.Add(backVisitBuyer);

            var lblName = new CustomLabel
            {
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center,
                FontSize = 16,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand, TextColor = Color.Black
              };
            lblName.Text = (string)Translate("Productdetails", lblName, Label.TextProperty);
            grdProductDetailBack.Children.Add(lblName);

            var lblNameX = new CustomLabel
            {Text="sddddd",
                 Padding = new Thickness(0),
                Margin = new Thickness(0),
                  HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center,
                   FontSize = 16,
                HorizontalOptions = LayoutOptions.Center,
                 VerticalOptions = LayoutOptions.CenterAndExpand,
                 TextColor = Color.White
            };
            grdProductDetailBack.Children.Add(lblNameX);
            grdProductDetail.Content = grdProductDetailBack;

            grdProduct.Children.Add(grdProductDetail);
            stkOutOfStockMain.Children.Add(grdProduct);

            var stkNameProduct = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                IsVisible = false,
                Margin = new Thickness(10)
            };

            var labName = new CustomLabelBold { FontSize = 18, LineBreakMode = LineBreakMode.WordWrap, FontAttributes = FontAttributes.Bold, TextColor = Color.Black };
            labName.SetBinding(Label.TextProperty, "ProductDetailsModel.Name");
            stkNameProduct.Children.Add(labName);

            var labShortDescription = new Label { TextType = Xamarin.Forms.TextType.Html, TextColor = Color.Gray };
            labShortDescription.SetBinding(Label.TextProperty, "ProductDetailsModel.ShortDescription");
            stkNameProduct.Children.Add(labShortDescription);

            stkOutOfStockMain.Children.Add(stkNameProduct);
            grdCart.Children.Add(stkOutOfStockMain);

            var stkRatings = new StackLayout { Margin = new Thickness(0, 20, 0, 10) };
            Grid.SetRow(stkRatings, 1);

            var stkProductInformation = new StackLayout { Spacing = 7, Margin = new Thickness(0) };

            var stkSummary = new StackLayout { BackgroundColor = Color.White, Spacing = 20 };

            var stackBuiLdMe = new StackLayout
            {
                Margin = new Thickness(20, 10, 20, 10),
                Orientation = StackOrientation.Horizontal
            };

            var stkVirtual = new StackLayout { Orientation = StackOrientation.Vertical, IsVisible = false };
            var virtPic = new Image { HeightRequest = 105, WidthRequest = 130, Aspect = Aspect.Fill, VerticalOptions = LayoutOptions.Center };
            virtPic.SetBinding(Image.SourceProperty, "PictureUrl");
            stkVirtual.Children.Add(virtPic);
            stackBuiLdMe.Children.Add(stkVirtual);

            var stkPriceing = new StackLayout { Orientation = StackOrientation.Vertical, VerticalOptions = LayoutOptions.CenterAndExpand };
            var labProductName = new CustomLabelBold { VerticalOptions = LayoutOptions.CenterAndExpand, FontAttributes = FontAttributes.Bold, TextColor = Color.Black, FontSize = 16, LineBreakMode = LineBreakMode.WordWrap };
            labProductName.SetBinding(Label.TextProperty, "ProductDetailsModel.Name");
            stkPriceing.Children.Add(labProductName);
            stackBuiLdMe.Children.Add(stkPriceing);

            var stackItem = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand,
                Padding = new Thickness(5)
            };

            var frameCart = new Frame
            {
                Padding = new Thickness(0),
                CornerRadius = 15,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HasShadow = false,
                BackgroundColor = Color.Transparent,
                Margin = new Thickness(10, 0, 10, 0),
                HorizontalOptions = LayoutOptions.EndAndExpand
            };
            Grid.SetRow(frameCart, 3);
            frameCart.SetBinding(VisualElement.IsVisibleProperty, "ProductDetailsModel.ShowAddQuantity");

            var stkQuantity = new StackLayout { Spacing = 8, Padding = new Thickness(0), Orientation = StackOrientation.Horizontal };

            var imgMinus = new SvgCachedImage { Source = "minus.svg", WidthRequest = 30, HeightRequest = 30 };
            var minusTapped = new TapGestureRecognizer();
            minusTapped.Tapped += TapGestureRecognizer_Tapped_minus;
            imgMinus.GestureRecognizers.Add(minusTapped);
            stkQuantity.Children.Add(imgMinus);

            var stkPrice = new StackLayout { Orientation = StackOrientation.Horizontal, BackgroundColor = Color.White };
            var labQunatity = new CustomLabelBold { TextColor = Color.Black, VerticalOptions = LayoutOptions.Center, FontAttributes = FontAttributes.Bold, FontSize = 13 };
            labQunatity.SetBinding(Label.TextProperty, "ProductDetailsModel.QuantityInCart");
            stkPrice.Children.Add(labQunatity);
            var labUnit = new CustomLabel { TextColor = Color.Black, VerticalOptions = LayoutOptions.Center, FontSize = 13 };
            labUnit.SetBinding(Label.TextProperty, "MeasruingUnitQuantity");
            stkPrice.Children.Add(labUnit);
            stkQuantity.Children.Add(stkPrice);

            var imgPlus = new SvgCachedImage { Source = "positive.svg", WidthRequest = 28, HeightRequest = 28 };
            imgPlus.SetBinding(VisualElement.IsVisibleProperty, "ProductDetailsModel.ShowQuantityPlus");
            var plusTapped = new TapGestureRecognizer();
            plusTapped.Tapped += TapGestureRecognizer_Tapped_positive;
            imgPlus.GestureRecognizers.Add(plusTapped);
            stkQuantity.Children.Add(imgPlus);

            var imgPlusDisabled = new SvgCachedImage { Source = "notpositive.svg", WidthRequest = 28, HeightRequest = 28 };
            imgPlusDisabled.SetBinding(VisualElement.IsVisibleProperty, "Hidn_QuantityPlus");
            stkQuantity.Children.Add(imgPlusDisabled);

            frameCart.Content = stkQuantity;
            stackItem.Children.Add(frameCart);

            var imgAddToCart = new SvgCachedImage
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(10, 0, 10, 0),
                WidthRequest = 28,
                HeightRequest = 28,
                Source = "positive.svg"
            };
            Grid.SetRow(imgAddToCart, 3);
            imgAddToCart.SetBinding(VisualElement.IsVisibleProperty, "ProductDetailsModel.ShowAddToCart");
            var gturecognizerbuy = new TapGestureRecognizer();
            gturecognizerbuy.Tapped += AddToCart_Clicked;
            imgAddToCart.GestureRecognizers.Add(gturecognizerbuy);
            stackItem.Children.Add(imgAddToCart);

            var frmAddToCart = new Frame
            {
                HasShadow = false,
                IsVisible = false,
                WidthRequest = 120,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Margin = new Thickness(0, 5, 0, 5),
                BorderColor = (Color)App.Current.Resources["Primary"],
                BackgroundColor = Color.White,
                HeightRequest = 30,
                CornerRadius = 5,
                Padding = new Thickness(0)
            };
            var gturecognizer = new TapGestureRecognizer();
            gturecognizer.Tapped += AddToCart_Clicked;
            frmAddToCart.GestureRecognizers.Add(gturecognizer);

            CachedImage stockimg = new CachedImage { WidthRequest = 15, HeightRequest = 15, Source = "addtocart.png", HorizontalOptions = LayoutOptions.CenterAndExpand };
            var labStock = new CustomLabel { TextColor = Color.Black, FontSize = 13, VerticalOptions = LayoutOptions.CenterAndExpand };
            labStock.Text = (string)Translate("Buy", labStock, Label.TextProperty);
            frmAddToCart.Content = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 5,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Children = { stockimg, labStock }
            };
            stackItem.Children.Add(frmAddToCart);

            stackBuiLdMe.Children.Add(stackItem);
            stkSummary.Children.Add(stackBuiLdMe);

            var layGrdSuccess = new StackLayout
            {
                Margin = new Thickness(17, 0, 17, 0),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Padding = new Thickness(5)
            };

            StackLayout stackDescpritionPrice = new StackLayout
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Spacing = 0,
                Orientation = StackOrientation.Horizontal
            };
            stackDescpritionPrice.SetBinding(VisualElement.IsVisibleProperty, "ShowDiscountPrice");
            CustomLabelBold labPriceWithDiscountText = new CustomLabelBold { FontSize = 14, FontAttributes = FontAttributes.Bold, VerticalOptions = LayoutOptions.EndAndExpand, FlowDirection = FlowDirection.LeftToRight, TextColor = Color.FromRgb(113, 70, 148), HorizontalOptions = LayoutOptions.Start };
            labPriceWithDiscountText.SetBinding(Label.TextProperty, "PriceWithDiscount");
            CustomLabelBold labPriceWithDiscountText2 = new CustomLabelBold { FontSize = 14, VerticalOptions = LayoutOptions.EndAndExpand, FlowDirection = FlowDirection.LeftToRight, TextColor = Color.FromRgb(113, 70, 148), HorizontalOptions = LayoutOptions.Start };
            labPriceWithDiscountText2.Text = (string)Translate("LE", labPriceWithDiscountText2, Label.TextProperty);

            stackDescpritionPrice.Children.Add(labPriceWithDiscountText);
            stackDescpritionPrice.Children.Add(labPriceWithDiscountText2);
            layGrdSuccess.Children.Add(stackDescpritionPrice);

            var grdNormalPrice = new Grid { HorizontalOptions = LayoutOptions.StartAndExpand };
            grdNormalPrice.SetBinding(VisualElement.IsVisibleProperty, "ShowPrice");

            StackLayout stackNormalPrice = new StackLayout
            {
                Spacing = 0,
                Orientation = StackOrientation.Horizontal
            };

            CustomLabelBold labNormalPriceText2 = new CustomLabelBold { FontSize = 14, VerticalOptions = LayoutOptions.EndAndExpand, FlowDirection = FlowDirection.LeftToRight, TextColor = Color.Gray, HorizontalOptions = LayoutOptions.Start };
            labNormalPriceText2.Text = (string)Translate("LE", labNormalPriceText2, Label.TextProperty);
            stackNormalPrice.Children.Add(labNormalPriceText2);

            CustomLabel labNormalPriceText = new CustomLabel { FontSize = 12, LineBreakMode = LineBreakMode.WordWrap, VerticalOptions = LayoutOptions.Center, TextColor = Color.Gray, HorizontalOptions = LayoutOptions.StartAndExpand, FlowDirection = FlowDirection.LeftToRight };
            labNormalPriceText.SetBinding(VisualElement.IsVisibleProperty, "ProductPrice.HideUnitPrice");
            labNormalPriceText.SetBinding(Label.TextProperty, "OldPrice");
            stackNormalPrice.Children.Add(labNormalPriceText);
            grdNormalPrice.Children.Add(stackNormalPrice);

            BoxView barOldPrice = new BoxView { Color = Color.Gray, HeightRequest = 1, HorizontalOptions = LayoutOptions.StartAndExpand, WidthRequest = 65, VerticalOptions = LayoutOptions.Center };
            Grid.SetRow(barOldPrice, 0);
            grdNormalPrice.Children.Add(barOldPrice);

            layGrdSuccess.Children.Add(grdNormalPrice);
            stkSummary.Children.Add(layGrdSuccess);
            stkProductInformation.Children.Add(stkSummary);

            var stkDescription = new StackLayout { BackgroundColor = Color.White, HorizontalOptions = LayoutOptions.FillAndExpand };
            stkDescription.SetBinding(VisualElement.IsVisibleProperty, "ShowDescription");

            var labShortDescriptionStack = new StackLayout
            {
                Margin = new Thickness(20)
            };

            var labShortDescriptionText = new Label { TextColor = Color.Black,  FontSize = 16 };
            labShortDescriptionText.Text = (string)Translate("ProductDescription", labShortDescriptionText, Label.TextProperty);
            labShortDescriptionText.FontAttributes = FontAttributes.Bold;
            labShortDescriptionStack.Children.Add(labShortDescriptionText);

            var labShortDescriptionShortText = new Label { TextType = Xamarin.Forms.TextType.Html, TextColor = Color.Gray };
            labShortDescriptionShortText.SetBinding(Label.TextProperty, "ProductDetailsModel.ShortDescription");
            labShortDescriptionStack.Children.Add(labShortDescriptionShortText);

            stkDescription.Children.Add(labShortDescriptionStack);
            stkProductInformation.Children.Add(stkDescription);

            var stkReviews = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 20, Margin = new Thickness(20, 0, 20, 0) };
            var labReviews = new CustomLabelBold { TextColor = Color.Black, FontSize = 14 };
            labReviews.Text = (string)Translate("reviews", labReviews, Label.TextProperty);
            var reviewsTapped = new TapGestureRecognizer();
            reviewsTapped.Tapped += TapGestureRecognizer_Reviews_Tapped;
            labReviews.GestureRecognizers.Add(reviewsTapped);
            stkReviews.Children.Add(labReviews);
            var labAddReview = new CustomLabel { TextColor = Color.Black, FontSize = 14 };
            labAddReview.Text = (string)Translate("rating", labAddReview, Label.TextProperty);
            var addReviewTapped = new TapGestureRecognizer();
            addReviewTapped.Tapped += TapGestureRecognizer_AddReview_Tapped;
            labAddReview.GestureRecognizers.Add(addReviewTapped);
            stkReviews.Children.Add(labAddReview);
            stkProductInformation.Children.Add(stkReviews);
            stkRatings.Children.Add(stkProductInformation);

            var grdStack = new StackLayout { BackgroundColor = Color.White };
            grdStack.SetBinding(VisualElement.IsVisibleProperty, "ShowStack");

            StackLayout stackproductSimilarItemsheader = new StackLayout
            {
                Margin = new Thickness(20, 10, 20, 10),
            };

            var similarProduct = new Label { TextColor = Color.Black, FontSize = 16, FontAttributes = FontAttributes.Bold };
            similarProduct.Text = (string)Translate("Similarproducts", similarProduct, Label.TextProperty);
            stackproductSimilarItemsheader.Children.Add(similarProduct);

            CollectionView SimilarItems = new CollectionView { BackgroundColor = Color.White };
            SimilarItems.HorizontalScrollBarVisibility = ScrollBarVisibility.Never;
            SimilarItems.SetBinding(VisualElement.HeightRequestProperty, "ReleatedProductHeight");
            SimilarItems.SetBinding(Xamarin.Forms.ItemsView.ItemsSourceProperty, "ReleatedProduct");

            SimilarItems.ItemsLayout = new GridItemsLayout(ItemsLayoutOrientation.Horizontal) { VerticalItemSpacing = 5, HorizontalItemSpacing = 10,  };
            var SimilarItems_ItemTemplate = new DataTemplate();
            var similarItemsLoader = new SimilarProductTemplate
            {
                parentValues = new object[]
                {
                    SimilarItems_ItemTemplate,
                    SimilarItems,
                    stackproductSimilarItemsheader,
                    grdStack,
                    stkRatings,
                    grdCart,
                    scrProduct,
                    grdDetailsPage,
                    this
                },
                root = this
            };
            ((Xamarin.Forms.Internals.IDataTemplate)SimilarItems_ItemTemplate).LoadTemplate = similarItemsLoader.LoadDataTemplate;
            SimilarItems.ItemTemplate = SimilarItems_ItemTemplate;

            stackproductSimilarItemsheader.Children.Add(SimilarItems);
            grdStack.Children.Add(stackproductSimilarItemsheader);
            stkRatings.Children.Add(grdStack);
            grdCart.Children.Add(stkRatings);

            scrProduct.Content = grdCart;
            grdDetailsPage.Children.Add(scrProduct);

            stkFooter = new StackLayout
            {
                Margin = new Thickness(0),
                IsVisible = false,
                VerticalOptions = LayoutOptions.EndAndExpand,
                BackgroundColor = Color.White
            };
            Grid.SetRow(stkFooter, 1);
            grdDetailsPage.Children.Add(stkFooter);

            var frmTapFooter = new Frame
            {
                BackgroundColor = Color.FromRgb(113, 70, 148),
                Padding = new Thickness(6, 5, 6, 5),
                VerticalOptions = LayoutOptions.End,
                Margin = new Thickness(15, 10, 15, 10),
                CornerRadius = 10,
                HasShadow = false
            };
            Grid.SetRow(frmTapFooter, 1);
            frmTapFooter.SetBinding(VisualElement.IsVisibleProperty, "showCart");

            var stackFormTapFooter = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            var stackFormTapFooterRight = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Spacing = 3,
                Margin = new Thickness(4, 0, 4, 0)
            };

            var labFormTapProduct = new CustomLabelBold { FontAttributes = FontAttributes.Bold, HorizontalOptions = LayoutOptions.Start, TextColor = Color.White, FontSize = 17 };
            labFormTapProduct.Text = (string)Translate("products", labFormTapProduct, Label.TextProperty);

            var labFormTapProductsFirstLeft = new CustomLabelBold
            {
                Text = "(",
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.Start,
                TextColor = Color.White,
                FontSize = 17
            };

            var labFormTapProductsFirst = new CustomLabelBold
            {
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.Start,
                TextColor = Color.White,
                FontSize = 17
            };
            labFormTapProductsFirst.SetBinding(Label.TextProperty, "CartCount");

            var labFormTapProductsFirstRight = new CustomLabelBold
            {
                Text = ")",
                FontAttributes = FontAttributes.Bold,
                FontSize = 17,
                TextColor = Color.White,
                HorizontalOptions = LayoutOptions.Start
            };

            foreach (var label in new View[] { labFormTapProduct, labFormTapProductsFirstLeft, labFormTapProductsFirst, labFormTapProductsFirstRight })
            {
                Grid.SetRow(label, 0);
                Grid.SetColumn(label, 0);
                stackFormTapFooterRight.Children.Add(label);
            }

            StackLayout stackTapFooteropencart = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 2,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(stackTapFooteropencart, 0);
            Grid.SetColumn(stackTapFooteropencart, 1);
            Grid.SetRowSpan(stackTapFooteropencart, 2);

            var gturecognizerrr = new TapGestureRecognizer();
            gturecognizerrr.Tapped += OpenCartPage_Tapped;
            stackTapFooteropencart.GestureRecognizers.Add(gturecognizerrr);

            var labFormTapOpenCart = new CustomLabelBold { FontAttributes = FontAttributes.Bold, VerticalOptions = LayoutOptions.Center, TextColor = Color.White, FontSize = 17 };
            labFormTapOpenCart.Text = (string)Translate("ViewCart", labFormTapOpenCart, Label.TextProperty);
            stackTapFooteropencart.Children.Add(labFormTapOpenCart);

            var ImgFrommlitToCart = new Image { Margin = new Thickness(0, 15, 0, 15), VerticalOptions = LayoutOptions.Center, HeightRequest = 20, WidthRequest = 20 };
            ImgFrommlitToCart.Source = (ImageSource)(string)Translate("footerArrow", ImgFrommlitToCart, Image.SourceProperty);
            stackTapFooteropencart.Children.Add(ImgFrommlitToCart);

            stackFormTapFooter.Children.Add(stackFormTapFooterRight);
            stackFormTapFooter.Children.Add(stackTapFooteropencart);
            frmTapFooter.Content = stackFormTapFooter;

            grdDetailsPage.Children.Add(frmTapFooter);

            this.Content = grdDetailsPage;
        }

        private static object Translate(string key, object target, BindableProperty property)
        {
            IMarkupExtension extension = new TranslateExtension { Text = key };
            return extension.ProvideValue(new TranslateTarget(target, property));
        }

        private sealed class TranslateTarget : IServiceProvider, IProvideValueTarget
        {
            public TranslateTarget(object targetObject, object targetProperty)
            {
                TargetObject = targetObject;
                TargetProperty = targetProperty;
            }

            public object TargetObject { get; }

            public object TargetProperty { get; }

            /// <summary>
            /// Answers only IProvideValueTarget requests, returning this object, and returns null
            /// for any other service type.
            /// </summary>
            public object GetService(Type serviceType)
            {
                return serviceType == typeof(IProvideValueTarget) ? this : null;
            }
        }
    }

}
