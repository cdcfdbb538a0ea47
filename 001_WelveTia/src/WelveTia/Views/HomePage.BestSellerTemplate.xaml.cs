/*
 * Builds in code, not XAML, the item template for a list of product cards on the home page. Each
 * card is a fixed-width frame whose image, name, prices, badges and wish-list icon are bound to
 * properties of the item set as its BindingContext. Localized text and fixed images come from
 * Translate, which runs the translation markup extension directly. Three page handlers are wired
 * into every card: one for the wish-list icon, one for the buy frame, and one for the whole card.
 * The icon and the buy frame carry the item Id in ClassId, so their handlers can tell from the
 * sender which product was tapped.
 */
using FFImageLoading.Forms;
using PanCardView;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.Helper;
using WelveTia.Models;
using WelveTia.ViewModels;

namespace WelveTia.Views
{
    public partial class HomePage : ContentPage
    {
        /// <summary>
        /// Casts to IMarkupExtension and calls ProvideValue with a null service provider so the
        /// extension can run outside XAML. The result is an object: callers cast it to string for
        /// label text or pass it as-is as an image source.
        /// </summary>
        static object Translate(string key)
        {
            return ((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null);
        }

        /// <summary>
        /// Returns a DataTemplate whose factory lambda runs once for each realized item. Every card
        /// therefore gets its own controls, bindings and gesture recognizers, and binding paths
        /// resolve against that item.
        /// </summary>
        DataTemplate LoadDataTemplate()
        {
            return new DataTemplate(() =>
            {
                // The root grid's only row takes its height from the item's ParentCategoryId
                // through this binding, so the whole card's height follows that property.
                var heightRow = new RowDefinition();
                heightRow.SetBinding(RowDefinition.HeightProperty, "ParentCategoryId");

                // Kept invisible so the item Id stays in the card's tree without being drawn. It
                // shares the root's single cell with the card frame.
                var idLabel = new CustomLabel { IsVisible = false };
                idLabel.SetBinding(Label.TextProperty, "Id");

                var productImage = new Image
                {
                    WidthRequest = 180,
                    HeightRequest = 130,
                    Aspect = Aspect.Fill,
                    Margin = new Thickness(4),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.StartAndExpand,
                };
                productImage.SetBinding(Image.SourceProperty, "ImageUrl");
                // Row 1 puts the picture just below the 35-unit top row, which holds the overlays.
                Grid.SetRow(productImage, 1);

                var outOfStockImage = new Image
                {
                    Aspect = Aspect.Fill,
                    HeightRequest = 90,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                };
                // No Grid.SetRow is called, so this image stays in row 0 with the wish-list icon
                // and the new badge. It is shown only while the item's OutOfStock is true.
                outOfStockImage.SetBinding(VisualElement.IsVisibleProperty, "OutOfStock");
                // SetValue rather than SetBinding: the source is resolved once per card from a
                // translation key and does not depend on the item.
                outOfStockImage.SetValue(Image.SourceProperty, Translate("OutOfStockImg"));

                var wishListIcon = new CachedImage
                {
                    Margin = new Thickness(9, 9, 9, 0),
                    Aspect = Aspect.Fill,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    WidthRequest = 26,
                    HeightRequest = 35,
                    VerticalOptions = LayoutOptions.StartAndExpand,
                };
                // Copying Id into ClassId lets the tap handler, which receives this image as
                // sender, identify the product without walking up to the BindingContext.
                wishListIcon.SetBinding(Element.ClassIdProperty, "Id");
                // Bound rather than fixed, so changing WishListIcon on the item updates the icon
                // in place.
                wishListIcon.SetBinding(CachedImage.SourceProperty, "WishListIcon");
                var wishListTap = new TapGestureRecognizer();
                wishListTap.Tapped += TapGestureRecognizer_Tapped_Bestseller;
                wishListIcon.GestureRecognizers.Add(wishListTap);

                var newBadge = new Image
                {
                    Aspect = Aspect.Fill,
                    WidthRequest = 50,
                    HeightRequest = 30,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                };
                // The badge image itself is fixed. Whether it appears is decided by the binding on
                // its container below.
                newBadge.SetValue(Image.SourceProperty, Translate("MarkNew"));

                var newBadgeLayout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.End,
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    WidthRequest = 50,
                    HeightRequest = 50,
                    VerticalOptions = LayoutOptions.Start,
                    Children = { new Grid { Children = { newBadge } } }
                };
                // Shows the whole badge container only when MarkAsNew is true. With End and Start
                // options it sits at the top-right of row 0.
                newBadgeLayout.SetBinding(VisualElement.IsVisibleProperty, "MarkAsNew");

                var nameLabel = new CustomLabelBold
                {
                    FontSize = 14,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    Margin = new Thickness(8, 0, 8, 0),
                    MaxLines = 2,
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.Start,
                };
                nameLabel.SetBinding(Label.TextProperty, "Name");
                // Row 3 holds the name. The buy layout is also placed in row 3, but it is hidden.
                Grid.SetRow(nameLabel, 3);

                var priceLabel = new CustomLabelBold
                {
                    FlowDirection = FlowDirection.LeftToRight,
                    FontSize = 14,
                    FontAttributes = FontAttributes.Bold,
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.EndAndExpand,
                };
                // Uses a nested path, so the item must expose a ProductPrice object with a Price
                // value.
                priceLabel.SetBinding(Label.TextProperty, "ProductPrice.Price");

                // Lays out the bound price and a translated suffix label side by side, left to
                // right, regardless of the page's flow direction.
                var priceLayout = new StackLayout
                {
                    Margin = new Thickness(5, 0, 5, 5),
                    Spacing = 2,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Orientation = StackOrientation.Horizontal,
                    Children = {
                        priceLabel,
                        new CustomLabelBold
                        {
                            Text = (string)Translate("LE"),
                            FlowDirection = FlowDirection.LeftToRight,
                            FontSize = 13,
                            TextColor = Color.Black,
                            HorizontalOptions = LayoutOptions.Start,
                            VerticalOptions = LayoutOptions.EndAndExpand,
                        },
                    }
                };

                var oldPriceLabel = new CustomLabelBold
                {
                    FontSize = 12,
                    LineBreakMode = LineBreakMode.WordWrap,
                    TextColor = Color.Gray,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                };
                // Shows the previous price, drawn struck through by the grid below.
                oldPriceLabel.SetBinding(Label.TextProperty, "ProductPrice.OldPrice");

                // Both children share the grid's single cell, so the centered 1-unit gray BoxView
                // overlays the old price as a strike line. Its width is a fixed 40 units, not the
                // width of the text.
                var oldPriceGrid = new Grid
                {
                    HorizontalOptions = LayoutOptions.Start,
                    Children = {
                        oldPriceLabel,
                        new BoxView
                        {
                            Color = Color.Gray,
                            HeightRequest = 1,
                            HorizontalOptions = LayoutOptions.StartAndExpand,
                            WidthRequest = 40,
                            VerticalOptions = LayoutOptions.Center,
                        },
                    }
                };
                // Shown only when HideUnitPrice is true. The discount layout below uses the same
                // condition, so the old price and the saving appear or vanish together.
                oldPriceGrid.SetBinding(VisualElement.IsVisibleProperty, "ProductPrice.HideUnitPrice");

                var discountLabel = new CustomLabelBold
                {
                    FontSize = 14,
                    LineBreakMode = LineBreakMode.WordWrap,
                    TextColor = Color.Red,
                    HorizontalOptions = LayoutOptions.Start,
                    FlowDirection = FlowDirection.LeftToRight,
                    VerticalOptions = LayoutOptions.Start,
                };
                // Shows the DiscountSave value after the fixed translated label in the same row.
                discountLabel.SetBinding(Label.TextProperty, "ProductPrice.DiscountSave");

                var discountLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.Start,
                    Children = {
                        new CustomLabelBold
                        {
                            FontSize = 14,
                            LineBreakMode = LineBreakMode.WordWrap,
                            FontAttributes = FontAttributes.Bold,
                            TextColor = Color.Red,
                            HorizontalOptions = LayoutOptions.Start,
                            FlowDirection = FlowDirection.LeftToRight,
                            Text = (string)Translate("savee"),
                            VerticalOptions = LayoutOptions.Start,
                        },
                        discountLabel,
                    }
                };
                discountLayout.SetBinding(VisualElement.IsVisibleProperty, "ProductPrice.HideUnitPrice");
                Grid.SetRow(discountLayout, 4);

                var savingLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Margin = new Thickness(5, 0, 5, 5),
                    Padding = new Thickness(0),
                    Spacing = 3,
                    Children = { oldPriceGrid, discountLayout }
                };

