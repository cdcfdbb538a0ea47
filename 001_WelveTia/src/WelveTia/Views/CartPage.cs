/*
 * Builds in code the visual tree for one cart item card. The tree is a hidden Id label plus a
 * rounded Frame holding a five-row Grid with the product image, the out-of-stock and new badges, a
 * favourite icon, the name, the prices and the quantity controls. Every per-item value comes from
 * bindings with relative paths, so the whole tree reads from the BindingContext the root Grid
 * inherits. Plus, minus and add taps go to commands on a CartViewModel ancestor, with the item
 * passed as the parameter. Card, favourite and buy taps go to page event handlers instead.
 */
using WelveTia.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using WelveTia.Models;
using WelveTia.Helper;
using Messier16.Forms.Controls;
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;

namespace WelveTia.Views
{
	public partial class CartPage : ContentPage
	{
        /// <summary>
        /// Each call creates a new, independent tree and returns its root Grid typed as object.
        /// Nothing is shared between calls except the event handlers, which are page methods.
        /// </summary>
        private object LoadDataTemplate()
        {
            // The single root row takes its height from the item's ParentCategoryId through a
            // binding. The value is used as it stands and is not converted here.
            var categoryRow = new RowDefinition();
            categoryRow.SetBinding(RowDefinition.HeightProperty, "ParentCategoryId");
            // GridLengthTypeConverter turns the invariant string "150" into an absolute GridLength
            // of 150 units, so the card column has a fixed width whatever the item contains.
            Grid root = new Grid
            {
                RowDefinitions = {
                        categoryRow,
                    },
                ColumnDefinitions = {
                        new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("150") },
                    },

            };
            // A fresh name scope on the root lets names registered below, such as lblQuantity, be
            // found from this item's root without clashing with other item trees built by later
            // calls.
            INameScope nameScope = new NameScope();
            NameScope.SetNameScope(root, nameScope);
            // The whole card responds to a single tap through ItemSelect. Child views with their
            // own recognizers, like the favourite icon, have separate handlers.
            var tapRecognizer = new TapGestureRecognizer();
            tapRecognizer.Tapped += ItemSelect;
            tapRecognizer.NumberOfTapsRequired = 1;
            root.GestureRecognizers.Add(tapRecognizer);
            // The label is invisible but carries the item's Id inside the tree, so code that walks
            // the root's children can read it.
            Label lblCategoryId = new CustomLabel();
            lblCategoryId.SetBinding(Label.TextProperty, "Id");
            lblCategoryId.IsVisible = false;
            root.Children.Add(lblCategoryId);
            // The frame goes into root row 0, the only row. It is added after the hidden label, so
            // it is drawn on top of it.
            Frame cardFrame = new Frame
            {
                CornerRadius = 10,
                Margin = new Thickness(5),
                HasShadow = true,
                BorderColor = Color.WhiteSmoke,
                BackgroundColor = Color.White,
                Padding = 0,

            };
            Grid.SetRow(cardFrame, 0);
            // The rows are 35 fixed, then three Auto rows sized to their content, then a star row
            // that takes whatever height is left. Rows 0 to 3 receive the views below. Children
            // sharing a cell overlap, and later additions draw above earlier ones.
            Grid commonInfoGrid = new Grid
            {
                RowSpacing = 2,
                RowDefinitions = {
                        new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("35") },
                        new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") },
                        new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") },
                        new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") },
                        new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*") }
                    },
            };

            // The image sits in row 1 and is stretched to 180 by 130 with Aspect.Fill, so the
            // picture may be distorted instead of cropped.
            Image productImage = new Image
            {
                WidthRequest = 180,
                HeightRequest = 130,
                Aspect = Aspect.Fill,
                Margin = 4,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand,
            }; productImage.SetBinding(Image.SourceProperty, "ImageUrl");
            Grid.SetRow(productImage, 1);
            commonInfoGrid.Children.Add(productImage);

            // The source is the string that TranslateExtension returns for the key, converted to
            // an ImageSource by Xamarin.Forms' implicit string conversion. It is looked up once
            // here, not re-evaluated when the language changes later. Visibility follows the
            // item's OutOfStock value.
            Image soldOutImage = new Image
            {
                Aspect = Aspect.Fill,
                HeightRequest = 90,
                VerticalOptions = LayoutOptions.Center,
                Source = (ImageSource)(string)((IMarkupExtension)new TranslateExtension { Text = "OutOfStockImg" }).ProvideValue(null),
                HorizontalOptions = LayoutOptions.Center,
            }; soldOutImage.SetBinding(Image.IsVisibleProperty, "OutOfStock");
            Grid.SetRow(soldOutImage, 0);
            commonInfoGrid.Children.Add(soldOutImage);

