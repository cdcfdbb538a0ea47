/*
 * Builds the view tree for one product card in code: an outer grid holds a hidden Id label and a
 * rounded white frame, and the frame's five-row inner grid stacks badges, picture, price block,
 * name and cart controls. Data-dependent parts are bindings against the item the card is bound to,
 * such as Id, Name, FullSizeImageUrl, ProductPrice and the quantity flags, so one built tree can
 * show any product once its BindingContext is set. Fixed captions and badge pictures come from
 * TranslateExtension once, at build time. Taps go two ways: Tapped events go to handlers on the
 * owning HomePage held in root, while quantity and add-to-cart taps run commands on an ancestor
 * HomeViewModel, passing the item itself.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using WelveTia.Helper;
using WelveTia.ViewModels;

namespace WelveTia.Views
{
    public partial class HomePage : ContentPage
    {
        private sealed partial class ProductTemplate
        {
            /// <summary>
            /// Page that receives the card's Tapped events. It must be assigned before
            /// LoadDataTemplate runs, because subscribing a method of a null root throws
            /// NullReferenceException.
            /// </summary>
            internal HomePage root;
            /// <summary>
            /// Creates a fresh, unbound card on every call and returns it as object. Nothing is
            /// cached, so each call builds the whole tree, and its bindings only take effect once
            /// the returned grid gets a BindingContext.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var itemGrid = new Grid();
                var parentRow = new RowDefinition();
                // The only row's height is bound to the item's ParentCategoryId instead of a fixed
                // size, so whatever that property yields decides how tall the card's outer grid
                // is.
                parentRow.SetBinding(RowDefinition.HeightProperty, new Binding("ParentCategoryId"));
                itemGrid.RowDefinitions.Add(parentRow);
                // A single fixed 200-unit column bounds the card's width. The picture's 180 width
                // plus its 4-unit margin on each side comes to 188, which fits inside it.
                itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(200) });
                // A tap anywhere on the outer grid raises root.ItemSelect on the page.
                var itemTap = new TapGestureRecognizer();
                itemTap.Tapped += root.ItemSelect;
                itemTap.SetValue(TapGestureRecognizer.NumberOfTapsRequiredProperty, 1);
                itemGrid.GestureRecognizers.Add(itemTap);

                // Invisible label that keeps the item's Id in the tree. It shares the single cell
                // with the card frame but takes no space, because IsVisible is false.
                var idLabel = new CustomLabel();
                idLabel.SetBinding(Label.TextProperty, new Binding("Id"));
                idLabel.SetValue(VisualElement.IsVisibleProperty, false);
                itemGrid.Children.Add(idLabel);

                // Card shell: a white frame with a white border, corner radius 10, no shadow and
                // zero padding, so the inner grid reaches the frame's edges and only the 5-unit
                // margin separates neighbouring cards.
                var cardFrame = new Frame();
                cardFrame.SetValue(Frame.CornerRadiusProperty, 10f);
                cardFrame.SetValue(View.MarginProperty, new Thickness(5));
                cardFrame.SetValue(Grid.RowProperty, 0);
                cardFrame.SetValue(Frame.HasShadowProperty, false);
                cardFrame.SetValue(Frame.BorderColorProperty, Color.White);
                cardFrame.SetValue(VisualElement.BackgroundColorProperty, Color.White);
                cardFrame.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0));

                // Inner rows: row 0 is a fixed 35-high strip for the overlay badges, rows 1 to 3
                // size to their content (picture, price block, name), and row 4 takes whatever
                // height remains. RowSpacing of 2 separates them.
                var cardGrid = new Grid();
                cardGrid.SetValue(Grid.RowSpacingProperty, 2d);
                cardGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(35) });
                cardGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                cardGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                cardGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                cardGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

                // Product picture in row 1, requested at 180 by 130. Aspect.Fill stretches it to
                // that box, so pictures with another ratio are distorted rather than cropped.
                var productImage = new Image();
                productImage.SetValue(Grid.RowProperty, 1);
                productImage.SetValue(VisualElement.WidthRequestProperty, 180d);
                productImage.SetValue(VisualElement.HeightRequestProperty, 130d);
                productImage.SetValue(Image.AspectProperty, Aspect.Fill);
                productImage.SetValue(View.MarginProperty, new Thickness(4));
                productImage.SetBinding(Image.SourceProperty, new Binding("FullSizeImageUrl"));
                productImage.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
                productImage.SetValue(View.VerticalOptionsProperty, LayoutOptions.StartAndExpand);
                cardGrid.Children.Add(productImage);

                // Out-of-stock badge placed in row 0 with the wish-list icon and the new badge,
                // shown only while the item's OutOfStock is true.
                var outOfStockImage = new Image();
                outOfStockImage.SetValue(Grid.RowProperty, 0);
                outOfStockImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("OutOfStock"));
                outOfStockImage.SetValue(Image.AspectProperty, Aspect.Fill);
                // The badge image comes from the translation resource keyed "OutOfStockImg", so
                // each language can supply its own picture. ProvideValue is called with a null
                // service provider, and the file name it gives converts to an ImageSource.
                outOfStockImage.Source = (ImageSource)(string)((IMarkupExtension)new TranslateExtension { Text = "OutOfStockImg" }).ProvideValue(null);
                outOfStockImage.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Center);
                outOfStockImage.SetValue(VisualElement.HeightRequestProperty, 90d);
                outOfStockImage.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
                cardGrid.Children.Add(outOfStockImage);

                // Wish-list icon, loaded through FFImageLoading's CachedImage. Its picture follows
                // whatever the item's WishListIcon holds.
                var wishListImage = new CachedImage();
                wishListImage.SetValue(Grid.RowProperty, 0);
                // Copying Id into ClassId puts the product's Id on this image, which is the view
                // that raises the tap, so the handler can read it from its sender.
                wishListImage.SetBinding(Element.ClassIdProperty, new Binding("Id"));
                wishListImage.SetValue(View.MarginProperty, new Thickness(9, 9, 9, 0));
                wishListImage.SetValue(CachedImage.AspectProperty, Aspect.Fill);
                wishListImage.SetBinding(CachedImage.SourceProperty, new Binding("WishListIcon"));
                wishListImage.SetValue(View.HorizontalOptionsProperty, LayoutOptions.EndAndExpand);
                wishListImage.SetValue(VisualElement.WidthRequestProperty, 26d);
                wishListImage.SetValue(VisualElement.HeightRequestProperty, 35d);
                wishListImage.SetValue(View.VerticalOptionsProperty, LayoutOptions.StartAndExpand);
                var wishListTap = new TapGestureRecognizer();
                // Wish-list taps go to the page's handler rather than to a view-model command, and
                // like the card tap they need root set.
                wishListTap.Tapped += root.TapGestureRecognizer_Tapped_2;
                wishListImage.GestureRecognizers.Add(wishListTap);
                cardGrid.Children.Add(wishListImage);

                // "New" badge: a 50 by 50 stack anchored top-right in row 0, shown only when the
                // item's MarkAsNew is true. The grid inside it only wraps a single 50 by 30
                // picture.
                var newBadgeLayout = new StackLayout();
                newBadgeLayout.SetValue(Grid.RowProperty, 0);
                newBadgeLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("MarkAsNew"));
                newBadgeLayout.SetValue(View.HorizontalOptionsProperty, LayoutOptions.End);
                newBadgeLayout.SetValue(View.MarginProperty, new Thickness(0));
                newBadgeLayout.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0));
                newBadgeLayout.SetValue(VisualElement.WidthRequestProperty, 50d);
                newBadgeLayout.SetValue(VisualElement.HeightRequestProperty, 50d);
                newBadgeLayout.SetValue(View.VerticalOptionsProperty, LayoutOptions.Start);
                var newBadgeGrid = new Grid();
                var newBadgeImage = new Image();
                newBadgeImage.SetValue(Grid.RowProperty, 0);
                newBadgeImage.SetValue(Image.AspectProperty, Aspect.Fill);
                newBadgeImage.SetValue(VisualElement.WidthRequestProperty, 50d);
                newBadgeImage.SetValue(VisualElement.HeightRequestProperty, 30d);
                // Same translation lookup as the out-of-stock badge, here under "MarkNew". The
                // string cast throws InvalidCastException if the extension returns a non-string
                // value.
                newBadgeImage.Source = (ImageSource)(string)((IMarkupExtension)new TranslateExtension { Text = "MarkNew" }).ProvideValue(null);
                newBadgeImage.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Center);
                newBadgeImage.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
                newBadgeGrid.Children.Add(newBadgeImage);
                newBadgeLayout.Children.Add(newBadgeGrid);
                cardGrid.Children.Add(newBadgeLayout);

                // Product name in row 3, bold at 14 points, limited to two lines with the tail cut
                // off, so a long name never makes that row taller than two lines of text.
                var nameLabel = new CustomLabelBold();
                nameLabel.SetValue(Label.FontSizeProperty, 14d);
                nameLabel.SetValue(Label.LineBreakModeProperty, LineBreakMode.TailTruncation);
                nameLabel.SetValue(View.MarginProperty, new Thickness(8, 0, 8, 0));
                nameLabel.SetValue(Label.MaxLinesProperty, 2);
                nameLabel.SetValue(Grid.RowProperty, 3);
                nameLabel.SetValue(Label.TextColorProperty, Color.Black);
                nameLabel.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Start);
                nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
                nameLabel.SetValue(View.VerticalOptionsProperty, LayoutOptions.Start);
                cardGrid.Children.Add(nameLabel);

                // Price block in row 2: a vertical stack with the current price line above the
                // discount line, with zero spacing between them.
                var priceLayout = new StackLayout();
                priceLayout.SetValue(Grid.RowProperty, 2);
                priceLayout.SetValue(StackLayout.OrientationProperty, StackOrientation.Vertical);
                priceLayout.SetValue(StackLayout.SpacingProperty, 0d);
                priceLayout.SetValue(View.MarginProperty, new Thickness(0));
                priceLayout.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0));

                // Current price line: the amount and the currency caption side by side, with 2
                // units between them.
                var currentPriceLayout = new StackLayout();
                currentPriceLayout.SetValue(View.MarginProperty, new Thickness(5, 0, 5, 5));
                currentPriceLayout.SetValue(StackLayout.SpacingProperty, 2d);
                currentPriceLayout.SetValue(View.HorizontalOptionsProperty, LayoutOptions.StartAndExpand);
                currentPriceLayout.SetValue(StackLayout.OrientationProperty, StackOrientation.Horizontal);

                var priceLabel = new CustomLabelBold();
                priceLabel.SetBinding(Label.TextProperty, new Binding("ProductPrice.Price"));
                // Forcing LeftToRight keeps the amount laid out left to right even when the page's
                // flow direction is right-to-left. The currency and save labels do the same.
                priceLabel.SetValue(VisualElement.FlowDirectionProperty, FlowDirection.LeftToRight);
                priceLabel.SetValue(Label.FontSizeProperty, 14d);
                priceLabel.SetValue(Label.FontAttributesProperty, FontAttributes.Bold);
                priceLabel.SetValue(Label.TextColorProperty, Color.Black);
                priceLabel.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Start);
                priceLabel.SetValue(View.VerticalOptionsProperty, LayoutOptions.EndAndExpand);
                currentPriceLayout.Children.Add(priceLabel);

                var currencyLabel = new CustomLabelBold();
                // Currency text comes from the "LE" translation key and is assigned as a plain
                // string, not bound, so a later change of language only reaches cards built after
                // it.
                currencyLabel.Text = (string)((IMarkupExtension)new TranslateExtension { Text = "LE" }).ProvideValue(null);
                currencyLabel.SetValue(VisualElement.FlowDirectionProperty, FlowDirection.LeftToRight);
                currencyLabel.SetValue(Label.FontSizeProperty, 13d);
                currencyLabel.SetValue(Label.TextColorProperty, Color.Black);
                currencyLabel.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Start);
                currencyLabel.SetValue(View.VerticalOptionsProperty, LayoutOptions.EndAndExpand);
                currentPriceLayout.Children.Add(currencyLabel);
                priceLayout.Children.Add(currentPriceLayout);

                // Discount line: the struck-through old price followed by the save caption and
                // amount.
                var discountLayout = new StackLayout();
                discountLayout.SetValue(StackLayout.OrientationProperty, StackOrientation.Horizontal);
                discountLayout.SetValue(View.MarginProperty, new Thickness(5, 0, 5, 5));
                discountLayout.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0));
                discountLayout.SetValue(StackLayout.SpacingProperty, 3d);

                // Old price shown only while ProductPrice.HideUnitPrice is true. Label and line
                // share this grid's single cell, so the line is drawn across the text.
                var oldPriceGrid = new Grid();
                oldPriceGrid.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Start);
                oldPriceGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("ProductPrice.HideUnitPrice"));
                var oldPriceLabel = new CustomLabelBold();
                oldPriceLabel.SetValue(Label.FontSizeProperty, 12d);
                oldPriceLabel.SetValue(Label.LineBreakModeProperty, LineBreakMode.WordWrap);
                oldPriceLabel.SetValue(Label.TextColorProperty, Color.Gray);
                oldPriceLabel.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
                oldPriceLabel.SetValue(View.HorizontalOptionsProperty, LayoutOptions.StartAndExpand);
                oldPriceLabel.SetBinding(Label.TextProperty, new Binding("ProductPrice.OldPrice"));
                oldPriceGrid.Children.Add(oldPriceLabel);
                // A 1-high gray BoxView, 40 wide and centred vertically over the old price label,
                // serves as the strike-through.
                var strikeLine = new BoxView();
                strikeLine.SetValue(BoxView.ColorProperty, Color.Gray);
                strikeLine.SetValue(VisualElement.HeightRequestProperty, 1d);
                strikeLine.SetValue(View.HorizontalOptionsProperty, LayoutOptions.StartAndExpand);
                strikeLine.SetValue(Grid.RowProperty, 0);
                strikeLine.SetValue(VisualElement.WidthRequestProperty, 40d);
                strikeLine.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
                oldPriceGrid.Children.Add(strikeLine);
                discountLayout.Children.Add(oldPriceGrid);

                // Red save caption and amount. They are bound to the same HideUnitPrice flag as
                // the old price, so the two parts of the discount line appear or vanish together.
                var saveLayout = new StackLayout();
                saveLayout.SetValue(StackLayout.OrientationProperty, StackOrientation.Horizontal);
                saveLayout.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Start);
                saveLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("ProductPrice.HideUnitPrice"));
                saveLayout.SetValue(Grid.RowProperty, 4);
                var saveLabel = new CustomLabelBold();
                saveLabel.SetValue(Label.FontSizeProperty, 14d);
                saveLabel.SetValue(Label.LineBreakModeProperty, LineBreakMode.WordWrap);
                saveLabel.SetValue(Label.FontAttributesProperty, FontAttributes.Bold);
                saveLabel.SetValue(Label.TextColorProperty, Color.Red);
                saveLabel.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Start);
                saveLabel.SetValue(VisualElement.FlowDirectionProperty, FlowDirection.LeftToRight);
                // Caption from the "savee" translation key, fixed at build time like the currency.
                saveLabel.Text = (string)((IMarkupExtension)new TranslateExtension { Text = "savee" }).ProvideValue(null);
                saveLabel.SetValue(View.VerticalOptionsProperty, LayoutOptions.Start);
                saveLayout.Children.Add(saveLabel);
                var discountSaveLabel = new CustomLabelBold();
                discountSaveLabel.SetValue(Label.FontSizeProperty, 14d);
                discountSaveLabel.SetValue(Label.LineBreakModeProperty, LineBreakMode.WordWrap);
                discountSaveLabel.SetValue(Label.TextColorProperty, Color.Red);
                discountSaveLabel.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Start);
                discountSaveLabel.SetValue(VisualElement.FlowDirectionProperty, FlowDirection.LeftToRight);
                // Amount bound to ProductPrice.DiscountSave, placed after the caption in the same
                // horizontal row.
                discountSaveLabel.SetBinding(Label.TextProperty, new Binding("ProductPrice.DiscountSave"));
                discountSaveLabel.SetValue(View.VerticalOptionsProperty, LayoutOptions.Start);
                saveLayout.Children.Add(discountSaveLabel);
                discountLayout.Children.Add(saveLayout);
                priceLayout.Children.Add(discountLayout);
                cardGrid.Children.Add(priceLayout);

                // One colour value used by both the quantity frame and the text stack inside it,
                // so the counter reads as a single solid pill.
                var quantityColor = new Color(0.4431372582912445, 0.27450981736183167, 0.5803921818733215, 1);

                // Cart controls go in row 1, the picture's row, aligned to its bottom. They
                // therefore overlay the lower edge of the product picture instead of taking a row
                // of their own.
                var cartLayout = new StackLayout();
                cartLayout.SetValue(StackLayout.OrientationProperty, StackOrientation.Horizontal);
                cartLayout.SetValue(Grid.RowProperty, 1);
                cartLayout.SetValue(View.MarginProperty, new Thickness(5, 0, 5, 5));
                cartLayout.SetValue(StackLayout.SpacingProperty, 0d);
                cartLayout.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
                cartLayout.SetValue(View.VerticalOptionsProperty, LayoutOptions.End);

                // Quantity stepper: a pill with corner radius 15 and a transparent border, shown
                // only when the item's ShowQuantity is true. It holds minus, the count with its
                // unit, and either plus or disabled plus.
                var quantityFrame = new Frame();
                quantityFrame.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0));
                quantityFrame.SetValue(Frame.CornerRadiusProperty, 15f);
                quantityFrame.SetValue(Frame.HasShadowProperty, false);
                quantityFrame.SetValue(Frame.BorderColorProperty, Color.Transparent);
                quantityFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowQuantity"));
                quantityFrame.SetValue(VisualElement.BackgroundColorProperty, quantityColor);
                quantityFrame.SetValue(View.MarginProperty, new Thickness(10, 0, 10, 0));
                quantityFrame.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
                quantityFrame.SetValue(Grid.RowProperty, 3);

                var quantityLayout = new StackLayout();
                quantityLayout.SetValue(StackLayout.SpacingProperty, 8d);
                quantityLayout.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
                quantityLayout.SetValue(StackLayout.OrientationProperty, StackOrientation.Horizontal);

                // Minus control renders minus.svg at 32 by 32 through SvgCachedImage. It has no
                // visibility binding of its own, so it shows whenever the stepper does.
                var minusImage = new SvgCachedImage();
                minusImage.SetValue(CachedImage.SourceProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("minus.svg"));
                minusImage.SetValue(View.HorizontalOptionsProperty, LayoutOptions.StartAndExpand);
                minusImage.SetValue(VisualElement.WidthRequestProperty, 32d);
                minusImage.SetValue(VisualElement.HeightRequestProperty, 32d);
                var minusTap = new TapGestureRecognizer();
                // FindAncestorBindingContext walks up from this recognizer to the first ancestor
                // whose BindingContext is a HomeViewModel and binds to its MinusCommand. Until the
                // card sits under such an ancestor the command has no source, and taps run
                // nothing.
                minusTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("MinusCommand", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(HomeViewModel))));
                // The "." path passes the whole bound item as the parameter, not just its Id, so
                // the view model gets the product object this card shows.
                minusTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                minusImage.GestureRecognizers.Add(minusTap);
                quantityLayout.Children.Add(minusImage);

                var quantityTextLayout = new StackLayout();
                quantityTextLayout.SetValue(StackLayout.OrientationProperty, StackOrientation.Horizontal);
                quantityTextLayout.SetValue(View.HorizontalOptionsProperty, LayoutOptions.CenterAndExpand);
                quantityTextLayout.SetValue(VisualElement.BackgroundColorProperty, quantityColor);
                // Count in the cart, from QuantityCart, followed by the unit from
                // MeasruingUnitQuantity, both in white on the shared colour.
                var quantityLabel = new CustomLabelBold();
                quantityLabel.SetBinding(Label.TextProperty, new Binding("QuantityCart"));
                quantityLabel.SetValue(Label.TextColorProperty, Color.White);
                quantityLabel.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
                quantityLabel.SetValue(Label.FontAttributesProperty, FontAttributes.Bold);
                quantityLabel.SetValue(Label.FontSizeProperty, 13d);
                quantityTextLayout.Children.Add(quantityLabel);
                var unitLabel = new CustomLabel();
                unitLabel.SetBinding(Label.TextProperty, new Binding("MeasruingUnitQuantity"));
                unitLabel.SetValue(Label.TextColorProperty, Color.White);
                unitLabel.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
                unitLabel.SetValue(Label.FontSizeProperty, 13d);
                quantityTextLayout.Children.Add(unitLabel);
                quantityLayout.Children.Add(quantityTextLayout);

                // Plus and disabled plus are two separate images, toggled by Show_QuantityPlus and
                // Hidn_QuantityPlus. Only the enabled one has a tap, so while the disabled one
                // shows, the count cannot be raised from this card. Nothing here ties the two
                // flags together, so the item's values alone decide which image is visible.
                var plusImage = new SvgCachedImage();
                plusImage.SetValue(CachedImage.SourceProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("positive.svg"));
                plusImage.SetValue(View.HorizontalOptionsProperty, LayoutOptions.EndAndExpand);
                plusImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("Show_QuantityPlus"));
                plusImage.SetValue(VisualElement.WidthRequestProperty, 32d);
                plusImage.SetValue(VisualElement.HeightRequestProperty, 32d);
                var plusTap = new TapGestureRecognizer();
                plusTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("PlusCommand", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(HomeViewModel))));
                plusTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                plusImage.GestureRecognizers.Add(plusTap);
                quantityLayout.Children.Add(plusImage);

                var plusDisabledImage = new SvgCachedImage();
                plusDisabledImage.SetValue(CachedImage.SourceProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("notpositive.svg"));
                plusDisabledImage.SetValue(View.HorizontalOptionsProperty, LayoutOptions.EndAndExpand);
                plusDisabledImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("Hidn_QuantityPlus"));
                plusDisabledImage.SetValue(VisualElement.WidthRequestProperty, 32d);
                plusDisabledImage.SetValue(VisualElement.HeightRequestProperty, 32d);
                quantityLayout.Children.Add(plusDisabledImage);
                quantityFrame.Content = quantityLayout;
                cartLayout.Children.Add(quantityFrame);

                // Add-to-cart button, shown while Show_AddToCart is true. It uses the same
                // positive.svg as the plus control but runs AddToCartCommandNew, and it sits right
                // of the stepper in the same row, so the item's flags decide whether the stepper,
                // this button or both appear.
                var addToCartImage = new SvgCachedImage();
                addToCartImage.SetValue(View.HorizontalOptionsProperty, LayoutOptions.EndAndExpand);
                addToCartImage.SetValue(View.MarginProperty, new Thickness(10, 0, 10, 0));
                addToCartImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("Show_AddToCart"));
                addToCartImage.SetValue(VisualElement.WidthRequestProperty, 32d);
                addToCartImage.SetValue(VisualElement.HeightRequestProperty, 32d);
                addToCartImage.SetValue(CachedImage.SourceProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("positive.svg"));
                var addToCartTap = new TapGestureRecognizer();
                // Same ancestor lookup and whole-item parameter as the minus and plus commands.
                addToCartTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("AddToCartCommandNew", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(HomeViewModel))));
                addToCartTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                addToCartImage.GestureRecognizers.Add(addToCartTap);
                cartLayout.Children.Add(addToCartImage);
                cardGrid.Children.Add(cartLayout);

                // Buy block placed in row 3, where the name label also sits, aligned to the row's
                // bottom with a 15-unit bottom margin.
                var buyLayout = new StackLayout();
                buyLayout.SetValue(StackLayout.OrientationProperty, StackOrientation.Horizontal);
                buyLayout.SetValue(Grid.RowProperty, 3);
                buyLayout.SetValue(VisualElement.IsVisibleProperty, false);
                buyLayout.SetValue(View.MarginProperty, new Thickness(5, 0, 5, 15));
                buyLayout.SetValue(StackLayout.SpacingProperty, 0d);
                buyLayout.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
                buyLayout.SetValue(View.VerticalOptionsProperty, LayoutOptions.End);

                var buyFrame = new Frame();
                buyFrame.SetValue(Frame.HasShadowProperty, false);
                buyFrame.SetValue(VisualElement.WidthRequestProperty, 120d);
                buyFrame.SetValue(View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);
                buyFrame.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
                // The border colour is read from the application's "Primary" resource every time a
                // card is built. The indexer throws KeyNotFoundException if that key is missing,
                // and the cast throws if it holds anything other than a Color.
                buyFrame.BorderColor = (Color)Application.Current.Resources["Primary"];
                // As with the wish-list icon, the Id goes into ClassId so the Tapped handler can
                // tell from its sender which product was tapped.
                buyFrame.SetBinding(Element.ClassIdProperty, new Binding("Id"));
                buyFrame.SetValue(VisualElement.BackgroundColorProperty, Color.White);
                buyFrame.SetValue(VisualElement.HeightRequestProperty, 30d);
                buyFrame.SetValue(Frame.CornerRadiusProperty, 5f);
                buyFrame.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0));
                var buyTap = new TapGestureRecognizer();
                // Handled on the page through root, like the card and wish-list taps.
                buyTap.Tapped += root.TapGestureRecognizer_Tapped_3;
                buyFrame.GestureRecognizers.Add(buyTap);

                var buyContentLayout = new StackLayout();
                buyContentLayout.SetValue(View.HorizontalOptionsProperty, LayoutOptions.CenterAndExpand);
                buyContentLayout.SetValue(View.VerticalOptionsProperty, LayoutOptions.CenterAndExpand);
                buyContentLayout.SetValue(StackLayout.OrientationProperty, StackOrientation.Horizontal);
                buyContentLayout.SetValue(View.MarginProperty, new Thickness(0));
                buyContentLayout.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0));
                buyContentLayout.SetValue(StackLayout.SpacingProperty, 5d);

                var cartImage = new CachedImage();
                cartImage.SetValue(View.HorizontalOptionsProperty, LayoutOptions.CenterAndExpand);
                cartImage.SetValue(VisualElement.WidthRequestProperty, 15d);
                cartImage.SetValue(VisualElement.HeightRequestProperty, 15d);
                // Each file name goes through FFImageLoading's ImageSourceConverter, the same
                // conversion XAML applies to a Source string.
                cartImage.SetValue(CachedImage.SourceProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("addtocart.png"));
                buyContentLayout.Children.Add(cartImage);

                var buyLabel = new CustomLabel();
                buyLabel.SetValue(View.VerticalOptionsProperty, LayoutOptions.CenterAndExpand);
                // Caption from the "Buy" translation key, fixed at build time.
                buyLabel.Text = (string)((IMarkupExtension)new TranslateExtension { Text = "Buy" }).ProvideValue(null);
                buyLabel.SetValue(Label.FontSizeProperty, 13d);
                buyLabel.SetValue(Label.TextColorProperty, Color.Black);
                buyContentLayout.Children.Add(buyLabel);
                buyFrame.Content = buyContentLayout;
                buyLayout.Children.Add(buyFrame);
                cardGrid.Children.Add(buyLayout);

                // The inner grid becomes the frame's only content, and the frame goes into the
                // outer grid's single cell above the hidden Id label.
                cardFrame.Content = cardGrid;
                itemGrid.Children.Add(cardFrame);
                // The outer grid is the element a caller hosts and binds; every other view built
                // here is reachable only as one of its descendants.
                return itemGrid;
            }
        }
    }
}