                // Stacks the current price above the old-price-and-saving line with no spacing,
                // forming the card's price block.
                var pricesLayout = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    Spacing = 0,
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    Children = { priceLayout, savingLayout }
                };
                // Row 2 places the price block above the name, which is in row 3.
                Grid.SetRow(pricesLayout, 2);

                // The border color is looked up in the application's resources each time a card is
                // built, so the "Primary" key must exist there and hold a Color, or the cast
                // fails.
                var buyFrame = new Frame
                {
                    HasShadow = false,
                    WidthRequest = 120,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    BorderColor = (Color)Application.Current.Resources["Primary"],
                    BackgroundColor = Color.White,
                    HeightRequest = 30,
                    CornerRadius = 5,
                    Padding = new Thickness(0),
                    Content = new StackLayout
                    {
                        HorizontalOptions = LayoutOptions.CenterAndExpand,
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        Orientation = StackOrientation.Horizontal,
                        Margin = new Thickness(0),
                        Padding = new Thickness(0),
                        Spacing = 5,
                        Children = {
                            new CachedImage { Source = "addtocart.png", HorizontalOptions = LayoutOptions.CenterAndExpand, WidthRequest = 15, HeightRequest = 15 },
                            new CustomLabel { Text = (string)Translate("Buy"), TextColor = Color.Black, VerticalOptions = LayoutOptions.CenterAndExpand, FontSize = 13 }
                        },
                    },
                };
                // Same ClassId pattern as the wish-list icon, letting the add-to-cart handler find
                // the product from the tapped frame.
                buyFrame.SetBinding(Element.ClassIdProperty, "Id");
                var buyTap = new TapGestureRecognizer();
                buyTap.Tapped += TapGestureRecognizer_Tapped_addtocartBestseller;
                buyFrame.GestureRecognizers.Add(buyTap);

