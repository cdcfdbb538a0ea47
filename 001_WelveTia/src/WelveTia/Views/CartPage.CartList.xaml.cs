/*
 * Builds the row template of the cart list in code. Each item becomes a grid with the product
 * picture, name, subtotal, out-of-stock notice, quantity controls and delete action, all bound to
 * the item's properties. LoadCartListTemplate assembles the template and assigns it to cartlist,
 * so it can run only once that list exists. Quantity and delete taps go through CreateCommandTap,
 * which binds each tap to a command on the CartViewModel found up the element tree and passes the
 * row's item as the parameter. The wishlist icon instead raises
 * TapGestureRecognizer_Tapped_Wishist2 and carries the product id in its ClassId. Several
 * alternative layouts are built hidden alongside the visible ones.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.Helper;
using WelveTia.ViewModels;
using FFImageLoading.Svg.Forms;
using FFImageLoading.Forms;

namespace WelveTia.Views
{
    public partial class CartPage : ContentPage
    {
        /// <summary>
        /// The parameterless form that Shell routes and plain callers use.
        /// </summary>
        public CartPage() : this(null, null, null)
        {
        }

        /// <summary>
        /// Builds the template of the cart lines and hands it to the cart list.
        /// </summary>
        private void LoadCartListTemplate()
        {
            // This ListView only holds the DataTemplate. Its template is copied onto cartlist at
            // the end, and the ListView itself is never added to the page.
            var listView = new ListView
            {
                ItemTemplate = new DataTemplate(() =>
                {
                    // The factory below runs each time the list creates a cell, so every row gets
                    // its own controls and recognizers; only the bindings tie them to the item set
                    // as the cell's binding context. Five rows size to their content and the sixth
                    // takes what is left. The columns are a fixed 90 units for the picture, with
                    // the remaining width split two to one: at 390 units wide, column 1 gets 200
                    // and column 2 gets 100.
                    var grid = new Grid
                    {
                        Padding = new Thickness(0),
                        ColumnSpacing = 0,
                        RowSpacing = 0,
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        Margin = new Thickness(0),
                        RowDefinitions =
                        {
                            new RowDefinition{Height = GridLength.Auto },
                            new RowDefinition{Height = GridLength.Auto },
                            new RowDefinition{Height = GridLength.Auto },
                            new RowDefinition{Height = GridLength.Auto },
                            new RowDefinition{Height = GridLength.Auto },
                            new RowDefinition{Height = GridLength.Star }
                        },
                        ColumnDefinitions =
                        {                            
                            new ColumnDefinition{Width = new GridLength(90) },
                            new ColumnDefinition{Width = new GridLength(2, GridUnitType.Star) },
                            new ColumnDefinition{Width = GridLength.Star },
                        }
                    };

                    // This framed picture variant is created hidden and has no visibility binding,
                    // so the unframed imageProduct1 below is the picture in view.
                    var frameMin = new Frame
                    {
                        IsVisible = false,                        
                        HasShadow = false,
                        BorderColor = new Color(0.8156862854957581, 0.8156862854957581, 0.8156862854957581, 1),
                        HeightRequest = 40,
                        CornerRadius = 10,
                    };
                    // Column 0 over rows 0 to 3 is the same area the visible picture occupies.
                    Grid.SetColumn(frameMin, 0);
                    Grid.SetRow(frameMin, 0);
                    Grid.SetRowSpan(frameMin, 4);

                    // RetryCount 0 means a failed download is not retried. A loaded image stays in
                    // the cache for 30 days, so later visits to the cart reuse it.
                    var imageProduct = new CachedImage()
                    {
                        HeightRequest = 45,
                        RetryCount = 0,
                        WidthRequest = 90,
                        Margin = new Thickness(0),
                        CacheDuration = TimeSpan.FromDays(30),
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        VerticalOptions = LayoutOptions.Fill,
                        Aspect = Aspect.AspectFill,
                    };
                    Grid.SetRow(imageProduct, 0);
                    Grid.SetRowSpan(imageProduct, 4);
                    Grid.SetColumn(imageProduct, 0);
                    // If the item's Picture is null the path cannot resolve, and the image gets no
                    // source instead of failing.
                    imageProduct.SetBinding(CachedImage.SourceProperty, "Picture.ImageUrl");
                    frameMin.Content = imageProduct;
                    grid.Children.Add(frameMin);

                    // This smaller image is the visible picture of the row. It is bound to the
                    // same URL as the hidden framed one and keeps the image library's default
                    // retry and cache settings.
                    var imageProduct1 = new CachedImage()
                    {
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        WidthRequest = 40,
                        HeightRequest = 40,
                        VerticalOptions = LayoutOptions.FillAndExpand
                    };
                    // Spanning rows 0 to 3 keeps the picture beside everything placed in those
                    // rows of columns 1 and 2.
                    Grid.SetRow(imageProduct1, 0);
                    Grid.SetRowSpan(imageProduct1, 4);
                    Grid.SetColumn(imageProduct1, 0);
                    imageProduct1.SetBinding(CachedImage.SourceProperty, "Picture.ImageUrl");                    
                    grid.Children.Add(imageProduct1);

                    // This block holds the unit price, you-save amount and discounted quantity for
                    // row 1 of column 1. The block and each of its three inner rows are created
                    // hidden, and none has a visibility binding.
                    var stackMinLblUnitPrice = new StackLayout
                    {
                        Margin = new Thickness(0),
                        IsVisible = false,
                        Padding = new Thickness(0),
                        HorizontalOptions = LayoutOptions.Start,
                        VerticalOptions = LayoutOptions.Center,
                    };
                    Grid.SetRow(stackMinLblUnitPrice, 1);
                    Grid.SetColumn(stackMinLblUnitPrice, 1);

                    var stackUnitPrice = new StackLayout
                    {
                        Orientation = StackOrientation.Horizontal,
                        IsVisible = false,
                    };
                    // The caption is read from strings.get once, when the cell is built. It is not
                    // a binding, so rows already built keep the text they got.
                    var lblItemUnitPriceTran = new CustomLabelBold { Text = strings.get("unitprice"), FontSize = 12, FontAttributes = FontAttributes.Bold };
                    stackUnitPrice.Children.Add(lblItemUnitPriceTran);

                    var lblUnitPrice1 = new CustomLabelBold();
                    // A non-string UnitPrice is shown in its ToString form, so any currency
                    // formatting has to be in the item's value already.
                    lblUnitPrice1.SetBinding(Label.TextProperty, "UnitPrice");
                    // Left-to-right flow keeps the price's digits and symbols in order even when
                    // the page inherits a right-to-left direction.
                    lblUnitPrice1.FlowDirection = FlowDirection.LeftToRight;
                    lblUnitPrice1.FontSize = 14;
                    lblUnitPrice1.FontAttributes = FontAttributes.Bold;
                    // The Primary key must exist in the application resources and hold a Color.
                    // The indexer throws for a missing key, and the cast fails for any other type.
                    lblUnitPrice1.TextColor = (Color)Application.Current.Resources["Primary"];
                    stackUnitPrice.Children.Add(lblUnitPrice1);
                    stackMinLblUnitPrice.Children.Add(stackUnitPrice);

                    // Discount and MaximumDiscountedQty each appear after a caption and a colon
                    // label, in their own horizontal row.
                    var lblDiscount = new CustomLabelBold { FontSize = 10 };
                    lblDiscount.SetBinding(Label.TextProperty, "Discount");
                    var stackMinLblYouSave = new StackLayout
                    {
                        IsVisible = false,
                        Orientation = StackOrientation.Horizontal,
                        Children =
                        {
                            new CustomLabelBold { Text = strings.get("yousave"), FontSize = 10 },
                            new CustomLabelBold { Text = ":", FontSize = 10 },
                            lblDiscount
                        }
                    };
                    stackMinLblUnitPrice.Children.Add(stackMinLblYouSave);

                    var lblDiscountedQty = new CustomLabelBold { FontSize = 10 };
                    lblDiscountedQty.SetBinding(Label.TextProperty, "MaximumDiscountedQty");
                    var stackDiscountQty = new StackLayout
                    {
                        IsVisible = false,
                        Orientation = StackOrientation.Horizontal,
                        Children =
                        {
                            new CustomLabelBold { Text = strings.get("Discountedqty"), FontSize = 10 },
                            new CustomLabelBold { Text = ":", FontSize = 10 },
                            lblDiscountedQty
                        }
                    };
                    stackMinLblUnitPrice.Children.Add(stackDiscountQty);
                    // The hidden price block goes into the grid itself, at row 1 of column 1,
                    // under the name stack.
                    grid.Children.Add(stackMinLblUnitPrice);

                    // Tail truncation keeps a long product name on one line, cut at the end, so it
                    // does not push the price and stock notice further down.
                    var lblNameStack = new CustomLabelBold()
                    {
                        TextColor = Color.Black,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        VerticalOptions = LayoutOptions.Start,
                        FontSize = 13,
                        FontAttributes = FontAttributes.Bold,
                        LineBreakMode = LineBreakMode.TailTruncation,
                    };
                    Grid.SetRow(lblNameStack, 0);
                    Grid.SetColumn(lblNameStack, 1);
                    lblNameStack.SetBinding(Label.TextProperty, "ProductName");

                    // This caption is hidden, so only the bound SubTotal value shows in the price
                    // row.
                    var lblTotalPriceTran = new CustomLabelBold
                    {
                        IsVisible = false,
                        Text = strings.get("totalprice"),
                        FontSize = 12,
                        FontAttributes = FontAttributes.Bold
                    };

                    // WordWrap lets a long subtotal string wrap instead of being cut off.
                    var lblSubTotal = new CustomLabelBold
                    {
                        FlowDirection = FlowDirection.LeftToRight,
                        HorizontalOptions = LayoutOptions.Start,
                        VerticalOptions = LayoutOptions.StartAndExpand,
                        LineBreakMode = LineBreakMode.WordWrap,
                        FontSize = 14,
                        FontAttributes = FontAttributes.Bold,
                        TextColor = Color.Black
                    };
                    lblSubTotal.SetBinding(Label.TextProperty, "SubTotal");

                    // Caption and value sit side by side. This stack is then placed inside
                    // stackName, which is the element the grid positions.
                    var stackTotalPrice = new StackLayout
                    {
                        Orientation = StackOrientation.Horizontal,
                        Children =
                        {
                            lblTotalPriceTran,
                            lblSubTotal
                        }
                    };
                    Grid.SetRow(stackTotalPrice, 0);
                    Grid.SetColumn(stackTotalPrice, 1);

                    // The red notice's visibility follows the item's OutOfStock flag, which must
                    // be a bool for the binding to take effect.
                    var lblOutOfStock = new CustomLabel
                    {
                        HorizontalTextAlignment = TextAlignment.Start,
                        VerticalTextAlignment = TextAlignment.Center,
                        Text = strings.get("OutOfStock"),
                        Padding = new Thickness(0),
                        TextColor = Color.Red,
                        HorizontalOptions = LayoutOptions.StartAndExpand,
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        FlowDirection = FlowDirection.LeftToRight,
                        FontSize = 14
                    };
                    lblOutOfStock.SetBinding(VisualElement.IsVisibleProperty, "OutOfStock");

                    // Name, price row and stock notice stack vertically in row 0, column 1, which
                    // takes two thirds of the width left after the picture column.
                    var stackName = new StackLayout
                    {
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        Children =
                        {
                            lblNameStack,
                            stackTotalPrice,
                            lblOutOfStock
                        }
                    };
                    Grid.SetRow(stackName, 0);
                    Grid.SetColumn(stackName, 1);
                    grid.Children.Add(stackName);

                    // A second out-of-stock banner for row 3, column 1, with white text. It is
                    // created hidden and has no visibility binding, so the red label above is the
                    // notice in view.
                    var frameOutOfStock = new Frame
                    {
                        IsVisible = false,
                        HeightRequest = 25,
                        Padding = new Thickness(0),
                        Margin = new Thickness(0),
                        BackgroundColor = new Color(0.9647058844566345, 0.8980392217636108, 0.9607843160629272, 1),
                        Content = new CustomLabel
                        {
                            HorizontalTextAlignment = TextAlignment.Center,
                            VerticalTextAlignment = TextAlignment.Center,
                            Text = strings.get("OutOfStock"),
                            Padding = new Thickness(0),
                            TextColor = Color.White,
                            HorizontalOptions = LayoutOptions.CenterAndExpand,
                            VerticalOptions = LayoutOptions.CenterAndExpand,
                            FlowDirection = FlowDirection.LeftToRight,
                            FontSize = 14
                        }
                    };
                    Grid.SetRow(frameOutOfStock, 3);
                    Grid.SetColumn(frameOutOfStock, 1);
                    grid.Children.Add(frameOutOfStock);

                    // stackMinus shows the delete icon of the full-size editor. Its visibility
                    // follows ShowDelete, and a tap runs the view model's DeleteCommand with this
                    // row's item.
                    var stackMinus = new SvgCachedImage()
                    {
                        Source = "Delete22.svg",
                        WidthRequest = 25,
                        HeightRequest = 25,
                        HorizontalOptions = LayoutOptions.Start,
                        Margin = new Thickness(3, 0, 3, 0),
                    };
                    stackMinus.SetBinding(VisualElement.IsVisibleProperty, "ShowDelete");
                    stackMinus.GestureRecognizers.Add(CreateCommandTap("DeleteCommand"));

                    // stackPlus shows the minus icon, visible per ShowPositive, and runs
                    // MinusCommand. It and the delete icon both sit left of the quantity, and the
                    // item's two flags decide which of them appears.
                    var stackPlus = new SvgCachedImage()
                    {
                        Source = "minus.svg",
                        WidthRequest = 25,
                        HeightRequest = 25,
                    };
                    stackPlus.SetBinding(VisualElement.IsVisibleProperty, "ShowPositive");
                    stackPlus.GestureRecognizers.Add(CreateCommandTap("MinusCommand"));

                    var lblItemQuantity = new CustomLabelBold()
                    {
                        TextColor = Color.Black,
                        VerticalOptions = LayoutOptions.Center,
                        FontAttributes = FontAttributes.Bold,
                        FontSize = 13,
                    };
                    // Quantity is shown as text inside a white stack, matching the white frame
                    // around the editor.
                    lblItemQuantity.SetBinding(Label.TextProperty, "Quantity");
                    var stackQuantity = new StackLayout()
                    {
                        Orientation = StackOrientation.Horizontal,
                        BackgroundColor = Color.White,
                        Children =
                        {
                            lblItemQuantity
                        }
                    };

                    // The plus icon has no visibility binding, so it shows whenever the quantity
                    // frame does and always runs PlusCommand on tap.
                    var stackPositive = new SvgCachedImage()
                    {
                        Source = "positive.svg",
                        WidthRequest = 23,
                        HeightRequest = 23,
                    };
                    stackPositive.GestureRecognizers.Add(CreateCommandTap("PlusCommand"));

                    // The order of the inner children sets the left-to-right order: delete, minus,
                    // quantity, plus.
                    var frameQuantity = new Frame
                    {
                        Padding = new Thickness(0),
                        CornerRadius = 15,
                        HasShadow = false,
                        BackgroundColor = Color.White,
                        Margin = new Thickness(10, 0, 10, 0),
                        HorizontalOptions = LayoutOptions.EndAndExpand,
                        Content = new StackLayout
                        {
                            Spacing = 8,
                            Padding = new Thickness(0),
                            Orientation = StackOrientation.Horizontal,
                            Children =
                            {
                                stackMinus,
                                stackPlus,
                                stackQuantity,
                                stackPositive
                            }
                        }
                    };
                    // AllowItemEditing hides the whole editor at once, including icons and
                    // quantity, for items that must not be changed.
                    frameQuantity.SetBinding(VisualElement.IsVisibleProperty, "AllowItemEditing");
                    Grid.SetRow(frameQuantity, 3);

                    // This delete icon has no recognizer of its own. The recognizer that runs
                    // DeleteCommand is on the enclosing frame.
                    var imageDeleteOutOfStock = new SvgCachedImage()
                    {
                        HorizontalOptions = LayoutOptions.Center,
                        WidthRequest = 25,
                        HeightRequest = 25,
                        Margin = new Thickness(3, 0, 3, 0),
                        Source = "Delete22.svg",
                    };
                    imageDeleteOutOfStock.SetBinding(VisualElement.IsVisibleProperty, "ShowDelete");

                    // Delete button for out-of-stock rows: an icon plus the Delete caption, shown
                    // per OutOfStock. The icon inside also follows ShowDelete, so an out-of-stock
                    // row whose ShowDelete is false shows only the caption.
                    var stackMinusStack = new Frame()
                    {
                        HorizontalOptions = LayoutOptions.CenterAndExpand,
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        CornerRadius = 5,
                        BackgroundColor = new Color(0.9686274528503418, 0.9333333373069763, 1, 1),
                        HasShadow = false,
                        Padding = new Thickness(0),
                        Content = new StackLayout
                        {
                            Margin = new Thickness(10, 4, 10, 4),
                            Spacing = 0,
                            HorizontalOptions = LayoutOptions.CenterAndExpand,
                            Orientation = StackOrientation.Horizontal,
                            Children =
                            {
                                imageDeleteOutOfStock,
                                new CustomLabel
                                {
                                    HorizontalTextAlignment = TextAlignment.Center,
                                    VerticalTextAlignment = TextAlignment.Center,
                                    Text = strings.get("Delete"),
                                    Padding = new Thickness(0),
                                    TextColor = new Color(0.4431372582912445, 0.27450981736183167, 0.5803921818733215, 1),
                                    HorizontalOptions = LayoutOptions.Center,
                                    VerticalOptions = LayoutOptions.CenterAndExpand,
                                    FlowDirection = FlowDirection.LeftToRight,
                                    FontSize = 12
                                }
                            }
                        }
                    };
                    stackMinusStack.SetBinding(VisualElement.IsVisibleProperty, "OutOfStock");
                    // This is the same DeleteCommand with the same item parameter as the other
                    // delete icons, so every delete path reaches the view model the same way.
                    stackMinusStack.GestureRecognizers.Add(CreateCommandTap("DeleteCommand"));

                    // The quantity editor and the out-of-stock delete button share this horizontal
                    // stack in row 0 of column 2. Each is hidden by its own flag, so a row can
                    // show either, both or neither.
                    var stackEditQuantity = new StackLayout()
                    {
                        Spacing = 7,
                        Margin = new Thickness(5),
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        Orientation = StackOrientation.Horizontal,
                        Children =
                        {
                            frameQuantity,
                            stackMinusStack
                        }
                    };
                    Grid.SetRow(stackEditQuantity, 0);
                    Grid.SetColumn(stackEditQuantity, 2);
                    Grid.SetColumnSpan(stackEditQuantity, 2);
                    grid.Children.Add(stackEditQuantity);

                    // Compact editor: the same delete, minus, quantity and plus commands at 22
                    // units. It goes in the same grid cell as stackEditQuantity but is created
                    // hidden and has no visibility binding.
                    var imageDeleteMin = new SvgCachedImage()
                    {
                        HorizontalOptions = LayoutOptions.Start,
                        WidthRequest = 22,
                        HeightRequest = 22,
                        Margin = new Thickness(3, 0, 3, 0),
                        Source = "Delete22.svg",
                    };
                    imageDeleteMin.SetBinding(VisualElement.IsVisibleProperty, "ShowDelete");
                    imageDeleteMin.GestureRecognizers.Add(CreateCommandTap("DeleteCommand"));

                    var imageMinusMin = new SvgCachedImage()
                    {
                        Source = "minus.svg",
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        WidthRequest = 22,
                        HeightRequest = 22,
                    };
                    // ShowPositive and ShowDelete decide these icons exactly as they do in the
                    // full-size editor.
                    imageMinusMin.SetBinding(VisualElement.IsVisibleProperty, "ShowPositive");
                    imageMinusMin.GestureRecognizers.Add(CreateCommandTap("MinusCommand"));

                    var lblQuantity = new CustomLabel
                    {
                        HorizontalOptions = LayoutOptions.Center,
                        TextColor = Color.Black,
                        VerticalOptions = LayoutOptions.Center,
                        FontSize = 12
                    };
                    // The compact quantity label sits in a fixed 22 by 22 frame.
                    lblQuantity.SetBinding(Label.TextProperty, "Quantity");

                    var imagePositiveMin = new SvgCachedImage()
                    {
                        Source = "positive.svg",
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        WidthRequest = 21,
                        HeightRequest = 21,
                    };
                    imagePositiveMin.GestureRecognizers.Add(CreateCommandTap("PlusCommand"));

                    var stackMinPlus = new StackLayout()
                    {
                        Spacing = 7,
                        Margin = new Thickness(5),
                        HorizontalOptions = LayoutOptions.End,
                        IsVisible = false,
                        Orientation = StackOrientation.Horizontal,
                        Children =
                        {
                            imageDeleteMin,
                            imageMinusMin,
                            new Frame()
                            {
                                Padding = 0,
                                CornerRadius = 5,
                                VerticalOptions = LayoutOptions.CenterAndExpand,
                                BackgroundColor = Color.WhiteSmoke,
                                WidthRequest=22,
                                HeightRequest=22,
                                Content = lblQuantity
                            },
                            imagePositiveMin
                        }
                    };
                    Grid.SetRow(stackMinPlus, 0);
                    Grid.SetColumn(stackMinPlus, 2);
                    Grid.SetColumnSpan(stackMinPlus, 2);
                    grid.Children.Add(stackMinPlus);

                    // The item's WishListIcon supplies the image, so each item decides which icon
                    // marks its wishlist state.
                    var wishlist = new CachedImage()
                    {
                        WidthRequest = 20,
                        HeightRequest = 25,
                        HorizontalOptions = LayoutOptions.CenterAndExpand,
                    };

                    // ClassId carries the product id for the tap handler, because this recognizer
                    // is wired to an event rather than a command. A null ProductId reaches
                    // the handler as null.
                    wishlist.SetBinding(Element.ClassIdProperty, "ProductId");
                    wishlist.SetBinding(CachedImage.SourceProperty, "WishListIcon");
                    // A plain Tapped event is used here instead of a command binding. The handler
                    // gets the tapped image as sender, and that image carries the row's ProductId
                    // in ClassId.
                    var stackFavouriteTaped = new TapGestureRecognizer();
                    stackFavouriteTaped.Tapped += this.TapGestureRecognizer_Tapped_Wishist2;
                    wishlist.GestureRecognizers.Add(stackFavouriteTaped);

                    // The caption text is fixed when the cell is built and is drawn dimmed next to
                    // the icon.
                    var lblWishList = new CustomLabel()
                    {
                        Text = strings.get("AddtoWishist"),
                        FontSize = 13,
                        TextColor = Color.Gray,
                        Opacity = 0.7,
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                    };
                    var stackframeOutOfStock = new Frame
                    {
                        Padding = 0,
                        WidthRequest = 120,
                        HasShadow = false,
                        BorderColor = new Color(0.9647058844566345, 0.9647058844566345, 0.9647058844566345, 1),
                        HeightRequest = 40,
                        Margin = new Thickness(0),
                        Content = new StackLayout()
                        {
                            Margin = 0,
                            VerticalOptions = LayoutOptions.CenterAndExpand,
                            HorizontalOptions = LayoutOptions.CenterAndExpand,
                            Orientation = StackOrientation.Horizontal,
                            Padding = 0,
                            Spacing = 5,
                            Children =
                            {
                                wishlist ,
                                lblWishList,
                            }
                        }
                    };

                    // The wishlist frame sits in row 4, spanning columns 0 and 1, inside a stack
                    // that is created hidden and has no visibility binding.
                    var stackParent = new StackLayout()
                    {
                        Orientation = StackOrientation.Horizontal,
                        Spacing = 10,
                        Margin = 5,
                        HorizontalOptions = LayoutOptions.EndAndExpand,
                        IsVisible = false,
                        Children =
                        {
                            stackframeOutOfStock
                        }
                    };
                    Grid.SetRow(stackParent, 4);
                    Grid.SetColumn(stackParent, 0);
                    Grid.SetColumnSpan(stackParent, 2);
                    grid.Children.Add(stackParent);

                    // A thin separator under each row. It is placed in the cell's outer stack
                    // after the grid, not inside the grid.
                    var box = new BoxView()
                    {
                        Color = new Color(0.9647058844566345, 0.9647058844566345, 0.9647058844566345, 1),
                        HeightRequest = 2,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                    };
                    Grid.SetRow(box, 5);

                    // The outer stack puts the grid above the separator and gives the whole row a
                    // white background.
                    var stackCell = new StackLayout
                    {
                        BackgroundColor = Color.White,
                        Children =
                        {
                            grid,
                            box
                        }
                    };

                    // ListView needs a Cell, so the row layout is wrapped in a ViewCell. The list
                    // sets each item as the cell's binding context, and every plain binding path
                    // above resolves against that item.
                    return new ViewCell { View = stackCell };
                })
            };

            // The page's CartViewModel is the ancestor binding context that every command tap in
            // the cells looks up.
            cartlist.ItemTemplate = listView.ItemTemplate;
        }

        /// <summary>
        /// Returns a new recognizer for each control, because a recognizer belongs to the view it
        /// is added to. The command is found by walking up the element tree to the first binding
        /// context of type CartViewModel and reading the property named by commandPath, such as
        /// "MinusCommand". If no such ancestor is found, the command stays unset and taps do
        /// nothing.
        /// </summary>
        private static TapGestureRecognizer CreateCommandTap(string commandPath)
        {
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding
            {
                Source = new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(CartViewModel)), Path = commandPath
            });
            // Path "." binds to the recognizer's own binding context, which it inherits from the
            // cell. The command therefore receives the tapped row's cart item, not the view model.
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding { Path = "." });
            return tap;
        }
    }
}
