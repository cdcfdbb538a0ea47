/*
 * Drives a category browsing screen with three parts: a row of top-level categories, a row of
 * subcategories for the selected one, and a paged product grid with add-to-cart and quantity
 * steppers. Shell query parameters set parentCategoryId and selectCategoryId.
 * ExecuteAllItemsCategoriesCommand then fetches the categories, marks and styles the selection,
 * builds CategoryIds and loads the first product page. The threshold command appends later pages
 * using the shared PageIndex. Cart actions call WebApiServices off the UI thread, update the
 * product's display flags and end with ExecuteOrderTotals, which refreshes the cart count, total
 * and footer icon, while IsBusy keeps taps and page fetches from overlapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelveTia.Helper;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Acr.UserDialogs;
using WelveTia.Models;
using Grand.Plugin.Misc.Mobile.Models;
using WelveTia.Views;
using WelveTia.Views.Controls;
using System.Net.Http;
using Newtonsoft.Json;
using FFImageLoading.Forms;
using Albelio.Web.Models.ShoppingCart;
using Xamarin.Forms.Internals;
using Albelio.Core.Domain.Orders;

namespace WelveTia.ViewModels
{
    /// <summary>
    /// Shell navigation copies query parameters named selectCategoryId and parentCategoryId into
    /// the matching properties, so a route can open this screen on a given parent with a category
    /// already chosen.
    /// </summary>
    [QueryProperty(nameof(selectCategoryId), nameof(selectCategoryId))]
    [QueryProperty(nameof(parentCategoryId), nameof(parentCategoryId))]

    public class CategoriesViewModel : BaseViewModel
    {
        public ObservableCollection<CategoryMobileModel> _CategoriesItem;
        public ObservableCollection<CategoryMobileModel> _CategoriesItemPopUp;
        public ObservableCollection<CategoryMobileModel> _SubCategoriesItem;
        public string _CategoryBanner;
        public string _PageTitle;
        public ObservableCollection<CategoryMobileAppModel> _ProductsList;
        public Command LoadItemsCommand { get; }
        public Command LoadItemsCategoriesPopUpCommand { get; }
        /// <summary>
        /// Top row of categories under parentCategoryId. ExecuteAllItemsCategoriesCommand rebuilds
        /// it on every load except one started by a subcategory tap, which keeps the existing row
        /// and its styling.
        /// </summary>
        public ObservableCollection<CategoryMobileModel> CategoriesItem
        {
            get => _CategoriesItem;
            set => SetProperty(ref _CategoriesItem, value);
        }
        /// <summary>
        /// A separate list of the same parent's categories for the pop-up.
        /// ExecuteAllItemsCategoriesPopUpCommand fills it exactly as returned, with no selection or
        /// colour styling.
        /// </summary>
        public ObservableCollection<CategoryMobileModel> CategoriesItemPopUp
        {
            get => _CategoriesItemPopUp;
            set => SetProperty(ref _CategoriesItemPopUp, value);
        }
        /// <summary>
        /// Children of the selected category, led by a synthetic "All" entry that has no Id. It is
        /// left empty when the selected category has no children.
        /// </summary>
        public ObservableCollection<CategoryMobileModel> SubCategoriesItem
        {
            get => _SubCategoriesItem;
            set => SetProperty(ref _SubCategoriesItem, value);
        }
        /// <summary>
        /// Taken from the selected category's full-size banner URL, and only when the top row is
        /// being rebuilt.
        /// </summary>
        public string CategoryBanner
        {
            get => _CategoryBanner;
            set => SetProperty(ref _CategoryBanner, value);
        }
        public string PageTitle
        {
            get => _PageTitle;
            set => SetProperty(ref _PageTitle, value);
        }
        /// <summary>
        /// Products in the grid. They are cleared and refilled from page 0 whenever the category
        /// selection changes, then appended page by page as the user scrolls.
        /// </summary>
        public ObservableCollection<CategoryMobileAppModel> ProductsList
        {
            get => _ProductsList;
            set => SetProperty(ref _ProductsList, value);
        }
        /// <summary>
        /// Search filter passed unchanged to every getProducts call, for the first page and for
        /// later pages alike.
        /// </summary>
        public string keyword { get; set; }
        /// <summary>
        /// Category ids sent to getProducts. Each category load rebuilds them from
        /// selectCategoryId, subCategoryId and the subcategory row.
        /// </summary>
        public List<string> CategoryIds { get; set; }

        public bool searchInDesc { get; set; }
        public bool onlyNew { get; set; }
        public string _selectCategoryId;
        /// <summary>
        /// Id of the highlighted top-row category. When it is empty, the next load selects the
        /// first category returned and stores its id here. The setter is plain, so assigning it
        /// alone neither notifies the view nor reloads anything.
        /// </summary>
        public string selectCategoryId
        {
            get
            {
                return _selectCategoryId;
            }
            set
            {
                _selectCategoryId = value;
            }
        }
        public string _parentCategoryId;
        /// <summary>
        /// Parent whose children form the top row and the pop-up list. It is passed as is to
        /// getCategoriesById.
        /// </summary>
        public string parentCategoryId
        {
            get
            {
                return _parentCategoryId;
            }
            set
            {
                _parentCategoryId = value;
            }
        }
        public string _subCategoryId;
        /// <summary>
        /// Id of the chosen subcategory. Null or empty means the "All" entry is selected. Picking
        /// any top-row category resets it to null.
        /// </summary>
        public string subCategoryId
        {
            get
            {
                return _subCategoryId;
            }
            set
            {
                _subCategoryId = value;
            }
        }

        public int _RemainingItemsThreshold;
        /// <summary>
        /// Set to 1 while full pages keep arriving and to -1 after a short or empty page. A
        /// Xamarin.Forms CollectionView threshold of -1 stops RemainingItemsThresholdReached from
        /// firing, so no further pages are requested.
        /// </summary>
        public int RemainingItemsThreshold
        {
            get => _RemainingItemsThreshold;
            set => SetProperty(ref _RemainingItemsThreshold, value);
        }

        public bool _ShowSubCategories;
        /// <summary>
        /// True exactly when the subcategory row holds entries after a load.
        /// </summary>
        public bool ShowSubCategories
        {
            get => _ShowSubCategories;
            set => SetProperty(ref _ShowSubCategories, value);
        }

        public string _NoDataFound;
        /// <summary>
        /// Holds the localized "no data" text when the product list is empty after a page load, and
        /// an empty string otherwise.
        /// </summary>
        public string NoDataFound
        {
            get => _NoDataFound;
            set => SetProperty(ref _NoDataFound, value);
        }

        public Thickness _StackProductsMargin;
        /// <summary>
        /// The constructor sets this per platform, with different bottom offsets on iOS and on
        /// other platforms.
        /// </summary>
        public Thickness StackProductsMargin
        {
            get => _StackProductsMargin;
            set => SetProperty(ref _StackProductsMargin, value);
        }

        public int _CollectionProductsHeight;
        /// <summary>
        /// Taken once from the screen height at construction.
        /// </summary>
        public int CollectionProductsHeight
        {
            get => _CollectionProductsHeight;
            set => SetProperty(ref _CollectionProductsHeight, value);
        }


        public Thickness _CollectionProductsMargin;
        public Thickness CollectionProductsMargin
        {
            get => _CollectionProductsMargin;
            set => SetProperty(ref _CollectionProductsMargin, value);
        }

        public Collection<WishlistItemModel> wishlistItems;


        public Command ItemTresholdReachedCommand { get; set; }
        public Command<CategoryMobileModel> SelectedCategoryCommand { get; set; }
        public Command<CategoryMobileModel> SelectedSubCategoryCommand { get; set; }
        public Command<CategoryMobileAppModel> AddToCartCommand { get; set; }

        public Command<CategoryMobileAppModel> MinusCommand { get; set; }
        public Command<CategoryMobileAppModel> PlusCommand { get; set; }

        /// <summary>
        /// These are static, so all instances share them and the most recently constructed view
        /// model's views are the ones scrolled. The constructor sets them, and loads use them to
        /// centre the selected entry.
        /// </summary>
        public static CollectionView currentCategoriesColView { get; set; }
        public static CollectionView currentSubCategoriesColView { get; set; }

        public bool _showCartt;
        /// <summary>
        /// True when the server reports at least one item in the cart.
        /// </summary>
        public bool showCart
        {
            get => _showCartt;
            set => SetProperty(ref _showCartt, value);
        }
        public string _CartItemCount;
        /// <summary>
        /// The server's item count followed by a localized label, for example "3 " and the label
        /// text.
        /// </summary>
        public string CartItemCount
        {
            get => _CartItemCount;
            set => SetProperty(ref _CartItemCount, value);
        }
        public string _CartTotal;
        /// <summary>
        /// The order total when the server supplies one, otherwise the subtotal.
        /// </summary>
        public string CartTotal
        {
            get => _CartTotal;
            set => SetProperty(ref _CartTotal, value);
        }

        /// <summary>
        /// Takes the two category CollectionViews so that loads can scroll the selection into view.
        /// It only sets defaults and wires commands and fetches no data, so LoadItemsCommand or
        /// another load must run before any list fills.
        /// </summary>
        public CategoriesViewModel(CollectionView categoriesColView, CollectionView subCategoriesColView)
        {
            CollectionProductsHeight = IniProperties.screenHeigth;
            currentCategoriesColView = categoriesColView;
            currentSubCategoriesColView = subCategoriesColView;
            CategoriesItem = new ObservableCollection<CategoryMobileModel>();
            CategoriesItemPopUp = new ObservableCollection<CategoryMobileModel>();
            SubCategoriesItem = new ObservableCollection<CategoryMobileModel>();
            ProductsList = new ObservableCollection<CategoryMobileAppModel>();
            wishlistItems = new ObservableCollection<WishlistItemModel>();
            // Default title while no category id is set. A later load with a selected id replaces
            // it with that category's name.
            if (String.IsNullOrEmpty(selectCategoryId))
            {
                PageTitle = strings.get("AllCategories");
            }
            // The platform string decides the margins: iOS gets one pair and every other platform
            // gets the other.
            if (Device.RuntimePlatform != "iOS")
            {
                CollectionProductsMargin = new Thickness(15, -20, 15, 20);
                StackProductsMargin = new Thickness(-15, 0, -15, 10);
            }
            else
            {
                CollectionProductsMargin = new Thickness(15, -5, 15, 20);
                StackProductsMargin = new Thickness(-15, 0, -15, -40);
            }
            showCart = false;
            CategoryIds = new List<string>();

            // Load commands wrap the async methods in lambdas. Selection and cart commands bind
            // async void handlers directly, so the Command returns before their work ends.
            LoadItemsCommand = new Command(async () => await ExecuteAllItemsCategoriesCommand());
            LoadItemsCategoriesPopUpCommand = new Command(async () => await ExecuteAllItemsCategoriesPopUpCommand());
            SelectedCategoryCommand = new Command<CategoryMobileModel>(SelectedCategory);
            SelectedSubCategoryCommand = new Command<CategoryMobileModel>(SelectedSubCategory);
            // Fired by incremental loading. The handler returns at once while IsBusy is set, so a
            // threshold event that arrives during a category reload or another page fetch is
            // dropped.
            ItemTresholdReachedCommand = new Command(async () => await ExecuteAllItemsProductsTresholdReachedCommand());
            AddToCartCommand = new Command<CategoryMobileAppModel>(AddToCart);
            MinusCommand = new Command<CategoryMobileAppModel>(Minus);
            PlusCommand = new Command<CategoryMobileAppModel>(Plus);
        }

        /// <summary>
        /// Products with related items open their details page instead of being added directly. All
        /// other products are added to the cart in their minimum order quantity, and the tile then
        /// switches to a quantity stepper.
        /// </summary>
        private async void AddToCart(CategoryMobileAppModel item)
        {
            if (item.HasRelatedProduct)
            {
                // Blocks a second navigation while one is in progress. The direct-add branch below
                // has no such guard.
                if (IsBusy)
                {
                    return;
                }
                IsBusy = true;

                try
                {
                    // The product id goes into the query as an int. A non-numeric Id makes
                    // Convert.ToInt32 throw, which lands in the catch below and skips navigation;
                    // IsBusy is still cleared in finally.
                    await Shell.Current.GoToAsync($"{nameof(ProductDetailsPage)}?{nameof(ProductDetailsViewModel.productId)}={Convert.ToInt32(item.Id)}");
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
                // The add request runs on a thread-pool thread and is not awaited, so the command
                // returns at once and the tile changes later from that thread.
                Task.Run(() =>
                    {
                        try
                        {
                            // Sends the minimum order quantity, for example "2" when
                            // OrderMinimumQuantity is 2. The same number is shown in the stepper
                            // on success.
                            string quantity = item.OrderMinimumQuantity.ToString();
                            ProductDetailsMobileModel product = new ProductDetailsMobileModel();
                            product.Id = Convert.ToInt32(item.Id);
                            product.GiftCard = new Albelio.Web.Models.Catalog.GiftCardModel();
                            // Only the product id and an empty gift card are filled, and the
                            // attribute list and text arguments are empty. An Item2 of -1 marks
                            // failure with comma-separated messages in Item1; otherwise Item1
                            // holds the new cart item id.
                            Tuple<string, int> _response = WebApiServices.addToCart((int)ShoppingCartType.ShoppingCart, product, quantity, new List<Tuple<List<Tuple<View, string>>, Albelio.Core.Domain.Catalog.AttributeControlType, string>>(), "", "", "", "", "");
                            if (_response.Item2 == -1)
                            {
                                // Each comma in the server text becomes a line break, so each
                                // message shows on its own line.
                                Toast.ShowError(strings.get("") + ":\n" + _response.Item1.Replace(',', '\n'));
                            }
                            else
                            {
                                // Swaps the add button for the stepper, starting at the minimum
                                // quantity with plus enabled.
                                item.QuantityCart = item.OrderMinimumQuantity;
                                item.Show_AddToCart = false;
                                item.ShowQuantity = true;
                                item.Show_QuantityPlus = true;
                                item.Hidn_QuantityPlus = false;
                                // Stored so that later Plus and Minus calls address this cart line
                                // on the server.
                                item.CartItemId = Convert.ToInt32(_response.Item1);
                                // The toast is shown on the main thread because this code runs on
                                // a thread-pool thread.
                                Device.BeginInvokeOnMainThread(async () =>
                                {
                                    Toast.ShowInfo(item.Name + " " + strings.get("producthasbeenaddedtocart"));
                                });
                            }
                            UserDialogs.Instance.HideLoading();
                            // Refreshes the cart totals after every add attempt, whether it
                            // succeeded or failed.
                            ExecuteOrderTotals();
                        }
                        catch (Exception)
                        {
                            UserDialogs.Instance.HideLoading();
                        }
                    });
            }
        }

        /// <summary>
        /// Each tap is chained onto quantityChange with ContinueWith, so an update starts only
        /// after the previous Plus or Minus has finished and server quantities follow tap order.
        /// The count changes locally first and is restored if the server returns error text.
        /// </summary>
        private async void Minus(CategoryMobileAppModel item)
        {
            quantityChange = quantityChange.ContinueWith(_ =>
            {
                // The count never drops below zero. At 1, a tap makes it 0 and the tile returns to
                // the add button.
                if (item.QuantityCart > 0)
                {
                    CategoryMobileAppModel model = item;
                    int _model = model.QuantityCart;
                    model.QuantityCart =_model - 1;
                }
                if (item.QuantityCart == 0)
                {
                    item.Show_AddToCart = true;
                    item.ShowQuantity = false;
                }
                // Lowering the count always leaves room to add again, so plus is re-enabled.
                item.Show_QuantityPlus = true;
                item.Hidn_QuantityPlus = false;

                try
                {
                    int CartItemId = item.CartItemId;

                    // A null or empty reply means success; any other text is the error to show.
                    var _response = WebApiServices.updateCartQuantity(CartItemId.ToString(), item.QuantityCart);
                    if (!String.IsNullOrEmpty(_response))
                    {
                        // Undoes the local decrement; for example, 3 went to 2 and returns to 3.
                        CategoryMobileAppModel model = item; 
                        int _model = model.QuantityCart;
                        model.QuantityCart =_model + 1;
                        Toast.ShowError(strings.get("") + ":\n" + _response.Replace(',', '\n'));
                    }
                    else
                    {
                        if (item.QuantityCart == 0)
                        {
                            item.Show_AddToCart = true;
                            item.ShowQuantity = false;
                        }
                        // On success, totals are refreshed on their own background task.
                        ExecuteOrderTotals();
                    }
                    return;
                }
                catch (Exception x)
                {

                }
                finally
                {
                    // Runs whether the update succeeded, failed or threw.
                    UserDialogs.Instance.HideLoading();
                }
            });
        }
        /// <summary>
        /// Queued on the same quantityChange chain as Minus, so a plus and a minus tapped quickly
        /// reach the server in tap order. The count rises locally first and is lowered again if the
        /// server rejects it.
        /// </summary>
        private async void Plus(CategoryMobileAppModel item)
        {
            quantityChange = quantityChange.ContinueWith(_ =>
            {
                // Adds one to any non-negative count; for example, 2 becomes 3.
                if (item.QuantityCart >= 0)
                {
                    CategoryMobileAppModel model = item; 
                    int _model = model.QuantityCart;
                    model.QuantityCart =_model + 1;
                }

                // Plus is disabled once the new count equals either limit. For example, with
                // OrderMaximumQuantity 5 and StockQuantity 3, going from 2 to 3 hides plus; any
                // other count keeps it enabled.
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
                    int CartItemId = item.CartItemId;
                    // Sends the new absolute quantity for this cart line, not the difference.
                    var _response = WebApiServices.updateCartQuantity(CartItemId.ToString(), item.QuantityCart);
                    if (!String.IsNullOrEmpty(_response))
                    {
                        // Restores the previous count; for example, 3 returns to 2. The plus flags
                        // set above are left as they are.
                        CategoryMobileAppModel model = item; 
                        int _model = model.QuantityCart;
                        model.QuantityCart =_model - 1;
                        Toast.ShowError(strings.get("") + ":\n" + _response.Replace(',', '\n'));
                    }
                    else
                    {
                        ExecuteOrderTotals();
                    }
                    return;
                }
                catch (Exception x)
                {

                }
                finally
                {
                    UserDialogs.Instance.HideLoading();
                }
            });
        }
        /// <summary>
        /// Refreshes the cart summary on a thread-pool thread that callers never await, so several
        /// refreshes can run at once and the last one to finish wins. The icon choice is written to
        /// IniProperties and then pushed to the footer image on the main thread.
        /// </summary>
        public void ExecuteOrderTotals()
        {
            Task.Run(() =>
            {
                OrderTotalsModel orderTotals = WebApiServices.getOrderTotals();
                // A count of 0 gives "cartDark.svg". Counts 1 to 9 give a numbered file, for
                // example "cart4.svg" for 4, and anything above 9 gives "cart9plus.svg". A
                // negative count leaves the previous icon in place.
                if (orderTotals.CartItemCount == 0)
                {
                    IniProperties.cartIconSource = "cartDark.svg";
                }
                else if (orderTotals.CartItemCount >= 1 && orderTotals.CartItemCount <= 9)
                {
                    IniProperties.cartIconSource = "cart" + orderTotals.CartItemCount.ToString() + ".svg";
                }
                else if (orderTotals.CartItemCount > 9)
                {
                    IniProperties.cartIconSource = "cart9plus.svg";
                }
                // Built from the raw count, so it reads, for example, "12 " followed by the label
                // even when the icon shows 9 plus.
                CartItemCount = orderTotals.CartItemCount.ToString() + " " + strings.get("ItemsInCart");
                // Uses the order total unless it is null or empty, then falls back to the
                // subtotal.
                if(!string.IsNullOrEmpty(orderTotals.OrderTotal))
                {
                    CartTotal = orderTotals.OrderTotal;
                }
                else
                {
                    CartTotal = orderTotals.SubTotal;
                }
                if (orderTotals.CartItemCount > 0 )
                {
                    showCart = true;
                }
                else
                {
                    showCart = false;
                }
                // The value is copied into a local before dispatch, so the main-thread lambda uses
                // the icon chosen here rather than whatever IniProperties holds when it runs.
                string iconSource = IniProperties.cartIconSource;
                Device.BeginInvokeOnMainThread(() => Footer.cartImg.Source = iconSource);
            });
        }
        /// <summary>
        /// Handles a top-row tap: it asks for age confirmation on adult categories, then selects
        /// the category, resets the subcategory to "All" and reloads both rows and the products.
        /// IsBusy stays set through the whole reload, so taps that arrive meanwhile are ignored.
        /// </summary>
        private async void SelectedCategory(CategoryMobileModel item)
        {
            if (IsBusy)
            {
                return;
            }
            IsBusy = true;

            try
            {
                if (item.AdultCategory)
                {
                    // DisplayAlert returns true for the accept button. Declining leaves the
                    // selection, the lists and the products unchanged.
                    if (await Shell.Current.DisplayAlert(strings.get("AgeRestrictedcategory"), strings.get("inordertopurchaseproductsfrom"), strings.get("iamover18yearsold"), strings.get("iamnotover18yearsold")))
                    {
                        selectCategoryId = item.Id;
                        // Clearing the subcategory makes the new row open with "All" highlighted
                        // and products from every child.
                        subCategoryId = null;
                        await ExecuteAllItemsCategoriesCommand();
                    }
                }
                else
                {
                    selectCategoryId = item.Id;
                    subCategoryId = null;
                    await ExecuteAllItemsCategoriesCommand();
                }
            }
            catch (Exception x)
            {

            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Picking a subcategory reloads only the subcategory row and products. IsBusy drops taps
        /// that arrive while a reload is still running, so two reloads never fill one list.
        /// </summary>
        private async void SelectedSubCategory(CategoryMobileModel item)
        {
            if (IsBusy)
            {
                return;
            }
            IsBusy = true;

            try
            {
                subCategoryId = item.Id;
                // Passing fromSub as true keeps the top row and its styling and rebuilds only the
                // subcategories and products. Tapping "All" passes its null Id, which selects
                // "All" again.
                await ExecuteAllItemsCategoriesCommand(true);
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Fetches the children of parentCategoryId, marks the selected one, then fetches and
        /// styles its subcategories. It then builds CategoryIds, loads product page 0, scrolls the
        /// relevant row to the selection and refreshes cart totals. With fromSub set, the top row
        /// collection is kept and only the subcategory row is replaced. An exception ends the load
        /// at the point where it occurs.
        /// </summary>
        public async Task ExecuteAllItemsCategoriesCommand(bool fromSub = false)
        {
            try
            {
                // Starts from an empty list; the steps after the loop fill it.
                CategoryIds = new List<string>();

                List<CategoryMobileModel> listCat = new List<CategoryMobileModel>();
                List<CategoryMobileModel> listSubCat = new List<CategoryMobileModel>();

                var _response = await WebApiServices.getCategoriesById(parentCategoryId);

                if (!fromSub)
                    CategoriesItem.Clear();

                // Counts returned categories so that the first one can become the default
                // selection.
                int index = 0;

                foreach (CategoryMobileModel result in _response)
                {
                    result.Name = result.Name.Trim();
                    // Description is overwritten with five times the trimmed name's length as
                    // text; for example, "Dairy" gives "25". The "All" entry and the subcategories
                    // follow the same rule.
                    result.Description = (result.Name.Length * 5).ToString();
                    
                    // With no id yet, the first category returned becomes selected and its id is
                    // stored, so the product query and later loads use it. PageTitle is not
                    // changed in this case.
                    if (string.IsNullOrEmpty(selectCategoryId))
                    {
                        if (index == 0)
                        {
                            result.SelectedCategory = true;
                            selectCategoryId = result.Id;
                        }
                    }
                    else
                    {
                        // Selection is matched by id, and only a match updates PageTitle. If no id
                        // matches, no category is selected and no subcategories are fetched.
                        result.SelectedCategory = (result.Id == selectCategoryId);
                        if (result.SelectedCategory == true)
                        {
                            PageTitle = result.Name;
                        }
                    }
                    if (result.SelectedCategory == true)
                    {
                        if (!fromSub)
                        {
                            result.BackgroundColor = "#57984a";
                            result.FontColor = "#000";
                            CategoryBanner = result.BannerFullSizeImageUrl;

                        }
                        // Subcategories are requested only for the selected category, so a load
                        // with a selection makes two category requests.
                        var _subCat = await WebApiServices.getCategoriesById(result.Id);
                        // Cleared here so the check after the loop finds the row empty and
                        // replaces it with the freshly built listSubCat.
                        SubCategoriesItem.Clear();
                        if (_subCat.Any())
                        {
                            // A synthetic "All" entry with no Id goes first. Its empty Id later
                            // tells the product query to include every subcategory.
                            CategoryMobileModel ar = new CategoryMobileModel
                            {
                                Name = strings.get("All")};

                            // "All" carries the highlight exactly when no subcategory id is set.
                            if (string.IsNullOrEmpty(subCategoryId))
                            {
                                ar.SelectedCategory = true;
                                ar.BackgroundColor = "#714694";
                                ar.FontColor = "#714694";
                            }
                            else
                            {
                                ar.SelectedCategory = false;
                                ar.BackgroundColor = "#ffffff";
                                ar.FontColor = "#808080";
                            }
                            ar.Description = (ar.Name.Length * 5).ToString();
                            listSubCat.Add(ar);

                            foreach (CategoryMobileModel _result in _subCat)
                            {
                                _result.Name = _result.Name.Trim();
                                // When a subcategory id is set, only the entry with the matching
                                // id is highlighted and the rest get the grey colours. When none
                                // is set, every child gets the plain colours and keeps whatever
                                // SelectedCategory the server sent.
                                if (!string.IsNullOrEmpty(subCategoryId))
                                {
                                    _result.SelectedCategory = _result.Id == subCategoryId;
                                    if (_result.SelectedCategory)
                                    {
                                        _result.BackgroundColor = "#714694";
                                        _result.FontColor = "#714694";
                                    }
                                    else
                                    {
                                        _result.BackgroundColor = "#f1f1f1";
                                        _result.FontColor = "#808080";
                                    }
                                }
                                else
                                {
                                    _result.BackgroundColor = "#ffffff";
                                    _result.FontColor = "#808080";
                                }
                                _result.Description = (_result.Name.Length * 5).ToString();
                                listSubCat.Add(_result);
                            }
                        }
                    }
                    else
                    {
                        // Unselected top-row colours, applied only when the row is being rebuilt.
                        if (!fromSub)
                        {
                            result.BackgroundColor = "#fff";
                            result.FontColor = "#808080";
                        }
                    }
                    if (!fromSub)
                    {
                        listCat.Add(result);
                    }

                    index++;
                }

                // Assigning a new collection through the property raises a single change
                // notification instead of one per item.
                if (!CategoriesItem.Any())
                {
                    CategoriesItem = new ObservableCollection<CategoryMobileModel>(listCat);
                }
                // When no returned category matched the selection, the row was not cleared above
                // and keeps its previous entries.
                if (!SubCategoriesItem.Any())
                {
                    SubCategoriesItem = new ObservableCollection<CategoryMobileModel>(listSubCat);
                }
                if (SubCategoriesItem.Any())
                {
                    ShowSubCategories = true;
                }
                else
                {
                    ShowSubCategories = false;
                }

                // Worked example: selected category "5" with children "7" and "8" and "All" chosen
                // gives ["5", "7", "8"]. With subcategory "8" chosen, the list is just ["8"], and
                // with no children it is ["5"].
                if (!string.IsNullOrEmpty(selectCategoryId))
                {
                    CategoryIds.Add(selectCategoryId);
                }

                if (!string.IsNullOrEmpty(subCategoryId))
                {
                    CategoryIds = new List<string>();
                    CategoryIds.Add(subCategoryId);
                }
                else
                {
                    if (SubCategoriesItem.Where(s => s.SelectedCategory == true).Any())
                    {
                        // The selected entry with an empty Id is "All", which widens the query to
                        // every child that has an Id. Otherwise, only the first highlighted child
                        // is added.
                        if (SubCategoriesItem.Where(s => s.SelectedCategory == true && string.IsNullOrEmpty(s.Id)).Any())
                        {
                            CategoryIds.AddRange(SubCategoriesItem.Where(s => !string.IsNullOrEmpty(s.Id)).Select(s => s.Id));
                        }
                        else
                        {
                            CategoryIds.Add(SubCategoriesItem.Where(s => s.SelectedCategory == true).FirstOrDefault().Id);
                        }
                    }
                }
                // Restarts paging so that the first page replaces, rather than extends, the
                // previous selection's products.
                PageIndex = 0;
                ProductsList.Clear();
                // firstLoad skips the loading dialog for this page.
                await ExecuteAllItemsProducts(true);
                if (!fromSub)
                {
                    var SelectItem = CategoriesItem.Where(s => s.SelectedCategory == true).FirstOrDefault();
                    if (SelectItem != null)
                    {
                        // Scrolling is posted to the main thread through the shared static view so
                        // that the chosen entry ends up centred.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            currentCategoriesColView.ScrollTo(SelectItem, position: ScrollToPosition.Center);
                        });
                    }
                }
                else
                {
                    var subSelectItem = SubCategoriesItem.Where(s => s.SelectedCategory == true).FirstOrDefault();
                    if (subSelectItem != null)
                    {
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            currentSubCategoriesColView.ScrollTo(subSelectItem, position: ScrollToPosition.Center);
                        });
                    }
                }
                // Refreshes cart totals after every load, so the footer reflects the current cart.
                ExecuteOrderTotals();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fills the pop-up list with the parent's children in server order. Clearing first and
        /// adding one item at a time raises a notification for each change, unlike the reassignment
        /// used for the main rows. Errors leave whatever was already cleared or added.
        /// </summary>
        public async Task ExecuteAllItemsCategoriesPopUpCommand()
        {
            try
            {
                var _response = await WebApiServices.getCategoriesById(parentCategoryId);
                CategoriesItemPopUp.Clear();
                foreach (CategoryMobileModel result in _response)
                {
                    CategoriesItemPopUp.Add(result);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fetches page PageIndex of products for CategoryIds and the search filters, maps each
        /// result to CategoryMobileAppModel, appends it to ProductsList and then advances
        /// PageIndex. Callers that start over reset PageIndex and clear the list first.
        /// </summary>
        private async Task ExecuteAllItemsProducts(bool firstLoad = false)
        {
            try
            {
                if (!firstLoad)
                {
                    UserDialogs.Instance.ShowLoading();
                }
                var _response = await WebApiServices.getProducts(CategoryIds, PageSize, PageIndex, keyword, searchInDesc, onlyNew);
                // A page shorter than PageSize marks the end. For example, with PageSize 20, 13
                // results give -1, while exactly 20 keep the threshold at 1.
                if (_response.Count() == 0 || _response.Count() < PageSize)
                {
                    RemainingItemsThreshold = -1;
                }
                else
                {
                    RemainingItemsThreshold = 1;
                }

                foreach (CategoryMobileModel result in _response)
                {
                    // Products with related items get the "select" text because tapping them opens
                    // details instead of adding them to the cart.
                    result.ButtonTitle = result.HasRelatedProduct ? strings.get("select") : strings.get("Buy");

                    // CartItemId is seeded from CartId and QuantityCart from QuantityInCart, so
                    // products already in the cart open with their current count.
                    // Hidn_QuantityPlus is always the inverse of Show_QuantityPlus.
                    CategoryMobileAppModel catModel = new CategoryMobileAppModel
                    {
                        Id = result.Id,
                        BackgroundColor = result.BackgroundColor,
                        CartId = result.CartId,
                        CartItemId = result.CartId,
                        ParentCategoryId = result.ParentCategoryId,
                        ParentCategory = result.ParentCategory,
                        Name = result.Name,
                        BannerImageUrl = result.BannerImageUrl,
                        IsPlaceHolder = result.IsPlaceHolder,
                        BannerFullSizeImageUrl = result.BannerFullSizeImageUrl,
                        ButtonTitle = result.ButtonTitle,
                        Description = result.Description,
                        EndFlashSale = result.EndFlashSale,
                        FontColor = result.FontColor,
                        FullSizeImageUrl = result.FullSizeImageUrl,
                        HasRelatedProduct = result.HasRelatedProduct,
                        Heghit = result.Heghit,
                        ImageUrl = result.ImageUrl,
                        MarkAsNew = result.MarkAsNew,
                        MeasruingUnitQuantity = result.MeasruingUnitQuantity,
                        OrderMinimumQuantity = result.OrderMinimumQuantity,
                        OrderMaximumQuantity = result.OrderMaximumQuantity,
                        OutOfStock = result.OutOfStock,
                        ProductPrice = result.ProductPrice,
                        QuantityInCart = result.QuantityInCart,
                        RotationDiscount = result.RotationDiscount,
                        SelectedCategory = result.SelectedCategory,
                        ShowAddQuantity = result.ShowAddQuantity,
                        SubCategory = result.SubCategory,
                        Width = result.Width,
                        ShowAddToCart = result.ShowAddToCart,
                        QuantityCart = result.QuantityInCart,
                        ShowQuantity = result.ShowAddQuantity,
                        Show_AddToCart = result.ShowAddToCart,
                        StockQuantity = result.StockQuantity,
                        Show_QuantityPlus = result.ShowQuantityPlus,
                        Hidn_QuantityPlus = !result.ShowQuantityPlus,
                        WishListIcon = result.WishListIcon,
                        AddedToWishList = result.AddedToWishList
                    };
                    // Removes every occurrence of the literal "LE" from the price texts and keeps
                    // surrounding spaces; for example, "120 LE" becomes "120 ". Null or empty
                    // prices are left as they are.
                    if (!string.IsNullOrEmpty(result.ProductPrice.Price))
                    {
                        catModel.ProductPrice.Price = result.ProductPrice.Price.Replace("LE", "");
                    }
                    if (!string.IsNullOrEmpty(result.ProductPrice.OldPrice))
                    {
                        catModel.ProductPrice.OldPrice = result.ProductPrice.OldPrice.Replace("LE", "");
                    }
                    ProductsList.Add(catModel);
                }

                // Incremented only after a page was fetched and mapped, so a failed request leaves
                // the index on the same page.
                PageIndex++;
                // The message depends on the whole list, not this page, so an empty later page
                // does not replace products already shown.
                if (!ProductsList.Any())
                {
                    NoDataFound = strings.get("NoDataFound");
                }
                else
                {
                    NoDataFound = "";
                }
            }
            catch (Exception x)
            {
                UserDialogs.Instance.HideLoading();
            }
            finally
            {
                // Hides the dialog only when this call showed it, which is never on a first load.
                if (!firstLoad)
                {
                    UserDialogs.Instance.HideLoading();
                }
            }
        }

        /// <summary>
        /// Appends the next product page when the list nears its end. Unlike the first-page loader,
        /// it shows no dialog, uses the "Addss" text for plain products, and only lowers
        /// RemainingItemsThreshold to -1, leaving it unchanged after a full page.
        /// </summary>
        private async Task ExecuteAllItemsProductsTresholdReachedCommand(bool firstLoad = false)
        {
            if (IsBusy)
            {
                return;
            }
            try
            {
                IsBusy = true;

                var _response = await WebApiServices.getProducts(CategoryIds, PageSize, PageIndex, keyword, searchInDesc, onlyNew);
                if (_response.Count() == 0 || _response.Count() < PageSize)
                {
                    RemainingItemsThreshold = -1;
                }
                // PageIndex advances before the items are mapped. If the request throws, it stays
                // unchanged, so the same page is asked for next time.
                PageIndex++;
                foreach (CategoryMobileModel result in _response)
                {
                    result.ButtonTitle = result.HasRelatedProduct ? strings.get("select") : strings.get("Addss");

                    CategoryMobileAppModel catModel = new CategoryMobileAppModel
                    {
                        Id = result.Id,
                        BackgroundColor = result.BackgroundColor,
                        CartId = result.CartId,
                        CartItemId = result.CartId,
                        ParentCategoryId = result.ParentCategoryId,
                        ParentCategory = result.ParentCategory,
                        Name = result.Name,
                        BannerImageUrl = result.BannerImageUrl,
                        IsPlaceHolder = result.IsPlaceHolder,
                        BannerFullSizeImageUrl = result.BannerFullSizeImageUrl,
                        ButtonTitle = result.ButtonTitle,
                        Description = result.Description,
                        EndFlashSale = result.EndFlashSale,
                        FontColor = result.FontColor,
                        FullSizeImageUrl = result.FullSizeImageUrl,
                        HasRelatedProduct = result.HasRelatedProduct,
                        Heghit = result.Heghit,
                        ImageUrl = result.ImageUrl,
                        MarkAsNew = result.MarkAsNew,
                        MeasruingUnitQuantity = result.MeasruingUnitQuantity,
                        OrderMinimumQuantity = result.OrderMinimumQuantity,
                        OrderMaximumQuantity = result.OrderMaximumQuantity,
                        OutOfStock = result.OutOfStock,
                        ProductPrice = result.ProductPrice,
                        QuantityInCart = result.QuantityInCart,
                        RotationDiscount = result.RotationDiscount,
                        SelectedCategory = result.SelectedCategory,
                        ShowAddQuantity = result.ShowAddQuantity,
                        SubCategory = result.SubCategory,
                        Width = result.Width,
                        ShowAddToCart = result.ShowAddToCart,
                        QuantityCart = result.QuantityInCart,
                        ShowQuantity = result.ShowAddQuantity,
                        Show_QuantityPlus = result.ShowQuantityPlus,
                        Hidn_QuantityPlus = !result.ShowQuantityPlus,
                        Show_AddToCart = result.ShowAddToCart,
                        StockQuantity = result.StockQuantity,
                        WishListIcon = result.WishListIcon,
                        AddedToWishList = result.AddedToWishList
                    };
                    // Strips the literal "LE" from non-empty prices, the same way the first-page
                    // loader does.
                    if (!string.IsNullOrEmpty(result.ProductPrice.Price))
                    {
                        catModel.ProductPrice.Price = result.ProductPrice.Price.Replace("LE", "");
                    }
                    if (!string.IsNullOrEmpty(result.ProductPrice.OldPrice))
                    {
                        catModel.ProductPrice.OldPrice = result.ProductPrice.OldPrice.Replace("LE", "");
                    }
                    ProductsList.Add(catModel);
                }
                // Recomputed over the whole list, so the message appears only when nothing at all
                // has been loaded.
                if (!ProductsList.Any())
                {
                    NoDataFound = strings.get("NoDataFound");
                }
                else
                {
                    NoDataFound = "";
                }
                IsBusy = false;
            }
            catch (Exception x)
            {
            }
            finally
            {
                // Clears the busy flag on every exit, so the next threshold event or tap is
                // accepted.
                IsBusy = false;
            }
        }
    }
}
