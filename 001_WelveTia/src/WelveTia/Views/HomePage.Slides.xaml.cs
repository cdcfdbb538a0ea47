/*
 * Builds parts of the home page in code: a row of four category slides inside sliderImages, and a
 * factory for product tiles whose content comes entirely from data bindings. A tap on a slide
 * image reads the number stored in that image's ClassId and asks the application shell to open
 * either that category or the general category page. Each product tile binds its labels, images
 * and visibility flags to properties of its own item. Its quantity and cart taps go to commands on
 * the nearest ancestor whose BindingContext is a HomeViewModel, and they pass the item itself as
 * the parameter. fillupList reads HomePageRef.Width, so HomePageRef must be set before it runs.
 */
using System;
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using Refit;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.CustomControl;
using WelveTia.Helper;
using WelveTia.Models;
using WelveTia.ViewModels;
using MainPage = WelveTia.AppShell;

namespace WelveTia.Views
{
    public partial class HomePage : ContentPage
    {
        /// <summary>
        /// Static, so every HomePage instance shares it and the last assignment wins; fillupList
        /// throws a NullReferenceException if it is still null when called.
        /// </summary>
        public static ContentPage HomePageRef {get;set;}
        /// <summary>
        /// Reassigned on every slide tap from Application.Current.MainPage, so it holds whichever
        /// shell handled the most recent tap.
        /// </summary>
        MainPage mainPage;
        /// <summary>
        /// Appends four image-and-title slides to sliderImages, in order, and wires each image's
        /// tap to HomePage_Tapped. Each call subscribes one more SizeChanged handler and appends
        /// four more slides, so slides and handlers pile up on repeated calls.
        /// </summary>
        private void fillupList()
        {
            // The slider gets a plain anonymous object holding the page size as it is at
            // construction time. The object raises no change notifications, so a new one is
            // assigned whenever the page size changes.
            sliderImages.BindingContext = new { Width = HomePageRef.Width, Height = HomePageRef.Height };
            // The first context uses HomePageRef's size, but this handler uses this page's own
            // Width and Height; the two only agree when HomePageRef is this page.
            SizeChanged += (s, e) => sliderImages.BindingContext = new { Width = Width, Height = Height };
            StackLayout slideStackLayout = new StackLayout();
            slideStackLayout.StyleId = "";
            // First Level Slide 
            Label Title = new Label() { Text = "", TextColor = GlobalSetting.Instance.MainTextColor, Margin=new Thickness(0,10,0,0), FontSize= 13, MaxLines=2, HorizontalTextAlignment=TextAlignment.Center,HorizontalOptions = LayoutOptions.Center, FontFamily= GlobalSetting.Instance.BoldFont, VerticalOptions=LayoutOptions.CenterAndExpand, LineBreakMode=LineBreakMode.WordWrap };
            CachedImage slideImage = new CachedImage() { Source = "", HeightRequest = 110, Margin = new Thickness(8), WidthRequest = 110, Aspect= Aspect.AspectFit, HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions=LayoutOptions.CenterAndExpand };
            slideImage.Transformations.Add(new FFImageLoading.Transformations.RoundedTransformation(0.0, "#000000", 1));
            Title.SetBinding(Label.TextProperty, "Name");
            // ClassId, not Source, receives the "Image" value: it is the string HomePage_Tapped
            // converts to a category id. Name and Image resolve against whatever BindingContext
            // the slide inherits or is later given.
            slideImage.SetBinding(CachedImage.ClassIdProperty, "Image");
            var slideImageTap = new TapGestureRecognizer();
            // All four slides share this handler, which tells them apart only by the sender's
            // ClassId.
            slideImageTap.Tapped += HomePage_Tapped;
            slideImage.GestureRecognizers.Add(slideImageTap);
            slideStackLayout.HorizontalOptions = LayoutOptions.CenterAndExpand;
            slideStackLayout.Children.Add(slideImage);
            slideStackLayout.Children.Add(Title);
            // Children are added in order, so this is the first slide shown in sliderImages.
            sliderImages.Children.Add(slideStackLayout);

            // for 2nd Level Slide
            slideStackLayout = new StackLayout();
            slideStackLayout.StyleId = "";
            // Same layout as the first slide, with a fresh label, image and tap recognizer,
            // because a view can have only one parent.
            Title = new Label() { Text = "", TextColor = GlobalSetting.Instance.MainTextColor, Margin = new Thickness(0, 10, 0, 0), FontSize = 13, MaxLines = 2, HorizontalTextAlignment = TextAlignment.Center, HorizontalOptions = LayoutOptions.Center, FontFamily = GlobalSetting.Instance.BoldFont, VerticalOptions = LayoutOptions.CenterAndExpand, LineBreakMode = LineBreakMode.WordWrap };
            slideImage = new CachedImage() { Source = "", HeightRequest = 110, Margin = new Thickness(8), WidthRequest = 110, Aspect = Aspect.AspectFit, HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand };
            Title.SetBinding(Label.TextProperty, "Name");
            slideImage.SetBinding(CachedImage.ClassIdProperty, "Image");
            slideImageTap = new TapGestureRecognizer();
            slideImageTap.Tapped += HomePage_Tapped;
            slideImage.GestureRecognizers.Add(slideImageTap);
            slideImage.Transformations.Add(new FFImageLoading.Transformations.RoundedTransformation(0.0, "#000000", 1));
            slideStackLayout.HorizontalOptions = LayoutOptions.CenterAndExpand;
            slideStackLayout.Children.Add(slideImage);
            slideStackLayout.Children.Add(Title);
            sliderImages.Children.Add(slideStackLayout);

            // for 3rd Level Slide
            slideStackLayout = new StackLayout();
            slideStackLayout.StyleId = "";
            // The third and fourth slides use font size 11 for the title instead of 13; everything
            // else matches the first two.
            Title = new Label() { Text = "", TextColor = GlobalSetting.Instance.MainTextColor, Margin = new Thickness(0, 10, 0, 0), FontSize = 11, MaxLines = 2, HorizontalTextAlignment = TextAlignment.Center, HorizontalOptions = LayoutOptions.Center, FontFamily = GlobalSetting.Instance.BoldFont, VerticalOptions = LayoutOptions.CenterAndExpand, LineBreakMode = LineBreakMode.WordWrap };
            slideImage = new CachedImage() { Source = "", HeightRequest = 110, WidthRequest = 110, Margin = new Thickness(8), Aspect = Aspect.AspectFit, HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand };
            Title.SetBinding(Label.TextProperty, "Name");
            slideImage.SetBinding(CachedImage.ClassIdProperty, "Image");
            slideImageTap = new TapGestureRecognizer();
            slideImageTap.Tapped += HomePage_Tapped;
            slideImage.GestureRecognizers.Add(slideImageTap);
            slideImage.Transformations.Add(new FFImageLoading.Transformations.RoundedTransformation(0.0, "#000000", 1));
            slideStackLayout.HorizontalOptions = LayoutOptions.CenterAndExpand;
            slideStackLayout.Children.Add(slideImage);
            slideStackLayout.Children.Add(Title);
            sliderImages.Children.Add(slideStackLayout);

            // for 4th Level Slide
            slideStackLayout = new StackLayout();
            slideStackLayout.StyleId = "";
            Title = new Label() { Text = "", TextColor = GlobalSetting.Instance.MainTextColor, Margin = new Thickness(0, 10, 0, 0), FontSize = 11, MaxLines = 2, HorizontalTextAlignment = TextAlignment.Center, HorizontalOptions = LayoutOptions.Center, FontFamily = GlobalSetting.Instance.BoldFont, VerticalOptions = LayoutOptions.CenterAndExpand,  LineBreakMode=LineBreakMode.WordWrap };
            slideImage = new CachedImage() { Source = "", HeightRequest = 110, WidthRequest = 110, Margin = new Thickness(8), Aspect = Aspect.AspectFit, HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand };
            Title.SetBinding(Label.TextProperty, "Name");
            slideImage.SetBinding(CachedImage.ClassIdProperty, "Image");
            slideImageTap = new TapGestureRecognizer();
            slideImageTap.Tapped += HomePage_Tapped;
            slideImage.GestureRecognizers.Add(slideImageTap);
            slideImage.Transformations.Add(new FFImageLoading.Transformations.RoundedTransformation(0.0, "#000000", 1));
            slideStackLayout.HorizontalOptions = LayoutOptions.CenterAndExpand;
            slideStackLayout.Children.Add(slideImage);
            slideStackLayout.Children.Add(Title);
            sliderImages.Children.Add(slideStackLayout);

        }

