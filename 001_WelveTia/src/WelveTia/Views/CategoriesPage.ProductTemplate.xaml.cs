/*
 * Builds, in code, the visual tree for one product card: a grid fixed at 280 units high that holds
 * a white rounded frame with the image, badges, price block, title and cart controls. Every data
 * value comes from bindings resolved against the item's BindingContext. Taps and swipes on the
 * card and on the wishlist icon go straight to handlers on the owning page held in root, so root
 * must be set before LoadDataTemplate runs. The cart controls bind their commands to the
 * CategoriesViewModel found up the binding-context chain and pass the item itself as the
 * parameter. Localized strings and image names come from Translate, which runs a
 * TranslateExtension against a service provider naming the target element, its property and the
 * card's own name scope.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Internals;
using WelveTia.ViewModels;

namespace WelveTia.Views
{
	public partial class CategoriesPage : ContentPage
	{
        private sealed partial class ProductTemplate
        {
            /// <summary>
            /// Owning page whose handlers are attached to each card; if it is null when
            /// LoadDataTemplate runs, the first handler subscription throws before any view is
            /// returned.
            /// </summary>
            internal CategoriesPage root;
            /// <summary>
            /// Called once per realized item and returns a new, unshared tree each time, so the
            /// name scope and gesture recognizers created here belong to that single card only.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // Outer cell of one row at 280 and one star column. The 3-unit padding plus the
                // frame's 1-unit margin leave 280 - 6 - 2 = 272 units of height for the card
                // content.
                var itemGrid = new Grid
                {
                    Padding = new Thickness(3),
                    RowDefinitions = {
                        new RowDefinition { Height = new GridLength(280) }
                    },
                    ColumnDefinitions = {
                        new ColumnDefinition { Width = GridLength.Star }
                    }
                };

                // Each card gets its own scope, so "lblQuantity" can be registered once per card
                // without colliding with the same name in other cards. The same scope is handed to
                // Translate as the value-target context.
                INameScope nameScope = new NameScope();
                NameScope.SetNameScope(itemGrid, nameScope);

                var singleTap = new TapGestureRecognizer();
                // Tapping anywhere on the card that no inner recognizer handles reaches the page's
                // ItemSelect, with this grid as sender.
                singleTap.Tapped += root.ItemSelect;
                singleTap.NumberOfTapsRequired = 1;

                itemGrid.GestureRecognizers.Add(singleTap);

                //Swipe Gesture Recognizer
                var LeftSwipeGest = new SwipeGestureRecognizer();
                LeftSwipeGest.Direction = SwipeDirection.Left;
                // Left and right swipes share the one OnSwiped handler; the handler tells them
                // apart through the Direction carried in SwipedEventArgs.
                LeftSwipeGest.Swiped += root.OnSwiped;

                itemGrid.GestureRecognizers.Add(LeftSwipeGest);

                //right Swipe Gesture Recognizer
                var RightSwipeGest = new SwipeGestureRecognizer();
                RightSwipeGest.Direction = SwipeDirection.Right;
                RightSwipeGest.Swiped += root.OnSwiped;

                itemGrid.GestureRecognizers.Add(RightSwipeGest);

                // Invisible label carrying the item's Id. It is the first child added to itemGrid,
                // ahead of the card frame, so it stays in the tree without taking any visible
                // space.
                var idValue = new Helper.CustomLabel();
                idValue.SetBinding(Label.TextProperty, "Id");
                idValue.IsVisible = false;
                itemGrid.Children.Add(idValue);

                //Product Card
                var Main = new Frame
                {
                    Margin = new Thickness(1),
                    CornerRadius = 10,
                    HasShadow = false,
                    BorderColor = Color.Transparent,
                    BackgroundColor = Color.White,
                    Padding = new Thickness(0)
                };
                // Row 0 and column 0 are the single cell of itemGrid, so the frame fills the whole
                // cell apart from the padding and margin.
                Grid.SetRow(Main, 0);
                Grid.SetColumn(Main, 0);

                var stackCardView = new Grid
                {
                    RowSpacing = 5
                };
                // Rows are 35, 135, Auto and Auto with 5-unit spacing. The two fixed rows plus
                // three gaps use 170 + 15 = 185 of the 272 available, leaving about 87 units for
                // the price and title rows.
                stackCardView.RowDefinitions = new RowDefinitionCollection
                {
                    new RowDefinition { Height = new GridLength(35, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(135, GridUnitType.Absolute) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                };

                // No retry is made after a failed download (RetryCount 0), so the placeholder
                // stays until the item is rebound, and a successful load stays cached for 30 days.
                var IMG = new FFImageLoading.Forms.CachedImage
                {
                    HeightRequest = 135,
                    LoadingPlaceholder = "loadingimg.png",
                    RetryCount = 0,
                    CacheDuration = TimeSpan.FromDays(30),
                    Aspect = Aspect.Fill,
                    Margin = new Thickness(0)
                };
                // Row 1 is the 135-unit image row, matching HeightRequest so the image fills it
                // exactly with Aspect.Fill.
                Grid.SetRow(IMG, 1);
                IMG.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, "ImageUrl");
                IMG.HorizontalOptions = LayoutOptions.FillAndExpand;
                IMG.VerticalOptions = LayoutOptions.StartAndExpand;
                stackCardView.Children.Add(IMG);

                var OutOfStock = new Image
                {
                    Aspect = Aspect.Fill,
                    HorizontalOptions = LayoutOptions.Center,
                    HeightRequest = 90,
                    VerticalOptions = LayoutOptions.Center
                };
                // The out-of-stock badge, wishlist icon and "new" badge all sit in row 0 and
                // overlap there; their horizontal options decide where each one lands.
                Grid.SetRow(OutOfStock, 0);
                OutOfStock.SetBinding(VisualElement.IsVisibleProperty, "OutOfStock");
                // The double cast needs Translate to return a string or null here; any other
                // object type would throw InvalidCastException while the card is being built.
                OutOfStock.Source = (ImageSource)(string)Translate("OutOfStockImg", OutOfStock, Image.SourceProperty, nameScope);
                stackCardView.Children.Add(OutOfStock);

                //wishlist
                var WishList = new FFImageLoading.Forms.CachedImage
                {
                    Aspect = Aspect.Fill,
                    Margin = new Thickness(9, 9, 9, 0),
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    WidthRequest = 26,
                    HeightRequest = 35,
                    VerticalOptions = LayoutOptions.StartAndExpand,
                };
                Grid.SetRow(WishList, 0);
                // Both the icon image and its ClassId are bound per item, so the tapped view that
                // the page handler receives as sender carries that product's Id.
                WishList.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, "WishListIcon");
                WishList.SetBinding(Element.ClassIdProperty, "Id");

                var singleTapWishlist = new TapGestureRecognizer();
                singleTapWishlist.Tapped += root.TapGestureRecognizer_Tapped;
                // A tap on this icon is caught by its own recognizer, so it calls the page's
                // wishlist handler rather than the card-level ItemSelect.
                WishList.GestureRecognizers.Add(singleTapWishlist);
                stackCardView.Children.Add(WishList);

                var MarkAsNew = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.End,
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    WidthRequest = 50,
                    HeightRequest = 50,
                    VerticalOptions = LayoutOptions.Start,
                };
                Grid.SetRow(MarkAsNew, 0);
                // The whole badge container is shown or hidden by the item's MarkAsNew flag, so
                // its image only needs its source set once through Translate.
                MarkAsNew.SetBinding(VisualElement.IsVisibleProperty, "MarkAsNew");

                var MarkAsNewGrid = new Grid();

                var MarkAsNewImage = new FFImageLoading.Forms.CachedImage
                {
                    RetryCount = 0,
                    Aspect = Aspect.Fill,
                    CacheDuration = TimeSpan.FromDays(30),
                };
                Grid.SetRow(MarkAsNewImage, 0);
                // The translated value is applied to the image's Source, the same property named
                // in the value-target context, so the extension sees the exact element and
                // property it serves.
                MarkAsNewImage.Source = (ImageSource)(string)Translate("MarkNew", MarkAsNewImage, FFImageLoading.Forms.CachedImage.SourceProperty, nameScope);
                MarkAsNewImage.WidthRequest = 50;
                MarkAsNewImage.HeightRequest = 30;
                MarkAsNewImage.HorizontalOptions = LayoutOptions.Center;
                MarkAsNewImage.VerticalOptions = LayoutOptions.Center;
                MarkAsNewGrid.Children.Add(MarkAsNewImage);
                MarkAsNew.Children.Add(MarkAsNewGrid);

                stackCardView.Children.Add(MarkAsNew);

                var lblTitle = new Helper.CustomLabelBold
                {
                    FontSize = 14,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    Margin = new Thickness(8, 0, 8, 0),
                    MaxLines = 2,
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.Start
                };
                // Row 3 puts the title below the price block in row 2. With MaxLines 2 and tail
                // truncation, a long name is cut to two lines ending in an ellipsis.
                Grid.SetRow(lblTitle, 3);

                lblTitle.SetBinding(Label.TextProperty, "Name");
                lblTitle.VerticalOptions = LayoutOptions.Start;
                stackCardView.Children.Add(lblTitle);

                var stackLayoutProducForPrice = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    Spacing = 0,
                    Margin = new Thickness(0),
                    Padding = new Thickness(0)
                };
                // Row 2 of the card grid holds a vertical stack: the current price line first,
                // then the old price and saving line.
                Grid.SetRow(stackLayoutProducForPrice, 2);

                var productPriceLabels = new StackLayout()
                {
                    Margin = new Thickness(5, 0, 5, 5),
                    Spacing = 2,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Orientation = StackOrientation.Horizontal
                };

                Helper.CustomLabelBold productPrice = new Helper.CustomLabelBold
                {
                    FontSize = 14,
                    FontAttributes = FontAttributes.Bold,
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.EndAndExpand,
                    FlowDirection = FlowDirection.LeftToRight
                };
                // A dotted path walks into the nested ProductPrice object. If ProductPrice is
                // null, the binding leaves the label empty and throws nothing.
                productPrice.SetBinding(Label.TextProperty, "ProductPrice.Price");

                //unit text
                Helper.CustomLabelBold unitProductPrice = new Helper.CustomLabelBold
                {
                    FontSize = 13,
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.EndAndExpand,
                    FlowDirection = FlowDirection.LeftToRight
                };
                // The unit text is translated once at build time and is not bound, so it stays the
                // same for every item.
                unitProductPrice.Text = Translate("LE", unitProductPrice, Label.TextProperty, nameScope) as string;

                productPriceLabels.Children.Add(productPrice);
                productPriceLabels.Children.Add(unitProductPrice);

                stackLayoutProducForPrice.Children.Add(productPriceLabels);

                var stackLayoutProducForPriceDetails = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Margin = new Thickness(5, 0, 5, 5),
                    Padding = new Thickness(0),
                    Spacing = 3
                };

                //old price is visible
                var oldPriceGrid = new Grid
                {
                    HorizontalOptions = LayoutOptions.Start
                };
                // The old price block and the saving block below both bind to
                // ProductPrice.HideUnitPrice, so they appear and disappear together.
                oldPriceGrid.SetBinding(VisualElement.IsVisibleProperty, "ProductPrice.HideUnitPrice");
                var oldPrice = new Helper.CustomLabelBold
                {
                    FontSize = 12,
                    LineBreakMode = LineBreakMode.WordWrap,
                    TextColor = Color.Gray,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.StartAndExpand
                };
                oldPrice.SetBinding(Label.TextProperty, "ProductPrice.OldPrice");
                oldPriceGrid.Children.Add(oldPrice);

                // A 1-unit-high gray bar, 40 wide and vertically centered in the same grid cell as
                // the old price, is drawn over the text as a strike-through. It does not stretch
                // to the label's width, so longer prices are only partly struck.
                var lineOldPrice = new BoxView
                {
                    Color = Color.Gray,
                    HeightRequest = 1,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    WidthRequest = 40,
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetRow(lineOldPrice, 0);
                oldPriceGrid.Children.Add(lineOldPrice);

                stackLayoutProducForPriceDetails.Children.Add(oldPriceGrid);

                //save price
                var stackLayoutProducForPriceBottom = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.Start
                };
                stackLayoutProducForPriceBottom.SetBinding(VisualElement.IsVisibleProperty, "ProductPrice.HideUnitPrice");
                // The saving stack goes inside a StackLayout, where stacking order rather than the
                // Grid row decides its position: it follows the old price horizontally.
                Grid.SetRow(stackLayoutProducForPriceBottom, 4);

                var savePrice = new Helper.CustomLabelBold
                {
                    FontSize = 14,
                    LineBreakMode = LineBreakMode.WordWrap,
                    FontAttributes = FontAttributes.Bold,
                    TextColor = Color.Red,
                    HorizontalOptions = LayoutOptions.Start,
                    FlowDirection = FlowDirection.LeftToRight
                };
                // A translated caption is placed before the bound DiscountSave value, so the
                // sentence reads caption then amount, kept left-to-right like the prices.
                savePrice.Text = Translate("savee", savePrice, Label.TextProperty, nameScope) as string;
                savePrice.VerticalOptions = LayoutOptions.Start;

                var savePriceValue = new Helper.CustomLabelBold()
                {
                    FontSize = 14,
                    LineBreakMode = LineBreakMode.WordWrap,
                    TextColor = Color.Red,
                    HorizontalOptions = LayoutOptions.Start,
                    FlowDirection = FlowDirection.LeftToRight
                };
                savePriceValue.SetBinding(Label.TextProperty, "ProductPrice.DiscountSave");
                savePriceValue.VerticalOptions = LayoutOptions.Start;

                stackLayoutProducForPriceBottom.Children.Add(savePrice);
                stackLayoutProducForPriceBottom.Children.Add(savePriceValue);

                stackLayoutProducForPriceDetails.Children.Add(stackLayoutProducForPriceBottom);
                stackLayoutProducForPrice.Children.Add(stackLayoutProducForPriceDetails);
                stackCardView.Children.Add(stackLayoutProducForPrice);

                var BottomStack = new StackLayout()
                {
                    Orientation = StackOrientation.Horizontal,
                    Margin = new Thickness(5, 0, 5, 5),
                    Spacing = 0,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.End
                };
                // Row 1 is the image row. With End vertical options, the cart controls overlay the
                // bottom edge of the product image instead of taking a row of their own.
                Grid.SetRow(BottomStack, 1);

                //Quantity
                var Quantity = new Frame()
                {
                    Padding = new Thickness(0),
                    CornerRadius = 15,
                    HasShadow = false,
                    BorderColor = Color.Transparent,
                    BackgroundColor = new Color(113.0 / 255.0, 70.0 / 255.0, 148.0 / 255.0),
                    Margin = new Thickness(10, 0, 10, 0),
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                // The quantity stepper is shown by ShowQuantity, and the separate add-to-cart icon
                // by Show_AddToCart; both sit side by side in BottomStack.
                Quantity.SetBinding(VisualElement.IsVisibleProperty, "ShowQuantity");
                Grid.SetRow(Quantity, 3);

                var quantityContent = new StackLayout
                {
                    Spacing = 8,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Orientation = StackOrientation.Horizontal
                };

                //minus sign
                var minusImage = new FFImageLoading.Svg.Forms.SvgCachedImage
                {
                    Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("minus.svg"),
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    WidthRequest = 32,
                    HeightRequest = 32
                };
                // The minus tap runs MinusCommand on the page's CategoriesViewModel with this item
                // as the parameter, not the page's code-behind handlers.
                minusImage.GestureRecognizers.Add(CreateCommandTap("MinusCommand"));
                quantityContent.Children.Add(minusImage);

                // Given the same RGB color as the frame's background, so the labels blend into the
                // pill shape.
                var quantityLabels = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    BackgroundColor = new Color(113.0 / 255.0, 70.0 / 255.0, 148.0 / 255.0)
                };

                var lblQuantity = new Helper.CustomLabelBold
                {
                    FontSize = 13,
                    TextColor = Color.White,
                    VerticalOptions = LayoutOptions.Center,
                    FontAttributes = FontAttributes.Bold, StyleId = "lblQuantity"
                };
                lblQuantity.SetBinding(Label.TextProperty, "QuantityCart");
                // Registered in this card's scope so the element can be found by name from
                // itemGrid; the StyleId holds the same string.
                nameScope.RegisterName("lblQuantity", lblQuantity);
                quantityLabels.Children.Add(lblQuantity);

                var lblMeasureQuantity = new Helper.CustomLabel
                {
                    FontSize = 13,
                    TextColor = Color.White,
                    VerticalOptions = LayoutOptions.Center
                };
                lblMeasureQuantity.SetBinding(Label.TextProperty, "MeasruingUnitQuantity");
                quantityLabels.Children.Add(lblMeasureQuantity);

                quantityContent.Children.Add(quantityLabels);

                //positive sign
                var plusImage = new FFImageLoading.Svg.Forms.SvgCachedImage
                {
                    Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("positive.svg"),
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    WidthRequest = 32,
                    HeightRequest = 32
                };
                // The active plus icon and the disabled icon below share one slot and are switched
                // by two separate item flags; only the active one has a command attached.
                plusImage.SetBinding(VisualElement.IsVisibleProperty, "Show_QuantityPlus");
                plusImage.GestureRecognizers.Add(CreateCommandTap("PlusCommand"));
                quantityContent.Children.Add(plusImage);

                var notPlusImage = new FFImageLoading.Svg.Forms.SvgCachedImage
                {
                    Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("notpositive.svg"),
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    WidthRequest = 32,
                    HeightRequest = 32
                };
                // The disabled plus has no recognizer, so a tap on it does nothing; taps that land
                // on it do not fall through to the card.
                notPlusImage.SetBinding(VisualElement.IsVisibleProperty, "Hidn_QuantityPlus");
                quantityContent.Children.Add(notPlusImage);

                Quantity.Content = quantityContent;
                BottomStack.Children.Add(Quantity);

                var imgAddToCart = new FFImageLoading.Svg.Forms.SvgCachedImage()
                {
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    Margin = new Thickness(10, 0, 10, 0),
                    WidthRequest = 32,
                    HeightRequest = 32,
                    Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("positive.svg")
                };
                // Uses the same positive.svg artwork as the stepper's plus button, but it runs
                // AddToCartCommand instead of PlusCommand.
                imgAddToCart.SetBinding(VisualElement.IsVisibleProperty, "Show_AddToCart");
                imgAddToCart.GestureRecognizers.Add(CreateCommandTap("AddToCartCommand"));
                BottomStack.Children.Add(imgAddToCart);

                stackCardView.Children.Add(BottomStack);

                // The frame's content is set only after every child has been added to
                // stackCardView, so the finished card is attached to itemGrid as a whole.
                Main.Content = stackCardView;
                itemGrid.Children.Add(Main);
                return itemGrid;
            }

            /// <summary>
            /// Builds a fresh recognizer for each call, because one recognizer instance cannot be
            /// attached to more than one view.
            /// </summary>
            private static TapGestureRecognizer CreateCommandTap(string commandPath)
            {
                var tap = new TapGestureRecognizer();
                // FindAncestorBindingContext walks up the visual tree to the first ancestor whose
                // BindingContext is a CategoriesViewModel and binds to the named command there.
                // Until the card is parented under such an ancestor, the command is unset and taps
                // do nothing.
                tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(commandPath, source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(CategoriesViewModel))));
                // The "." path binds the parameter to the card's own BindingContext, so the
                // command receives the product object for the tapped card.
                tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                return tap;
            }

            /// <summary>
            /// Runs the TranslateExtension markup extension from code the same way XAML would. The
            /// key goes in Text, and the target object and property travel through the service
            /// provider.
            /// </summary>
            private static object Translate(string text, BindableObject target, BindableProperty property, INameScope nameScope)
            {
                var serviceProvider = new XamlServiceProvider();
                // SimpleValueTargetProvider exposes the target element and property through
                // IProvideValueTarget, and the name scope passed here lets the extension resolve
                // names within this card.
                serviceProvider.Add(typeof(IProvideValueTarget), new SimpleValueTargetProvider(new object[] { target }, property, nameScope));
                IMarkupExtension translate = new Helper.TranslateExtension { Text = text };
                // The result is typed object: callers convert it to ImageSource for image keys and use
                // "as string" for text keys, so a non-string result leaves the label text null
                // instead of throwing.
                return translate.ProvideValue(serviceProvider);
            }
        }
    }
}
