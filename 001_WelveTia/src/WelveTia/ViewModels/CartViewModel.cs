/*
 * Backs the shopping-cart screen: it loads the cart from the server, rewrites price texts for the
 * current language, works out a free-shipping progress value and message, loads a list of
 * exclusive offers, and lets the user add items, change quantities or delete them. Commands bound
 * by the view call private handlers, which do the blocking service calls inside Task.Run and then
 * reload the cart, the totals and the offers. The shared IsBusy flag keeps most handlers from
 * overlapping, and a handler clears it before calling LoadCartModel, which returns early while
 * IsBusy is set. Quantity changes are also mirrored onto the matching product in
 * viewCategories.ProductsList so the category page agrees with the cart.
 */
using Acr.UserDialogs;
using Grand.Plugin.Misc.Mobile.Models;
using Newtonsoft.Json;
using Albelio.Core.Domain.Catalog;
using Albelio.Web.Models.Catalog;
using Albelio.Web.Models.ShoppingCart;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using WelveTia.Helper;
using WelveTia.Models;
using WelveTia.Views;
using Albelio.Core.Domain.Orders;

namespace WelveTia.ViewModels
{
    /// <summary>
    /// View model bound by the cart page; all bindable state goes through SetProperty so changes
    /// made from background tasks still raise property-change notifications.
    /// </summary>
    public class CartViewModel : BaseViewModel
    {
        private int _TotalItems;
        private bool _ShowBuyButton;
        private int _TotalItemsWishList;
        private string _FreeShipping;
        /// <summary>
        /// Free-shipping progress; LoadOrderTotals sets it to 1 once the threshold is passed and
        /// otherwise to the rounded ratio of total to threshold.
        /// </summary>
        private decimal _BeenAchieved;
        private decimal _ExclusiveOffersProductsHeight;
        /// <summary>
        /// Displayed order total text; LoadCartModel resets it to "0" before each reload and
        /// LoadOrderTotals fills it in when free shipping over a threshold is enabled.
        /// </summary>
        private string _OrderTotalVal;
        private string _BeenAchievedAmount;
        private string _SubTotal;

        /// <summary>
        /// Last cart snapshot fetched from the server; LoadOrderTotals reads its free-shipping
        /// settings and item count, and DeleteAllFromShoppingCart deletes the items it lists.
        /// </summary>
        private ShoppingCartModel _CartModel;
        private WishlistModel _WishListModel;

        /// <summary>
        /// Totals from the synchronous getOrderTotals call in LoadOrderTotals; OrderTotalModel,
        /// filled by the async call in ExecuteOrderTotals, is kept apart from it.
        /// </summary>
        private OrderTotalsModel _OrderTotal;
        public int TotalItems
        {
            get => _TotalItems; set => SetProperty(ref _TotalItems, value);
        }
        public bool ShowBuyButton
        {
            get => _ShowBuyButton; set => SetProperty(ref _ShowBuyButton, value);
        }
        public int TotalItemsWishList
        {
            get => _TotalItemsWishList; set => SetProperty(ref _TotalItemsWishList, value);
        }
        public string FreeShipping
        {
            get => _FreeShipping; set => SetProperty(ref _FreeShipping, value);
        }
        public decimal BeenAchieved
        {
            get => _BeenAchieved; set => SetProperty(ref _BeenAchieved, value);
        }
        public decimal ExclusiveOffersProductsHeight
        {
            get => _ExclusiveOffersProductsHeight; set => SetProperty(ref _ExclusiveOffersProductsHeight, value);
        }
        public string OrderTotalVal
        {
            get => _OrderTotalVal; set => SetProperty(ref _OrderTotalVal, value);
        }
        public string BeenAchievedAmount
        {
            get => _BeenAchievedAmount; set => SetProperty(ref _BeenAchievedAmount, value);
        }
        public string SubTotal
        {
            get => _SubTotal; set => SetProperty(ref _SubTotal, value);
        }
        public ShoppingCartModel CartModel
        {
            get => _CartModel; set => SetProperty(ref _CartModel, value);
        }
        public WishlistModel WishListModel
        {
            get => _WishListModel; set => SetProperty(ref _WishListModel, value);
        }
        public OrderTotalsModel OrderTotal
        {
            get => _OrderTotal; set => SetProperty(ref _OrderTotal, value);
        }
        private bool _FreeShippingImge;
        public bool FreeShippingImge
        {
            get => _FreeShippingImge; set => SetProperty(ref _FreeShippingImge, value);
        }
        private bool _ShoEmptyCart;
        /// <summary>
        /// True when the last load found no cart items; EmptyCart is always set to the opposite
        /// value by LoadCartModel.
        /// </summary>
        public bool ShoEmptyCart
        {
            get => _ShoEmptyCart; set => SetProperty(ref _ShoEmptyCart, value);
        }
        private bool _EmptyCart;
        /// <summary>
        /// Set by LoadCartModel as the inverse of ShoEmptyCart: true when the cart has items, false
        /// when it is empty.
        /// </summary>
        public bool EmptyCart
        {
            get => _EmptyCart; set => SetProperty(ref _EmptyCart, value);
        }
        private bool _ShowProgrssBar;
        public bool ShowProgrssBar
        {
            get => _ShowProgrssBar; set => SetProperty(ref _ShowProgrssBar, value);
        }
        private bool _ShowExclusiveOffers;
        public bool ShowExclusiveOffers
        {
            get => _ShowExclusiveOffers; set => SetProperty(ref _ShowExclusiveOffers, value);
        }
        private int _HeightRequestCartList;
        /// <summary>
        /// Height requested for the cart list, derived from the item count: 70 per row plus 5 in
        /// LoadCartModel, 190 per row plus 35 in LoadCartModelWarnings, and 0 when the cart is
        /// empty.
        /// </summary>
        public int HeightRequestCartList
        {
            get => _HeightRequestCartList; set => SetProperty(ref _HeightRequestCartList, value);
        }