        /// <summary>
        /// Navigates from a slide tap. The sender must be a CachedImage, or the cast throws
        /// InvalidCastException. A positive ClassId opens that category through
        /// HomeCategoryNavigation; zero or a negative value opens the generic "Category" page
        /// instead.
        /// </summary>
        private void HomePage_Tapped(object sender, EventArgs e)
        {
            string strBinding="";
            strBinding = ((CachedImage)sender).ClassId;
            int categoryId = 0;
            // Convert.ToInt32 returns 0 for a null string, so an image whose ClassId was never
            // bound falls through to the generic page. "" or non-numeric text throws
            // FormatException, and values beyond int range throw OverflowException. Example:
            // ClassId "12" gives 12.
            categoryId = Convert.ToInt32(strBinding);
            // Throws InvalidCastException if the application's main page is not the AppShell
            // aliased as MainPage.
            mainPage = (MainPage)Application.Current.MainPage;
            // Example: ClassId "7" calls HomeCategoryNavigation(7, "Category"); ClassId "0" calls
            // NavigateToOpenPage("Category").
            if (categoryId > 0)
                mainPage.HomeCategoryNavigation(categoryId, "Category");
            else
                mainPage.NavigateToOpenPage("Category");
        }

        // Product tile used by the home page product lists
        private View CreateProductItemView()
        {
            // Every call builds a new, unshared view tree, so one tile can be created per item.
            // Values come from bindings against the tile's BindingContext, except the translated
            // images and texts and the fixed colours and icons.
            var itemGrid = new Grid();
            var itemRow = new RowDefinition();
            // The single row's height comes from the item's ParentCategoryId binding, so the
            // tile's height is whatever that value converts to.
            itemRow.SetBinding(RowDefinition.HeightProperty, "ParentCategoryId");
            itemGrid.RowDefinitions.Add(itemRow);
            // Fixed 140-unit column, so every tile has the same width whatever its content.
            itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 140 });
            var itemTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            // A single tap anywhere on the tile raises ItemSelect.
            itemTap.Tapped += ItemSelect;
            itemGrid.GestureRecognizers.Add(itemTap);

