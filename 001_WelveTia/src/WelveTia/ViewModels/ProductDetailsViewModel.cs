/*
 * Shows one product's details and its related products, and keeps a cart badge and total up to
 * date. The productId navigation query sets the id, and setting it loads the product from the web
 * API into bindable properties. It also clears the stored navigation values. Minus, Plus and
 * AddToCart run on background tasks and change related-product quantities through the server.
 * After each change they reload the product through LoadProductDetailsCommand and refresh cart
 * totals through ExecuteOrderTotals. The event-log delegate OnDoingViewProduct is given the loaded
 * product once each load succeeds.
 */
using Acr.UserDialogs;
using Grand.Plugin.Misc.Mobile.Models;
using Albelio.Core.Domain.Catalog;
using Albelio.Web.Models.Catalog;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using WelveTia.Helper;
using WelveTia.Models;
using Albelio.Core.Domain.Orders;

namespace WelveTia.ViewModels
{
    /// <summary>
    /// Shell navigation fills productId from the "productId" query parameter, so navigating to this
    /// page with that parameter starts a load at once.
    /// </summary>
    [QueryProperty(nameof(productId), "productId")]
    public class ProductDetailsViewModel : BaseViewModel
    {
        #region Event Logg
        /// <summary>
        /// Handlers receive a mapped log DTO and a callback that takes a string result.
        /// </summary>
        public delegate void DoSomeDelegateViewProduct(EventLoggClassDto item, Action<string> callback);
        /// <summary>
        /// Invoked at the end of each successful LoadProductDetails with an empty callback, so any
        /// result the handler passes back is dropped.
        /// </summary>
        public DoSomeDelegateViewProduct OnDoingViewProduct;

        public DoSomeDelegateViewProduct OnDoingAddToCart;
        public DoSomeDelegateViewProduct OnDoingAddToWish;
        #endregion
        public string _productId;
        /// <summary>
        /// The setter starts LoadProductDetails without awaiting it, so the property is set before
        /// the product arrives. A failed load shows up only as a toast from inside that method.
        /// </summary>
        public string productId
        {
            get => _productId;
            set
            {
                _productId = value;
                LoadProductDetails(value);
            }
        }
        /// <summary>
        /// Rebuilt on every load: cleared first, then filled with one CategoryMobileAppModel per
        /// related product from the server.
        /// </summary>
        private ObservableCollection<CategoryMobileModel> _ReleatedProduct;
        public ObservableCollection<CategoryMobileModel> ReleatedProduct
        {
            get => _ReleatedProduct;
            set
            {
                SetProperty(ref _ReleatedProduct, value);
            }
        }
        /// <summary>
        /// Reloads with the current productId. Minus, Plus and AddToCart run it on the main thread
        /// after each cart change, so the whole page is fetched again.
        /// </summary>
        public Command LoadProductDetailsCommand { set; get; }
        private ProductDetailsMobileModel _ProductDetailsModel;
        public ProductDetailsMobileModel ProductDetailsModel { get => _ProductDetailsModel; set => SetProperty(ref _ProductDetailsModel, value); }
        public bool _ShowStack;
        public bool ShowStack { get => _ShowStack; set => SetProperty(ref _ShowStack, value); }
        public bool _ShowDescription;
        public bool ShowDescription { get => _ShowDescription; set => SetProperty(ref _ShowDescription, value); }
        public string _OldPrice;
        public string OldPrice { get => _OldPrice; set => SetProperty(ref _OldPrice, value); }


        public string _PriceWithDiscount;
        public string PriceWithDiscount { get => _PriceWithDiscount; set => SetProperty(ref _PriceWithDiscount, value); }
        public bool _ShowPrice;
        public bool ShowPrice { get => _ShowPrice; set => SetProperty(ref _ShowPrice, value); }
        public bool _ShowDiscountPrice;
        public bool ShowDiscountPrice { get => _ShowDiscountPrice; set => SetProperty(ref _ShowDiscountPrice, value); }

        public bool _Hidn_QuantityPlus;
        public bool Hidn_QuantityPlus { get => _Hidn_QuantityPlus; set => SetProperty(ref _Hidn_QuantityPlus, value); }