        /// <summary>
        /// Add-to-cart for CategoryMobileModel items; AddToCartCommandNew does the same for the
        /// CategoryMobileAppModel items shown in the exclusive-offers list.
        /// </summary>
        public Command<CategoryMobileModel> AddToCartCommand { get; set; }
        public Command LoadExclusiveOffersCommand { get; set; }
        public Command LoadCartModelCommand { get; set; }
        public Command LoadCartModelWarningsCommand { get; set; }
        public Command DeleteAllItemsFromShoppingCartCommand { get; set; }
        /// <summary>
        /// Callback hooks of type DoSomeDelegateViewProduct, which takes a content string, a
        /// content id and a string callback; this class declares them but does not call them.
        /// </summary>
        public CartViewModel.DoSomeDelegateViewProduct OnDoingViewProduct;
        public CartViewModel.DoSomeDelegateViewProduct OnDoingAddToCart;
        public CartViewModel.DoSomeDelegateViewProduct OnDoingAddToWish;
        /// <summary>
        /// Backing field is the public _ProductsList declared below; LoadExclusiveOffers clears and
        /// refills the same instance instead of replacing it.
        /// </summary>
        public ObservableCollection<CategoryMobileModel> ExclusiveOffersProductsList
        {
            get => _ProductsList;
            set => SetProperty(ref _ProductsList, value);
        }
        public ObservableCollection<CategoryMobileModel> _ProductsList;

        public ObservableCollection<ShoppingCartItemModel> _CartItem;
        /// <summary>
        /// Rows shown in the cart list; LoadCartModel clears and refills it through the main
        /// thread, so it is never replaced during a reload.
        /// </summary>
        public ObservableCollection<ShoppingCartItemModel> CartItem
        {
            get => _CartItem;
            set => SetProperty(ref _CartItem, value);
        }
        public Command<ShoppingCartItemModel> MinusCommand { get; set; }
        public Command<ShoppingCartItemModel> PlusCommand { get; set; }
        /// <summary>
        /// Quantity buttons for exclusive-offer items (Minuss and Pluss), separate from
        /// MinusCommand and PlusCommand, which act on cart rows.
        /// </summary>
        public Command<CategoryMobileAppModel> MinussCommand { get; set; }
        public Command<CategoryMobileAppModel> PlussCommand { get; set; }
        public Command<ShoppingCartItemModel> DeleteCommand { get; set; }
        /// <summary>
        /// Optional link to the category page's view model; when it and its ProductsList are set,
        /// cart changes update the matching product's quantity and buttons there.
        /// </summary>
        public CategoriesViewModel viewCategories { get; set; }
        public Command LoadOrderTotalCommand { get; set; }
        /// <summary>
        /// Filled by LoadLoadWishlist; the constructor assigns an ObservableCollection, so later
        /// Clear and Add calls raise collection-change events.
        /// </summary>
        public Collection<WishlistItemModel> wishlistItems;

        /// <summary>
        /// Sets up empty collections and wires every command to its handler; no data is loaded
        /// here, so the view must run the load commands itself.
        /// </summary>
        public CartViewModel()
        {

            OrderTotalModel = new OrderTotalsModel();

            LoadOrderTotalCommand = new Command(async () => await ExecuteOrderTotals());

            // Offer list height depends on the language: LanguageId 1 gives 210 and any other
            // value gives 230.
            ExclusiveOffersProductsHeight = WebApiServices.LanguageId == 1
                    ? 210
                    : 230;
            ShowProgrssBar = false;
            ShowExclusiveOffers = false;
            ExclusiveOffersProductsList = new ObservableCollection<CategoryMobileModel>();
            CartItem = new ObservableCollection<ShoppingCartItemModel>();
            LoadCartModelCommand = new Command(() => LoadCartModel());
            LoadCartModelWarningsCommand = new Command(() => LoadCartModelWarnings());
            LoadExclusiveOffersCommand = new Command(() => LoadExclusiveOffers());
            MinusCommand = new Command<ShoppingCartItemModel>(Minus);
            PlusCommand = new Command<ShoppingCartItemModel>(Plus);
            DeleteCommand = new Command<ShoppingCartItemModel>(Delete);
            AddToCartCommand = new Command<CategoryMobileModel>(AddToCart);
            DeleteAllItemsFromShoppingCartCommand = new Command(() => DeleteAllFromShoppingCart());
            wishlistItems = new ObservableCollection<WishlistItemModel>();
            AddToCartCommandNew = new Command<CategoryMobileAppModel>(AddToCartNew);
            MinussCommand = new Command<CategoryMobileAppModel>(Minuss);
            PlussCommand = new Command<CategoryMobileAppModel>(Pluss);

        }
        /// <summary>
        /// Fetches the totals asynchronously and copies their cart item count into CartCount. It
        /// sets and clears the same IsBusy flag that the cart handlers check, and any exception
        /// leaves the previous values in place.
        /// </summary>
        private async Task ExecuteOrderTotals()
        {
            IsBusy = true;
            try
            {
                OrderTotalModel = await WebApiServices.getAsyncOrderTotals();

                //cart items count of the customer
                CartCount = OrderTotalModel.CartItemCount;
            }
            catch (Exception ex)
            {
            }
            finally
            {
                IsBusy = false;
            }
        }
        private OrderTotalsModel _OrderTotalModel;
        /// <summary>
        /// Totals returned by getAsyncOrderTotals; its CartItemCount feeds CartCount.
        /// </summary>
        public OrderTotalsModel OrderTotalModel
        {
            get { return _OrderTotalModel; }
            set { SetProperty(ref _OrderTotalModel, value); }
        }
        public int _CartCount;
        /// <summary>
        /// Number of items in the customer's cart, taken from OrderTotalModel after each
        /// ExecuteOrderTotals call.
        /// </summary>
        public int CartCount
        {
            get { return _CartCount; }
            set { SetProperty(ref _CartCount, value); }
        }
        public Command<CategoryMobileAppModel> AddToCartCommandNew { get; set; }

