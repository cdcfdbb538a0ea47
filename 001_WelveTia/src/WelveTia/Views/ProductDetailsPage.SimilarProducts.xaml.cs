using System;
using WelveTia.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.FirebasePushNotification;
using WelveTia.Helper;
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;

namespace WelveTia.Views
{
    public partial class ProductDetailsPage : ContentPage
    {
        /// <summary>
        /// Expects the tap's Parameter to be a Grid whose StyleId holds the product id as digits.
        /// Convert.ToInt64 turns that text into a long, throwing FormatException for non-numeric
        /// text and OverflowException for values beyond the long range. The id then opens an
        /// ItemPage pushed modally above this page.
        /// </summary>
        private async void ItemSelect(object sender, TappedEventArgs e)
        {
            long ProductId = Convert.ToInt64((e.Parameter as Grid).StyleId);
            await Navigation.PushModalAsync(new ItemPage(ProductId));
        }

        /// <summary>
        /// Picks the item width from the page's own Width, not from the sender. Widths up to 330
        /// give 150, 331 to 410 give 170, and anything wider gives 200. For example, a 360-wide
        /// page lands in the middle band and gets 170. Before the first layout pass, Xamarin
        /// reports Width as -1, which falls into the first band.
        /// </summary>
        private void StackLayout_SizeChanged(object sender, System.EventArgs e)
        {
            if (this.Width <= 330)
            {
                parent_collectionlayout.WidthRequest = 150;
            }
            else if (this.Width > 330 && this.Width <= 410)
            {
                parent_collectionlayout.WidthRequest = 170;
            }
            else
            {
                parent_collectionlayout.WidthRequest = 200;
            }
        }
        /// <summary>
        /// The task from PopModalAsync is not awaited, so this handler returns while the modal page
        /// is still closing.
        /// </summary>
        private void BackButton_Tapped(object sender, TappedEventArgs e)
        {
            Navigation.PopModalAsync();
        }
        /// <summary>
        /// Runs the TranslateExtension outside XAML by calling ProvideValue directly with a null
        /// service provider. Views built in code get the same looked-up values that markup using
        /// the extension would get. The result stays an object because it is stored raw with
        /// SetValue, both into Image.Source and into Label.Text.
        /// </summary>
        private static object Translate(string key)
        {
            return ((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null);
        }

        /// <summary>
        /// Reuses FFImageLoading's ImageSourceConverter so a plain path string becomes an
        /// ImageSource the same way a Source attribute string would in XAML. The cast throws
        /// InvalidCastException if the converter returns anything else.
        /// </summary>
        private static ImageSource ImageFrom(string path)
        {
            return (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString(path);
        }

        /// <summary>
        /// Inside the template, each cell's BindingContext is the product item, so the commands
        /// can't be reached by a plain path. FindAncestorBindingContext walks up the visual tree to
        /// the first ancestor whose BindingContext is a ProductDetailsViewModel and resolves the
        /// path against that view model.
        /// </summary>
        private static Binding ViewModelBinding(string path)
        {
            return new Binding(path, source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(ProductDetailsViewModel)));
        }