        public string _PictureUrl;
        public string PictureUrl { get => _PictureUrl; set => SetProperty(ref _PictureUrl, value); }

        public int _RatingSum;
        public int RatingSum { get => _RatingSum; set => SetProperty(ref _RatingSum, value); }

        public int _ReleatedProductHeight;
        public int ReleatedProductHeight { get => _ReleatedProductHeight; set => SetProperty(ref _ReleatedProductHeight, value); }
        public string _wishIconSource;
        public string wishIconSource { get => _wishIconSource; set => SetProperty(ref _wishIconSource, value); }



        public bool _showCartt;
        public bool showCart { get => _showCartt; set => SetProperty(ref _showCartt, value); }
        public string _CartItemCount;
        public string CartItemCount { get => _CartItemCount; set => SetProperty(ref _CartItemCount, value); }

        public int _CartCount;
        public int CartCount { get => _CartCount; set => SetProperty(ref _CartCount, value); }

        public string _CartTotal;
        public string CartTotal { get => _CartTotal; set => SetProperty(ref _CartTotal, value); }

        public Command<CategoryMobileAppModel> MinusCommand { get; set; }
        public Command<CategoryMobileAppModel> PlusCommand { get; set; }
        public Command<CategoryMobileAppModel> AddToCartCommand { get; set; }
        /// <summary>
        /// The commands are created once here. The related-product collection is created before any
        /// load can call Clear on it.
        /// </summary>
        public ProductDetailsViewModel()
        {
            MessagingCenter.Subscribe<object, string>(this, "HandleUri", (sender, uri) =>
            {

            });
            LoadProductDetailsCommand = new Command(async () =>
            {
                await LoadProductDetails(productId);
            });

            ReleatedProduct = new ObservableCollection<CategoryMobileModel>();
            MinusCommand = new Command<CategoryMobileAppModel>(Minus);
            PlusCommand = new Command<CategoryMobileAppModel>(Plus);
            AddToCartCommand = new Command<CategoryMobileAppModel>(AddToCart);
        }