            // Never shown; it only holds the item's Id as text inside the tile's view tree.
            var idLabel = new CustomLabel { IsVisible = false };
            idLabel.SetBinding(Label.TextProperty, "Id");
            itemGrid.Children.Add(idLabel);

            var cardFrame = new Frame { CornerRadius = 10, Margin = new Thickness(5), HasShadow = false, BorderColor = Color.White, BackgroundColor = Color.White, Padding = new Thickness(0) };
            Grid.SetRow(cardFrame, 0);

            // Row 0 (35 units) stacks the out-of-stock mark, wishlist icon and new mark. Row 1
            // holds the image with the cart controls over its bottom edge, row 2 the prices, row 3
            // the name and the hidden buy button. Row 4 takes any leftover height.
            var cardGrid = new Grid { RowSpacing = 2 };
            cardGrid.RowDefinitions.Add(new RowDefinition { Height = 35 });
            cardGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            cardGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            cardGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            cardGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            // product image
            var productImage = new Image { WidthRequest = 180, HeightRequest = 130, Aspect = Aspect.Fill, Margin = new Thickness(4), HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.StartAndExpand };
            // Image size is fixed at 180x130 with Aspect.Fill, so product pictures are stretched
            // to that box rather than letterboxed.
            Grid.SetRow(productImage, 1);
            productImage.SetBinding(Image.SourceProperty, "ImageUrl");
            cardGrid.Children.Add(productImage);

            // out of stock mark
            var outOfStockImage = new Image { Aspect = Aspect.Fill, HorizontalOptions = LayoutOptions.Center, HeightRequest = 90, VerticalOptions = LayoutOptions.Center };
            // At 90 units it is taller than the 35-unit row 0 and overlaps neighbouring content
            // when OutOfStock is true.
            Grid.SetRow(outOfStockImage, 0);
            outOfStockImage.SetBinding(VisualElement.IsVisibleProperty, "OutOfStock");
            // Translate gives the file name for the "OutOfStockImg" key, which converts to an
            // image source.
            outOfStockImage.Source = (ImageSource)(string)Translate("OutOfStockImg");
            cardGrid.Children.Add(outOfStockImage);