        /// <summary>
        /// The factory lambda runs once for each realized item, so every cell gets its own views
        /// and its own gesture recognizers and handlers. The tree is an outer one-column grid
        /// holding a hidden id label and a card. The card's five-row grid holds overlays (row 0),
        /// image and cart controls (row 1), prices (row 2), a buy row (row 3) and the name (row 4).
        /// </summary>
        private DataTemplate CreateProductTemplate()
        {
            return new DataTemplate(() =>
            {
                // One color value shared by the quantity frame and the quantity text backdrop, so
                // the two always match.
                var purple = Color.FromHex("#714694");

                var itemGrid = new Grid();
                var itemRow = new RowDefinition();
                // The outer grid's only row takes its height from the item's ParentCategoryId
                // through a binding rather than from a fixed value.
                itemRow.SetBinding(RowDefinition.HeightProperty, "ParentCategoryId");
                itemGrid.RowDefinitions.Add(itemRow);
                // The single column is fixed at 140 wide, whatever width the surrounding layout
                // requests.
                itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 140 });
                var itemTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
                // A tap anywhere on the cell that no inner recognizer handles goes to ItemSelect.
                itemTap.Tapped += ItemSelect;
                itemGrid.GestureRecognizers.Add(itemTap);

                // Never shown; it keeps the item's Id inside the cell's view tree as text.
                var idLabel = new CustomLabel { IsVisible = false };
                idLabel.SetBinding(Label.TextProperty, "Id");
                itemGrid.Children.Add(idLabel);

                var card = new Frame
                {
                    CornerRadius = 10,
                    Margin = new Thickness(5),
                    HasShadow = true,
                    BorderColor = Color.Transparent,
                    BackgroundColor = Color.White,
                    Padding = new Thickness(0)
                };
                Grid.SetRow(card, 0);

                // Row 0 is a fixed 35 high for the badges, rows 1 to 3 size to their content, and
                // the Star row 4 takes whatever height is left for the name.
                var cardGrid = new Grid { RowSpacing = 2 };
                cardGrid.RowDefinitions.Add(new RowDefinition { Height = 35 });
                cardGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                cardGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                cardGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                cardGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

                var productImage = new Image
                {
                    WidthRequest = 180,
                    HeightRequest = 130,
                    Aspect = Aspect.Fill,
                    Margin = new Thickness(4),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.StartAndExpand
                };
                Grid.SetRow(productImage, 1);
                // The product picture sits in row 1 and follows the item's ImageUrl.
                productImage.SetBinding(Image.SourceProperty, "ImageUrl");
                cardGrid.Children.Add(productImage);

                var outOfStockImage = new Image
                {
                    Aspect = Aspect.Fill,
                    HorizontalOptions = LayoutOptions.Center,
                    HeightRequest = 90,
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetRow(outOfStockImage, 0);
                // Shown only while the item's OutOfStock is true. Its source comes from a
                // translation key and is the same for every item, so it is set once per cell with
                // SetValue rather than bound.
                outOfStockImage.SetBinding(VisualElement.IsVisibleProperty, "OutOfStock");
                outOfStockImage.SetValue(Image.SourceProperty, Translate("OutOfStockImg"));
                cardGrid.Children.Add(outOfStockImage);

                var wishListImage = new CachedImage
                {
                    Margin = new Thickness(9, 9, 9, 0),
                    Aspect = Aspect.Fill,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    WidthRequest = 26,
                    HeightRequest = 35,
                    VerticalOptions = LayoutOptions.StartAndExpand
                };
                Grid.SetRow(wishListImage, 0);
                // ClassId carries the product Id on the image itself. The tap then reaches
                // TapGestureRecognizer_Tapped with this image as sender, so the handler can tell
                // which item was tapped.
                wishListImage.SetBinding(Element.ClassIdProperty, "Id");
                // The heart icon is item data (WishListIcon), so it changes per product and on
                // updates to that property.
                wishListImage.SetBinding(CachedImage.SourceProperty, "WishListIcon");
                var wishListTap = new TapGestureRecognizer();
                wishListTap.Tapped += TapGestureRecognizer_Tapped;
                wishListImage.GestureRecognizers.Add(wishListTap);
                cardGrid.Children.Add(wishListImage);

                // The "new" badge lives in row 0 at the end side and is shown only while MarkAsNew
                // is true. Its picture is a fixed translated resource.
                var newLayout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.End,
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    WidthRequest = 50,
                    HeightRequest = 50,
                    VerticalOptions = LayoutOptions.Start
                };
                Grid.SetRow(newLayout, 0);
                newLayout.SetBinding(VisualElement.IsVisibleProperty, "MarkAsNew");
                var newGrid = new Grid();
                var newImage = new Image
                {
                    Aspect = Aspect.Fill,
                    WidthRequest = 50,
                    HeightRequest = 30,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetRow(newImage, 0);
                newImage.SetValue(Image.SourceProperty, Translate("MarkNew"));
                newGrid.Children.Add(newImage);
                newLayout.Children.Add(newGrid);
                cardGrid.Children.Add(newLayout);

                // Price block in row 2: the current price with its currency label on one line,
                // then a line with the struck old price and the saving.
                var priceLayout = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    Spacing = 0,
                    Margin = new Thickness(0),
                    Padding = new Thickness(0)
                };
                Grid.SetRow(priceLayout, 2);

                var currentPriceLayout = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 0 };
                var priceLabel = new CustomLabelBold
                {
                    FontSize = 14,
                    LineBreakMode = LineBreakMode.WordWrap,
                    FontAttributes = FontAttributes.Bold,
                    TextColor = Color.Black,
                    Margin = new Thickness(5, 0, 5, 5),
                    HorizontalOptions = LayoutOptions.Start,
                    FlowDirection = FlowDirection.LeftToRight,
                    VerticalOptions = LayoutOptions.Start
                };
                // The dotted path reads Price from the item's nested ProductPrice object.
                priceLabel.SetBinding(Label.TextProperty, "ProductPrice.Price");
                currentPriceLayout.Children.Add(priceLabel);
                var currencyLabel = new CustomLabelBold
                {
                    FlowDirection = FlowDirection.LeftToRight,
                    FontSize = 14,
                    FontAttributes = FontAttributes.Bold,
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                // Both price parts force LeftToRight, so the number-then-currency order stays
                // fixed even when the page inherits a right-to-left flow.
                currencyLabel.SetValue(Label.TextProperty, Translate("LE"));
                currentPriceLayout.Children.Add(currencyLabel);
                priceLayout.Children.Add(currentPriceLayout);

                var discountLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    Spacing = 0
                };
                var oldPriceGrid = new Grid
                {
                    Margin = new Thickness(5, 0, 5, 0),
                    HorizontalOptions = LayoutOptions.Start
                };
                // Visibility follows ProductPrice.HideUnitPrice directly: the old price shows when
                // that value is true.
                oldPriceGrid.SetBinding(VisualElement.IsVisibleProperty, "ProductPrice.HideUnitPrice");
                var oldPriceLabel = new CustomLabelBold
                {
                    FontSize = 12,
                    LineBreakMode = LineBreakMode.WordWrap,
                    TextColor = Color.Gray,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.StartAndExpand
                };
                oldPriceLabel.SetBinding(Label.TextProperty, "ProductPrice.OldPrice");
                oldPriceGrid.Children.Add(oldPriceLabel);
                // A 1-high gray BoxView centered in the same grid cell as the old price draws over
                // it as a strike line. Its width is fixed at 40, so it covers the first 40 units
                // whatever the text length.
                var strikeLine = new BoxView
                {
                    Color = Color.Gray,
                    HeightRequest = 1,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    WidthRequest = 40,
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetRow(strikeLine, 0);
                oldPriceGrid.Children.Add(strikeLine);
                discountLayout.Children.Add(oldPriceGrid);

                var saveLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Margin = new Thickness(0),
                    HorizontalOptions = LayoutOptions.Start
                };
                // Bound to the same flag as the old price, so the saving text appears and
                // disappears together with the struck price.
                saveLayout.SetBinding(VisualElement.IsVisibleProperty, "ProductPrice.HideUnitPrice");
                var saveLabel = new CustomLabelBold
                {
                    FontSize = 12,
                    LineBreakMode = LineBreakMode.WordWrap,
                    FontAttributes = FontAttributes.Bold,
                    TextColor = Color.Red,
                    HorizontalOptions = LayoutOptions.Start,
                    FlowDirection = FlowDirection.LeftToRight,
                    VerticalOptions = LayoutOptions.Start
                };
                // The "save" caption is a fixed translated string; the amount after it comes from
                // ProductPrice.DiscountSave.
                saveLabel.SetValue(Label.TextProperty, Translate("savee"));
                saveLayout.Children.Add(saveLabel);
                var discountLabel = new CustomLabelBold
                {
                    FontSize = 12,
                    LineBreakMode = LineBreakMode.WordWrap,
                    TextColor = Color.Red,
                    HorizontalOptions = LayoutOptions.Start,
                    FlowDirection = FlowDirection.LeftToRight,
                    VerticalOptions = LayoutOptions.Start
                };
                discountLabel.SetBinding(Label.TextProperty, "ProductPrice.DiscountSave");
                saveLayout.Children.Add(discountLabel);
                discountLayout.Children.Add(saveLayout);
                priceLayout.Children.Add(discountLayout);
                cardGrid.Children.Add(priceLayout);