                // Starts hidden and has no visibility binding in this template.
                var buyLayout = new StackLayout
                {
                    IsVisible = false,
                    Orientation = StackOrientation.Horizontal,
                    Margin = new Thickness(5, 0, 5, 15),
                    Spacing = 0,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.End,
                    Children = { buyFrame }
                };
                Grid.SetRow(buyLayout, 3);

                // Row 0 is a fixed 35 units for the overlays, rows 1 to 3 size to the image,
                // prices and name, and the star row 4 takes whatever height remains.
                var cardGrid = new Grid
                {
                    RowSpacing = 2,
                    RowDefinitions =
                    {
                        new RowDefinition { Height = new GridLength(35) },
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Star },
                    },
                    Children = {
                        productImage,
                        outOfStockImage,
                        wishListIcon,
                        newBadgeLayout,
                        nameLabel,
                        pricesLayout,
                        buyLayout,
                    }
                };

                // The single 140-unit column fixes the card's width. After the frame's 5-unit
                // margin on each side, 130 units remain for the card grid.
                Grid root = new Grid
                {
                    RowDefinitions = { heightRow },
                    ColumnDefinitions = { new ColumnDefinition { Width = new GridLength(140) } },
                    Children = {
                        idLabel,
                        new Frame
                        {
                            CornerRadius = 10,
                            Margin = new Thickness(5),
                            HasShadow = false,
                            BorderColor = Color.White,
                            BackgroundColor = Color.White,
                            Padding = new Thickness(0),
                            Content = cardGrid,
                        },
                    }
                };

                var itemTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
                // A single tap anywhere on the card raises ItemSelect, with the root grid as
                // sender.
                itemTap.Tapped += ItemSelect;
                root.GestureRecognizers.Add(itemTap);

                // Returns a fresh root for this item. The template holds no shared view instances
                // between cards.
                return root;
            });
        }
    }
}