        /// <summary>
        /// Lowers the cart quantity of an exclusive-offer item by one on a background task, sends
        /// the new quantity to the server, and rolls the local count back if the server returns an
        /// error text.
        /// </summary>
        private void Minuss(CategoryMobileAppModel item)
        {
            Task.Run(() =>
            {
                // The quantity never goes below zero; reaching zero swaps the quantity controls
                // back to the add-to-cart button.
                if (item.QuantityCart > 0)
                    item.QuantityCart--;

                if (item.QuantityCart == 0)
                {
                    item.Show_AddToCart = true;
                    item.ShowQuantity = false;
                }
                // After a decrement the item is below its previous count, so the plus button is
                // shown again before the server answers.
                item.Show_QuantityPlus = true;
                item.Hidn_QuantityPlus = false;
                try
                {
                    var item2 = item.CartItemId;
                    // updateCartQuantity returns an empty string on success and a comma-separated
                    // error text on failure.
                    var Id = WebApiServices.updateCartQuantity(item2.ToString(), item.QuantityCart);
                    if (!string.IsNullOrEmpty(Id))
                    {
                        // On failure the local decrement is undone and each comma in the server
                        // message becomes a line break in the error toast.
                        item.QuantityCart++;

                        Helper.Toast.ShowError(Helper.strings.get("") + ":\n" + Id.Replace(',', '\n'));
                    }
                    else
                    {
                        if (item.QuantityCart == 0)
                        {
                            item.Show_AddToCart = true;
                            item.ShowQuantity = false;
                        }
                    }
                    // The plus button is hidden only when the quantity is zero and also equals
                    // OrderMaximumQuantity; for example, quantity 3 with a maximum of 5 keeps it
                    // shown.
                    if (item.OrderMaximumQuantity != item.QuantityCart || item.QuantityCart != 0)
                    {
                        item.Show_QuantityPlus = true;
                        item.Hidn_QuantityPlus = false;
                    }
                    else
                    {
                        item.Show_QuantityPlus = false;
                        item.Hidn_QuantityPlus = true;
                    }
                    // Reloads the cart rows and totals; it does nothing while IsBusy is set,
                    // because LoadCartModel returns early in that case.
                    LoadCartModel(true);
                }
                catch (Exception ex)
                {
                }
                finally
                {
                    // Runs on both success and failure so a loading dialog opened by the view is
                    // always dismissed.
                    UserDialogs.Instance.HideLoading();
                }
            });
        }

        /// <summary>
        /// Raises the cart quantity of an exclusive-offer item by one, updates the plus button
        /// against the item's limits, and sends the new quantity to the server on a background
        /// task.
        /// </summary>
        private void Pluss(CategoryMobileAppModel item)
        {
            Task.Run(() =>
            {

                // Any quantity of zero or more is increased, including zero.
                if (item.QuantityCart >= 0)
                    item.QuantityCart++;

                // The plus button is hidden once the new quantity reaches either limit; with
                // OrderMaximumQuantity 5 and StockQuantity 3, going from 2 to 3 hides it.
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
                    var item2 = item.CartItemId;
                    var Id = WebApiServices.updateCartQuantity(item2.ToString(), item.QuantityCart);
                    // A non-empty return is the server's error text; the local increment is then
                    // undone and the text is shown one error per line.
                    if (!string.IsNullOrEmpty(Id))
                    {
                        item.QuantityCart--;

                        Helper.Toast.ShowError(Helper.strings.get("") + ":\n" + Id.Replace(',', '\n'));
                    }
                    LoadCartModel(true);
                }
                catch (Exception ex)
                {
                }
                finally
                {
                    UserDialogs.Instance.HideLoading();
                }
            });
        }