                var cartLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Margin = new Thickness(5, 0, 5, 5),
                    Spacing = 0,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.End
                };
                // Shares row 1 with the product image. VerticalOptions.End places the cart
                // controls at the bottom of that row, over the lower part of the picture.
                Grid.SetRow(cartLayout, 1);

                var quantityFrame = new Frame
                {
                    Padding = new Thickness(0),
                    CornerRadius = 15,
                    HasShadow = false,
                    BorderColor = Color.Transparent,
                    BackgroundColor = purple,
                    Margin = new Thickness(10, 0, 10, 0),
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                Grid.SetRow(quantityFrame, 3);
                // Its place comes from the order of cartLayout's children, and it is shown only
                // while the item's ShowQuantity is true.
                quantityFrame.SetBinding(VisualElement.IsVisibleProperty, "ShowQuantity");

                var quantityLayout = new StackLayout
                {
                    Spacing = 8,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Orientation = StackOrientation.Horizontal
                };
                var minusImage = new SvgCachedImage
                {
                    Source = ImageFrom("minus.svg"),
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    WidthRequest = 32,
                    HeightRequest = 32
                };
                var minusTap = new TapGestureRecognizer();
                // The command is found on the page's view model through the ancestor binding. The
                // "." parameter passes the cell's own product item, so MinusCommand learns which
                // product to change.
                minusTap.SetBinding(TapGestureRecognizer.CommandProperty, ViewModelBinding("MinusCommand"));
                minusTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                minusImage.GestureRecognizers.Add(minusTap);
                quantityLayout.Children.Add(minusImage);

                var quantityTextLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    BackgroundColor = purple
                };
                var lblQuantity = new CustomLabelBold
                {
                    StyleId = "lblQuantity",
                    TextColor = Color.White,
                    VerticalOptions = LayoutOptions.Center,
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 13
                };
                // The count (QuantityCart) and its unit text (MeasruingUnitQuantity) sit side by
                // side on the purple backdrop.
                lblQuantity.SetBinding(Label.TextProperty, "QuantityCart");
                quantityTextLayout.Children.Add(lblQuantity);
                var unitLabel = new CustomLabel
                {
                    TextColor = Color.White,
                    VerticalOptions = LayoutOptions.Center,
                    FontSize = 13
                };
                unitLabel.SetBinding(Label.TextProperty, "MeasruingUnitQuantity");
                quantityTextLayout.Children.Add(unitLabel);
                quantityLayout.Children.Add(quantityTextLayout);