            // wishlist icon
            var wishListImage = new CachedImage { Margin = new Thickness(9, 9, 9, 0), Aspect = Aspect.Fill, HorizontalOptions = LayoutOptions.EndAndExpand, WidthRequest = 26, HeightRequest = 35, VerticalOptions = LayoutOptions.StartAndExpand };
            // The icon sits at the end of row 0 so it does not cover the centred out-of-stock
            // mark.
            Grid.SetRow(wishListImage, 0);
            // ClassId carries the product Id as text, giving the wishlist tap handler a way to
            // tell which item was tapped.
            wishListImage.SetBinding(Element.ClassIdProperty, "Id");
            wishListImage.SetBinding(CachedImage.SourceProperty, "WishListIcon");
            var wishListTap = new TapGestureRecognizer();
            wishListTap.Tapped += TapGestureRecognizer_Tapped;
            wishListImage.GestureRecognizers.Add(wishListTap);
            cardGrid.Children.Add(wishListImage);

            // new mark
            var markNewLayout = new StackLayout { HorizontalOptions = LayoutOptions.End, Margin = new Thickness(0), Padding = new Thickness(0), WidthRequest = 50, HeightRequest = 50, VerticalOptions = LayoutOptions.Start };
            // The whole 50x50 corner badge is shown or hidden through MarkAsNew; its image is
            // translated, not bound.
            Grid.SetRow(markNewLayout, 0);
            markNewLayout.SetBinding(VisualElement.IsVisibleProperty, "MarkAsNew");
            var markNewGrid = new Grid();
            var markNewImage = new Image { Aspect = Aspect.Fill, WidthRequest = 50, HeightRequest = 30, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
            Grid.SetRow(markNewImage, 0);
            markNewImage.Source = (ImageSource)(string)Translate("MarkNew");
            markNewGrid.Children.Add(markNewImage);
            markNewLayout.Children.Add(markNewGrid);
            cardGrid.Children.Add(markNewLayout);

            // product name
            var nameLabel = new CustomLabelBold { FontSize = 14, LineBreakMode = LineBreakMode.TailTruncation, Margin = new Thickness(8, 0, 8, 0), MaxLines = 2, TextColor = Color.Black, HorizontalOptions = LayoutOptions.Start, VerticalOptions = LayoutOptions.Start };
            // At most two lines, with the end of longer names cut off.
            Grid.SetRow(nameLabel, 3);
            nameLabel.SetBinding(Label.TextProperty, "Name");
            cardGrid.Children.Add(nameLabel);

            // prices
            var priceLayout = new StackLayout { Orientation = StackOrientation.Vertical, Spacing = 0, Margin = new Thickness(0), Padding = new Thickness(0) };
            // Current price and currency sit on the first line; old price and saving on the
            // second.
            Grid.SetRow(priceLayout, 2);

            var currentPriceLayout = new StackLayout { Margin = new Thickness(5, 0, 5, 5), Spacing = 2, HorizontalOptions = LayoutOptions.StartAndExpand, Orientation = StackOrientation.Horizontal };
            // Forcing LeftToRight keeps the number and currency in the same order even when the
            // page inherits a right-to-left flow direction.
            var priceLabel = new CustomLabelBold { FlowDirection = FlowDirection.LeftToRight, FontSize = 14, FontAttributes = FontAttributes.Bold, TextColor = Color.Black, HorizontalOptions = LayoutOptions.Start, VerticalOptions = LayoutOptions.EndAndExpand };
            priceLabel.SetBinding(Label.TextProperty, "ProductPrice.Price");
            currentPriceLayout.Children.Add(priceLabel);
            // The currency text is fixed at build time from Translate("LE"), so it does not follow
            // a language change after the tile exists.
            var currencyLabel = new CustomLabelBold { Text = (string)Translate("LE"), FlowDirection = FlowDirection.LeftToRight, FontSize = 13, TextColor = Color.Black, HorizontalOptions = LayoutOptions.Start, VerticalOptions = LayoutOptions.EndAndExpand };
            currentPriceLayout.Children.Add(currencyLabel);
            priceLayout.Children.Add(currentPriceLayout);

            var discountLayout = new StackLayout { Orientation = StackOrientation.Horizontal, Margin = new Thickness(5, 0, 5, 5), Padding = new Thickness(0), Spacing = 3 };

            var oldPriceGrid = new Grid { HorizontalOptions = LayoutOptions.Start };
            // The old price and the saving share the ProductPrice.HideUnitPrice flag, so they show
            // or hide together when it is true.
            oldPriceGrid.SetBinding(VisualElement.IsVisibleProperty, "ProductPrice.HideUnitPrice");
            var oldPriceLabel = new CustomLabelBold { FontSize = 12, LineBreakMode = LineBreakMode.WordWrap, TextColor = Color.Gray, VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.StartAndExpand };
            oldPriceLabel.SetBinding(Label.TextProperty, "ProductPrice.OldPrice");
            oldPriceGrid.Children.Add(oldPriceLabel);
            // Both children of oldPriceGrid sit in its single cell, so this 1-unit gray line,
            // centred vertically, draws across the first 40 units of the old price as a
            // strike-through.
            var strikeLine = new BoxView { Color = Color.Gray, HeightRequest = 1, HorizontalOptions = LayoutOptions.StartAndExpand, WidthRequest = 40, VerticalOptions = LayoutOptions.Center };
            Grid.SetRow(strikeLine, 0);
            oldPriceGrid.Children.Add(strikeLine);
            discountLayout.Children.Add(oldPriceGrid);

            var saveLayout = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.Start };
            saveLayout.SetBinding(VisualElement.IsVisibleProperty, "ProductPrice.HideUnitPrice");
            Grid.SetRow(saveLayout, 4);
            var saveLabel = new CustomLabelBold { FontSize = 14, LineBreakMode = LineBreakMode.WordWrap, FontAttributes = FontAttributes.Bold, TextColor = Color.Red, HorizontalOptions = LayoutOptions.Start, FlowDirection = FlowDirection.LeftToRight, Text = (string)Translate("savee"), VerticalOptions = LayoutOptions.Start };
            saveLayout.Children.Add(saveLabel);
            var discountSaveLabel = new CustomLabelBold { FontSize = 14, LineBreakMode = LineBreakMode.WordWrap, TextColor = Color.Red, HorizontalOptions = LayoutOptions.Start, FlowDirection = FlowDirection.LeftToRight, VerticalOptions = LayoutOptions.Start };
            discountSaveLabel.SetBinding(Label.TextProperty, "ProductPrice.DiscountSave");
            saveLayout.Children.Add(discountSaveLabel);
            discountLayout.Children.Add(saveLayout);