        /// <summary>
        /// Updates to the same or different items are queued behind quantityChange, so two fast
        /// taps apply one after another rather than at the same time.
        /// </summary>
        private async void Minus(CategoryMobileAppModel item)
        {
            // Quantity, visibility flags and the server call all run on a thread-pool task, once
            // the change before it has ended. The command returns before the update finishes.
            quantityChange = quantityChange.ContinueWith(_ =>
            {
                // Kept so the catch block can put the quantity back exactly if the server call
                // throws.
                var quantityBefore = item.QuantityCart;
                // Never drops below zero. For example, 1 becomes 0, which then swaps the quantity
                // controls back to the add-to-cart button.
                if (item.QuantityCart > 0)
                {
                    --item.QuantityCart;

                }
                if (item.QuantityCart == 0)
                {
                    item.Show_AddToCart = true;
                    item.ShowQuantity = false;
                }
                // After taking one away, the item is below any limit Plus checks, so the plus
                // control is always shown again.
                item.Show_QuantityPlus = true;
                item.Hidn_QuantityPlus = false;
                try
                {
                    var restCartItem = WebApiServices.updateCartQuantity(item.CartItemId.ToString(), item.QuantityCart);
                    // A non-empty reply is an error message. The local decrement is undone (0 back
                    // to 1, for example) and each comma in the message becomes a line break in the
                    // toast.
                    if (!string.IsNullOrEmpty(restCartItem))
                    {
                        item.QuantityCart++;
                        Toast.ShowError(strings.get("") + ":\n" + restCartItem.Replace(',', '\n'));
                    }
                    else
                    {
                        if (item.QuantityCart == 0)
                        {
                            item.Show_AddToCart = true;
                            item.ShowQuantity = false;
                        }
                    }
                    Device.BeginInvokeOnMainThread(() => LoadProductDetailsCommand.Execute(true));
                    ExecuteOrderTotals();
                }
                catch (Exception ex)
                {
                    item.QuantityCart = quantityBefore;
                    Toast.ShowError(strings.get("") + ":\n" + ex.Message);
                }
                finally
                {
                    // HideLoading runs on every path, including when an exception is caught.
                    UserDialogs.Instance.HideLoading();
                }
            });
        }
        /// <summary>
        /// Queued on the same quantityChange chain as Minus, so increments and decrements for any
        /// item run strictly in order.
        /// </summary>
        private async void Plus(CategoryMobileAppModel item)
        {
            quantityChange = quantityChange.ContinueWith(_ =>
            {
                var quantityBefore = item.QuantityCart;
                // Any non-negative quantity goes up by one. Negative quantities are left as they
                // are but still sent to the server.
                if (item.QuantityCart >= 0)
                    ++item.QuantityCart;
                // Equality, not greater-or-equal: with OrderMaximumQuantity 5 and StockQuantity 8,
                // going from 4 to 5 hides the plus control, and going from 5 to 6 would not.
                if (item.QuantityCart == item.OrderMaximumQuantity || item.QuantityCart == item.StockQuantity)
                {
                    item.Show_QuantityPlus = false;
                    item.Hidn_QuantityPlus = true;
                }
                else
                {
                    item.Show_QuantityPlus = true;
                    item.Hidn_QuantityPlus = false;
                }
                try
                {
                    var restCartItem = WebApiServices.updateCartQuantity(item.CartItemId.ToString(), item.QuantityCart);
                    // As in Minus, a non-empty reply means the server refused. The local increment
                    // is taken back but the plus visibility set above is kept.
                    if (!string.IsNullOrEmpty(restCartItem))
                    {
                        item.QuantityCart--;
                        Toast.ShowError(strings.get("") + ":\n" + restCartItem.Replace(',', '\n'));
                    }
                    Device.BeginInvokeOnMainThread(() => LoadProductDetailsCommand.Execute(true));
                    ExecuteOrderTotals();
                }
                catch (Exception ex)
                {
                    item.QuantityCart = quantityBefore;
                    Toast.ShowError(strings.get("") + ":\n" + ex.Message);
                }
                finally
                {
                    UserDialogs.Instance.HideLoading();
                }
            });
        }
        /// <summary>
        /// Runs on a thread-pool task without waiting. The first add always asks for the item's
        /// OrderMinimumQuantity, sent as a string.
        /// </summary>
        private async void AddToCart(CategoryMobileAppModel item)
        {
            Task.Run(() =>
            {
                try
                {
                    var newQuantity = item.OrderMinimumQuantity.ToString();
                    // Only Id and an empty gift card are filled. The call also gets an empty
                    // attribute list, empty strings and nulls for every other option.
                    var productDetails = new ProductDetailsMobileModel();
                    productDetails.Id = Convert.ToInt32(item.Id);
                    productDetails.GiftCard = new GiftCardModel();
                    var restCartItemFromAddToCart = WebApiServices.addToCart((int)ShoppingCartType.ShoppingCart, productDetails, newQuantity, new List<Tuple<List<Tuple<View, string>>, AttributeControlType, string>>(), "", "", "", "", "", null, null);
                    // Item2 of -1 marks failure, and Item1 then holds the error text. Otherwise
                    // Item1 is the new cart item id, parsed as an integer below.
                    if (restCartItemFromAddToCart.Item2 == -1)
                    {
                        Toast.ShowError(strings.get("") + ":\n" + restCartItemFromAddToCart.Item1.Replace(',', '\n'));
                    }
                    else
                    {
                        // The local quantity is set to the minimum that was sent, and the quantity
                        // stepper takes the place of the add button.
                        item.QuantityCart = item.OrderMinimumQuantity;
                        item.Show_AddToCart = false;
                        item.ShowQuantity = true;
                        item.CartItemId = Convert.ToInt32(restCartItemFromAddToCart.Item1);
                        // The toast is posted to the UI thread because this code runs on a
                        // background task.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            Toast.ShowInfo($"{item.Name} {strings.get("producthasbeenaddedtocart")}");
                        });
                    }
                    UserDialogs.Instance.HideLoading();
                    Device.BeginInvokeOnMainThread(() => LoadProductDetailsCommand.Execute(true));
                    ExecuteOrderTotals();
                }
                catch (Exception ex)
                {
                    // Any exception, including a failed parse of the cart item id, only hides the
                    // loading dialog. No message is shown.
                    UserDialogs.Instance.HideLoading();
                }
            });
        }

        /// <summary>
        /// Loads the product, then fills the flags, price strings and related list from it. Every
        /// outcome, success or failure, ends in the finally block.
        /// </summary>
        private async Task LoadProductDetails(string productId)
        {
            try
            {

                ProductDetailsModel = await WebApiServices.getProductById(productId);
                // The description is shown only when ShortDescription is neither null nor empty.
                ShowDescription = ProductDetailsModel.ShortDescription == null || ProductDetailsModel.ShortDescription == "" ? false : true;
                wishIconSource = ProductDetailsModel.IsAddedToWishList ? "wishlistClose.png" : "wishlist.png";
                PictureUrl = ProductDetailsModel.DefaultPictureModel.FullSizeImageUrl;
                RatingSum = ProductDetailsModel.ProductReviewOverview.RatingSum;
                ReleatedProduct.Clear();

                // ShowStack depends only on whether the server returned any related products.
                if (ProductDetailsModel.ReleatedProduct.Any())
                    ShowStack = true;
                else
                    ShowStack = false;
                // Price display has three cases. With a discount, for example PriceWithDiscount
                // "90 LE" and Price "100 LE", the page gets "90 " and "100 " and both are shown.
                // With only OldPrice set, Price is the current figure and OldPrice the struck one.
                // Otherwise only Price is set and ShowPrice is false.
                if (!string.IsNullOrEmpty(ProductDetailsModel.ProductPrice.PriceWithDiscount))
                {

                    // Replace takes out only the "LE" letters, so any space before them stays in
                    // the text.
                    PriceWithDiscount = ProductDetailsModel.ProductPrice.PriceWithDiscount.Replace("LE", "");
                    OldPrice = ProductDetailsModel.ProductPrice.Price.Replace("LE", "");
                    ShowDiscountPrice = true;
                    ShowPrice = true;
                }
                else if (!string.IsNullOrEmpty(ProductDetailsModel.ProductPrice.OldPrice))
                {
                    PriceWithDiscount = ProductDetailsModel.ProductPrice.Price.Replace("LE", "");
                    OldPrice = ProductDetailsModel.ProductPrice.OldPrice.Replace("LE", "");
                    ShowDiscountPrice = true;
                    ShowPrice = true;
                }
                else
                {
                    PriceWithDiscount = ProductDetailsModel.ProductPrice.Price.Replace("LE", "");
                    ShowDiscountPrice = true;
                    ShowPrice = false;
                }

                foreach (var item in ProductDetailsModel.ReleatedProduct)
                {
                    // ParentCategoryId is overwritten before the copy, so the new model carries
                    // the value chosen by language id rather than the server's value.
                    item.ParentCategoryId = WebApiServices.LanguageId == 1 ? 280 : 290;
                    // Field-by-field copy into the model the cart commands act on. CartItemId is
                    // taken from CartId, and QuantityCart, ShowQuantity and Show_AddToCart are
                    // seeded from the server's cart state.
                    var mobileAppCatModel = new CategoryMobileAppModel
                    {
                        Id = item.Id,
                        BackgroundColor = item.BackgroundColor,
                        CartId = item.CartId,
                        CartItemId = item.CartId,
                        ParentCategoryId = item.ParentCategoryId,
                        ParentCategory = item.ParentCategory,
                        Name = item.Name,
                        BannerImageUrl = item.BannerImageUrl,
                        IsPlaceHolder = item.IsPlaceHolder,
                        BannerFullSizeImageUrl = item.BannerFullSizeImageUrl,
                        ButtonTitle = item.ButtonTitle,
                        Description = item.Description,
                        EndFlashSale = item.EndFlashSale,
                        FontColor = item.FontColor,
                        FullSizeImageUrl = item.FullSizeImageUrl,
                        HasRelatedProduct = item.HasRelatedProduct,
                        Heghit = item.Heghit,
                        ImageUrl = item.ImageUrl,
                        MarkAsNew = item.MarkAsNew,
                        MeasruingUnitQuantity = item.MeasruingUnitQuantity,
                        OrderMinimumQuantity = item.OrderMinimumQuantity,
                        OrderMaximumQuantity = item.OrderMaximumQuantity,
                        OutOfStock = item.OutOfStock,
                        ProductPrice = item.ProductPrice,
                        QuantityInCart = item.QuantityInCart,
                        RotationDiscount = item.RotationDiscount,
                        SelectedCategory = item.SelectedCategory,
                        ShowAddQuantity = item.ShowAddQuantity,
                        SubCategory = item.SubCategory,
                        Width = item.Width,
                        ShowAddToCart = item.ShowAddToCart,
                        QuantityCart = item.QuantityInCart,
                        ShowQuantity = item.ShowAddQuantity,
                        Show_AddToCart = item.ShowAddToCart,
                        StockQuantity = item.StockQuantity,
                        Show_QuantityPlus = item.ShowQuantityPlus,
                        Hidn_QuantityPlus = !item.ShowQuantityPlus,
                        WishListIcon = item.WishListIcon,
                        AddedToWishList = item.AddedToWishList
                    };
                    // The "LE" marker is stripped from the price object on the new model, and only
                    // when that price text is present.
                    if (!string.IsNullOrEmpty(item.ProductPrice.Price))
                    {
                        mobileAppCatModel.ProductPrice.Price = item.ProductPrice.Price.Replace("LE", "");
                    }

                    if (!string.IsNullOrEmpty(item.ProductPrice.OldPrice))
                    {
                        mobileAppCatModel.ProductPrice.OldPrice = item.ProductPrice.OldPrice.Replace("LE", "");
                    }

                    ReleatedProduct.Add(mobileAppCatModel);
                }
                // The height is set only when there are related products. With none, it keeps
                // whatever value it had before.
                if (ProductDetailsModel.ReleatedProduct.Any())
                {
                    ReleatedProductHeight = WebApiServices.LanguageId == 1 ? 290 : 300;
                }

                // Mirrors the product-level ShowQuantityPlus, inverted, for the page's own plus
                // control.
                Hidn_QuantityPlus = !ProductDetailsModel.ShowQuantityPlus;
                OnDoingViewProduct?.Invoke(Mapper.MapToEventLoggClassDto(ProductDetailsModel), (args1) =>
                {
                });
            }
            catch (Exception ex)
            {
                Toast.ShowError(strings.get("") + ":\n" + ex.Message);
            }
            finally
            {
                // The stored host, path segment and product id are cleared even when the load
                // fails, so they apply to at most one load.
                IniProperties.Host = "";
                IniProperties.LastPathSegment = "";
                IniProperties.productId = "";
                UserDialogs.Instance.HideLoading();
            }
        }
        /// <summary>
        /// Fetches order totals on a background task and returns at once. Callers do not wait for
        /// CartCount, showCart or CartTotal to change.
        /// </summary>
        public void ExecuteOrderTotals()
        {
            
            Task.Run(() =>
            {
                var orderTotalsModel = WebApiServices.getOrderTotals();
                CartCount = orderTotalsModel.CartItemCount;
                // The cart badge shows only for a positive item count. Zero or a negative count
                // hides it.
                if (orderTotalsModel.CartItemCount > 0)
                    showCart = true;
                else
                    showCart = false;

                // OrderTotal is preferred, and SubTotal is used when OrderTotal is empty. Only
                // language ids 1 and 2 are formatted, so any other id leaves CartTotal unchanged.
                if (!string.IsNullOrEmpty(orderTotalsModel.OrderTotal))
                {
                    if (WebApiServices.LanguageId == 2)
                    {
                        // For language 2, "150 LE" becomes "150 " and then gets the fixed suffix
                        // added, leaving two spaces before it.
                        CartTotal = orderTotalsModel.OrderTotal.Replace("LE", "");
                        CartTotal += " ج.م";
                    }

                    if (WebApiServices.LanguageId == 1)
                        CartTotal = orderTotalsModel.OrderTotal.Replace("LE", "L.E");
                }
                else
                {
                    if (WebApiServices.LanguageId == 2)
                    {
                        // Unlike the OrderTotal branch, this removes " LE" with its leading space,
                        // so "80 LE" becomes "80" before the suffix is added.
                        CartTotal = orderTotalsModel.SubTotal.Replace(" LE", "");
                        CartTotal += " ج.م";
                    }

                    if (WebApiServices.LanguageId == 1)
                        CartTotal = orderTotalsModel.SubTotal.Replace("LE", "L.E");
                }
            });
        }
    }
}