        /// <summary>
        /// Adds an exclusive-offer item to the cart. Products with related products open the
        /// product details page instead, and all others are added at their minimum order quantity
        /// on a background task.
        /// </summary>
        private async void AddToCartNew(CategoryMobileAppModel item)
        {

            // Related products need choices on the details page, so those items are never added
            // straight from the list.
            if (item.HasRelatedProduct)
            {
                // The IsBusy check only guards this navigation branch; the direct add branch below
                // does not look at IsBusy.
                if (IsBusy) return;
                IsBusy = true;
                try
                {
                    // Shell route query that passes the product id to
                    // ProductDetailsViewModel.productId; an id that is not a valid integer makes
                    // Convert throw, and the exception is swallowed.
                    await Xamarin.Forms.Shell.Current.GoToAsync(($"{nameof(ProductDetailsPage)}?{nameof(ProductDetailsViewModel.productId)}={Convert.ToInt32(item.Id)}"));
                }

                catch (Exception ex)
                {
                }
                finally
                {
                    IsBusy = false;
                }
            }
            else
            {
                Task.Run(() =>
                {
                    try
                    {
                        // The first add uses the product's minimum order quantity, passed as text.
                        var count = item.OrderMinimumQuantity.ToString();
                        ProductDetailsMobileModel productDetailsModel = new ProductDetailsMobileModel();
                        productDetailsModel.Id = Convert.ToInt32(item.Id);
                        productDetailsModel.GiftCard = new GiftCardModel();
                        // Cart type ShoppingCart, a details model holding only the id and an empty
                        // gift card, no attribute controls and five empty strings.
                        var add = WebApiServices.addToCart((int)ShoppingCartType.ShoppingCart, productDetailsModel, count, new List<Tuple<List<Tuple<View, string>>, AttributeControlType, string>>(), "", "", "", "", "");
                        // addToCart reports failure with -1 in Item2 and the error text in Item1;
                        // on success Item1 carries the new cart item id.
                        if (add.Item2 == -1)
                        {
                            Helper.Toast.ShowError(Helper.strings.get("") + ":\n" + add.Item1.Replace(',', '\n'));
                        }
                        else
                        {
                            // Switches the tile from the add button to the quantity controls,
                            // starting at the minimum quantity that was just added.
                            item.QuantityCart = item.OrderMinimumQuantity;
                            item.Show_AddToCart = false;
                            item.ShowQuantity = true;
                            item.Show_QuantityPlus = true;
                            item.Hidn_QuantityPlus = false;
                            if (item.OrderMaximumQuantity == item.QuantityCart)
                            {
                                item.ShowQuantityPlus = true;
                            }
                            // Keeps the server cart item id so later Minuss and Pluss calls can
                            // update this cart line.
                            item.CartItemId = Convert.ToInt32(add.Item1);
                            // Toasts are UI work, so they are posted to the main thread from the
                            // background task.
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                Helper.Toast.ShowInfo(item.Name + " " + Helper.strings.get("producthasbeenaddedtocart"));
                            });

                        }

                        // Runs after both the success and the error branch, before the cart and
                        // totals are reloaded.
                        UserDialogs.Instance.HideLoading();
                        LoadCartModel(true);
                        ExecuteOrderTotals();

                    }
                    catch (Exception ex)
                    {
                        UserDialogs.Instance.HideLoading();
                    }
                });
            }
        }
        /// <summary>
        /// Replaces wishlistItems with the server's current wishlist; on failure the collection may
        /// stay empty because it is cleared before the fetch.
        /// </summary>
        private async void LoadLoadWishlist()
        {
            IsBusy = true;
            try
            {
                wishlistItems.Clear();
                var model = await WebApiServices.getWishlistItemsAsync();
                foreach (var item in model.Items)
                {
                    wishlistItems.Add(item);
                }

            }
            catch (Exception ex)
            {
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Lowers a cart row's quantity by one and sends it to the server. If the server accepts
        /// it, the category page product is synced and the cart, totals and offers are reloaded; if
        /// it refuses, the local change is undone.
        /// </summary>
        private async void Minus(ShoppingCartItemModel item)
        {
            IsBusy = true;
            // Each change is chained onto quantityChange, so several quick taps are sent to the
            // server one after another in the order they were made.
            quantityChange = quantityChange.ContinueWith(_ =>
            {
                // A row at zero stays at zero and is sent again as zero.
                if (item.Quantity > 0)
                    item.Quantity--;

                try
                {
                    var Id = WebApiServices.updateCartQuantity(item.Id.ToString(), item.Quantity);
                    // IsBusy is cleared before the reloads below, since LoadCartModel would return
                    // early if it were still set.
                    IsBusy = false;

                    if (string.IsNullOrEmpty(Id))
                    {
                        // Finds the product tile by comparing its string Id with the row's
                        // ProductId, and copies the new quantity onto it.
                        if (viewCategories != null && viewCategories.ProductsList != null)
                        {
                            var oldItem = viewCategories.ProductsList.Where(x => x.Id == item.ProductId.ToString()).FirstOrDefault();
                            if (oldItem != null)
                            {
                                oldItem.QuantityCart = item.Quantity;
                                if (item.Quantity > 0)
                                {
                                    oldItem.Show_AddToCart = false;
                                    oldItem.ShowQuantity = true;
                                }
                                else
                                {
                                    // At zero the tile forgets its cart item id and shows the
                                    // add-to-cart button again.
                                    oldItem.CartItemId = 0;
                                    oldItem.Show_AddToCart = true;
                                    oldItem.ShowQuantity = false;
                                }
                            }
                        }
                        // The three reloads run in parallel: LoadCartModel and LoadExclusiveOffers
                        // start their own tasks, and ExecuteOrderTotals is not awaited.
                        LoadCartModel(true);
                        ExecuteOrderTotals();
                        LoadExclusiveOffers();
                    }
                    else
                    {
                        // Undoes the local decrement when the server returns an error text, then
                        // shows that text one error per line.
                        item.Quantity++;

                        Helper.Toast.ShowError(Helper.strings.get("") + ":\n" + Id.Replace(',', '\n'));
                    }
                }
                catch (Exception ex)
                {
                    IsBusy = false;
                }
            });
        }
        /// <summary>
        /// Raises a cart row's quantity by one and sends it to the server, using the same sync,
        /// reload and rollback steps as Minus.
        /// </summary>
        private async void Plus(ShoppingCartItemModel item)
        {
            // Unlike Minus, a tap is ignored while IsBusy is set, so a second Plus waits for the
            // first to clear the flag.
            if (IsBusy) return;
            IsBusy = true;
            quantityChange = quantityChange.ContinueWith(_ =>
            {

                // Only rows with a positive quantity are increased; a row at zero is sent
                // unchanged.
                if (item.Quantity > 0)
                    item.Quantity++;

                try
                {
                    var Id = WebApiServices.updateCartQuantity(item.Id.ToString(), item.Quantity);
                    // Cleared before the reloads so LoadCartModel is not blocked by this handler's
                    // own busy flag.
                    IsBusy = false;

                    if (string.IsNullOrEmpty(Id))
                    {
                        if (viewCategories != null && viewCategories.ProductsList != null)
                        {
                            var oldItem = viewCategories.ProductsList.Where(x => x.Id == item.ProductId.ToString()).FirstOrDefault();
                            if (oldItem != null)
                            {
                                oldItem.QuantityCart = item.Quantity;
                                if (item.Quantity > 0)
                                {
                                    oldItem.Show_AddToCart = false;
                                    oldItem.ShowQuantity = true;
                                }
                                else
                                {
                                    oldItem.CartItemId = 0;
                                    oldItem.Show_AddToCart = true;
                                    oldItem.ShowQuantity = false;
                                }
                            }
                        }
                        LoadCartModel(true);
                        ExecuteOrderTotals();
                        LoadExclusiveOffers();
                    }
                    else
                    {
                        // Rolls back the local increment when updateCartQuantity returns an error
                        // text.
                        item.Quantity--;

                        Helper.Toast.ShowError(Helper.strings.get("") + ":\n" + Id.Replace(',', '\n'));
                    }
                }
                catch (Exception ex)
                {
                    IsBusy = false;
                }
            });

        }
        /// <summary>
        /// Removes a cart row on the server and resets the matching category page product to a
        /// not-in-cart state, then reloads the cart, totals and offers.
        /// </summary>
        private async void Delete(ShoppingCartItemModel item)
        {
            if (IsBusy) return;
            IsBusy = true;
            Task.Run(() =>
            {
                try
                {
                    // The return value of the delete call is not checked, so the reset and the
                    // reloads below run whatever the server answers, unless the call throws.
                    WebApiServices.deleteItemFromShoppingCart(item.Id.ToString());

                    if (viewCategories != null && viewCategories.ProductsList != null)
                    {
                        var oldItem = viewCategories.ProductsList.Where(x => x.Id == item.ProductId.ToString()).FirstOrDefault();
                        if (oldItem != null)
                        {
                            // Clears both the quantity and the cart item id so a later add on the
                            // category page creates a new cart line.
                            oldItem.QuantityCart = 0;
                            oldItem.CartItemId = 0;
                            oldItem.Show_AddToCart = true;
                            oldItem.ShowQuantity = false;
                        }
                    }
                    // IsBusy must be cleared before LoadCartModel, or the reload would return
                    // immediately.
                    IsBusy = false;
                    LoadCartModel(true);
                    ExecuteOrderTotals();
                    LoadExclusiveOffers();
                }
                catch (Exception ex)
                {
                    IsBusy = false;
                }
            });

        }
        /// <summary>
        /// Callback signatures that take a content string, a content id and a callback that
        /// receives a string.
        /// </summary>
        public delegate void DoSomeDelegateAddToCart(string content, string contentId, System.Action<string> callback);
        public delegate void DoSomeDelegateOnDoingAddToWish(string content, string contentId, System.Action<string> callback);
        public delegate void DoSomeDelegateViewProduct(string content, string contentId, System.Action<string> callback);
        /// <summary>
        /// Adds a category product to the cart, or opens its details page when it has related
        /// products. This is the same flow as AddToCartNew but for CategoryMobileModel, and errors
        /// appear in an alert dialog instead of a toast.
        /// </summary>
        private async void AddToCart(CategoryMobileModel item)
        {
            // The whole handler, both navigation and direct add, is skipped while IsBusy is set.
            if (IsBusy) return;
            IsBusy = true;
            if (item.HasRelatedProduct)
            {
                try
                {
                    await Xamarin.Forms.Shell.Current.GoToAsync(($"{nameof(ProductDetailsPage)}?{nameof(ProductDetailsViewModel.productId)}={Convert.ToInt32(item.Id)}"));
                }

                catch (Exception ex)
                {
                }
                finally
                {
                    IsBusy = false;
                }
            }
            else
            {
                Task.Run(() =>
                {
                    try
                    {
                        var count = item.OrderMinimumQuantity.ToString();
                        ProductDetailsMobileModel productDetailsModel = new ProductDetailsMobileModel();
                        productDetailsModel.Id = Convert.ToInt32(item.Id);
                        productDetailsModel.GiftCard = new GiftCardModel();
                        var add = WebApiServices.addToCart((int)ShoppingCartType.ShoppingCart, productDetailsModel, count, new List<Tuple<List<Tuple<View, string>>, AttributeControlType, string>>(), "", "", "", "", "");
                        if (add.Item2 == -1)
                        {
                            // Shows the server's comma-separated errors, one per line, in an alert
                            // on the main thread.
                            Device.BeginInvokeOnMainThread(() => Shell.Current.DisplayAlert(("") , Helper.strings.get("pleasecorrectfollowingmistakes") + ":\n" + add.Item1.Replace(',', '\n'), "", Helper.strings.get("ok")));
                        }
                        else
                        {
                            item.QuantityInCart = item.OrderMinimumQuantity;
                            item.ShowAddToCart = false;
                            item.ShowAddQuantity = true;
                            // Item1 is the new cart item id when Item2 is not -1.
                            item.CartId = Convert.ToInt32(add.Item1);
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                Helper.Toast.ShowInfo(item.Name + " " + Helper.strings.get("producthasbeenaddedtocart"));
                            });
                        }
                        // Cleared before LoadCartModel so the reload is not skipped; the finally
                        // block clears it again if anything fails.
                        IsBusy = false;
                        LoadCartModel(true);
                        ExecuteOrderTotals();

                    }
                    catch (Exception ex)
                    {
                        IsBusy = false;
                    }
                    finally
                    {
                        IsBusy = false;
                    }
                });

            }
        }
        /// <summary>
        /// Reloads the cart from the server and rebuilds CartItem. It rewrites price texts for the
        /// language, sets each row's button and editing flags, sets the empty-cart flags and list
        /// height, and then starts LoadOrderTotals. The isUpdate argument is not read.
        /// </summary>
        private void LoadCartModel(bool isUpdate = false)
        {
            // Reloads are skipped, not queued, while IsBusy is set; callers clear IsBusy first so
            // their reload actually runs.
            if (IsBusy) return;
            IsBusy = true;
            Task.Run(() =>
            {
                try
                {
                    // CartItem is bound to the UI, so the clear and every add are posted to the
                    // main thread in order, and the clear runs before the new rows.
                    Device.BeginInvokeOnMainThread(() => CartItem.Clear());
                    // The placeholder models are replaced by the server result on the next lines;
                    // if the fetch throws they stay, and OrderTotalVal reads "0".
                    CartModel = new ShoppingCartModel();
                    OrderTotal = new OrderTotalsModel();
                    OrderTotalVal = "0";

                    CartModel = WebApiServices.getShoppingCartItems();
                    foreach (var itemCart in CartModel.Items)
                    {
                        // LanguageId 2 removes "LE" from unit price and discount and prepends a
                        // fixed currency prefix; the subtotal only has "LE" removed.
                        if (WebApiServices.LanguageId == 2)
                        {
                            if (!string.IsNullOrEmpty(itemCart.UnitPrice))
                            {
                                itemCart.UnitPrice = itemCart.UnitPrice.Replace("LE", "");
                                itemCart.UnitPrice = "ج.م  " + itemCart.UnitPrice ;

                            }
                            if (!string.IsNullOrEmpty(itemCart.Discount))
                            {
                                itemCart.Discount = itemCart.Discount.Replace("LE", "");
                                itemCart.Discount = "ج.م  " + itemCart.Discount;
                            }
                            if (!string.IsNullOrEmpty(itemCart.SubTotal))
                            {
                                itemCart.SubTotal = itemCart.SubTotal.Replace("LE", "");
                                itemCart.SubTotal = itemCart.SubTotal ;
                            }
                        }
                        // LanguageId 1 turns "LE" into "L.E" in unit price and discount, so "100
                        // LE" becomes "100 L.E", and removes "LE" from the subtotal. Other
                        // language ids leave the texts as they are.
                        if (WebApiServices.LanguageId == 1)
                        {
                            if (!string.IsNullOrEmpty(itemCart.UnitPrice))
                            {
                                itemCart.UnitPrice = itemCart.UnitPrice.Replace("LE", "L.E");
                            }
                            if (!string.IsNullOrEmpty(itemCart.Discount))
                            {
                                itemCart.Discount = itemCart.Discount.Replace("LE", "L.E");
                            }
                            if (!string.IsNullOrEmpty(itemCart.SubTotal))
                            {
                                itemCart.SubTotal = itemCart.SubTotal.Replace("LE", "");
                            }
                        }
                        // A row with quantity 1 gets ShowDelete and a larger quantity gets
                        // ShowPositive; at quantity 0 both are false.
                        itemCart.ShowDelete = (itemCart.Quantity == 1);
                        itemCart.ShowPositive = (itemCart.Quantity > 1);
                        // Out-of-stock rows cannot be edited.
                        if (itemCart.OutOfStock)
                        {
                            itemCart.AllowItemEditing = false;
                        }
                        else
                        {
                            itemCart.AllowItemEditing = true;
                        }
                        Device.BeginInvokeOnMainThread(() => CartItem.Add(itemCart));
                    }
                    // With an empty cart the list height drops to 0 and the empty-cart state is
                    // shown.
                    if (CartModel.Items.Count == 0)
                    {
                        ShoEmptyCart = true;
                        EmptyCart = false;
                        HeightRequestCartList = 0;
                    }
                    else
                    {

                        // Each row takes 70 units plus 5 of padding; three items give 215.
                        HeightRequestCartList = (CartModel.Items.Count * 70) + 5;
                        ShoEmptyCart = false;
                        EmptyCart = true;
                    }
                    // Starts the totals on its own task without waiting; it reads the CartModel
                    // that was just assigned.
                    LoadOrderTotals();
                }
                catch (Exception ex)
                {
                }
                finally
                {
                    // Cleared once this task ends, which may be before LoadOrderTotals has
                    // finished.
                    IsBusy = false;
                }
            });
        }
        /// <summary>
        /// Reloads the cart without touching CartItem and only updates the empty state, list height
        /// and totals when the first cart item has no warnings. The isUpdate argument is not read.
        /// </summary>
        private void LoadCartModelWarnings(bool isUpdate = false)
        {
            if (IsBusy) return;
            IsBusy = true;
            Task.Run(() =>
            {
                try
                {
                    CartModel = new ShoppingCartModel();
                    OrderTotal = new OrderTotalsModel();
                    OrderTotalVal = "0";
                    CartModel = WebApiServices.getShoppingCartItems();
                    // Only the first item's warnings decide whether the rest of the update runs;
                    // an empty cart counts as no warnings.
                    var shoppingCartItemModel = CartModel.Items.FirstOrDefault();
                    // A warning count of zero also lets the update run; a first item with any
                    // warning leaves the empty flag, the height and the totals as they were.
                    if (shoppingCartItemModel == null || shoppingCartItemModel.Warnings.Count == 0)
                    {
                        if (CartModel.Items.Count == 0)
                        {
                            ShoEmptyCart = true;
                            HeightRequestCartList = 0;
                        }
                        else
                        {

                            // Rows here take 190 units each plus 35; two items give 415.
                            HeightRequestCartList = (CartModel.Items.Count * 190) + 35;
                            ShoEmptyCart = false;
                        }
                        LoadOrderTotals();
                    }
                }
                catch (Exception ex)
                {
                }
                finally
                {
                    IsBusy = false;
                }
            });
        }

        /// <summary>
        /// Fetches the cart's exclusive offers and rebuilds ExclusiveOffersProductsList as
        /// CategoryMobileAppModel items with their quantity and button state filled in. It does not
        /// check IsBusy, and any exception is swallowed.
        /// </summary>
        private void LoadExclusiveOffers()
        {
            Task.Run(() =>
            {
                try
                {
                    var list = WebApiServices.CartExclusiveOffers();
                    // The list is cleared only after the fetch succeeds, so a failed fetch keeps
                    // the previous offers.
                    ExclusiveOffersProductsList.Clear();
                    foreach (var item in list)
                    {
                        // LanguageId 1 sets ParentCategoryId to 300 and any other value sets it to
                        // 310.
                        item.ParentCategoryId = WebApiServices.LanguageId == 1
                       ? 300
                       : 310;
                        // Copies the server item, mapping its cart state to the app model's own
                        // fields: CartItemId from CartId, QuantityCart from QuantityInCart,
                        // ShowQuantity from ShowAddQuantity, and Hidn_QuantityPlus as the inverse
                        // of ShowQuantityPlus.
                        CategoryMobileAppModel r = new CategoryMobileAppModel()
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
                            QuantityCart = (item.QuantityInCart),
                            ShowQuantity = (item.ShowAddQuantity),
                            Show_AddToCart = (item.ShowAddToCart),
                            StockQuantity = (item.StockQuantity),
                            Show_QuantityPlus = (item.ShowQuantityPlus),
                            Hidn_QuantityPlus = (!item.ShowQuantityPlus),
                            WishListIcon = item.WishListIcon,
                            AddedToWishList = item.AddedToWishList
                        };
                        // Removes "LE" from the price and old price texts before display; empty
                        // texts are skipped.
                        if (!string.IsNullOrEmpty(item.ProductPrice.Price))
                            r.ProductPrice.Price = item.ProductPrice.Price.Replace("LE", "");
                        if (!string.IsNullOrEmpty(item.ProductPrice.OldPrice))
                            r.ProductPrice.OldPrice = item.ProductPrice.OldPrice.Replace("LE", "");
                        ExclusiveOffersProductsList.Add(r);
                    }
                    // Set to true when at least one offer was added; an empty result leaves the
                    // flag as it was.
                    if (ExclusiveOffersProductsList.Any())
                    {
                        ShowExclusiveOffers = true;
                    }
                }
                catch (Exception ex)
                {

                }
            });
        }

        /// <summary>
        /// Fetches the order totals and, when CartModel has free shipping over a threshold enabled,
        /// works out the progress value, the remaining-amount message and the subtotal text. It
        /// then sets the item count and the buy button. It needs CartModel to be loaded first, so
        /// it is called at the end of the cart reloads.
        /// </summary>
        private void LoadOrderTotals()
        {
            Task.Run(() =>
            {
                try
                {
                    // Blocking call; this method always runs on its own Task.Run, so the caller is
                    // not held up.
                    OrderTotal = WebApiServices.getOrderTotals();

                    // Progress, message and subtotal are only updated when free shipping over a
                    // threshold is on; otherwise they keep their last values.
                    if (CartModel.FreeShippingOverXEnabled)
                    {
                        ShowProgrssBar = true;
                        // The order total is measured when the server returned one; otherwise the
                        // subtotal branch below does the same work.
                        if (!string.IsNullOrEmpty(OrderTotal.OrderTotal))
                        {
                            OrderTotalVal = OrderTotal.OrderTotal;
                            // achived is the total divided by the threshold; the remaining amount
                            // is only positive while the total is under the threshold.
                            var achived = OrderTotal.OrderTotalVal / CartModel.FreeShippingOverXValue;
                            decimal left = 0;
                            // With a threshold of 200 and a total of 150, left becomes 50 and the
                            // message offers free shipping for 50 more.
                            if (OrderTotal.OrderTotalVal < CartModel.FreeShippingOverXValue)
                            {
                                left = CartModel.FreeShippingOverXValue - OrderTotal.OrderTotalVal;
                            }
                            // Past the threshold the progress is capped at 1 and the
                            // free-shipping-reached message is shown.
                            if (achived > 1)
                            {
                                BeenAchieved = 1;
                                FreeShipping = Helper.strings.get("NowFreeShiiping");
                            }
                            else
                            {
                                // When the total equals the threshold exactly, left stays 0, so
                                // the reached message is chosen even though achived is not above
                                // 1.
                                BeenAchieved = Math.Round(achived, 1);
                                // The remaining amount is rounded to two decimals for the message,
                                // and the free-shipping image flag is turned on.
                                if (left > 0)
                                {
                                    FreeShipping = string.Format(Helper.strings.get("GetFreeShipping"), Math.Round(left, 2));
                                    FreeShippingImge = true;

                                }
                                else
                                {
                                    FreeShipping = string.Format(Helper.strings.get("NowFreeShiiping"));
                                }
                            }
                        }
                        else
                        {

                            // Fallback when OrderTotal is empty: the same threshold logic is run
                            // on SubTotalVal, and its text is shown as the order total.
                            OrderTotalVal = OrderTotal.SubTotal;
                            var achived = OrderTotal.SubTotalVal / CartModel.FreeShippingOverXValue;
                            decimal left = 0;
                            if (OrderTotal.SubTotalVal < CartModel.FreeShippingOverXValue)
                            {
                                left = CartModel.FreeShippingOverXValue - OrderTotal.SubTotalVal;
                            }
                            if (achived > 1)
                            {
                                BeenAchieved = 1;
                                FreeShipping = Helper.strings.get("NowFreeShiiping");
                            }
                            else
                            {
                                BeenAchieved = Math.Round(achived, 1);
                                // A message with the full threshold text is set first; the left
                                // check below replaces it in every case.
                                FreeShipping = string.Format(Helper.strings.get("GetFreeShipping"), CartModel.FreeShippingOverXValueString);
                                if (left > 0)
                                {
                                    FreeShipping = string.Format(Helper.strings.get("GetFreeShipping"), Math.Round(left, 2));
                                    FreeShippingImge = true;
                                }
                                else
                                {
                                    FreeShipping = string.Format(Helper.strings.get("NowFreeShiiping"));
                                }
                            }
                        }
                        // Threshold amount followed by the localized currency label.
                        BeenAchievedAmount = CartModel.FreeShippingOverXValue.ToString() + Helper.strings.get("LE");
                        // Both language branches remove "LE" from the subtotal; other language ids
                        // keep the subtotal text as sent.
                        if (!string.IsNullOrEmpty(OrderTotal.SubTotal))
                        {
                            SubTotal = OrderTotal.SubTotal;
                            if (WebApiServices.LanguageId == 2)
                            {
                                SubTotal = OrderTotal.SubTotal.Replace("LE", "");
                                SubTotal = SubTotal ;

                            }
                            if (WebApiServices.LanguageId == 1)
                            {
                                SubTotal = OrderTotal.SubTotal.Replace("LE", "");
                            }
                        }
                    }
                    // The buy button is shown only when the loaded cart has at least one item;
                    // this runs whether free shipping is enabled or not.
                    TotalItems = CartModel.Items.Count;
                    if (TotalItems == 0)
                    {
                        ShowBuyButton = false;
                    }
                    else
                    {
                        ShowBuyButton = true;
                    }
                }
                catch (Exception ex)
                {

                }
            });
        }
        /// <summary>
        /// Deletes every item in the last loaded CartModel one call at a time, then reloads the
        /// cart, the offers and the totals. If CartModel has not been loaded yet, the loop throws,
        /// the exception is swallowed, and IsBusy is still cleared.
        /// </summary>
        private void DeleteAllFromShoppingCart()
        {
            if (IsBusy) return;
            IsBusy = true;
            Task.Run(() =>
            {
                try
                {
                    // Works from the cached snapshot, so items added on the server since the last
                    // load are not deleted.
                    foreach (var item in CartModel.Items)
                    {
                        WebApiServices.deleteItemFromShoppingCart(item.Id.ToString());
                    }
                    // Cleared before LoadCartModel so the reload runs; the finally block clears it
                    // again if a delete throws.
                    IsBusy = false;
                    LoadCartModel(true);
                    LoadExclusiveOffers();
                    ExecuteOrderTotals();
                }
                catch (Exception ex)
                {

                }
                finally
                {
                    IsBusy = false;
                }
            });
        }
    }
}