            // The heart or wishlist icon comes from the item's WishListIcon. It is right-aligned
            // in row 0, and a CachedImage lets FFImageLoading cache it.
            CachedImage favouriteIcon = new CachedImage
            {
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                HeightRequest = 35,
                WidthRequest = 26,
                Margin = new Thickness(9, 9, 9, 0),
                Aspect = Aspect.Fill,
            }; favouriteIcon.SetBinding(CachedImage.SourceProperty, "WishListIcon");
            // Binding ClassId to Id means the tapped view itself carries the item's Id when
            // TapGestureRecognizer_Tapped_2 receives it as the sender.
            favouriteIcon.SetBinding(Element.ClassIdProperty, "Id");
            Grid.SetRow(favouriteIcon, 0);
            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += TapGestureRecognizer_Tapped_2;
            favouriteIcon.GestureRecognizers.Add(tapGestureRecognizer);
            commonInfoGrid.Children.Add(favouriteIcon);

            // The new badge is a fixed 50 by 50 stack at the top right of row 0, shown when
            // MarkAsNew is true. It is added after the favourite icon, so where the two overlap it
            // is drawn over the icon.
            StackLayout newFlagStack = new StackLayout
            {
                HorizontalOptions = LayoutOptions.End,
                Margin = new Thickness(0, 0, 0, 0),
                Padding = new Thickness(0, 0, 0, 0),
                WidthRequest = 50,
                HeightRequest = 50,
                VerticalOptions = LayoutOptions.Start,
            }; newFlagStack.SetBinding(StackLayout.IsVisibleProperty, "MarkAsNew");
            Grid.SetRow(newFlagStack, 0);
            // The inner Grid holds only the badge image, centred 50 by 30 inside the stack.
            Grid newFlagGrid = new Grid();
            Image flagImage = new Image
            {
                Aspect = Aspect.Fill,
                WidthRequest = 50,
                HeightRequest = 30,
                Source = (ImageSource)(string)((IMarkupExtension)new TranslateExtension { Text = "MarkNew" }).ProvideValue(null),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
            };
            Grid.SetRow(flagImage, 0);
            newFlagGrid.Children.Add(flagImage);
            newFlagStack.Children.Add(newFlagGrid);
            commonInfoGrid.Children.Add(newFlagStack);
            // The name is capped at two lines with tail truncation, so long names end in an
            // ellipsis instead of growing row 3.
            var productDetails = new CustomLabelBold
            {
                FontSize = 14,
                LineBreakMode = LineBreakMode.TailTruncation,
                Margin = new Thickness(8, 0, 8, 0),
                MaxLines = 2,
                TextColor = Color.Black,
                HorizontalOptions = LayoutOptions.Start,
            }; productDetails.SetBinding(Label.TextProperty, "Name");
            Grid.SetRow(productDetails, 3);
            productDetails.VerticalOptions = LayoutOptions.Start;
            commonInfoGrid.Children.Add(productDetails);
            // The price column stacks the current price line above the old price and savings line,
            // all in Auto row 2.
            var priceStack = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                Spacing = 0,
            };
            Grid.SetRow(priceStack, 2);

            StackLayout newLastPriceStack = new StackLayout
            {
                Margin = new Thickness(5, 0, 5, 5),
                Spacing = 2,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Orientation = StackOrientation.Horizontal

            };
            // The current price text is ProductPrice.Price as bound. Flow direction is forced left
            // to right so the number and unit keep their order even in a right-to-left layout.
            Label discountSave1 = new CustomLabelBold
            {
            }; discountSave1.SetBinding(Label.TextProperty, "ProductPrice.Price");
            discountSave1.SetValue(Label.FlowDirectionProperty, FlowDirection.LeftToRight);
            discountSave1.SetValue(Label.FontSizeProperty, 14d);
            discountSave1.SetValue(Label.FontAttributesProperty, FontAttributes.Bold);
            discountSave1.SetValue(Label.TextColorProperty, Color.Black);
            discountSave1.SetValue(Label.HorizontalOptionsProperty, LayoutOptions.Start);
            discountSave1.SetValue(Label.VerticalOptionsProperty, LayoutOptions.EndAndExpand);
            newLastPriceStack.Children.Add(discountSave1);

            // The unit text next to the price is the fixed translation for the key LE, resolved
            // once at build time.
            Label discountSave2 = new CustomLabelBold
            {
                Text = (string)((IMarkupExtension)new TranslateExtension { Text = "LE" }).ProvideValue(null)
            };
            discountSave2.SetValue(Label.FlowDirectionProperty, FlowDirection.LeftToRight);
            discountSave2.SetValue(Label.FontSizeProperty, 13d);
            discountSave2.SetValue(Label.TextColorProperty, Color.Black);
            discountSave2.SetValue(Label.HorizontalOptionsProperty, LayoutOptions.Start);
            discountSave2.SetValue(Label.VerticalOptionsProperty, LayoutOptions.EndAndExpand);
            newLastPriceStack.Children.Add(discountSave2);
            priceStack.Children.Add(newLastPriceStack);
            // This horizontal row holds the old price with its strike line, followed by the
            // savings text.
            var AlllpricesList = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(5, 0, 5, 5),
                Padding = new Thickness(0),
                Spacing = 3,
            };
            // Visibility of the old price block is bound to ProductPrice.HideUnitPrice, exactly as
            // named. A true value shows it and false hides it.
            Grid priceList = new Grid
            {
                HorizontalOptions = LayoutOptions.Start,

            }; priceList.SetBinding(Grid.IsVisibleProperty, "ProductPrice.HideUnitPrice");

            Label oldPrice = new CustomLabelBold { FontSize = 12, }; oldPrice.SetBinding(Label.TextProperty, "ProductPrice.OldPrice");
            oldPrice.LineBreakMode = LineBreakMode.WordWrap;
            oldPrice.TextColor = Color.Gray;
            oldPrice.VerticalOptions = LayoutOptions.Center;
            oldPrice.HorizontalOptions = LayoutOptions.StartAndExpand;
            priceList.Children.Add(oldPrice);

            // The gray 1-unit line sits in the same Grid cell as the old price label and is
            // centred vertically over it. It is added after the label, so it draws across the text
            // as a strike-through. Its width is a fixed 40, so it does not follow the label's
            // length.
            var barred = new BoxView()
            {
               Color = Color.Gray,
               HeightRequest = 1,
               HorizontalOptions = LayoutOptions.StartAndExpand,
               WidthRequest = 40,
               VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(barred, 0);

            priceList.Children.Add(barred);
            AlllpricesList.Children.Add(priceList);
            // The savings stack uses the same HideUnitPrice binding as the old price, so the two
            // appear and disappear together.
            StackLayout lastPriceStack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Start,
            }; lastPriceStack.SetBinding(StackLayout.IsVisibleProperty, "ProductPrice.HideUnitPrice");
            Grid.SetRow(lastPriceStack, 4);

            // The prefix before the saved amount is the translation for the key savee, shown in
            // red.
            Label label3 = new CustomLabelBold {
                Text = (string)((IMarkupExtension)new TranslateExtension { Text = "savee" }).ProvideValue(null)
            };
            label3.SetValue(Label.FontSizeProperty, 14d);
            label3.LineBreakMode = LineBreakMode.WordWrap;
            label3.TextColor = Color.Red;
            label3.HorizontalOptions = LayoutOptions.Start;
            label3.FlowDirection = FlowDirection.LeftToRight;
            label3.VerticalOptions = LayoutOptions.Start;

            // The saved amount comes from ProductPrice.DiscountSave with the same red,
            // left-to-right style as its prefix, so the two read as one phrase.
            Label savePrice = new CustomLabelBold {  }; savePrice.SetBinding(Label.TextProperty, "ProductPrice.DiscountSave");
            savePrice.SetValue(Label.FontSizeProperty, 14d);
            savePrice.LineBreakMode = LineBreakMode.WordWrap;
            savePrice.TextColor = Color.Red;
            savePrice.HorizontalOptions = LayoutOptions.Start;
            savePrice.FlowDirection = FlowDirection.LeftToRight;
            savePrice.VerticalOptions = LayoutOptions.Start;
            lastPriceStack.Children.Add(label3);
            lastPriceStack.Children.Add(savePrice);
            AlllpricesList.Children.Add(lastPriceStack);
            priceStack.Children.Add(AlllpricesList);

            commonInfoGrid.Children.Add(priceStack);

            // The buttons row goes into row 1 with End alignment, so it sits at the bottom of the
            // product image cell and draws over the image because it is added later.
            StackLayout stackButtonsLayout = new StackLayout
            {
                Margin = new Thickness(5, 0, 5, 5),
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(0),
                Spacing = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.End
            };
            Grid.SetRow(stackButtonsLayout, 1);
            // The rounded purple pill holds minus, the quantity and plus. It is shown only when
            // ShowQuantity is true.
            Frame quantityCard = new Frame
            {
                Padding = new Thickness(0),
                CornerRadius = 15,
                HasShadow = false,
                BorderColor = Color.Transparent,
                BackgroundColor = Color.FromRgb(113, 70, 148),
                Margin = new Thickness(10, 0, 10, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
            }; quantityCard.SetBinding(Frame.IsVisibleProperty, "ShowQuantity");
            Grid.SetRow(quantityCard, 3);

            StackLayout quantityList = new StackLayout
            {
                Spacing = 8,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
            };

            // The SVG source is converted from a file name, and FFImageLoading resolves and caches
            // it. StartAndExpand pushes it to the left end of the pill.
            SvgCachedImage minussImage = new SvgCachedImage
            {
                Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("minus.svg"),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                WidthRequest = 32,
                HeightRequest = 32,
            };

            var minusstapGestureRecognizer = new TapGestureRecognizer();
            // The command comes from the nearest ancestor whose BindingContext is a
            // CartViewModel, not from the cart item. The parameter "." hands the item itself to
            // the command, which tells it which line to decrease.
            minusstapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding { Path = "MinussCommand", Source = new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(CartViewModel)) });
            // Path "." binds to the BindingContext itself, which is the cart item.
            minusstapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding
            {
                Path = "."
            });
            minussImage.GestureRecognizers.Add(minusstapGestureRecognizer);
            quantityList.Children.Add(minussImage);
            StackLayout quantityValueHolder = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                BackgroundColor = Color.FromRgb(113, 70, 148)
            };
            // The current amount in the cart comes from QuantityCart in white on the purple
            // background.
            Label quantityValue = new CustomLabelBold
            { FontSize = 13
               , FontAttributes = FontAttributes.Bold, TextColor = Color.White
                , VerticalOptions = LayoutOptions.Center
            }; quantityValue.SetBinding(Label.TextProperty, "QuantityCart");
            // Registering in this tree's own name scope means FindByName("lblQuantity") on this
            // root returns this item's label. StyleId carries the same name on the view itself.
            nameScope.RegisterName("lblQuantity", quantityValue);
            quantityValue.StyleId = "lblQuantity";
            quantityValueHolder.Children.Add(quantityValue);
            // The measuring unit text from MeasruingUnitQuantity sits right after the number, for
            // example a quantity followed by its unit.
            Label quantityMeasureingValue = new CustomLabel
            { FontSize = 13, TextColor = Color.White
            ,VerticalOptions = LayoutOptions.Center}; quantityMeasureingValue.SetBinding(Label.TextProperty, "MeasruingUnitQuantity");
            quantityValueHolder.Children.Add(quantityMeasureingValue);
            quantityList.Children.Add(quantityValueHolder);

            // The active plus icon is at the right end of the pill and appears only while
            // Show_QuantityPlus is true.
            SvgCachedImage plussImage = new SvgCachedImage
            {
                Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("positive.svg"),
                HorizontalOptions = LayoutOptions.EndAndExpand,
            };
            plussImage.SetBinding(SvgCachedImage.IsVisibleProperty, "Show_QuantityPlus");
            plussImage.WidthRequest = 32;
            plussImage.HeightRequest = 32;

            var plusstapGestureRecognizer = new TapGestureRecognizer();
            // This mirrors the minus binding: PlussCommand comes from the CartViewModel
            // ancestor, and the item is passed as the parameter.
            plusstapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding
            {
                Path = "PlussCommand",
                Source = new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(CartViewModel))
            });
            plusstapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding
            {
                Path = "."
            });
            plussImage.GestureRecognizers.Add(plusstapGestureRecognizer);
            quantityList.Children.Add(plussImage);


            // The inactive plus icon takes the same right-end slot. It has no tap recognizer, so
            // tapping it does nothing. Its visibility follows Hidn_QuantityPlus, and the two
            // bindings decide which plus icon shows.
            SvgCachedImage notplussImage = new SvgCachedImage
            {
                Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("notpositive.svg"),
                HorizontalOptions = LayoutOptions.EndAndExpand,
            };
            notplussImage.SetBinding(SvgCachedImage.IsVisibleProperty, "Hidn_QuantityPlus");
            notplussImage.WidthRequest = 32;
            notplussImage.HeightRequest = 32;
            quantityList.Children.Add(notplussImage);

            quantityCard.Content = quantityList;
            stackButtonsLayout.Children.Add(quantityCard);
            // The add icon sits to the right of the quantity pill and shows when Show_AddToCart is
            // true. When both it and the pill are visible, they share the row.
            SvgCachedImage addToCartImage = new SvgCachedImage
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Margin = new Thickness(10, 0, 10, 0),
            }; addToCartImage.SetBinding(SvgCachedImage.IsVisibleProperty, "Show_AddToCart");
            addToCartImage.WidthRequest = 28;
            addToCartImage.HeightRequest = 28;
            addToCartImage.Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("positive.svg");

            var plusstapGestureRecognizer2 = new TapGestureRecognizer();
            // Like plus and minus, this command is looked up on a CartViewModel ancestor. Only
            // the ancestor type decides which view model receives the tap.
            plusstapGestureRecognizer2.SetBinding(TapGestureRecognizer.CommandProperty, new Binding
            {
                Path = "AddToCartCommandNew",
                Source = new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(CartViewModel))
            });
            plusstapGestureRecognizer2.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding
            {
                Path = "."
            });
            addToCartImage.GestureRecognizers.Add(plusstapGestureRecognizer2);
            stackButtonsLayout.Children.Add(addToCartImage);


            commonInfoGrid.Children.Add(stackButtonsLayout);
            // This second buttons row starts with IsVisible false, and none of the bindings here
            // change that, so the buy button inside it stays hidden unless other code sets its
            // visibility.
            StackLayout stackButtonsLayoutinStoke = new StackLayout
            {
                IsVisible = false,
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(5, 0, 5, 5),
                Padding = new Thickness(0),
                Spacing = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.End
            };
            Grid.SetRow(stackButtonsLayoutinStoke, 3);
            // TryGetValue looks only in this page's Resources. If the key is missing there,
            // primaryColor stays null and the border uses the application resource instead.
            Resources.TryGetValue("Primary", out object primaryColor);
            // If neither dictionary has Primary, the application indexer throws. If the value
            // found is not a Color, the cast throws. Either way, the template fails at build time.
            // ClassId is bound to Id so the buy handler receives the item's Id on the sender.
            Frame borderedButtonNoStuck = new Frame
            {
                HasShadow = false,
                WidthRequest = 120,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BorderColor = (Color)(primaryColor ?? Application.Current.Resources["Primary"]),
                BackgroundColor = Color.White
                ,
                HeightRequest = 30,
                CornerRadius = 5,
                Padding = 0
            }; borderedButtonNoStuck.SetBinding(Element.ClassIdProperty, "Id");
            // The buy tap is routed to the page handler, not to a view model command, unlike plus,
            // minus and add.
            var addToCartTappedNoStuck = new TapGestureRecognizer();
            addToCartTappedNoStuck.Tapped += TapGestureRecognizer_Tapped_addtocart;
            borderedButtonNoStuck.GestureRecognizers.Add(addToCartTappedNoStuck);
            StackLayout contentStackNoStuck = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                Spacing = 5
            };
            // The small cart icon is loaded from the file name addtocart.png through
            // FFImageLoading's converter and sits before the translated Buy text.
            contentStackNoStuck.Children.Add(new CachedImage
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 15,
                HeightRequest = 15,
                Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("addtocart.png")
            });

            var addButtonLabelNoStuck = new CustomLabel
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Text = (string)((IMarkupExtension)new TranslateExtension { Text = "Buy" }).ProvideValue(null),
                FontSize = 13,
                TextColor = Color.Black
            };
            contentStackNoStuck.Children.Add(addButtonLabelNoStuck);
            borderedButtonNoStuck.Content = contentStackNoStuck;

            stackButtonsLayoutinStoke.Children.Add(borderedButtonNoStuck);

            commonInfoGrid.Children.Add(stackButtonsLayoutinStoke);
            // The info grid becomes the frame's content only after all its children are added, and
            // the frame then joins root row 0.
            cardFrame.Content = commonInfoGrid;
            root.Children.Add(cardFrame);

            // The caller receives the root Grid, whose bindings resolve once a BindingContext
            // reaches it.
            return root;
        }
	}
}
