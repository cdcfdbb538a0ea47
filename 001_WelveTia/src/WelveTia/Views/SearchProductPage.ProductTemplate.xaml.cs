/*
 * Builds one product card's visual tree in code and returns its root Grid. Each call creates new
 * controls and a new name scope. It binds them to the current item's binding context, which
 * supplies Id, Name, ImageUrl, the ProductPrice values and the quantity and visibility flags. Taps
 * go either to handlers on the owning page through root, or to commands on the nearest ancestor
 * whose binding context is a ProductViewModel. Translated strings and the Primary resource come
 * from ProvideMarkupValue, which uses parentValues, so both root and parentValues must be set
 * before LoadDataTemplate runs.
 */
using System;
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.Helper;
using WelveTia.ViewModels;

namespace WelveTia.Views
{
    public partial class SearchProductPage : ContentPage
    {
        private sealed partial class ProductTemplate
        {
            /// <summary>
            /// Owning page whose ItemSelect and TapGestureRecognizer_Tapped handlers are attached
            /// to every card; if it is null, building the delegates in LoadDataTemplate throws.
            /// </summary>
            internal SearchProductPage root;
            /// <summary>
            /// Ancestors that lie outside the card; ProvideMarkupValue appends them after each
            /// card-local parent chain, so it needs a non-null array.
            /// </summary>
            internal object[] parentValues;
            /// <summary>
            /// Builds a new tree on every call, so no control is shared between cards. The
            /// cardFrame is added to itemGrid last, after all its content is built.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // One color shared by the quantity frame and the quantity text background, so the
                // text area blends into the rounded frame.
                Color quantityBackground = Color.FromRgb(113, 70, 148);
                // Command bindings use this source to walk up the tree to the nearest binding
                // context of type ProductViewModel, rather than the card's own item, which only
                // supplies the command parameter.
                RelativeBindingSource productViewModelSource = new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(ProductViewModel));