                var plusImage = new SvgCachedImage
                {
                    Source = ImageFrom("positive.svg"),
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    WidthRequest = 32,
                    HeightRequest = 32
                };
                // The active plus icon shows only while Show_QuantityPlus is true and sends the
                // item to PlusCommand on tap.
                plusImage.SetBinding(VisualElement.IsVisibleProperty, "Show_QuantityPlus");
                var plusTap = new TapGestureRecognizer();
                plusTap.SetBinding(TapGestureRecognizer.CommandProperty, ViewModelBinding("PlusCommand"));
                plusTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                plusImage.GestureRecognizers.Add(plusTap);
                quantityLayout.Children.Add(plusImage);

                // The greyed plus icon has no gesture recognizer, so tapping it does nothing. It
                // is driven by its own flag, Hidn_QuantityPlus, so which plus icon shows depends
                // only on how those two values are set.
                var disabledPlusImage = new SvgCachedImage
                {
                    Source = ImageFrom("notpositive.svg"),
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    WidthRequest = 32,
                    HeightRequest = 32
                };
                disabledPlusImage.SetBinding(VisualElement.IsVisibleProperty, "Hidn_QuantityPlus");
                quantityLayout.Children.Add(disabledPlusImage);
                quantityFrame.Content = quantityLayout;
                cartLayout.Children.Add(quantityFrame);

