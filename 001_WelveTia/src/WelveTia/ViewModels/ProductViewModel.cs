/*
 * Backs a product listing screen that can show all products, a keyword search, products under one
 * discount, or best sellers. Filters arrive as Shell query properties, and search text comes
 * through the bound keyword property. The three loaders read these, fetch one page from
 * WebApiServices, and append it to ProductItems. PageIndex drives paging: it is reset to 0 to
 * start a fresh list and incremented after every fetch. The screen switches between popular search
 * terms and the product list, and its cart actions add products or change quantities on the
 * server. After a successful add or quantity change, the cart icon in the footer is refreshed.
 */
using Acr.UserDialogs;
using Grand.Plugin.Misc.Mobile.Models;
using Albelio.Web.Areas.Admin.Models.Common;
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
using WelveTia.Views.Controls;
using Albelio.Core.Domain.Orders;

namespace WelveTia.ViewModels
{
    /// <summary>
    /// Shell fills each of these properties from the matching query-string key during navigation,
    /// before the loaders read them.
    /// </summary>
    [QueryProperty(nameof(newarrival), nameof(newarrival))]
    [QueryProperty(nameof(topProduct), nameof(topProduct))]
    [QueryProperty(nameof(onlyNew), nameof(onlyNew))]
    [QueryProperty(nameof(DiscountId), nameof(DiscountId))]
    [QueryProperty(nameof(manufacturerId), nameof(manufacturerId))]
    [QueryProperty(nameof(DiscountTitle), nameof(DiscountTitle))]
    [QueryProperty(nameof(CategoryTitle), nameof(CategoryTitle))]
    public class ProductViewModel : BaseViewModel
    {
        /// <summary>
        /// Callback hook signature: a text value, an id as text, and a continuation taking a
        /// string; AddToCart raises OnDoingAddToCart with this shape after a successful add.
        /// </summary>
        public delegate void DoSomeDelegateViewProduct(string content, string contentId, Action<string> callback);
        public DoSomeDelegateViewProduct OnDoingViewProduct;
        public DoSomeDelegateViewProduct OnDoingAddToCart;
        public DoSomeDelegateViewProduct OnDoingAddToWish;
        /// <summary>
        /// Public backing fields for the bindable properties below; setting the fields directly
        /// skips the change notification that SetProperty raises.
        /// </summary>
        public ObservableCollection<CategoryMobileModel> _ProductItems; 
        public string _manufacturerId;
        public string _CategoryTitle;
        public ObservableCollection<PopularSearchTermModel> _PopularSearchTermItems;
        public Collection<WishlistItemModel> wishlistItems;
        /// <summary>
        /// Starts with the popular search terms visible and the product list hidden. SearchBar,
        /// SelectSearchText or a loader that finds no products switch between these two states.
        /// </summary>
        public ProductViewModel()
        {

            // The list height is taken from the stored screen height rather than measured.
            this.CollectionProductsHeight = IniProperties.screenHeigth;
            this.ShowPopularSearch = true;
            this.ShowProductList = false;
            this.ProductItems = new System.Collections.ObjectModel.ObservableCollection<CategoryMobileModel>();
            PopularSearchTermItems = new System.Collections.ObjectModel.ObservableCollection<PopularSearchTermModel>();
            wishlistItems = new ObservableCollection<WishlistItemModel>();
            this.MinusCommand = new Command<CategoryMobileAppModel>(Minus);
            this.PlusCommand = new Command<CategoryMobileAppModel>(Plus);
            this.AddToCartCommandNew = new Command<CategoryMobileAppModel>(AddToCartNew);
            ProductItems.Clear();
            // The initial load and the matching threshold command run the same method, so
            // scrolling to the end simply fetches the page at the current PageIndex and appends
            // it.
            LoadItemsCommand = new Command(async () => await ExecuteAllItemsProductPageCommand());
            LoadItemsOffersCommand = new Command(async () => await ExecuteAllItemsProductOffersPageCommand());
            LoadItemsBestSellerCommand = new Command(async () => await ExecuteAllItemsProductBestSellerPageCommand());
            SearchBarCommand = new Command(() => SearchBar());
            this.PopularSearchTermCommand = new Command(async () => await ExecutePopularSearchTerm());
            this.SelectSearchTextCommand = new Command<PopularSearchTermModel>(this.SelectSearchText);
            this.SelectedSubCategoryCommand = new Command<CategoryMobileModel>(this.SelectedSubCategory);

            // Raised by the list when fewer than RemainingItemsThreshold items remain; the loaders
            // set that threshold to -1 once a short page arrives, which stops further calls.
            this.ItemTresholdReachedCommand = new Command(async () =>
            {
                await ExecuteAllItemsProductPageCommand();
            });
            this.ItemOffersTresholdReachedCommand = new Command(async () =>
            {
                await ExecuteAllItemsProductOffersPageCommand();
            });
            this.ItemBestsellerTresholdReachedCommand = new Command(async () =>
            {
                await ExecuteAllItemsProductBestSellerPageCommand();
            });
            AddToCartCommand = new Command<CategoryMobileModel>(AddToCart);
        }