                Grid itemGrid = new Grid();
                // A new scope for each card keeps the "lblQuantity" name registered below unique
                // within that card. A shared scope would hold a duplicate name after the second
                // card was built.
                Xamarin.Forms.Internals.NameScope nameScope = new Xamarin.Forms.Internals.NameScope();
                Xamarin.Forms.Internals.NameScope.SetNameScope(itemGrid, nameScope);
                itemGrid.Padding = new Thickness(2.0);
                // Fixed 290-unit row, so every card has the same height whatever its text length.
                itemGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(290) });
                itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                TapGestureRecognizer itemTap = new TapGestureRecognizer();
                // A tap anywhere on the card that no child recognizer handles reaches the page's
                // ItemSelect handler.
                itemTap.Tapped += root.ItemSelect;
                itemTap.NumberOfTapsRequired = 1;
                itemGrid.GestureRecognizers.Add(itemTap);

                // Keeps the product Id in the card's tree without showing it.
                CustomLabel idLabel = new CustomLabel();
                idLabel.SetBinding(Label.TextProperty, "Id");
                idLabel.IsVisible = false;
                itemGrid.Children.Add(idLabel);

                Frame cardFrame = new Frame
                {
                    Margin = new Thickness(1.0),
                    CornerRadius = 10f,
                    HasShadow = false,
                    BorderColor = Color.White,
                    BackgroundColor = Color.White,
                    Padding = new Thickness(0.0)
                };
                Grid.SetRow(cardFrame, 0);
                Grid.SetColumn(cardFrame, 0);

                Grid cardGrid = new Grid { RowSpacing = 5.0 };
                // Rows are 35 for the badge strip, 135 for the image, then three auto rows.
                // Several children share a row and are placed by their alignment options, not
                // stacked.
                cardGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(35) });
                cardGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(135) });
                cardGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                cardGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                cardGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                // While the bound URL loads, the placeholder file is shown. A failed load is not
                // retried because RetryCount is 0, and the image is kept in the cache for 30 days.
                CachedImage productImage = new CachedImage
                {
                    LoadingPlaceholder = FileSource("loadingimg.png"),
                    CacheDuration = TimeSpan.FromDays(30),
                    RetryCount = 0,
                    HeightRequest = 135.0,
                    Aspect = Aspect.Fill,
                    Margin = new Thickness(0.0)
                };
                Grid.SetRow(productImage, 1);
                productImage.SetBinding(CachedImage.SourceProperty, "ImageUrl");
                productImage.HorizontalOptions = LayoutOptions.FillAndExpand;
                productImage.VerticalOptions = LayoutOptions.StartAndExpand;
                cardGrid.Children.Add(productImage);

                Image outOfStockImage = new Image();
                Grid.SetRow(outOfStockImage, 0);
                outOfStockImage.SetBinding(VisualElement.IsVisibleProperty, "OutOfStock");
                outOfStockImage.Aspect = Aspect.Fill;
                // The translated value is cast to string and then turned into an ImageSource
                // through the implicit string conversion. If the extension returns a non-string,
                // this cast throws.
                outOfStockImage.Source = (ImageSource)(string)ProvideMarkupValue(new TranslateExtension { Text = "OutOfStockImg" }, Image.SourceProperty, nameScope, outOfStockImage, cardGrid, cardFrame, itemGrid);
                outOfStockImage.HorizontalOptions = LayoutOptions.Center;
                outOfStockImage.HeightRequest = 90.0;
                outOfStockImage.VerticalOptions = LayoutOptions.Center;
                cardGrid.Children.Add(outOfStockImage);

                CachedImage wishListImage = new CachedImage();
                Grid.SetRow(wishListImage, 0);
                // Puts the product Id on ClassId, so a handler that receives this image as sender
                // can read which product was tapped.
                wishListImage.SetBinding(Element.ClassIdProperty, "Id");
                wishListImage.Margin = new Thickness(9.0, 9.0, 9.0, 0.0);
                wishListImage.Aspect = Aspect.Fill;
                wishListImage.SetBinding(CachedImage.SourceProperty, "WishListIcon");
                wishListImage.HorizontalOptions = LayoutOptions.EndAndExpand;
                wishListImage.WidthRequest = 26.0;
                wishListImage.HeightRequest = 35.0;
                wishListImage.VerticalOptions = LayoutOptions.StartAndExpand;
                TapGestureRecognizer wishListTap = new TapGestureRecognizer();
                // The wish-list tap is handled by the page itself, not by a view model command.
                wishListTap.Tapped += root.TapGestureRecognizer_Tapped;
                wishListImage.GestureRecognizers.Add(wishListTap);
                cardGrid.Children.Add(wishListImage);

                StackLayout newBadgeLayout = new StackLayout();
                Grid.SetRow(newBadgeLayout, 0);
                newBadgeLayout.HorizontalOptions = LayoutOptions.Center;
                // The whole badge container, not just the image, follows MarkAsNew, so nothing of
                // it takes space in row 0 when the flag is false.
                newBadgeLayout.SetBinding(VisualElement.IsVisibleProperty, "MarkAsNew");
                newBadgeLayout.Margin = new Thickness(0.0);
                newBadgeLayout.Padding = new Thickness(0.0);
                newBadgeLayout.WidthRequest = 50.0;
                newBadgeLayout.HeightRequest = 30.0;
                newBadgeLayout.VerticalOptions = LayoutOptions.Start;

                Grid newBadgeGrid = new Grid();
                CachedImage newBadgeImage = new CachedImage
                {
                    RetryCount = 0,
                    Aspect = Aspect.Fill,
                    CacheDuration = TimeSpan.FromDays(30)
                };
                Grid.SetRow(newBadgeImage, 0);
                // The parent chain passed here runs from the badge image through its grid and
                // layout up to itemGrid. The extension then sees this chain followed by
                // parentValues.
                newBadgeImage.Source = (ImageSource)(string)ProvideMarkupValue(new TranslateExtension { Text = "MarkNew" }, CachedImage.SourceProperty, nameScope, newBadgeImage, newBadgeGrid, newBadgeLayout, cardGrid, cardFrame, itemGrid);
                newBadgeImage.WidthRequest = 50.0;
                newBadgeImage.HeightRequest = 30.0;
                newBadgeImage.HorizontalOptions = LayoutOptions.Center;
                newBadgeImage.VerticalOptions = LayoutOptions.Center;
                newBadgeGrid.Children.Add(newBadgeImage);
                newBadgeLayout.Children.Add(newBadgeGrid);
                cardGrid.Children.Add(newBadgeLayout);

                CustomLabelBold nameLabel = new CustomLabelBold
                {
                    FontSize = 14,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    Margin = new Thickness(8.0, 0.0, 8.0, 0.0),
                    MaxLines = 2,
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.Start
                };
                // The name sits in row 3, below the price block in row 2. TailTruncation with
                // MaxLines 2 cuts long names after the second line.
                Grid.SetRow(nameLabel, 3);
                nameLabel.SetBinding(Label.TextProperty, "Name");
                nameLabel.VerticalOptions = LayoutOptions.Start;
                cardGrid.Children.Add(nameLabel);

                StackLayout priceLayout = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    Spacing = 0.0,
                    Margin = new Thickness(0.0),
                    Padding = new Thickness(0.0)
                };
                // This vertical stack holds two rows: the current price with its currency, and
                // under it the old price with the saving.
                Grid.SetRow(priceLayout, 2);

                StackLayout currentPriceLayout = new StackLayout
                {
                    Margin = new Thickness(5.0, 0.0, 5.0, 5.0),
                    Spacing = 2.0,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Orientation = StackOrientation.Horizontal
                };

                CustomLabelBold priceLabel = new CustomLabelBold();
                // The path into the nested ProductPrice object makes the label update only when
                // ProductPrice or its Price raises change notification.
                priceLabel.SetBinding(Label.TextProperty, "ProductPrice.Price");
                priceLabel.FlowDirection = FlowDirection.LeftToRight;
                priceLabel.FontSize = 14;
                priceLabel.FontAttributes = FontAttributes.Bold;
                priceLabel.TextColor = Color.Black;
                priceLabel.HorizontalOptions = LayoutOptions.Start;
                priceLabel.VerticalOptions = LayoutOptions.EndAndExpand;
                currentPriceLayout.Children.Add(priceLabel);

                CustomLabelBold currencyLabel = new CustomLabelBold();
                // The currency text comes from the translation extension with the key "LE". Its
                // parent chain lists every container up to itemGrid, in innermost-first order.
                currencyLabel.Text = (string)ProvideMarkupValue(new TranslateExtension { Text = "LE" }, Label.TextProperty, nameScope, currencyLabel, currentPriceLayout, priceLayout, cardGrid, cardFrame, itemGrid);
                currencyLabel.FlowDirection = FlowDirection.LeftToRight;
                currencyLabel.FontSize = 13;
                currencyLabel.TextColor = Color.Black;
                currencyLabel.HorizontalOptions = LayoutOptions.Start;
                currencyLabel.VerticalOptions = LayoutOptions.EndAndExpand;
                currentPriceLayout.Children.Add(currencyLabel);
                priceLayout.Children.Add(currentPriceLayout);

                StackLayout discountLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Margin = new Thickness(5.0, 0.0, 5.0, 5.0),
                    Padding = new Thickness(0.0),
                    Spacing = 3.0
                };

                Grid oldPriceGrid = new Grid { HorizontalOptions = LayoutOptions.Start };
                // The old price is shown or hidden by ProductPrice.HideUnitPrice. saveLayout uses
                // the same binding, so the two always appear together.
                oldPriceGrid.SetBinding(VisualElement.IsVisibleProperty, "ProductPrice.HideUnitPrice");

                CustomLabelBold oldPriceLabel = new CustomLabelBold
                {
                    FontSize = 12,
                    LineBreakMode = LineBreakMode.WordWrap,
                    TextColor = Color.Gray,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.StartAndExpand
                };
                oldPriceLabel.SetBinding(Label.TextProperty, "ProductPrice.OldPrice");
                oldPriceGrid.Children.Add(oldPriceLabel);

                // No rows are set in oldPriceGrid, so this 1-unit, 40-wide line shares the label's
                // cell. Centered vertically, it draws across the old price text.
                BoxView strikeLine = new BoxView
                {
                    Color = Color.Gray,
                    HeightRequest = 1.0,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    WidthRequest = 40.0,
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetRow(strikeLine, 0);
                oldPriceGrid.Children.Add(strikeLine);
                discountLayout.Children.Add(oldPriceGrid);

                StackLayout saveLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.Start
                };
                // The same flag as oldPriceGrid, so the saving text shows exactly when the old
                // price does.
                saveLayout.SetBinding(VisualElement.IsVisibleProperty, "ProductPrice.HideUnitPrice");
                Grid.SetRow(saveLayout, 4);

                CustomLabelBold saveLabel = new CustomLabelBold
                {
                    FontSize = 14,
                    LineBreakMode = LineBreakMode.WordWrap,
                    FontAttributes = FontAttributes.Bold,
                    TextColor = Color.Red,
                    HorizontalOptions = LayoutOptions.Start,
                    FlowDirection = FlowDirection.LeftToRight
                };
                // The translated "savee" text precedes the bound ProductPrice.DiscountSave value
                // in the horizontal row.
                saveLabel.Text = (string)ProvideMarkupValue(new TranslateExtension { Text = "savee" }, Label.TextProperty, nameScope, saveLabel, saveLayout, discountLayout, priceLayout, cardGrid, cardFrame, itemGrid);
                saveLabel.VerticalOptions = LayoutOptions.Start;
                saveLayout.Children.Add(saveLabel);

                CustomLabelBold discountLabel = new CustomLabelBold
                {
                    FontSize = 14,
                    LineBreakMode = LineBreakMode.WordWrap,
                    TextColor = Color.Red,
                    HorizontalOptions = LayoutOptions.Start,
                    FlowDirection = FlowDirection.LeftToRight
                };
                discountLabel.SetBinding(Label.TextProperty, "ProductPrice.DiscountSave");
                discountLabel.VerticalOptions = LayoutOptions.Start;
                saveLayout.Children.Add(discountLabel);
                discountLayout.Children.Add(saveLayout);
                priceLayout.Children.Add(discountLayout);
                cardGrid.Children.Add(priceLayout);

                StackLayout cartLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Margin = new Thickness(5.0, 0.0, 5.0, 5.0),
                    Spacing = 0.0,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.End
                };
                // Row 1 is the image row. With VerticalOptions End, the cart controls sit over the
                // bottom of the product image.
                Grid.SetRow(cartLayout, 1);

                Frame quantityFrame = new Frame
                {
                    Padding = new Thickness(0.0),
                    CornerRadius = 15f,
                    HasShadow = false,
                    BorderColor = Color.Transparent
                };
                // The whole quantity stepper follows ShowQuantity. addToCartImage follows a
                // separate property, Show_AddToCart, so their visibility is set independently by
                // the bound item.
                quantityFrame.SetBinding(VisualElement.IsVisibleProperty, "ShowQuantity");
                quantityFrame.BackgroundColor = quantityBackground;
                quantityFrame.Margin = new Thickness(10.0, 0.0, 10.0, 0.0);
                quantityFrame.HorizontalOptions = LayoutOptions.FillAndExpand;
                Grid.SetRow(quantityFrame, 3);

                StackLayout quantityLayout = new StackLayout
                {
                    Spacing = 8.0,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Orientation = StackOrientation.Horizontal
                };

                SvgCachedImage minusImage = new SvgCachedImage
                {
                    Source = FileSource("minus.svg"),
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    WidthRequest = 32.0,
                    HeightRequest = 32.0
                };
                TapGestureRecognizer minusTap = new TapGestureRecognizer();
                // The command comes from the ancestor ProductViewModel, while the parameter below
                // is the card's own item. This lets one view-model command act on whichever
                // product was tapped.
                minusTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("MinusCommand", source: productViewModelSource));
                // "." binds to the card's whole binding context, so the command receives the
                // product item itself.
                minusTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                minusImage.GestureRecognizers.Add(minusTap);
                quantityLayout.Children.Add(minusImage);

                StackLayout quantityTextLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    BackgroundColor = quantityBackground
                };

                // Registered in this card's name scope so it can be looked up by name within the
                // card.
                CustomLabelBold quantityLabel = new CustomLabelBold();
                ((Xamarin.Forms.Internals.INameScope)nameScope).RegisterName("lblQuantity", quantityLabel);
                // StyleId is set to the registered name only when nothing has set it already, so a
                // value present at this point is kept.
                if (quantityLabel.StyleId == null)
                {
                    quantityLabel.StyleId = "lblQuantity";
                }
                // Quantity and unit are two labels side by side, for example a QuantityCart of 2
                // next to the unit text from MeasruingUnitQuantity.
                quantityLabel.SetBinding(Label.TextProperty, "QuantityCart");
                quantityLabel.TextColor = Color.White;
                quantityLabel.VerticalOptions = LayoutOptions.Center;
                quantityLabel.FontAttributes = FontAttributes.Bold;
                quantityLabel.FontSize = 13;
                quantityTextLayout.Children.Add(quantityLabel);

                CustomLabel unitLabel = new CustomLabel();
                unitLabel.SetBinding(Label.TextProperty, "MeasruingUnitQuantity");
                unitLabel.TextColor = Color.White;
                unitLabel.VerticalOptions = LayoutOptions.Center;
                unitLabel.FontSize = 13;
                quantityTextLayout.Children.Add(unitLabel);
                quantityLayout.Children.Add(quantityTextLayout);

                SvgCachedImage plusImage = new SvgCachedImage
                {
                    Source = FileSource("positive.svg"),
                    HorizontalOptions = LayoutOptions.EndAndExpand
                };
                // The active plus icon and the disabled one below are bound to separate
                // properties, Show_QuantityPlus and Hidn_QuantityPlus. If both are true, both
                // icons render next to each other.
                plusImage.SetBinding(VisualElement.IsVisibleProperty, "Show_QuantityPlus");
                plusImage.WidthRequest = 32.0;
                plusImage.HeightRequest = 32.0;
                TapGestureRecognizer plusTap = new TapGestureRecognizer();
                plusTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("PlusCommand", source: productViewModelSource));
                plusTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                plusImage.GestureRecognizers.Add(plusTap);
                quantityLayout.Children.Add(plusImage);

                SvgCachedImage disabledPlusImage = new SvgCachedImage
                {
                    Source = FileSource("notpositive.svg"),
                    HorizontalOptions = LayoutOptions.EndAndExpand
                };
                // The disabled plus image has no tap recognizer, so taps on it fall through to
                // enclosing recognizers instead of running PlusCommand.
                disabledPlusImage.SetBinding(VisualElement.IsVisibleProperty, "Hidn_QuantityPlus");
                disabledPlusImage.WidthRequest = 32.0;
                disabledPlusImage.HeightRequest = 32.0;
                quantityLayout.Children.Add(disabledPlusImage);

                quantityFrame.Content = quantityLayout;
                cartLayout.Children.Add(quantityFrame);

                SvgCachedImage addToCartImage = new SvgCachedImage
                {
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    Margin = new Thickness(10.0, 0.0, 10.0, 0.0)
                };
                // This uses the same positive.svg icon as the stepper's plus, but runs
                // AddToCartCommandNew rather than PlusCommand.
                addToCartImage.SetBinding(VisualElement.IsVisibleProperty, "Show_AddToCart");
                addToCartImage.WidthRequest = 32.0;
                addToCartImage.HeightRequest = 32.0;
                addToCartImage.Source = FileSource("positive.svg");
                TapGestureRecognizer addToCartTap = new TapGestureRecognizer();
                // Like the stepper commands, this resolves against the ancestor ProductViewModel
                // and passes the item as parameter.
                addToCartTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("AddToCartCommandNew", source: productViewModelSource));
                addToCartTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                addToCartImage.GestureRecognizers.Add(addToCartTap);
                cartLayout.Children.Add(addToCartImage);

                Frame addToCartFrame = new Frame
                {
                    HasShadow = false,
                    IsVisible = false,
                    Margin = new Thickness(5.0, 0.0, 0.0, 8.0),
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                Grid.SetRow(addToCartFrame, 4);
                // The border color is read from the static resource "Primary" and cast to Color.
                // The cast throws if that resource is not a Color.
                addToCartFrame.BorderColor = (Color)ProvideMarkupValue(new StaticResourceExtension { Key = "Primary" }, Frame.BorderColorProperty, nameScope, addToCartFrame, cartLayout, cardGrid, cardFrame, itemGrid);
                addToCartFrame.SetBinding(Element.ClassIdProperty, "Id");
                addToCartFrame.BackgroundColor = Color.White;
                addToCartFrame.HeightRequest = 30.0;
                addToCartFrame.CornerRadius = 5f;
                addToCartFrame.Padding = new Thickness(0.0);
                TapGestureRecognizer addToCartFrameTap = new TapGestureRecognizer();
                // This frame's tap runs AddToCartCommand, which is a different command from
                // AddToCartCommandNew on addToCartImage.
                addToCartFrameTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("AddToCartCommand", source: productViewModelSource));
                addToCartFrameTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                addToCartFrame.GestureRecognizers.Add(addToCartFrameTap);

                StackLayout addToCartLayout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    Orientation = StackOrientation.Horizontal,
                    Margin = new Thickness(0.0),
                    Padding = new Thickness(0.0),
                    Spacing = 5.0
                };
                CachedImage cartIcon = new CachedImage
                {
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    WidthRequest = 15.0,
                    HeightRequest = 15.0,
                    Source = FileSource("addtocart.png")
                };
                addToCartLayout.Children.Add(cartIcon);
                addToCartFrame.Content = addToCartLayout;
                cartLayout.Children.Add(addToCartFrame);
                cardGrid.Children.Add(cartLayout);

                // The card grid becomes the frame's content only after all its children are added,
                // and the frame then goes into the outer grid.
                cardFrame.Content = cardGrid;
                itemGrid.Children.Add(cardFrame);
                // The caller receives itemGrid as a plain object and must treat it as the card's
                // root view.
                return itemGrid;
            }

            /// <summary>
            /// Gives a markup extension the context it would get when used in markup. The target
            /// comes first, then each card-local parent, then parentValues. The target property and
            /// the card's name scope are also supplied.
            /// </summary>
            private object ProvideMarkupValue(IMarkupExtension extension, BindableProperty targetProperty, Xamarin.Forms.Internals.NameScope nameScope, params object[] targetAndParents)
            {
                // The combined length is the local chain plus the outer parents. For example, the
                // currency label's six local entries plus three outer ones fill nine slots.
                object[] objectAndParents = new object[targetAndParents.Length + parentValues.Length];
                Array.Copy(targetAndParents, 0, objectAndParents, 0, targetAndParents.Length);
                // The outer parents are copied after the local ones, so index 0 is always the
                // target and the order runs from innermost to outermost.
                Array.Copy(parentValues, 0, objectAndParents, targetAndParents.Length, parentValues.Length);
                Xamarin.Forms.Xaml.Internals.XamlServiceProvider serviceProvider = new Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
                // The same provider object serves both as the value target and as the reference
                // provider. Extensions that look up names or parents search this combined chain.
                Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider valueTarget = new Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(objectAndParents, targetProperty, nameScope);
                serviceProvider.Add(typeof(IProvideValueTarget), valueTarget);
                serviceProvider.Add(typeof(IReferenceProvider), valueTarget);
                // The result is returned untyped, so each caller casts it to the type its property
                // needs.
                return extension.ProvideValue(serviceProvider);
            }

            /// <summary>
            /// Turns a file name into an ImageSource through the FFImageLoading converter, which is
            /// how the bundled icons and placeholders are loaded.
            /// </summary>
            private static ImageSource FileSource(string file)
            {
                return (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString(file);
            }
        }
    }
}