                // Uses the same positive.svg as the plus button but is controlled by
                // Show_AddToCart. Whether it or the quantity stepper appears depends only on the
                // item's Show_AddToCart and ShowQuantity values.
                var addToCartImage = new SvgCachedImage
                {
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    Margin = new Thickness(10, 0, 10, 0),
                    WidthRequest = 32,
                    HeightRequest = 32,
                    Source = ImageFrom("positive.svg")
                };
                addToCartImage.SetBinding(VisualElement.IsVisibleProperty, "Show_AddToCart");
                var addToCartTap = new TapGestureRecognizer();
                addToCartTap.SetBinding(TapGestureRecognizer.CommandProperty, ViewModelBinding("AddToCartCommand"));
                // As with the stepper, the "." parameter makes AddToCartCommand receive the tapped
                // product item.
                addToCartTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                addToCartImage.GestureRecognizers.Add(addToCartTap);
                cartLayout.Children.Add(addToCartImage);
                cardGrid.Children.Add(cartLayout);

                // The name fills the Star row at the bottom of the card and is cut to at most two
                // lines with a trailing ellipsis.
                var nameLabel = new CustomLabelBold
                {
                    FontSize = 14,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    Margin = new Thickness(8, 0, 8, 0),
                    MaxLines = 2,
                    FontFamily = "",
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.Start
                };
                Grid.SetRow(nameLabel, 4);
                nameLabel.SetBinding(Label.TextProperty, "Name");
                cardGrid.Children.Add(nameLabel);

                // IsVisible is fixed to false and never bound, so this buy row in row 3 stays
                // hidden in every cell built here.
                var buyLayout = new StackLayout
                {
                    IsVisible = false,
                    Orientation = StackOrientation.Horizontal,
                    Margin = new Thickness(5, 0, 5, 15),
                    Spacing = 0,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.End
                };
                Grid.SetRow(buyLayout, 3);
                var buyFrame = new Frame
                {
                    HasShadow = false,
                    WidthRequest = 140,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = Color.White,
                    HeightRequest = 30,
                    CornerRadius = 5,
                    Padding = new Thickness(0)
                };
                // SetDynamicResource keeps the border tied to the "Primary" resource, so a later
                // change to that resource updates already-built cells.
                buyFrame.SetDynamicResource(Frame.BorderColorProperty, "Primary");
                // Like the wish-list icon, the frame carries the product Id in ClassId.
                buyFrame.SetBinding(Element.ClassIdProperty, "Id");
                var buyContent = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    Orientation = StackOrientation.Horizontal,
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    Spacing = 5
                };
                var cartImage = new CachedImage
                {
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    WidthRequest = 15,
                    HeightRequest = 15,
                    Source = ImageFrom("addtocart.png")
                };
                buyContent.Children.Add(cartImage);
                var buyLabel = new CustomLabel
                {
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    FontSize = 13,
                    TextColor = Color.Black
                };
                buyLabel.SetValue(Label.TextProperty, Translate("Buy"));
                buyContent.Children.Add(buyLabel);
                buyFrame.Content = buyContent;
                buyLayout.Children.Add(buyFrame);
                cardGrid.Children.Add(buyLayout);

                // The card grid becomes the frame's content, and the outer grid becomes the
                // template's root view.
                card.Content = cardGrid;
                itemGrid.Children.Add(card);
                return itemGrid;
            });
        }

        /// <summary>
        /// Pairs a page with a call that builds the product template and creates its content at
        /// once. root must be set before LoadDataTemplate runs, or the call throws
        /// NullReferenceException. Each call makes a new DataTemplate, so every result is an
        /// independent view tree with fresh handlers.
        /// </summary>
        private sealed class SimilarProductTemplate
        {
            internal object[] parentValues;
            internal ProductDetailsPage root;

            internal object LoadDataTemplate()
            {
                return root.CreateProductTemplate().CreateContent();
            }
        }
    }
}