            priceLayout.Children.Add(discountLayout);
            cardGrid.Children.Add(priceLayout);

            // quantity and add to cart
            var cartLayout = new StackLayout { Orientation = StackOrientation.Horizontal, Margin = new Thickness(5, 0, 5, 5), Spacing = 0, HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.End };
            // Shares row 1 with the product image; VerticalOptions.End places the quantity or add
            // controls over the bottom of the picture.
            Grid.SetRow(cartLayout, 1);

            var quantityFrame = new Frame { Padding = new Thickness(0), CornerRadius = 15, HasShadow = false, BorderColor = Color.Transparent, BackgroundColor = Color.FromHex("#714694"), Margin = new Thickness(10, 0, 10, 0), HorizontalOptions = LayoutOptions.FillAndExpand };
            // Visible only while ShowQuantity is true; the add-to-cart icon beside it has its own
            // flag, Show_AddToCart.
            quantityFrame.SetBinding(VisualElement.IsVisibleProperty, "ShowQuantity");
            Grid.SetRow(quantityFrame, 3);
            var quantityLayout = new StackLayout { Spacing = 8, HorizontalOptions = LayoutOptions.FillAndExpand, Orientation = StackOrientation.Horizontal };

            var minusImage = new SvgCachedImage { Source = "minus.svg", HorizontalOptions = LayoutOptions.StartAndExpand, WidthRequest = 32, HeightRequest = 32 };
            var minusTap = new TapGestureRecognizer();
            // The command comes from the nearest ancestor whose BindingContext is a HomeViewModel,
            // not from the item, so every tile shares the view model's MinusCommand. If no such
            // ancestor exists, the binding stays unresolved and the tap does nothing.
            minusTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("MinusCommand", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(HomeViewModel))));
            // "." binds the parameter to the tile's own BindingContext, so the command receives
            // the product item.
            minusTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
            minusImage.GestureRecognizers.Add(minusTap);
            quantityLayout.Children.Add(minusImage);

            var quantityTextLayout = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.CenterAndExpand, BackgroundColor = Color.FromHex("#714694") };
            var quantityLabel = new CustomLabelBold { TextColor = Color.White, VerticalOptions = LayoutOptions.Center, FontAttributes = FontAttributes.Bold, FontSize = 13 };
            // Quantity and measuring unit are two labels side by side, both white on the frame's
            // purple background.
            quantityLabel.SetBinding(Label.TextProperty, "QuantityCart");
            quantityTextLayout.Children.Add(quantityLabel);
            var unitLabel = new CustomLabel { TextColor = Color.White, VerticalOptions = LayoutOptions.Center, FontSize = 13 };
            unitLabel.SetBinding(Label.TextProperty, "MeasruingUnitQuantity");
            quantityTextLayout.Children.Add(unitLabel);
            quantityLayout.Children.Add(quantityTextLayout);

            var plusImage = new SvgCachedImage { Source = "positive.svg", HorizontalOptions = LayoutOptions.EndAndExpand, WidthRequest = 32, HeightRequest = 32 };
            // Active and disabled plus icons use two separate flags, Show_QuantityPlus and
            // Hidn_QuantityPlus, so the item decides which one appears; both or neither can be
            // visible.
            plusImage.SetBinding(VisualElement.IsVisibleProperty, "Show_QuantityPlus");
            var plusTap = new TapGestureRecognizer();
            plusTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("PlusCommand", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(HomeViewModel))));
            plusTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
            plusImage.GestureRecognizers.Add(plusTap);
            quantityLayout.Children.Add(plusImage);

            var plusDisabledImage = new SvgCachedImage { Source = "notpositive.svg", HorizontalOptions = LayoutOptions.EndAndExpand, WidthRequest = 32, HeightRequest = 32 };
            // The disabled icon has no tap recognizer, so tapping it does nothing.
            plusDisabledImage.SetBinding(VisualElement.IsVisibleProperty, "Hidn_QuantityPlus");
            quantityLayout.Children.Add(plusDisabledImage);

            quantityFrame.Content = quantityLayout;
            cartLayout.Children.Add(quantityFrame);

            // Uses the same positive.svg as the plus icon but sends AddToCartCommandNew, again
            // with the item as parameter.
            var addToCartImage = new SvgCachedImage { HorizontalOptions = LayoutOptions.EndAndExpand, Margin = new Thickness(10, 0, 10, 0), WidthRequest = 32, HeightRequest = 32, Source = "positive.svg" };
            addToCartImage.SetBinding(VisualElement.IsVisibleProperty, "Show_AddToCart");
            var addToCartTap = new TapGestureRecognizer();
            addToCartTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("AddToCartCommandNew", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(HomeViewModel))));
            addToCartTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
            addToCartImage.GestureRecognizers.Add(addToCartTap);
            cartLayout.Children.Add(addToCartImage);

            cardGrid.Children.Add(cartLayout);

            // buy button
            var buyLayout = new StackLayout { IsVisible = false, Orientation = StackOrientation.Horizontal, Margin = new Thickness(5, 0, 5, 15), Spacing = 0, HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.End };
            // Starts hidden and has no visibility binding here, so it stays hidden unless other
            // code changes IsVisible.
            Grid.SetRow(buyLayout, 3);
            var buyFrame = new Frame { HasShadow = false, WidthRequest = 140, VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand, BackgroundColor = Color.White, HeightRequest = 30, CornerRadius = 5, Padding = new Thickness(0) };
            // Throws KeyNotFoundException if the application resources have no "Primary" entry,
            // and InvalidCastException if that entry is not a Color.
            buyFrame.BorderColor = (Color)Application.Current.Resources["Primary"];
            // ClassId carries the product Id for TapGestureRecognizer_Tapped_4, the same pattern
            // the wishlist icon uses.
            buyFrame.SetBinding(Element.ClassIdProperty, "Id");
            var buyTap = new TapGestureRecognizer();
            buyTap.Tapped += TapGestureRecognizer_Tapped_4;
            buyFrame.GestureRecognizers.Add(buyTap);
            var buyContentLayout = new StackLayout { HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand, Orientation = StackOrientation.Horizontal, Margin = new Thickness(0), Padding = new Thickness(0), Spacing = 5 };
            var cartIcon = new CachedImage { HorizontalOptions = LayoutOptions.CenterAndExpand, WidthRequest = 15, HeightRequest = 15, Source = "addtocart.png" };
            buyContentLayout.Children.Add(cartIcon);
            var buyLabel = new CustomLabel { VerticalOptions = LayoutOptions.CenterAndExpand, Text = (string)Translate("Buy"), FontSize = 13, TextColor = Color.Black };
            buyContentLayout.Children.Add(buyLabel);
            buyFrame.Content = buyContentLayout;
            buyLayout.Children.Add(buyFrame);
            cardGrid.Children.Add(buyLayout);

            cardFrame.Content = cardGrid;
            itemGrid.Children.Add(cardFrame);
            // The outer grid is returned so the hidden Id label and the card share one parent and
            // one BindingContext.
            return itemGrid;
        }
    }
}