        /// <summary>
        /// Products with related products need options chosen first, so they open the details page
        /// instead of being added directly. All others are added at their minimum order quantity,
        /// and the item's own flags then switch from the Buy button to the quantity stepper.
        /// </summary>
        private async void AddToCartNew(CategoryMobileAppModel item)
        {
            if (item.HasRelatedProduct)
            {
                // IsBusy guards against a second navigation starting from a double tap while the
                // first is still running.
                if (IsBusy)
                    return;
                IsBusy = true;
                try
                {
                    // The product id travels as a query parameter that ProductDetailsViewModel
                    // reads, converted to int so a non-numeric Id throws here and is caught.
                    await Shell.Current.GoToAsync($"{nameof(ProductDetailsPage)}?{nameof(ProductDetailsViewModel.productId)}={Convert.ToInt32(item.Id)}");

                }
                catch (Exception ex) {

                }
                finally
                {
                    IsBusy = false;
                }
            }
            else
            {

                // The web call runs off the UI thread and is not awaited, so this method returns
                // before the cart is updated.
                Task.Run(() =>
                {
                    try
                    {
                        // The quantity sent is the product's minimum order quantity, e.g. a
                        // minimum of 2 adds 2 units at once.
                        string qty = item.OrderMinimumQuantity.ToString();


                        ProductDetailsMobileModel product = new ProductDetailsMobileModel();
                        product.Id = Convert.ToInt32(item.Id);
                        product.GiftCard = new Albelio.Web.Models.Catalog.GiftCardModel();
                        // Item2 of -1 marks failure, and Item1 then holds comma-separated
                        // messages. Any other Item2 means success, and Item1 then holds the new
                        // cart item id.
                        Tuple<string, int> addToCartReasult = WebApiServices.addToCart((int)ShoppingCartType.ShoppingCart, product, qty);
                        if ((addToCartReasult.Item2) == -1)
                        {
                            // Each comma in the server message becomes a line break, so "a,b"
                            // shows as two lines under the heading.
                            Toast.ShowError(strings.get("") + ":\n" + addToCartReasult.Item1.Replace(',', '\n'));
                        }
                        else
                        {
                            // The local quantity is set to what was actually added so later Plus
                            // or Minus steps start from the right number.
                            item.QuantityCart = item.OrderMinimumQuantity;
                            item.Show_AddToCart = false;
                            item.ShowQuantity = true;
                            item.Show_QuantityPlus = true;
                            item.Hidn_QuantityPlus = false;
                            // Stores the new cart line id; Plus and Minus send it to
                            // updateCartQuantity, so it must be set before the stepper is used.
                            item.CartItemId = Convert.ToInt32(addToCartReasult.Item1);
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                Toast.ShowInfo(item.Name + " " + strings.get("producthasbeenaddedtocart"));
                            });
                        }
                        UserDialogs.Instance.HideLoading();
                        // Refreshes the cart badge only after a successful or failed add has
                        // finished.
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
        /// Lowers the quantity by one, never below 0. Reaching 0 brings back the add-to-cart
        /// button. The change is then sent to the server, and a non-empty reply undoes the local
        /// step.
        /// </summary>
        private async void Minus(CategoryMobileAppModel item)
        {
            // Each tap is chained onto quantityChange, so rapid taps on Plus and Minus run one
            // after another in tap order instead of racing each other on the server.
            quantityChange = quantityChange.ContinueWith(_ =>
            {
                    if (item.QuantityCart > 0)
                        item.QuantityCart--;

                   


                // Example: quantity 1 becomes 0, so the stepper is hidden and the Buy button
                // returns.
                if (item.QuantityCart == 0)
                {
                    item.Show_AddToCart = true;
                    item.ShowQuantity = false;
                }

                // After any decrease the item is below its limit again, so the plus button is
                // shown.
                item.Show_QuantityPlus = true;
                item.Hidn_QuantityPlus = false;
                try
                {

                    // An empty or null reply means the server accepted the new quantity; any text
                    // is an error message.
                    string reasult = WebApiServices.updateCartQuantity(item.CartItemId.ToString(), item.QuantityCart);
                    if (!string.IsNullOrEmpty(reasult))
                    {
                        // Rolls the local count back by one so it matches the server again.
                        item.QuantityCart++;
                        Toast.ShowError(strings.get("") + ":\n" + reasult.Replace(',', '\n'));
                    }
                    else
                    {
                        if (item.QuantityCart == 0)
                        {
                            item.Show_AddToCart = true;
                            item.ShowQuantity = false;
                        }
                        // Totals are refreshed only when the server accepted the change.
                        ExecuteOrderTotals();
                    }
                }
                catch (Exception exx)
                {

                }
                finally
                {
                    UserDialogs.Instance.HideLoading();
                }
            });
        }



        /// <summary>
        /// Raises the quantity by one and hides the plus button when the new count equals either
        /// the maximum order quantity or the stock quantity. The new count is then sent to the
        /// server, and a non-empty reply undoes the increase.
        /// </summary>
        private async void Plus(CategoryMobileAppModel item)
        {
            quantityChange = quantityChange.ContinueWith(_ =>
            {

                if (item.QuantityCart >= 0)
                    item.QuantityCart++;

                   

                // Example: maximum 5 and stock 3; going from 2 to 3 matches stock, so the plus
                // button is hidden.
                if (item.QuantityCart == item.OrderMaximumQuantity|| item.QuantityCart == item.StockQuantity)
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

                    string reasult = WebApiServices.updateCartQuantity(item.CartItemId.ToString(), item.QuantityCart);
                    if (!string.IsNullOrEmpty(reasult))
                    {
                        // Rolls the local count back by one after a rejected update; the plus
                        // button flags set above are left as they are.
                        item.QuantityCart--;
                        Toast.ShowError(strings.get("") + ":\n" + reasult.Replace(',', '\n'));
                    }
                    else
                    {
                        ExecuteOrderTotals();
                    }
                }
                catch (Exception exx)
                {

                }
                finally
                {
                    UserDialogs.Instance.HideLoading();
                }
            });
        }

        /// <summary>
        /// update order totals
        /// </summary>
        public void ExecuteOrderTotals()
        {
            // Runs on a background task and is not awaited, so callers continue while the totals
            // request is in flight.
            Task.Run(() =>
            {
                OrderTotalsModel orderTotalsModel = WebApiServices.getOrderTotals();
                // Picks the cart icon from the item count: 0 gives the dark icon, 1 to 9 a
                // numbered icon (3 gives "cart3.svg"), and above 9 the 9-plus icon. A negative
                // count keeps the previous icon.
                if (orderTotalsModel.CartItemCount == 0)
                {
                    IniProperties.cartIconSource = "cartDark.svg";
                }
                else if (orderTotalsModel.CartItemCount >= 1 && orderTotalsModel.CartItemCount <= 9)
                {
                    IniProperties.cartIconSource = "cart" + orderTotalsModel.CartItemCount + ".svg";
                }
                else if (orderTotalsModel.CartItemCount > 9)
                {
                    IniProperties.cartIconSource = "cart9plus.svg";
                }

                // The footer image is set on the main thread.
                string iconSource = IniProperties.cartIconSource;
                // The icon name is copied into a local before being handed to the main thread, so
                // the footer gets the value chosen in this run.
                Device.BeginInvokeOnMainThread(() => Footer.cartImg.Source = iconSource);
            });
        }



        #region wishlist items

        /// <summary>
        /// Replaces the local wishlist copy with the server's current items; on failure the list
        /// may be left empty or partly filled.
        /// </summary>
        private async void LoadLoadWishlist()
        {
            IsBusy = true;
            try
            {


                // Cleared before the request, so a failed call leaves an empty list rather than
                // stale items.
                wishlistItems.Clear();
                var list = await WebApiServices.getWishlistItemsAsync();
                foreach (var item in list.Items)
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


        #endregion

        public Command LoadItemsCommand { get; }
        public Command LoadItemsOffersCommand { get; }
        public Command LoadItemsBestSellerCommand { get; }
        public Command PopularSearchTermCommand { get; }

        public Command ItemTresholdReachedCommand { get; set; }
        public Command ItemOffersTresholdReachedCommand { get; set; }
        public Command ItemBestsellerTresholdReachedCommand { get; set; }
        public Command<CategoryMobileAppModel> MinusCommand { get; set; }
        public Command<CategoryMobileModel> SelectedSubCategoryCommand { get; set; }
        public Command SearchBarCommand { get; }

        /// <summary>
        /// The list the page binds to; loaders append to it and clear it only when PageIndex is 0.
        /// </summary>
        public ObservableCollection<CategoryMobileModel> ProductItems
        {
            get => _ProductItems;
            set => SetProperty(ref _ProductItems, value);
        }
        /// <summary>
        /// Optional category filter; when set it becomes the single entry in the category list sent
        /// to getProducts.
        /// </summary>
        public string parentCategoryId { get; set; }
        /// <summary>
        /// Search text typed into the search bar or taken from a popular term;
        /// ExecuteAllItemsProductPageCommand sends it to getProducts whatever the other filters
        /// are.
        /// </summary>
        public string keyword { get; set; }
        public bool searchInDesc { get; set; }
        #region properties

        /// <summary>
        /// When set, it selects the manufacturer filter and makes CategoryTitle the page title.
        /// </summary>
        public string manufacturerId
        {
            get => _manufacturerId;
            set
            {
                _manufacturerId = value;

            }
        }



        public string CategoryTitle
        {
            get => _CategoryTitle;
            set
            {
                // Query values arrive URL-encoded, so "%20" becomes a space here; null is stored
                // as an empty string.
                _CategoryTitle = Uri.UnescapeDataString(value ?? string.Empty);
            }
        }

        public ObservableCollection<PopularSearchTermModel> PopularSearchTermItems
        {
            get => _PopularSearchTermItems;
            set => SetProperty(ref _PopularSearchTermItems, value);
        }




        public bool ShowNoDataFound
        {
            get => _ShowNoDataFound;
            set => SetProperty(ref _ShowNoDataFound, value);
        }

        /// <summary>
        /// Set to 1 while more pages may follow and to -1 once a page comes back short, which ends
        /// incremental loading.
        /// </summary>
        public int RemainingItemsThreshold
        {
            get => _RemainingItemsThreshold;
            set => SetProperty(ref _RemainingItemsThreshold, value);
        }


        public bool ShowPopularSearch
        {
            get => _ShowPopularSearch;
            set => SetProperty(ref _ShowPopularSearch, value);
        }

        public int CollectionProductsHeight
        {
            get => _CollectionProductsHeight;
            set => SetProperty(ref _CollectionProductsHeight, value);
        }





        public string Title {
            get => _Title;
            set => SetProperty(ref _Title, value);
        }

        public bool ShowProductList
        {
            get => _ShowProductList;
            set => SetProperty(ref _ShowProductList, value);

        }

        /// <summary>
        /// Reloads using the current filters and PageIndex; PageIndex is not reset, so the next
        /// page is appended.
        /// </summary>
        private async void SelectedSubCategory(CategoryMobileModel item)
        {
            await ExecuteAllItemsProductPageCommand();
        }



        #endregion


        public string DiscountTitle
        {
            get => _DiscountTitle;
            set
            {
                // Stored as received; ExecuteAllItemsProductOffersPageCommand later replaces its
                // "%20" and "%25" escapes before using it as the title.
                _DiscountTitle = value;

            }
        }

        /// <summary>
        /// Parsed with Convert.ToInt32 when the offers page loads.
        /// </summary>
        public string DiscountId
        {
            get => _DiscountId;
            set
            {
                _DiscountId = value;

            }
        }

        /// <summary>
        /// Expected to hold "true" or "false"; the loader parses it with Convert.ToBoolean, and any
        /// other non-empty text throws and is caught there.
        /// </summary>
        public string topProduct
        {
            get => _topProduct;
            set
            {
                _topProduct = value;

            }
        }
        public string newarrival
        {
            get => _newarrival;
            set
            {
                _newarrival = value;

            }
        }
        public string onlyNew
        {
            get => _onlyNew;
            set
            {
                _onlyNew = value;

            }
        }
        public string productId { get; set; }

        public Command<PopularSearchTermModel> SelectSearchTextCommand { get; set; }
        public Command<CategoryMobileModel> AddToCartCommand { get; set; }
        public Command<CategoryMobileAppModel> PlusCommand { get; set; }
        public Command<CategoryMobileAppModel> AddToCartCommandNew { get; set; }

        /// <summary>
        /// Tapping a popular term runs a fresh search with that keyword. A term with an empty
        /// keyword brings back the popular terms view.
        /// </summary>
        private async void SelectSearchText(PopularSearchTermModel item)
        {
            // Resetting PageIndex makes the next load clear the list instead of appending.
            PageIndex = 0;
            if (!string.IsNullOrEmpty(item.Keyword))
            {
                ShowPopularSearch = false;
                ShowProductList = true;
                keyword = item.Keyword;

                await ExecuteAllItemsProductPageCommand();
            }
            else
            {
                ShowPopularSearch = true;
                ShowProductList = false;
            }


        }

        private async void SearchBar()
        {
            PageIndex = 0;
            // Searches only for keywords of at least 3 characters. For example, "ab" keeps the
            // popular terms view and "abc" runs the search.
            if (!string.IsNullOrEmpty(keyword) && keyword.Length >=3)
            {
                ShowPopularSearch = false;
                ShowProductList = true;

                await ExecuteAllItemsProductPageCommand();
            }
            else
            {
                ShowPopularSearch = true;
                ShowProductList = false;
            }
        }

        public bool _ShowNoDataFound;
        public int _RemainingItemsThreshold;
        public bool _ShowPopularSearch;
        public int _CollectionProductsHeight;
        public string _Title;
        public bool _ShowProductList;
        public string _DiscountTitle;
        public string _DiscountId;
        public string _topProduct;
        public string _newarrival;
        public string _onlyNew;

        /// <summary>
        /// Loads one page of products using all current filters and appends it to ProductItems. It
        /// also sets the title, the paging threshold and the empty-state flags.
        /// </summary>
        private async Task ExecuteAllItemsProductPageCommand()
        {
            // Returns at once while another load or navigation is running, so a threshold event
            // during a fetch does not request the same page twice.
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                // Assumes more pages until the reply below proves otherwise.
                RemainingItemsThreshold = 1;
                
                // Title priority: topProduct, then onlyNew, then newarrival, then manufacturerId,
                // and the generic title if none is set.
                if (!string.IsNullOrEmpty(topProduct))
                {
                    Title = strings.get("TopProduct");
                }
                else if (!string.IsNullOrEmpty(onlyNew))
                {
                    Title = strings.get("DealOfDay");
                }
                else if (!string.IsNullOrEmpty(newarrival))
                {
                    Title = strings.get("NewArriva");
                }
                else if (!string.IsNullOrEmpty(manufacturerId))
                {
                    Title = CategoryTitle;
                }
                else
                {
                    Title = strings.get("AllProducts");
                }

                var result = new List<string>();
                if (!string.IsNullOrEmpty(parentCategoryId))
                {
                    result.Add(parentCategoryId);
                }

                // Only a fresh start clears the list; later pages are appended.
                if (PageIndex == 0)
                {
                    ProductItems.Clear();
                }

                // Flags are true only when the text parses as true, and the manufacturer id is -1
                // when absent. Example: onlyNew "true", topProduct empty and manufacturerId "7"
                // sends only-new true, top false and manufacturer 7.
                IEnumerable<CategoryMobileModel> items = await WebApiServices.getProducts(result, PageSize, PageIndex,keyword, true, !string.IsNullOrEmpty(onlyNew) && Convert.ToBoolean(onlyNew), !string.IsNullOrEmpty(topProduct) && Convert.ToBoolean(topProduct), !string.IsNullOrEmpty(newarrival) && Convert.ToBoolean(newarrival), !string.IsNullOrEmpty(manufacturerId) ? Convert.ToInt32(manufacturerId) : -1);
                // A page shorter than PageSize is the last one. With PageSize 10, a reply of 7
                // items sets the threshold to -1.
                if ((items.Count() == 0) || (items.Count() < PageSize))
                {
                    RemainingItemsThreshold = -1;
                }
                // Incremented even when the page was empty or short.
                PageIndex++;

                foreach (CategoryMobileModel item in items)
                {

                    // Products with related products get the select label, because AddToCartNew
                    // sends them to the details page instead of the cart.
                    item.ButtonTitle = item.HasRelatedProduct ? strings.get("select") : strings.get("Buy");

                    // Each product is copied into CategoryMobileAppModel so the stepper flags
                    // (QuantityCart, Show_AddToCart, Show_QuantityPlus, Hidn_QuantityPlus) start
                    // from the server's cart state. CartItemId is taken from CartId.
                    CategoryMobileAppModel newCategoryMobileAppModel = new CategoryMobileAppModel()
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
                        QuantityInCart  = item.QuantityInCart,
                        RotationDiscount = item.RotationDiscount,
                        SelectedCategory = item.SelectedCategory,
                        ShowAddQuantity = item.ShowAddQuantity,
                        SubCategory = item.SubCategory,
                        Width = item.Width,
                        ShowAddToCart = item.ShowAddToCart,
                        QuantityCart = item.QuantityInCart,
                        ShowQuantity = item.ShowAddQuantity,
                        Show_AddToCart = item.ShowAddToCart,
                        Show_QuantityPlus = item.ShowQuantityPlus,
                        Hidn_QuantityPlus = !item.ShowQuantityPlus,
                          StockQuantity = item.StockQuantity,
                          WishListIcon = item.WishListIcon,
                        AddedToWishList = item.AddedToWishList,
                    };

                    // Removes the "LE" text from prices, e.g. "120 LE" becomes "120 ".
                    if (!string.IsNullOrEmpty(item.ProductPrice.Price))
                        newCategoryMobileAppModel.ProductPrice.Price = item.ProductPrice.Price.Replace("LE", "");

                    if (!string.IsNullOrEmpty(item.ProductPrice.OldPrice))
                    {
                        newCategoryMobileAppModel.ProductPrice.OldPrice = item.ProductPrice.OldPrice.Replace("LE", "");
                    }


                    ProductItems.Add(newCategoryMobileAppModel);
                }

                // The empty check runs on the whole list, not on this page, so a short last page
                // does not trigger the empty state.
                if (ProductItems.Any() == false)
                {
                    ShowPopularSearch = true;
                    ShowProductList = false;
                    ShowNoDataFound = true;
                }
                else
                {
                    ShowNoDataFound = false;
                }
                
                IsBusy = false;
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
        /// Loads one page of products that carry the discount in DiscountId and appends the raw
        /// server models. Unlike the other loaders, it resets the threshold to 1 whenever a full
        /// page arrives.
        /// </summary>
        private async Task ExecuteAllItemsProductOffersPageCommand()
        {
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                // Undoes two URL escapes by hand. For example, "50%25%20Off" becomes "50%25 Off"
                // and then "50 Off", so the percent sign is dropped rather than restored.
                Title = DiscountTitle.Replace("%20"," ").Replace("%25", "");
                if (PageIndex == 0)
                {
                    ProductItems.Clear();
                }
                // DiscountId is parsed here, so a non-numeric value throws and the catch leaves
                // the list unchanged.
                IEnumerable<CategoryMobileModel> items = await WebApiServices.GetProductsWithAppliedDiscount(Convert.ToInt32(DiscountId), PageSize, PageIndex);
                if (items.Count() == 0 || items.Count() < PageSize)
                {
                    RemainingItemsThreshold = -1;
                }
                else
                {
                    RemainingItemsThreshold = 1;
                }
                PageIndex++;

                foreach (CategoryMobileModel item in items)
                {
                    if (!string.IsNullOrEmpty(item.ProductPrice.Price))
                        item.ProductPrice.Price = item.ProductPrice.Price.Replace("LE", "");

                    if (!string.IsNullOrEmpty(item.ProductPrice.OldPrice))
                    {
                        item.ProductPrice.OldPrice = item.ProductPrice.OldPrice.Replace("LE", "");
                    }

                    ProductItems.Add(item);
                }
                if (ProductItems.Any() == false)
                {
                    ShowNoDataFound = true;
                }
                else
                {
                    ShowNoDataFound = false;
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
        /// Loads one page of best sellers, converts them like the main loader, and appends them.
        /// The empty-state handling also shows the popular search view.
        /// </summary>
        private async Task ExecuteAllItemsProductBestSellerPageCommand()
        {
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                Title = strings.get("BestSeller");
                if (PageIndex == 0)
                {
                    ProductItems.Clear();
                }
                IEnumerable<CategoryMobileModel> getSellerItems;
                int _pageIndex = this.PageIndex;
                getSellerItems = await WebApiServices.GetProductsBestSeller(this.PageSize, _pageIndex);


                if (getSellerItems.Count() == 0 || getSellerItems.Count() < PageSize)
                {
                    RemainingItemsThreshold = -1;
                }
                // PageIndex is read again before incrementing, so the next page index follows
                // whatever value it holds at this point.
                _pageIndex = this.PageIndex;
                PageIndex = _pageIndex + 1;

                foreach (CategoryMobileModel item in getSellerItems)
                {
                    item.ButtonTitle = item.HasRelatedProduct ? strings.get("select") : strings.get("Buy");

                    CategoryMobileAppModel newCategoryMobileAppModel = new CategoryMobileAppModel()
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
                        Show_QuantityPlus = item.ShowQuantityPlus,
                        Hidn_QuantityPlus = !item.ShowQuantityPlus,
                        Show_AddToCart = item.ShowAddToCart,
                        StockQuantity = item.StockQuantity,
                        WishListIcon = item.WishListIcon,
                        AddedToWishList = item.AddedToWishList,
                    };

                    ProductItems.Add(newCategoryMobileAppModel);
                }

                if (ProductItems.Any() == false)
                {
                    ShowPopularSearch = true;
                    ShowProductList = false;
                    ShowNoDataFound = true;
                }
                else
                {
                    ShowNoDataFound = false;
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
        /// Replaces the popular search terms with the server's current list. It sets IsBusy but
        /// does not check it first, so it runs even during a product load.
        /// </summary>
        private async Task ExecutePopularSearchTerm()
        {
            IsBusy = true;

            try
            {
                var result = await WebApiServices.CartPopularSearchTerm();

                PopularSearchTermItems.Clear();
                foreach (var item in result)
                {
                    PopularSearchTermItems.Add(item);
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

        public delegate void DoSomeDelegateAddToCart(string content, string contentId, Action<string> callback);
        /// <summary>
        /// Older add-to-cart path for CategoryMobileModel items. Products with related products
        /// open the details page, and others are added at their minimum quantity. On success it
        /// raises OnDoingAddToCart and shows a toast, but it changes neither the item's quantity
        /// flags nor the cart totals.
        /// </summary>
        private async void AddToCart(CategoryMobileModel item)
        {
            if (item.HasRelatedProduct)
            {
                // Unlike AddToCartNew, this navigation has no IsBusy guard.
                await Shell.Current.GoToAsync($"{nameof(ProductDetailsPage)}?{nameof(ProductDetailsViewModel.productId)}={Convert.ToInt32(item.Id)}");

            }
            else
            {
                Task.Run(() =>
                {
                    try
                    {
                        string qty = item.OrderMinimumQuantity.ToString();


                        ProductDetailsMobileModel product = new ProductDetailsMobileModel();
                        product.Id = Convert.ToInt32(item.Id);
                        product.GiftCard = new Albelio.Web.Models.Catalog.GiftCardModel();
                        Tuple<string, int> addToCartReasult = WebApiServices.addToCart((int)ShoppingCartType.ShoppingCart, product, qty);
                        if ((addToCartReasult.Item2) == -1)
                        {
                            Toast.ShowError(strings.get("") + ":\n" + addToCartReasult.Item1.Replace(',', '\n'));
                        }
                        else
                        {


                            // The product passed here only had Id and GiftCard set above, so
                            // subscribers receive whatever Name that model holds by default. The
                            // continuation passed to them does nothing.
                            OnDoingAddToCart?.Invoke(product.Name, product.Id.ToString(), ((string args1) =>
                            {

                            }));

                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                Toast.ShowInfo(item.Name + " " + strings.get("producthasbeenaddedtocart"));
                            });
                        }
                        UserDialogs.Instance.HideLoading();
                    }
                    catch (Exception ex)
                    {
                        UserDialogs.Instance.HideLoading();
                    }
                });
            }

        }

        public delegate void DoSomeDelegateOnDoingAddToWish(string content, string contentId, Action<string> callback);
    }
}
