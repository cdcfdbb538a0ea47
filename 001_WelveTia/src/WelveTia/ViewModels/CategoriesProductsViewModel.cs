/*
 * Drives a catalog page that shows a row of categories, a strip of subcategories for the selected
 * category, a paged product list and a cart summary. Shell navigation fills selectCategoryId and
 * parentCategoryId from the query string. ExecuteAllItemsCategoriesCommand then fetches the
 * categories under parentCategoryId, marks one as selected, loads its subcategories behind a
 * synthetic "All" entry, builds CategoryIds and loads the first product page. Later pages come
 * from ExecuteAllItemsProductsTresholdReachedCommand, which shares PageIndex, CategoryIds and
 * RemainingItemsThreshold with the first load. Adding to cart either opens product details or
 * posts to the web API in the background and then refreshes the cart totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Grand.Plugin.Misc.Mobile.Models;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using WelveTia.Helper;
using Acr.UserDialogs;
using WelveTia.Views;
using Rg.Plugins.Popup.Services;
using Albelio.Core.Domain.Catalog;
using Albelio.Web.Models.Catalog;
using Albelio.Web.Models.ShoppingCart;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Albelio.Core.Domain.Orders;

namespace WelveTia.ViewModels
{
    /// <summary>
    /// Shell copies query-string values whose keys match these property names into the properties;
    /// SelectedCategory builds URIs with exactly these keys.
    /// </summary>
    [QueryProperty(nameof(selectCategoryId), nameof(selectCategoryId))]
    [QueryProperty(nameof(parentCategoryId), nameof(parentCategoryId))]
    public class CategoriesProductsViewModel : BaseViewModel
    {
        public Command LoadItemsCategoriesPopUpCommand { get; }
        /// <summary>
        /// Backing list for the category popup, refilled by ExecuteAllItemsCategoriesPopUpCommand
        /// with the children of parentCategoryId.
        /// </summary>
        public ObservableCollection<CategoryMobileModel> _CategoriesItemPopUp;
        public ObservableCollection<CategoryMobileModel> CategoriesItemPopUp
        {
            get => _CategoriesItemPopUp;
            set => SetProperty(ref _CategoriesItemPopUp, value);
        }

        /// <summary>
        /// Top row of categories; only rebuilt when ExecuteAllItemsCategoriesCommand runs with
        /// fromSub false.
        /// </summary>
        public ObservableCollection<CategoryMobileModel> _CategoriesItem;
        public ObservableCollection<CategoryMobileModel> CategoriesItem
        {
            get => _CategoriesItem;
            set => SetProperty(ref _CategoriesItem, value);
        }

        /// <summary>
        /// After a load, holds nothing when the selected category has no children; otherwise it
        /// holds an "All" entry with no Id followed by the children.
        /// </summary>
        public ObservableCollection<CategoryMobileModel> _SubCategoriesItem;
        public ObservableCollection<CategoryMobileModel> SubCategoriesItem
        {
            get => _SubCategoriesItem;
            set => SetProperty(ref _SubCategoriesItem, value);
        }


        /// <summary>
        /// Set to the banner image URL of the selected category during a non-fromSub load.
        /// </summary>
        public string _CategoryBanner;
        public string CategoryBanner
        {
            get => _CategoryBanner;
            set => SetProperty(ref _CategoryBanner, value);
        }

        public string _PageTitle;
        public string PageTitle
        {
            get => _PageTitle;
            set => SetProperty(ref _PageTitle, value);
        }


        /// <summary>
        /// Products are held as CategoryMobileModel items, appended one page at a time and cleared
        /// whenever the categories are reloaded.
        /// </summary>
        public ObservableCollection<CategoryMobileModel> _ProductsList;
        public ObservableCollection<CategoryMobileModel> ProductsList
        {
            get => _ProductsList;
            set => SetProperty(ref _ProductsList, value);
        }

        /// <summary>
        /// Passed unchanged to every getProducts call; nothing in this class assigns it.
        /// </summary>
        public string keyword { get; set; }
        /// <summary>
        /// Category filter for product queries, rebuilt from scratch on every category load.
        /// </summary>
        public List<string> CategoryIds { get; set; }
        public bool searchInDesc { get; set; }
        public bool onlyNew { get; set; }

        public string _selectCategoryId;
        /// <summary>
        /// Plain setter with no change notification; filled from the query string or, if empty, set
        /// to the first category during loading.
        /// </summary>
        public string selectCategoryId
        {
            get => _selectCategoryId;
            set
            {
                _selectCategoryId = value;
            }
        }

        public string _parentCategoryId;
        public string parentCategoryId
        {
            get => _parentCategoryId;
            set
            {
                _parentCategoryId = value;
            }
        }

        public string _subCategoryId;
        /// <summary>
        /// When non-empty, it both highlights the matching subcategory and replaces the product
        /// filter with this single Id.
        /// </summary>
        public string subCategoryId
        {
            get => _subCategoryId;
            set
            {
                _subCategoryId = value;
            }
        }

        public int _RemainingItemsThreshold;
        /// <summary>
        /// Bound to the CollectionView threshold: 1 fires the threshold event when one item
        /// remains, and -1 turns it off once a short page shows the list is exhausted.
        /// </summary>
        public int RemainingItemsThreshold
        {
            get => _RemainingItemsThreshold;
            set => SetProperty(ref _RemainingItemsThreshold, value);
        }

        /// <summary>
        /// True exactly when SubCategoriesItem has at least one entry after a category load.
        /// </summary>
        public bool _ShowSubCategories;
        public bool ShowSubCategories
        {
            get => _ShowSubCategories;
            set => SetProperty(ref _ShowSubCategories, value);
        }


        /// <summary>
        /// Holds the localized "no data" message when the product list is empty after a fetch, and
        /// an empty string otherwise.
        /// </summary>
        public string _NoDataFound;
        public string NoDataFound
        {
            get => _NoDataFound;
            set => SetProperty(ref _NoDataFound, value);
        }


        public Thickness _StackProductsMargin;
        public Thickness StackProductsMargin
        {
            get => _StackProductsMargin;
            set => SetProperty(ref _StackProductsMargin, value);
        }

        /// <summary>
        /// Starts at the screen height recorded in IniProperties.
        /// </summary>
        public int _CollectionProductsHeight;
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

        public Command ItemTresholdReachedCommand
        { get; set; }

        public Command<CategoryMobileModel> SelectedCategoryCommand { get; set; }
        public Command<CategoryMobileModel> SelectedSubCategoryCommand { get; set; }
        public Command<CategoryMobileModel> AddToCartCommand { get; set; }

        public bool _showCartt;
        /// <summary>
        /// Set by ExecuteOrderTotals: true when the cart holds at least one item.
        /// </summary>
        public bool showCart
        {
            get => _showCartt;
            set => SetProperty(ref _showCartt, value);
        }

        public string _CartItemCount;
        /// <summary>
        /// The cart item count followed by a localized suffix.
        /// </summary>
        public string CartItemCount
        {
            get => _CartItemCount;
            set => SetProperty(ref _CartItemCount, value);
        }

        public string _CartTotal;
        /// <summary>
        /// Holds OrderTotal when it is non-empty; otherwise it falls back to SubTotal.
        /// </summary>
        public string CartTotal
        {
            get => _CartTotal;
            set => SetProperty(ref _CartTotal, value);
        }

        /// <summary>
        /// Static, so every instance shares it; the view must assign it before a non-fromSub load
        /// selects a category, because the load scrolls this view.
        /// </summary>
        public static CollectionView currentCategoriesColView { get; set; }

        public CategoriesProductsViewModel()
        {
            // The collections are created here, before any load, so later Clear and Add calls
            // never hit null.
            CollectionProductsHeight = Helper.IniProperties.screenHeigth;
            CategoriesItem = new ObservableCollection<CategoryMobileModel>();
            SubCategoriesItem = new ObservableCollection<CategoryMobileModel>();
            CategoriesItemPopUp = new ObservableCollection<CategoryMobileModel>();
            ProductsList = new ObservableCollection<CategoryMobileModel>();

            // No query value has been applied yet at construction, so the title starts with the
            // all-categories text; a load later replaces it when selectCategoryId names a
            // category.
            if (string.IsNullOrEmpty(selectCategoryId))
            {
                PageTitle = strings.get("AllCategories");
            }

            showCart = false;
            CategoryIds = new List<string>();
            // Each tapped product is passed on to AddToCart.
            AddToCartCommand = new Command<CategoryMobileModel>((item) => AddToCart((CategoryMobileModel)item));
            LoadItemsCategoriesPopUpCommand = new Command(async () => await ExecuteAllItemsCategoriesPopUpCommand());

            SelectedCategoryCommand = new Command<CategoryMobileModel>((item) => SelectedCategory((CategoryMobileModel)item));
        }
        /// <summary>
        /// Closes the popup and opens a category page, first asking for age confirmation on adult
        /// categories. For example, Id "12" with ParentCategoryId 5 navigates to
        /// CategoriesPage?selectCategoryId=12&amp;parentCategoryId=5. A top-level item
        /// (ParentCategoryId 0) passes only selectCategoryId, and its Id must parse as an integer.
        /// </summary>
        private async void SelectedCategory(CategoryMobileModel item)
        {
            if (item.AdultCategory)
            {
                // DisplayAlert returns true only for the first button (the over-18 answer); any
                // other answer leaves the popup open and does not navigate.
                if (await Shell.Current.DisplayAlert(
                        strings.get("AgeRestrictedcategory"),
                        strings.get("inordertopurchaseproductsfrom"),
                        strings.get("iamover18yearsold"),
                        strings.get("iamnotover18yearsold")))
                {
                    await PopupNavigation.Instance.PopAsync(true);
                    if (item.ParentCategoryId == 0)
                    {
                        await Shell.Current.GoToAsync($"{nameof(CategoriesPage)}?{nameof(selectCategoryId)}={Convert.ToInt32(item.Id)}");
                    }
                    else
                    {
                        await Shell.Current.GoToAsync($"{nameof(CategoriesPage)}?{nameof(selectCategoryId)}={item.Id}&{nameof(parentCategoryId)}={item.ParentCategoryId}");
                    }
                }
            }
            else
            {
                await PopupNavigation.Instance.PopAsync(true);
                if (item.ParentCategoryId == 0)
                {
                    await Shell.Current.GoToAsync($"{nameof(CategoriesPage)}?{nameof(selectCategoryId)}={Convert.ToInt32(item.Id)}");
                }
                else
                {
                    await Shell.Current.GoToAsync($"{nameof(CategoriesPage)}?{nameof(selectCategoryId)}={item.Id}&{nameof(parentCategoryId)}={item.ParentCategoryId}");
                }
            }
        }

        /// <summary>
        /// Any failure is swallowed, and because Clear runs only after the fetch succeeds, a failed
        /// request leaves the previous popup entries in place.
        /// </summary>
        public async Task ExecuteAllItemsCategoriesPopUpCommand()
        {
            try
            {
                var categories = await WebApiServices.getCategoriesById(parentCategoryId);

                CategoriesItemPopUp.Clear();
                foreach (var item in categories)
                {
                    CategoriesItemPopUp.Add(item);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Items flagged HasRelatedProduct open the details page by productId instead of adding
        /// directly, which matches the "select" label given to them in the product list.
        /// </summary>
        private async void AddToCart(CategoryMobileModel item)
        {
            UserDialogs.Instance.ShowLoading();

            if (item.HasRelatedProduct)
            {
                await Shell.Current.GoToAsync($"{nameof(ProductDetailsPage)}?{nameof(ProductDetailsViewModel.productId)}={Convert.ToInt32(item.Id)}");
            }
            else
            {
                // The web call runs on a thread-pool task that is not awaited, so the method
                // returns before the add finishes.
                _ = Task.Run(() =>
                {
                    try
                    {
                        // Adds the item's minimum order quantity, sent as text.
                        var quantity = item.OrderMinimumQuantity.ToString();
                        ProductDetailsMobileModel product = new ProductDetailsMobileModel();
                        product.Id = Convert.ToInt32(item.Id);
                        // The request carries an empty gift card model alongside the product Id.
                        product.GiftCard = new Albelio.Web.Models.Catalog.GiftCardModel();
                        Tuple<string, int> Result = WebApiServices.addToCart((int)ShoppingCartType.ShoppingCart, product, quantity);

                        // Item2 of -1 marks a failed add; Item1 then holds comma-separated
                        // messages, which are shown one per line.
                        if (Result.Item2 == -1)
                        {
                            Toast.ShowError(strings.get("") + ":\n" + Result.Item1.Replace(',', '\n'));
                        }
                        else
                        {
                            // The success toast is marshalled onto the UI thread.
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                Toast.ShowInfo(item.Name + " " + strings.get("producthasbeenaddedtocart"));
                            });
                        }
                        UserDialogs.Instance.HideLoading();
                        // Refreshes the cart summary after the add.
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
        /// Fetches totals on a background task that is not awaited, so its exceptions stay inside
        /// that task and the caller continues at once.
        /// </summary>
        public void ExecuteOrderTotals()
        {
            Task.Run(() =>
            {
                OrderTotalsModel orderTotals = WebApiServices.getOrderTotals();
                CartItemCount = orderTotals.CartItemCount.ToString() + " " + strings.get("ItemsInCart");
                if (!string.IsNullOrEmpty(orderTotals.OrderTotal))
                {
                    CartTotal = orderTotals.OrderTotal;
                }
                else
                {
                    CartTotal = orderTotals.SubTotal;
                }
                if (orderTotals.CartItemCount > 0)
                {
                    showCart = true;
                }
                else
                {
                    showCart = false;
                }
            });
        }
        /// <summary>
        /// Fills CategoriesItem without marking a selection or loading products. It clears the list
        /// before fetching, so a failure leaves it empty, and the loading indicator is always
        /// hidden in finally.
        /// </summary>
        public async Task ExecuteCategoriesCommand()
        {
            try
            {
                UserDialogs.Instance.ShowLoading();
                CategoriesItem.Clear();
                var categories = await WebApiServices.getCategoriesById(parentCategoryId);
                foreach (var item in categories)
                {
                    CategoriesItem.Add(item);
                }
            }
            catch (Exception ex)
            {
                return;
            }
            finally
            {
                UserDialogs.Instance.HideLoading();
            }
        }

        /// <summary>
        /// Main loader. With fromSub true, the top row and its colours are left untouched and only
        /// the subcategory strip, the filter and the products are rebuilt, which suits a change of
        /// subcategory within the same category.
        /// </summary>
        public async Task ExecuteAllItemsCategoriesCommand(bool fromSub = false)
        {
            try
            {
                UserDialogs.Instance.ShowLoading();
                CategoryIds = new List<string>();
                var categories = await WebApiServices.getCategoriesById(parentCategoryId);
                if (!fromSub) CategoriesItem.Clear();
                var index = 0;
                foreach (var item in categories)
                {
                    item.Name = item.Name.Trim();
                    // With no category chosen, the first one returned is selected and its Id is
                    // stored, so that later reloads keep the same selection.
                    if (string.IsNullOrEmpty(selectCategoryId))
                    {
                        if (index == 0)
                        {
                            item.SelectedCategory = true;
                            selectCategoryId = item.Id;
                        }
                    }
                    else
                    {
                        // Ids are matched as exact strings; if none matches, no category is
                        // selected, no subcategories load and CategoryIds stays empty.
                        item.SelectedCategory = (item.Id == selectCategoryId);
                        // The title changes only in this branch; an automatically chosen first
                        // category leaves it unchanged.
                        if (item.SelectedCategory) PageTitle = item.Name;
                    }

                    if (item.SelectedCategory)
                    {
                        if (!fromSub)
                        {
                            item.BackgroundColor = "#57984a";
                            item.FontColor = "#000";
                            CategoryBanner = item.BannerFullSizeImageUrl;
                        }
                        // A second request fetches the children of the selected category.
                        var SubCategoriesList = await WebApiServices.getCategoriesById(item.Id);
                        SubCategoriesItem.Clear();
                        if (SubCategoriesList.Any())
                        {
                            // The synthetic "All" entry has no Id; it is selected whenever
                            // subCategoryId is empty.
                            CategoryMobileModel it = new CategoryMobileModel()
                            {
                                Name = strings.get("All")
                            };
                            if (string.IsNullOrEmpty(subCategoryId))
                            {
                                it.SelectedCategory = true;
                                it.BackgroundColor = "#ef7a1b";
                                it.FontColor = "#ffffff";
                            }
                            else
                            {
                                it.SelectedCategory = false;
                                it.BackgroundColor = "#ffffff";
                                it.FontColor = "#000000";
                            }
                            SubCategoriesItem.Add(it);
                            foreach (var subCategories in SubCategoriesList)
                            {
                                subCategories.Name = subCategories.Name.Trim();
                                if (!string.IsNullOrEmpty(subCategoryId))
                                {
                                    subCategories.SelectedCategory = (subCategories.Id == subCategoryId);
                                    if (subCategories.SelectedCategory)
                                    {
                                        subCategories.BackgroundColor = "#ef7a1b";
                                        subCategories.FontColor = "#ffffff";
                                    }
                                    else
                                    {
                                        subCategories.BackgroundColor = "#ffffff";
                                        subCategories.FontColor = "#000000";
                                    }
                                }
                                else
                                {
                                    subCategories.BackgroundColor = "#ffffff";
                                    subCategories.FontColor = "#000000";
                                }
                                SubCategoriesItem.Add(subCategories);
                            }
                        }
                    }
                    else
                    {
                        if (!fromSub)
                            item.BackgroundColor = "#fff";
                    }

                    if (!fromSub) CategoriesItem.Add(item);

                    index++;
                }
                if (SubCategoriesItem.Any())
                {
                    ShowSubCategories = true;
                }
                else
                {
                    ShowSubCategories = false;
                }
                if (!fromSub)
                {
                    // Brings the selected category into view in the shared CollectionView.
                    var SelectedCategory = CategoriesItem.Where(s => s.SelectedCategory).FirstOrDefault();
                    if (SelectedCategory != null)
                        currentCategoriesColView.ScrollTo(SelectedCategory, null, ScrollToPosition.MakeVisible, true);
                }


                // For example, with category "7", no subCategoryId and children "8" and "9", "All"
                // is selected, so CategoryIds becomes ["7","8","9"]. With subCategoryId "9" it
                // becomes ["9"], and with no children it is just ["7"].
                if (!string.IsNullOrEmpty(selectCategoryId)) CategoryIds.Add(selectCategoryId);
                if (!string.IsNullOrEmpty(subCategoryId))
                {
                    CategoryIds = new List<string>();
                    CategoryIds.Add(subCategoryId);
                }
                else
                {
                    if (SubCategoriesItem.Where(s => s.SelectedCategory).Any())
                    {
                        // An empty Id among the selected entries means "All" is selected, so every
                        // real child Id is added next to the parent.
                        if (SubCategoriesItem.Where(s => s.SelectedCategory && string.IsNullOrEmpty(s.Id)).Any())
                            CategoryIds.AddRange(SubCategoriesItem.Where(s => !string.IsNullOrEmpty(s.Id)).Select(s => s.Id));
                        else
                            CategoryIds.Add(SubCategoriesItem.Where(s => s.SelectedCategory).FirstOrDefault().Id);
                    }
                }
                // Paging restarts at zero because the filter has changed.
                PageIndex = 0;
                ProductsList.Clear();
                // firstLoad true because this method already shows and hides the loading
                // indicator.
                await ExecuteAllItemsProducts(true);
                ExecuteOrderTotals();
            }
            catch (Exception ex)
            {
                return;
            }
            finally
            {
                UserDialogs.Instance.HideLoading();
            }
        }
        /// <summary>
        /// Fetches page PageIndex of PageSize products for CategoryIds and appends it. If PageSize
        /// were 10, a page of 10 keeps the threshold at 1 and moves PageIndex to 1, while a page of
        /// 4 sets it to -1 and stops further paging.
        /// </summary>
        async Task ExecuteAllItemsProducts(bool firstLoad = false)
        {
            try
            {
                // On a first load the caller already owns the loading indicator, so it is shown
                // and hidden here only for later loads.
                if (!firstLoad)
                    UserDialogs.Instance.ShowLoading();

                var products = await WebApiServices.getProducts(CategoryIds, PageSize, PageIndex,
                    keyword, searchInDesc, onlyNew);
                if (products.Count() == 0 || products.Count() < PageSize)
                {
                    RemainingItemsThreshold = -1;
                }
                else RemainingItemsThreshold = 1;

                // PageIndex advances even when the page is empty.
                PageIndex++;

                foreach (var item in products)
                {
                    // The button label follows the same HasRelatedProduct split that AddToCart
                    // uses.
                    item.ButtonTitle = item.HasRelatedProduct ? strings.get("select") : strings.get("Addss");
                    ProductsList.Add(item);
                }
                if (!ProductsList.Any())
                {
                    NoDataFound = strings.get("NoDataFound");
                }
                else NoDataFound = "";
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.HideLoading();
                return;
            }
            finally
            {
                if (!firstLoad)
                    UserDialogs.Instance.HideLoading();
            }
        }
        /// <summary>
        /// Appends the next page when the list nears its end. The IsBusy guard drops repeated
        /// threshold triggers while a fetch is running. The threshold is only ever lowered to -1
        /// here, never raised back.
        /// </summary>
        async Task ExecuteAllItemsProductsTresholdReachedCommand(bool firstLoad = false)
        {
            if (IsBusy)
                return;

            try
            {
                IsBusy = true;
                var products = await WebApiServices.getProducts(CategoryIds, PageSize, PageIndex,
                    keyword, searchInDesc, onlyNew);
                if (products.Count() == 0 || products.Count() < PageSize)
                {
                    RemainingItemsThreshold = -1;
                }
                PageIndex++;
                foreach (var item in products)
                {
                    item.ButtonTitle = item.HasRelatedProduct ? strings.get("select") : strings.get("Addss");
                    ProductsList.Add(item);
                }
                if (!ProductsList.Any())
                {
                    NoDataFound = strings.get("NoDataFound");
                }
                else NoDataFound = "";

                IsBusy = false;
            }
            catch (Exception ex)
            {
                return;
            }
            finally
            {
                // Clears IsBusy even when the fetch throws, so a failed request does not block
                // later pages.
                IsBusy = false;
            }
        }

       
    }
}
