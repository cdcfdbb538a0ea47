/*
 * Drives the home screen of a Xamarin.Forms Shell app: it fetches home-page content from
 * WebApiServices, copies it into observable collections and visibility flags that the view binds
 * to, and turns taps into Shell navigation or cart and wishlist calls. Content comes either from
 * ExecuteAllItemsHomePageCommand, which fills every section from one response plus a manufacturer
 * request, or from three split loaders that each fill a subset of the sections. Cart changes run
 * off the main thread, update the tapped item's quantity and button flags, raise the
 * OnDoingAddToCart or OnDoingAddToWish delegates for subscribers, and usually end in
 * ExecuteOrderTotals, which refreshes the cart total, strip visibility and footer icon. IsBusy is
 * shared by the loaders and the navigation handlers as a re-entry guard.
 */
using Acr.UserDialogs;
using Grand.Plugin.Misc.Mobile.Models;
using Albelio.Core.Domain.Catalog;
using Albelio.Web.Areas.Admin.Models.Discounts;
using Albelio.Web.Models.Catalog;
using Albelio.Web.Models.Common;
using Albelio.Web.Models.Customer;
using Albelio.Web.Models.ShoppingCart;
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using WelveTia.Helper;
using WelveTia.Models;
using WelveTia.Views;
using WelveTia.Views.Controls;
using Albelio.Core.Domain.Orders;

namespace WelveTia.ViewModels
{
    public class HomeViewModel : BaseViewModel
    {

        #region Event

        /// <summary>
        /// Callback shape for the event fields below: subscribers get the product mapped to an
        /// EventLoggClassDto plus a string callback. Every invocation in this class passes an empty
        /// lambda as that callback, so anything a subscriber passes back is dropped.
        /// </summary>
        public delegate void DoSomeDelegateViewProduct(EventLoggClassDto item, Action<string> callback);

        public DoSomeDelegateViewProduct OnDoingViewProduct;
        /// <summary>
        /// Raised by AddToCartNew, AddToCart, Minus and Plus after their server call. It is invoked
        /// with ?., so a null field means there is no subscriber and nothing is called.
        /// </summary>
        public DoSomeDelegateViewProduct OnDoingAddToCart;
        /// <summary>
        /// Raised only by AddToWishList, and only when the wishlist add was accepted. It receives
        /// the ProductDetailsMobileModel built for the request, not the tapped item.
        /// </summary>
        public DoSomeDelegateViewProduct OnDoingAddToWish;
        #endregion
        /// <summary>
        /// Creates every bound collection before any load, so the loaders can call Clear and Add on
        /// them without null checks, and wires each command to its handler. StackCategoryHeight and
        /// StackCertificationHeight are not set here and stay 0 until a loader finds categories or
        /// certifications.
        /// </summary>
        public HomeViewModel()
        {
            MinusCommand = new Command<CategoryMobileAppModel>(Minus);
            PlusCommand = new Command<CategoryMobileAppModel>(Plus);
            AddToCartCommandNew = new Command<CategoryMobileAppModel>(AddToCartNew);
            ShowProductsFlashSaleLabel = true;
            // Product rows get 290 when WebApiServices.LanguageId is 1 and 300 for any other id,
            // and all four product stacks follow this rule.
            StackProductHeight = WebApiServices.LanguageId == 1 ? 290 : 300;
            StackProductDealHeight = WebApiServices.LanguageId == 1 ? 290 : 300;
            StackProductBestSellerHeight = WebApiServices.LanguageId == 1 ? 290 : 300;
            StackProductNewArrivaHeight = WebApiServices.LanguageId == 1 ? 290 : 300;
            // Both branches yield 125, so the brand row height is the same for every LanguageId.
            StackBrandHeight = WebApiServices.LanguageId == 2 ? 125 : 125;
            // The cart strip starts hidden, and ExecuteOrderTotals shows it once the cart count is
            // above zero.
            showCart = false;
            EditCustomerAddressModel = new CustomerAddressEditModel();
            SelectedAddres = new AddressModel();
            CustomerAddressModel = new CustomerAddressListModel();
            HomeSliderItems = new ObservableCollection<Albelio.Web.Models.Sliders.SliderModel>();
            HomePageFlashSale = new ObservableCollection<CategoryMobileModel>();
            HomePageTopProduct = new ObservableCollection<CategoryMobileModel>();
            HomePageProduct = new ObservableCollection<CategoryMobileModel>();
            HomePageBestSellerProduct = new ObservableCollection<CategoryMobileModel>();
            HomePageNewArrivalProduct = new ObservableCollection<CategoryMobileModel>();
            HomePageCategories = new ObservableCollection<CategoryMobileModel>();
            HomePageTopCategories = new ObservableCollection<CategoryMobileModel>();
            HomePageOffers = new ObservableCollection<DiscountModel>();
            HomePageCertification = new ObservableCollection<Albelio.Web.Models.Sliders.SliderModel>();
            AddToCartCommand = new Command<CategoryMobileModel>(AddToCart);
            // The selection and wishlist handlers are async void, so these commands start them and
            // return without waiting for navigation to finish.
            SelectedCategoryCommand = new Command<CategoryMobileModel>(item => SelectedCategory(item));
            SelectedOffersCommand = new Command<DiscountModel>(item => SelectedOffers(item));
            SelectedSliderCommand = new Command<Albelio.Web.Models.Sliders.SliderModel>(item => SelectSlider(item));
            SelectCertificationCommand = new Command<Albelio.Web.Models.Sliders.SliderModel>(item => SelectCertification(item));
            AddToWishListCommand = new Command<CategoryMobileModel>(item => AddToWishList(item));
            // LoadAddresses is async void, so this command cannot await it or observe when the
            // address fields are ready.
            LoadCustomerAddressesCommand = new Command(() => LoadAddresses());
            wishlistItems = new ObservableCollection<WishlistItemModel>();

            // IsRefreshing is cleared after the load completes.
            LoadItemsCommand = new Command(async () =>
            {
                await ExecuteAllItemsHomePageCommand();
                IsRefreshing = false;
            });
            HomeManufacturerItems = new ObservableCollection<ManufacturerMobileModel>();
            // The async lambda contains no await, so OpenAllCategories is started and the command
            // returns at once.
            OpenAllCategoriesCommand = new Command(async () => OpenAllCategories());

            // ExecuteAllBrandPageCommand queues its own background work and returns, so this
            // command finishes before the manufacturers arrive.
            LoadItemsAllBrandCommand = new Command(async () =>
            {
                ExecuteAllBrandPageCommand();
            });
        }

        #region Properties
        /// <summary>
        /// Backing fields for the bound properties below. The code in this class writes through the
        /// properties, which assign via SetProperty, rather than through these fields.
        /// </summary>
        public ObservableCollection<Albelio.Web.Models.Sliders.SliderModel> _HomeSliderItems;
        public ObservableCollection<CategoryMobileModel> _HomePageFlashSale;
        public ObservableCollection<CategoryMobileModel> _HomePageProduct;
        public ObservableCollection<CategoryMobileModel> _HomePageBestSellerProduct;
        public ObservableCollection<CategoryMobileModel> _HomePageNewArrivalProduct;
        public ObservableCollection<CategoryMobileModel> _HomePageTopProduct;
        public ObservableCollection<CategoryMobileModel> _HomePageCategories;
        public ObservableCollection<CategoryMobileModel> _HomePageTopCategories;
        public ObservableCollection<DiscountModel> _HomePageOffers;
        public ObservableCollection<Albelio.Web.Models.Sliders.SliderModel> _HomePageCertification;
        public ObservableCollection<ManufacturerMobileModel> _HomeManufacturerItems;
        public bool _ShowHomePageBrand;
        public int _StackCategoryHeight;
        public Thickness _StackCategoryMargin;
        public int _StackProductHeight;
        public int _StackProductDealHeight;
        public int _StackProductBestSellerHeight;
        public int _StackProductNewArrivaHeight;
        public int _StackCertificationHeight;
        public bool _ShowProductsFlashSale;
        public bool _ShowProductsFlashSaleLabel;
        public string _EndFlashDeal;
        public bool _ShowTopProducts;
        public bool _ShowOffers;
        /// <summary>
        /// _showCartt backs the lower-case showCart property.
        /// </summary>
        public bool _showCartt;
        public bool _ShowHomePageProduct;
        public bool _ShowHomeBestSellerPageProduct;
        public bool _ShowHomeNewArrivalPageProduct;
        public string _CartItemCount;
        public string _CartTotal;
        public string _Address1;
        public string _CartItemIcon;
        /// <summary>
        /// Holds the free-shipping threshold text built in ExecuteAllItemsHomePageCommand. It is
        /// the only backing field in this group without the public modifier.
        /// </summary>
        string _BeenAchievedAmount;
        public int _StackBrandHeight;

        public ObservableCollection<Albelio.Web.Models.Sliders.SliderModel> HomeSliderItems
        {
            get => _HomeSliderItems;
            set => SetProperty(ref _HomeSliderItems, value);
        }
        public ObservableCollection<CategoryMobileModel> HomePageFlashSale
        {
            get => _HomePageFlashSale;
            set => SetProperty(ref _HomePageFlashSale, value);
        }
        public Command LoadItemsAllBrandCommand { get; set; }
        public ObservableCollection<CategoryMobileModel> HomePageProduct
        {
            get => _HomePageProduct;
            set => SetProperty(ref _HomePageProduct, value);
        }
        public ObservableCollection<CategoryMobileModel> HomePageBestSellerProduct
        {
            get => _HomePageBestSellerProduct;
            set => SetProperty(ref _HomePageBestSellerProduct, value);
        }
        public ObservableCollection<CategoryMobileModel> HomePageNewArrivalProduct
        {
            get => _HomePageNewArrivalProduct;
            set => SetProperty(ref _HomePageNewArrivalProduct, value);
        }
        public ObservableCollection<CategoryMobileModel> HomePageTopProduct
        {
            get => _HomePageTopProduct;
            set => SetProperty(ref _HomePageTopProduct, value);
        }
        public ObservableCollection<CategoryMobileModel> HomePageCategories
        {
            get => _HomePageCategories;
            set => SetProperty(ref _HomePageCategories, value);
        }
        public ObservableCollection<CategoryMobileModel> HomePageTopCategories
        {
            get => _HomePageTopCategories;
            set => SetProperty(ref _HomePageTopCategories, value);
        }
        public ObservableCollection<DiscountModel> HomePageOffers
        {
            get => _HomePageOffers;
            set => SetProperty(ref _HomePageOffers, value);
        }
        public ObservableCollection<Albelio.Web.Models.Sliders.SliderModel> HomePageCertification
        {
            get => _HomePageCertification;
            set => SetProperty(ref _HomePageCertification, value);
        }
        public ObservableCollection<ManufacturerMobileModel> HomeManufacturerItems
        {
            get => _HomeManufacturerItems;
            set => SetProperty(ref _HomeManufacturerItems, value);
        }
        public bool ShowHomePageBrand
        {
            get => _ShowHomePageBrand;
            set => SetProperty(ref _ShowHomePageBrand, value);
        }
        public int StackCategoryHeight
        {
            get => _StackCategoryHeight;
            set => SetProperty(ref _StackCategoryHeight, value);
        }

        public Thickness StackCategoryMargin
        {
            get => _StackCategoryMargin;
            set => SetProperty(ref _StackCategoryMargin, value);
        }
        public int StackProductHeight
        {
            get => _StackProductHeight;
            set => SetProperty(ref _StackProductHeight, value);
        }
        public int StackProductDealHeight
        {
            get => _StackProductDealHeight;
            set => SetProperty(ref _StackProductDealHeight, value);
        }
        public int StackProductBestSellerHeight
        {
            get => _StackProductBestSellerHeight;
            set => SetProperty(ref _StackProductBestSellerHeight, value);
        }
        public int StackProductNewArrivaHeight
        {
            get => _StackProductNewArrivaHeight;
            set => SetProperty(ref _StackProductNewArrivaHeight, value);
        }
        public int StackCertificationHeight
        {
            get => _StackCertificationHeight;
            set => SetProperty(ref _StackCertificationHeight, value);
        }
        public bool ShowProductsFlashSale
        {
            get => _ShowProductsFlashSale;
            set => SetProperty(ref _ShowProductsFlashSale, value);
        }
        public bool ShowProductsFlashSaleLabel
        {
            get => _ShowProductsFlashSaleLabel;
            set => SetProperty(ref _ShowProductsFlashSaleLabel, value);
        }
        public string EndFlashDeal
        {
            get => _EndFlashDeal;
            set => SetProperty(ref _EndFlashDeal, value);
        }
        public bool ShowTopProducts
        {
            get => _ShowTopProducts;
            set => SetProperty(ref _ShowTopProducts, value);
        }
        public bool ShowOffers
        {
            get => _ShowOffers;
            set => SetProperty(ref _ShowOffers, value);
        }
        /// <summary>
        /// Set only by ExecuteOrderTotals, true whenever the cart item count is above zero.
        /// </summary>
        public bool showCart
        {
            get => _showCartt;
            set => SetProperty(ref _showCartt, value);
        }
        public bool ShowHomePageProduct
        {
            get => _ShowHomePageProduct;
            set => SetProperty(ref _ShowHomePageProduct, value);
        }
        public bool ShowHomeBestSellerPageProduct
        {
            get => _ShowHomeBestSellerPageProduct;
            set => SetProperty(ref _ShowHomeBestSellerPageProduct, value);
        }
        public bool ShowHomeNewArrivalPageProduct
        {
            get => _ShowHomeNewArrivalPageProduct;
            set => SetProperty(ref _ShowHomeNewArrivalPageProduct, value);
        }

        public string CartItemCount
        {
            get => _CartItemCount;
            set => SetProperty(ref _CartItemCount, value);
        }
        public string CartTotal
        {
            get => _CartTotal;
            set => SetProperty(ref _CartTotal, value);
        }

        /// <summary>
        /// Display text for the chosen address, as LoadAddresses sets it: the FaxNumber when that
        /// is not null, otherwise the StateProvinceName.
        /// </summary>
        public string Address1
        {
            get => _Address1;
            set => SetProperty(ref _Address1, value);
        }

        public string CartItemIcon
        {
            get => _CartItemIcon;
            set => SetProperty(ref _CartItemIcon, value);
        }
        public string BeenAchievedAmount
        {
            get => _BeenAchievedAmount;
            set => SetProperty(ref _BeenAchievedAmount, value);
        }
        public int StackBrandHeight
        {
            get => _StackBrandHeight;
            set => SetProperty(ref _StackBrandHeight, value);
        }

        public Command<CategoryMobileModel> SelectedCategoryCommand { get; set; }
        public Command<DiscountModel> SelectedOffersCommand { get; set; }
        public Command<Albelio.Web.Models.Sliders.SliderModel> SelectedSliderCommand { get; set; }
        public Command<Albelio.Web.Models.Sliders.SliderModel> SelectCertificationCommand { get; set; }
        public Command<CategoryMobileModel> AddToCartCommand { get; set; }
        public Command LoadItemsCommand { get; set; }
        public Command LoadCustomerAddressesCommand { get; set; }
        public Command OpenAllCategoriesCommand { get; set; }
        public Command<CategoryMobileModel> AddToWishListCommand { get; set; } 
        /// <summary>
        /// These three commands take the CategoryMobileAppModel items that
        /// ExecuteAllItemsHomePageCommand builds, while AddToCartCommand works on the plain
        /// CategoryMobileModel.
        /// </summary>
        public Command<CategoryMobileAppModel> PlusCommand { get; set; }
        public Command<CategoryMobileAppModel> MinusCommand { get; set; }
        public Command<CategoryMobileAppModel> AddToCartCommandNew { get; set; }
        #endregion

        #region Variables
        /// <summary>
        /// Filled by LoadLoadWishlist. It is declared as Collection but holds the
        /// ObservableCollection created in the constructor.
        /// </summary>
        public Collection<WishlistItemModel> wishlistItems;
        /// <summary>
        /// Preferred address id that LoadAddresses uses when the customer has no default address.
        /// Both null and 0 mean no preference.
        /// </summary>
        public int? _AddresId;
        private CustomerAddressEditModel _EditCustomerAddressModel;
        private CustomerAddressListModel _CustomerAddressModel;
        private AddressModel _SelectedAddres;
        /// <summary>
        /// LoadAddresses sets ShowAddres and ShowNoAddres as opposites. Before its first run, both
        /// are false.
        /// </summary>
        public bool _ShowAddres;
        public bool _ShowNoAddres;
        #endregion
        #region Properties
        public int? AddresId
        {
            get => _AddresId;
            set => SetProperty(ref _AddresId, value);
        }
        public CustomerAddressEditModel EditCustomerAddressModel
        {
            get => _EditCustomerAddressModel;
            set => SetProperty(ref _EditCustomerAddressModel, value);
        }
        public CustomerAddressListModel CustomerAddressModel
        {
            get => _CustomerAddressModel;
            set => SetProperty(ref _CustomerAddressModel, value);
        }
        public AddressModel SelectedAddres
        {
            get => _SelectedAddres;
            set => SetProperty(ref _SelectedAddres, value);
        }

        public bool ShowAddres
        {
            get => _ShowAddres;
            set => SetProperty(ref _ShowAddres, value);
        }
        public bool ShowNoAddres
        {
            get => _ShowNoAddres;
            set => SetProperty(ref _ShowNoAddres, value);
        }
        #endregion


        /// <summary>
        /// Quick-add for stepper cards. When HasRelatedProduct is true it opens the product detail
        /// page instead of adding. Otherwise it adds OrderMinimumQuantity units to the shopping
        /// cart in the background and switches the card to its quantity stepper.
        /// </summary>
        private void AddToCartNew(CategoryMobileAppModel item)
        {

            if (item.HasRelatedProduct == true)
            {
                // IsBusy guards only the navigation branch. The cart branch below runs even while
                // another action holds the flag.
                if (IsBusy)
                    return;
                IsBusy = true;
                try
                {
                    // GoToAsync is not awaited, so finally clears IsBusy as soon as navigation
                    // starts, and faults from the navigation task do not reach this catch.
                    Shell.Current.GoToAsync($"{nameof(ProductDetailsPage)}?{nameof(ProductDetailsViewModel.productId)}={Convert.ToInt32(item.Id)}");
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
                // The web call is synchronous and runs on a pool thread, so the method returns
                // before the cart has been updated.
                Task.Run(() =>
                {

                    try
                    {
                        // The request adds OrderMinimumQuantity units at once, sent as a string.
                        // For a minimum of 3, the cart gets 3 units, not 1.
                        var productQ = item.OrderMinimumQuantity.ToString();
                        var model = new ProductDetailsMobileModel();
                        model.Id = Convert.ToInt32(item.Id);
                        model.GiftCard = new GiftCardModel();

                        var context = WebApiServices.addToCart((int)ShoppingCartType.ShoppingCart, model, productQ);

                        // addToCart returns a pair. An Item2 of -1 marks a rejection, with
                        // comma-separated messages in Item1 that are shown one per line. Any other
                        // Item2 means Item1 holds the new cart item id, which is parsed below.
                        if (context.Item2 == -1)
                        {
                            Toast.ShowError(strings.get("") + ":" + '\n' + context.Item1.Replace(',', '\n'));
                        }
                        else
                        {
                            // On success the card swaps the add button for the quantity stepper,
                            // starting at the minimum quantity with the plus button enabled.
                            item.QuantityCart = item.OrderMinimumQuantity;
                            item.Show_AddToCart = false;
                            item.ShowQuantity = true;

                            item.Show_QuantityPlus = true;
                            item.Hidn_QuantityPlus = false;
                            // Convert.ToInt32 throws if Item1 is not numeric. The catch below then
                            // only hides the loading dialog, while the flags above stay changed.
                            item.CartItemId = Convert.ToInt32(context.Item1);
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                Toast.ShowInfo(item.Name + " " + strings.get("producthasbeenaddedtocart"));
                            });
                        }

                        UserDialogs.Instance.HideLoading();
                        // This line runs after both outcomes of the add, so subscribers hear of
                        // rejected adds too, and the totals refresh follows either way.
                        OnDoingAddToCart?.Invoke(Mapper.MapToEventLoggClassDto((CategoryMobileModel)item), (args1 => { }));
                        ExecuteOrderTotals();
                    }
                    catch (Exception ex)
                    {
                        // Any failure, including a failed id parse, is swallowed after the loading
                        // dialog is closed.
                        UserDialogs.Instance.HideLoading();
                    }

                });
            }
        }
        /// <summary>
        /// Lowers a stepper item's cart quantity by one and sends the new value to the server. The
        /// work is chained onto quantityChange with ContinueWith, and the field is replaced by the
        /// new continuation, so repeated taps on Minus or Plus run one after another in tap order
        /// rather than at the same time.
        /// </summary>
        private void Minus(CategoryMobileAppModel item)
        {
            quantityChange = quantityChange.ContinueWith(_ =>
            {
                // The guard keeps the count from going below zero. Going from 1 to 0 swaps the
                // stepper back to the add button, and 0 is still sent to the server as the new
                // quantity.
                if (item.QuantityCart > 0)
                    item.QuantityCart--;
                if (item.QuantityCart == 0)
                {
                    item.Show_AddToCart = true;
                    item.ShowQuantity = false;
                }
                // A decrease always leaves room under the maximum and stock limits, so the plus
                // button is enabled again whatever the count.
                item.Show_QuantityPlus = true;
                item.Hidn_QuantityPlus = false;

                try
                {
                    var productC = item.CartItemId;
                    var Result = WebApiServices.updateCartQuantity(productC.ToString(), item.QuantityCart);
                    // updateCartQuantity returns null or an empty string on success and error text
                    // otherwise. On error, the local count is raised back by one and the messages
                    // are shown one per line.
                    if (!string.IsNullOrEmpty(Result))
                    {
                        item.QuantityCart++;
                        Toast.ShowError(strings.get("") + ":" + '\n' + Result.Replace(',', '\n'));
                    }
                    else
                    {
                        // The zero check is repeated after a successful update. Here the event and
                        // totals refresh run only on this success path, unlike in Plus.
                        if (item.QuantityCart == 0)
                        {
                            item.Show_AddToCart = true;
                            item.ShowQuantity = false;
                        }
                        OnDoingAddToCart?.Invoke(Mapper.MapToEventLoggClassDto((CategoryMobileModel)item), (args1 => { }));
                        ExecuteOrderTotals();
                    }
                }
                catch (Exception ex)
                {

                }
                finally
                {
                    // Closes any loading dialog after each attempt, whether it succeeded, was
                    // rejected or threw.
                    UserDialogs.Instance.HideLoading();
                }

            });
        }
        /// <summary>
        /// Raises a stepper item's cart quantity by one. It is chained on quantityChange like
        /// Minus, so taps apply in order.
        /// </summary>
        private void Plus(CategoryMobileAppModel item)
        {
            quantityChange = quantityChange.ContinueWith(_ =>
            {
                if (item.QuantityCart >= 0)
                    item.QuantityCart++;

                // The plus button is hidden when the new count equals either OrderMaximumQuantity
                // or StockQuantity. For example, with a maximum of 5 and stock of 10, a count of 4
                // becomes 5 and hides the button, while a count of 3 becomes 4 and keeps it.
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
                    var productC = item.CartItemId;
                    var Result = WebApiServices.updateCartQuantity(productC.ToString(), item.QuantityCart);
                    // A non-empty reply is server error text. The local count is lowered back by
                    // one and the messages are shown one per line.
                    if (!string.IsNullOrEmpty(Result))
                    {
                        item.QuantityCart--;
                        Toast.ShowError(strings.get("") + ":" + '\n' + Result.Replace(',', '\n'));
                    }
                    // Unlike in Minus, the event and totals refresh here run on failure as well as
                    // on success.
                    OnDoingAddToCart?.Invoke(Mapper.MapToEventLoggClassDto((CategoryMobileModel)item), (args1 => { }));
                    ExecuteOrderTotals();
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
        /// Fetches the customer's addresses and picks the one to show. A default address comes
        /// first. When none is default, it takes the first address if AddresId is null or 0, or
        /// otherwise the address whose Id equals AddresId. Because the method is async void,
        /// callers cannot await it, and any failure, such as a null address list, is swallowed,
        /// leaving the properties set so far.
        /// </summary>
        public async void LoadAddresses()
        {
            try
            {
                CustomerAddressModel = await WebApiServices.getAddreaas();
                // If several addresses are marked default, FirstOrDefault keeps the first in list
                // order.
                SelectedAddres = CustomerAddressModel.Addresses.Where(g => g.IsDefault == true).FirstOrDefault();
                if (SelectedAddres != null)
                {
                    // FaxNumber is used as the label when present. A null FaxNumber falls back to
                    // StateProvinceName, but an empty FaxNumber is still used as it is.
                    Address1 = SelectedAddres.FaxNumber == null ? SelectedAddres.StateProvinceName : SelectedAddres.FaxNumber;
                }

                // A default address always wins over AddresId, because both branches below only
                // search when no default was found.
                if (AddresId == 0 || AddresId == null)
                {

                    if (SelectedAddres == null)
                    {
                        SelectedAddres = CustomerAddressModel.Addresses.FirstOrDefault();

                        if (SelectedAddres != null)
                            Address1 = SelectedAddres.FaxNumber == null ? SelectedAddres.StateProvinceName : SelectedAddres.FaxNumber;
                    }

                }
                else
                {
                    if (SelectedAddres == null)
                    {
                        // An AddresId that matches no address leaves SelectedAddres null and
                        // Address1 unchanged.
                        SelectedAddres = CustomerAddressModel.Addresses.Where(g => g.Id == AddresId).FirstOrDefault();
                        if (SelectedAddres != null)
                            Address1 = SelectedAddres.FaxNumber == null ? SelectedAddres.StateProvinceName : SelectedAddres.FaxNumber;

                    }

                }

                // Visibility and IniProperties.AddressChecd follow the list count, not whether an
                // address was selected. For example, a non-zero AddresId that matches nothing
                // still shows the address area when the list has entries.
                if (CustomerAddressModel.Addresses.Count == 0)
                {

                    ShowNoAddres = true;
                    ShowAddres = false;
                    IniProperties.AddressChecd = false;
                }
                else
                {
                    ShowNoAddres = false;
                    ShowAddres = true;
                    IniProperties.AddressChecd = true;
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Reloads the manufacturer list in the background. It replaces HomeManufacturerItems on
        /// the main thread, where bound collections are changed in Xamarin.Forms, and then
        /// refreshes the cart totals.
        /// </summary>
        public void ExecuteAllBrandPageCommand()
        {
            try
            {
                // Task.Run is not awaited, so this try/catch/finally covers only the queuing of
                // the work. Exceptions inside the task do not reach the catch, and the finally
                // hides the loading dialog right after queuing rather than after loading.
                Task.Run(async () =>
                {
                    var items = await WebApiServices.ManufacturerAll();

                    var ManufacturerItems = items.AsEnumerable();

                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // Clearing before adding replaces the list instead of merging it with
                        // earlier entries.
                        HomeManufacturerItems.Clear();
                        foreach (var item in ManufacturerItems)
                        {
                            HomeManufacturerItems.Add(item);
                        }
                        ExecuteOrderTotals();
                    });

                });

            }
            catch (Exception ex)
            {
                UserDialogs.Instance.HideLoading();
            }
            finally
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    UserDialogs.Instance.HideLoading();
                });

            }
        }
        
        /// <summary>
        /// Reloads wishlistItems from the server with IsBusy set for the duration. The list is
        /// cleared before the request, so a failed request leaves it empty rather than holding the
        /// old entries.
        /// </summary>
        private async void LoadLoadWishlist()
        {
            IsBusy = true;
            try
            {
                wishlistItems.Clear();
                var services = await WebApiServices.getWishlistItemsAsync();

                // A null Items list throws in the loop, and the catch swallows it, leaving the
                // wishlist empty.
                var items = services.Items;
                foreach (var itemt in items)
                {
                    wishlistItems.Add(itemt);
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
        /// Opens the categories page for a tapped category. An adult category first shows a
        /// confirmation dialog and navigates only when the user picks the accept choice; declining
        /// does nothing more. IsBusy drops taps that arrive while the flag is set.
        /// </summary>
        private async void SelectedCategory(CategoryMobileModel item)
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                if (item.AdultCategory == true)
                {
                    var result = await Shell.Current.DisplayAlert(strings.get("AgeRestrictedcategory"),
                        strings.get("inordertopurchaseproductsfrom"), strings.get("iamover18yearsold"),
                        strings.get("iamnotover18yearsold"));
                    if (result == true)
                    {
                        // A ParentCategoryId of 0 marks a top-level category and sends only
                        // selectCategoryId. Any other value also passes parentCategoryId; for
                        // example, Id 12 under parent 4 gives
                        // selectCategoryId=12&parentCategoryId=4. The non-adult branch below
                        // routes the same way.
                        if (item.ParentCategoryId == 0)
                        {
                            await Shell.Current.GoToAsync($"{nameof(CategoriesPage)}?{nameof(CategoriesViewModel.selectCategoryId)}={Convert.ToInt32(item.Id)}");
                        }
                        else
                        {
                            await Shell.Current.GoToAsync($"{nameof(CategoriesPage)}?{nameof(CategoriesViewModel.selectCategoryId)}={item.Id}&{nameof(CategoriesViewModel.parentCategoryId)}={item.ParentCategoryId}");
                        }
                    }
                }
                else
                {
                    if (item.ParentCategoryId == 0)
                    {
                        await Shell.Current.GoToAsync($"{nameof(CategoriesPage)}?{nameof(CategoriesViewModel.selectCategoryId)}={Convert.ToInt32(item.Id)}");
                    }
                    else
                    {
                        await Shell.Current.GoToAsync($"{nameof(CategoriesPage)}?{nameof(CategoriesViewModel.selectCategoryId)}={item.Id}&{nameof(CategoriesViewModel.parentCategoryId)}={item.ParentCategoryId}");
                    }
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
        /// Opens the offers page for a discount, passing its Id and its Name as the page title. The
        /// Name is put into the query string as it is.
        /// </summary>
        private async void SelectedOffers(DiscountModel item)
        {
            await Shell.Current.GoToAsync($"{nameof(ProductOffersPage)}?{nameof(ProductViewModel.DiscountId)}={item.Id}&{nameof(ProductViewModel.DiscountTitle)}={item.Name}");
        }
        /// <summary>
        /// Opens the certification page for a tapped slider item. IsBusy makes a second tap during
        /// navigation return at once.
        /// </summary>
        private async void SelectCertification(Albelio.Web.Models.Sliders.SliderModel item)
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                await Shell.Current.GoToAsync($"{nameof(CertificationPage)}?{nameof(CertificationViewModel.certificationId)}={item.Id}");
            }
            catch (Exception ex)
            {
            }
            finally
            {
                IsBusy = false;
            }
        }
        private async void SelectSlider(Albelio.Web.Models.Sliders.SliderModel item)
        {

            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                // Slides without a positive CategoryId are not links, so tapping them does
                // nothing.
                if (item.CategoryId > 0)
                {
                    await Shell.Current.GoToAsync($"{nameof(CategoriesPage)}?{nameof(CategoriesViewModel.selectCategoryId)}={Convert.ToInt32(item.CategoryId)}");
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
        /// Goes to the product page with no query parameters.
        /// </summary>
        private async void OpenAllCategories()
        {
            await Shell.Current.GoToAsync($"{nameof(ProductPage)}");
        }
        /// <summary>
        /// Adds a product to the wishlist through the same addToCart call the cart uses, with
        /// ShoppingCartType.Wishlist and OrderMinimumQuantity units. A product with
        /// HasRelatedProduct, or a rejected add, leads to the product detail page instead.
        /// </summary>
        private async void AddToWishList(CategoryMobileModel item)
        {
            // The background branch closes this dialog after its server call, whether the add
            // succeeds, is rejected or throws.
            UserDialogs.Instance.ShowLoading();
            if (item.HasRelatedProduct == true)
            {
                await Shell.Current.GoToAsync($"{nameof(ProductDetailsPage)}?{nameof(ProductDetailsViewModel.productId)}={Convert.ToInt32(item.Id)}");
            }
            else
            {
                Task.Run(() =>
                {

                    try
                    {
                        var productQ = item.OrderMinimumQuantity.ToString();
                        var model = new ProductDetailsMobileModel();
                        model.Id = Convert.ToInt32(item.Id);
                        model.GiftCard = new GiftCardModel();

                        var context = WebApiServices.addToCart((int)ShoppingCartType.Wishlist, model, productQ);
                        // A rejection shows no message. Instead, the product detail page is opened
                        // on the main thread.
                        if (context.Item2 == -1)
                        {
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                await Shell.Current.GoToAsync($"{nameof(ProductDetailsPage)}?{nameof(ProductDetailsViewModel.productId)}={Convert.ToInt32(item.Id)}");
                            });
                        }
                        else
                        {
                            // The delegate receives the request model, which has only Id and an
                            // empty GiftCard set here, rather than the tapped item.
                            OnDoingAddToWish?.Invoke(Mapper.MapToEventLoggClassDto(model), (args1 => { }));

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

        /// <summary>
        /// Cart add for plain CategoryMobileModel cards. It sends the same request as AddToCartNew
        /// but opens the loading dialog first and reports a rejection in an alert rather than a
        /// toast. On success it sets QuantityInCart, ShowAddToCart, ShowAddQuantity and CartId
        /// instead of the stepper fields.
        /// </summary>
        private async void AddToCart(CategoryMobileModel item)
        {
            UserDialogs.Instance.ShowLoading();
            if (item.HasRelatedProduct == true)
            {
                await Shell.Current.GoToAsync($"{nameof(ProductDetailsPage)}?{nameof(ProductDetailsViewModel.productId)}={Convert.ToInt32(item.Id)}");
            }
            else
            {
                Task.Run(() =>
                {

                    try
                    {
                        var productQ = item.OrderMinimumQuantity.ToString();
                        var model = new ProductDetailsMobileModel();
                        model.Id = Convert.ToInt32(item.Id);
                        model.GiftCard = new GiftCardModel();

                        var context = WebApiServices.addToCart((int)ShoppingCartType.ShoppingCart, model, productQ);

                        // An Item2 of -1 is a rejection. The comma-separated messages in Item1
                        // become separate lines in the alert, which is posted to the main thread
                        // because this code runs on a pool thread.
                        if (context.Item2 == -1)
                        {
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                await Shell.Current.DisplayAlert("", strings.get("pleasecorrectfollowingmistakes") + ":" + '\n' + context.Item1.Replace(',', '\n'), "", strings.get("ok"));
                            });
                        }
                        else
                        {
                            item.QuantityInCart = item.OrderMinimumQuantity;
                            item.ShowAddToCart = false;
                            item.ShowAddQuantity = true;
                            // On success, Item1 holds the new cart item id. A non-numeric value
                            // throws here, and the catch only closes the dialog.
                            item.CartId = Convert.ToInt32(context.Item1);
                            OnDoingAddToCart?.Invoke(Mapper.MapToEventLoggClassDto(item), (args1 => { }));
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                Toast.ShowInfo(item.Name + " " + strings.get("producthasbeenaddedtocart"));
                            });
                        }
                        // The dialog close and totals refresh run after both outcomes, while the
                        // event above fires only on success.
                        UserDialogs.Instance.HideLoading();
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
        /// Loads the whole home page from one getAllHomeData response. Each section is cleared and
        /// refilled, its Show flag follows whether its list is non-empty, and layout heights come
        /// from item counts. Manufacturers come from a second request, after which a deep link may
        /// be followed with an early return. Every exception is caught and dropped, so a failure
        /// partway leaves the sections filled so far and the rest as they were.
        /// </summary>
        public async Task ExecuteAllItemsHomePageCommand()
        {
            // This loader sets IsBusy without checking it first, so it runs even while another
            // action holds the flag.
            IsBusy = true;
            try
            {
                var items = await WebApiServices.getAllHomeData();

                // Clear followed by Add keeps the same collection instances the view is bound to,
                // instead of assigning new ones.
                HomeSliderItems.Clear();
                foreach (var item in items.Sliders)
                {
                    HomeSliderItems.Add(item);
                }

                HomePageFlashSale.Clear();
                foreach (var item in items.ProductsFlashSale)
                {
                    // Each incoming product's ParentCategoryId is overwritten with 280 for
                    // LanguageId 1 and 290 otherwise before it is copied, so the server's value is
                    // not kept.
                    item.ParentCategoryId = WebApiServices.LanguageId == 1 ? 280 : 290;
                    // Copies each product into a CategoryMobileAppModel so PlusCommand,
                    // MinusCommand and AddToCartCommandNew can act on it. Besides the same-named
                    // fields, QuantityInCart also feeds QuantityCart, ShowAddQuantity feeds
                    // ShowQuantity, ShowAddToCart feeds Show_AddToCart, CartId feeds CartItemId,
                    // and Hidn_QuantityPlus is the negation of ShowQuantityPlus.
                    var catmodel = new CategoryMobileAppModel()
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
                    // Removes every occurrence of LE from the price texts when they are present.
                    // For example, 150.00 LE becomes 150.00 with its trailing space kept. Null or
                    // empty prices are left alone.
                    if (!string.IsNullOrEmpty(item.ProductPrice.Price))
                        catmodel.ProductPrice.Price = item.ProductPrice.Price.Replace("LE", "");
                    if (!string.IsNullOrEmpty(item.ProductPrice.OldPrice))
                        catmodel.ProductPrice.OldPrice = item.ProductPrice.OldPrice.Replace("LE", "");

                    HomePageFlashSale.Add(catmodel);
                }

                // The countdown starts only when there are flash-sale items and EndFlashSale has a
                // value. With items but no end time, the section shows and EndFlashDeal keeps its
                // last text.
                if (items.ProductsFlashSale.Any())
                {
                    ShowProductsFlashSale = true;
                    if (items.EndFlashSale.HasValue)
                    {
                        var currentTime = DateTime.Now;
                        try
                        {
                            var futureTime = items.EndFlashSale.Value.DateTime;
                            // span is computed once from the local clock and then lowered by one
                            // second per tick instead of being recomputed. The text therefore
                            // follows the timer ticks, while the stop test below reads the clock.
                            var span = futureTime.Subtract(currentTime);

                            // Device.StartTimer repeats the callback every second while it returns
                            // true and stops once it returns false. Each load that has flash-sale
                            // items and an end time starts its own timer.
                            Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                            {
                                if (futureTime > DateTime.Now)
                                {
                                    double triggerCount = 1;

                                    span -= TimeSpan.FromSeconds(triggerCount);
                                    // Custom TimeSpan formats give two-digit parts. With 1 day 2 h
                                    // 3 min 5 s left at load, the first tick shows 01 day : 02 hr
                                    // : 03 min : 04 sec with the labels from strings.get. Under
                                    // one day the day part is dropped, for example 05 hr : 00 min
                                    // : 09 sec.
                                    var day = span.ToString("dd");
                                    var hour = span.ToString("hh");
                                    var minutes = span.ToString("mm");
                                    var sec = span.ToString("ss");
                                    if (span.Days >= 1)
                                    {
                                        EndFlashDeal = day + " " + strings.get("day") + " : " + hour + " " + strings.get("hr") + " : " + minutes + " " + strings.get("min") + " : " + sec + " " + strings.get("sec");
                                    }
                                    else
                                    {
                                        EndFlashDeal = hour + " " + strings.get("hr") + " : " + minutes + " " + strings.get("min") + " : " + sec + " " + strings.get("sec");
                                    }
                                    return true;
                                }

                                // Once the end time has passed, the flash-sale section is hidden
                                // and the timer stops. An end time already in the past hides it on
                                // the first tick.
                                ShowProductsFlashSale = false;
                                return false;
                            });
                        }
                        catch (System.Exception ex)
                        {
                            // If reading the end time or starting the timer throws, only the
                            // countdown label is hidden and the flash-sale items stay visible.
                            ShowProductsFlashSaleLabel = false;
                        }
                    }
                }
                else
                {
                    ShowProductsFlashSale = false;
                }

                HomePageTopProduct.Clear();
                foreach (var item in items.TopProducts)
                {
                    // Same overwrite, conversion and price trimming as the flash-sale loop. The
                    // four product sections differ only in source list, target collection and Show
                    // flag.
                    item.ParentCategoryId = WebApiServices.LanguageId == 1 ? 280 : 290;
                    var catmodel = new CategoryMobileAppModel()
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
                    if (!string.IsNullOrEmpty(item.ProductPrice.Price))
                        catmodel.ProductPrice.Price = item.ProductPrice.Price.Replace("LE", "");
                    if (!string.IsNullOrEmpty(item.ProductPrice.OldPrice))
                        catmodel.ProductPrice.OldPrice = item.ProductPrice.OldPrice.Replace("LE", "");
                    HomePageTopProduct.Add(catmodel);
                }
                if (items.TopProducts.Any())
                {
                    ShowTopProducts = true;
                }
                else
                {
                    ShowTopProducts = false;
                }

                HomePageProduct.Clear();
                foreach (var item in items.HomepageProducts)
                {
                    item.ParentCategoryId = WebApiServices.LanguageId == 1 ? 280 : 290;
                    var catmodel = new CategoryMobileAppModel()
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
                        Show_QuantityPlus = item.ShowQuantityPlus,
                        Hidn_QuantityPlus = !item.ShowQuantityPlus,
                        ShowQuantity = item.ShowAddQuantity,
                        Show_AddToCart = item.ShowAddToCart,
                        StockQuantity = item.StockQuantity,
                        WishListIcon = item.WishListIcon,
                        AddedToWishList = item.AddedToWishList
                    };
                    if (!string.IsNullOrEmpty(item.ProductPrice.Price))
                        catmodel.ProductPrice.Price = item.ProductPrice.Price.Replace("LE", "");
                    if (!string.IsNullOrEmpty(item.ProductPrice.OldPrice))
                        catmodel.ProductPrice.OldPrice = item.ProductPrice.OldPrice.Replace("LE", "");
                    HomePageProduct.Add(catmodel);
                }
                if (items.HomepageProducts.Any())
                {
                    ShowHomePageProduct = true;
                }
                else
                {
                    ShowHomePageProduct = false;
                }

                HomePageBestSellerProduct.Clear();
                foreach (var item in items.BestSellerProducts)
                {
                    item.ParentCategoryId = WebApiServices.LanguageId == 1 ? 280 : 290;
                    var catmodel = new CategoryMobileAppModel()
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
                    if (!string.IsNullOrEmpty(item.ProductPrice.Price))
                        catmodel.ProductPrice.Price = item.ProductPrice.Price.Replace("LE", "");
                    if (!string.IsNullOrEmpty(item.ProductPrice.OldPrice))
                        catmodel.ProductPrice.OldPrice = item.ProductPrice.OldPrice.Replace("LE", "");
                    HomePageBestSellerProduct.Add(catmodel);
                }
                if (items.BestSellerProducts.Any())
                {
                    ShowHomeBestSellerPageProduct = true;
                }
                else
                {
                    ShowHomeBestSellerPageProduct = false;
                }

                HomePageNewArrivalProduct.Clear();
                foreach (var item in items.NewArrivalProducts)
                {
                    item.ParentCategoryId = WebApiServices.LanguageId == 1 ? 280 : 290;
                    var catmodel = new CategoryMobileAppModel()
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
                    if (!string.IsNullOrEmpty(item.ProductPrice.Price))
                        catmodel.ProductPrice.Price = item.ProductPrice.Price.Replace("LE", "");
                    if (!string.IsNullOrEmpty(item.ProductPrice.OldPrice))
                        catmodel.ProductPrice.OldPrice = item.ProductPrice.OldPrice.Replace("LE", "");
                    HomePageNewArrivalProduct.Add(catmodel);
                }
                if (items.NewArrivalProducts.Any())
                {
                    ShowHomeNewArrivalPageProduct = true;
                }
                else
                {
                    ShowHomeNewArrivalPageProduct = false;
                }


                // Top categories are added as they arrive, with no Show flag or height of their
                // own.
                HomePageTopCategories.Clear();
                foreach (var item in items.HomepageCategoriesTop)
                {
                    HomePageTopCategories.Add(item);
                }

                HomePageCategories.Clear();
                foreach (var item in items.HomepageCategories)
                {
                    HomePageCategories.Add(item);
                }

                // With no categories, StackCategoryHeight and StackCategoryMargin keep their
                // previous values.
                if (items.HomepageCategories.Any())
                {
                    // Row count for a three-column grid, rounded up. For example, 7 categories
                    // give 7 / 3 = 2 plus 1 for the remainder, so 3 rows. The non-iOS height is
                    // then 3 * 180 + 90 = 630 with a -34 bottom margin; on iOS it is 3 * 190 + 255
                    // = 825 with a -290 bottom margin.
                    var HeightCat = items.HomepageCategories.Count / 3;
                    if (items.HomepageCategories.Count % 3 != 0)
                    {
                        HeightCat += 1;
                    }

                    // RuntimePlatform is compared with the literal iOS, and every other platform
                    // takes the first branch.
                    if (Device.RuntimePlatform != "iOS")
                    {
                        StackCategoryHeight = HeightCat * 180 + 90;
                        StackCategoryMargin = new Thickness(0, 0, 0, -34);
                    }
                    else { StackCategoryHeight = HeightCat * 190 + 255; StackCategoryMargin = new Thickness(0, 0, 0, -290); }
                }

                HomePageOffers.Clear();
                foreach (var item in items.HomepageDiscounts)
                {
                    HomePageOffers.Add(item);
                }
                // The offers section shows only when the response has at least one discount.
                if (items.HomepageDiscounts.Any())
                {
                    ShowOffers = true;
                }
                else
                {
                    ShowOffers = false;
                }

                HomePageCertification.Clear();
                foreach (var item in items.HomepageCertification)
                {
                    HomePageCertification.Add(item);
                }
                // Each certification adds 125 to the height, so 3 give 375. With none, the height
                // keeps its last value.
                if (items.HomepageCertification.Any())
                {
                    StackCertificationHeight = items.HomepageCertification.Count * 125;
                }

                // The threshold text is the value, a space and the LE label from strings.get. When
                // the feature is off, BeenAchievedAmount is not cleared and keeps any earlier
                // text.
                if (items.FreeShippingOverXEnabled)
                {
                    BeenAchievedAmount = (items.FreeShippingOverXValue) + " " + strings.get("LE");
                }

                // Manufacturers are fetched separately after all other sections are filled. If
                // this request throws, the brand section keeps its previous items and flag.
                var Manufacturer = await WebApiServices.ManufacturerAll();
                HomeManufacturerItems.Clear();
                foreach (var item in Manufacturer)
                {
                    HomeManufacturerItems.Add(item);
                }

                if (Manufacturer.Any())
                {
                    ShowHomePageBrand = true;
                }
                else
                {
                    ShowHomePageBrand = false;
                }

                // Deep-link handling: when IniProperties records the fixed host and a last path
                // segment, that segment is tried first as a product name and then as a category
                // name.
                if (IniProperties.Host == "store.example" && IniProperties.LastPathSegment != null)
                {
                    var model = new ProductDetailsMobileModel();
                    model = await WebApiServices.GetProductByName(IniProperties.LastPathSegment);
                    // A product match navigates and returns before ExecuteOrderTotals, and finally
                    // still clears IsBusy.
                    if (model.Id > 0)
                    {
                        await Shell.Current.GoToAsync($"{nameof(ProductDetailsPage)}?{nameof(ProductDetailsViewModel.productId)}={Convert.ToInt32(model.Id)}");
                        return;
                    }
                    else
                    {

                        // Only the first category returned for the name is used. No match leaves
                        // the user on the home page.
                        var CategoryMobileModel = (await WebApiServices.getCategoriesByName(IniProperties.LastPathSegment)).FirstOrDefault();
                        if (CategoryMobileModel != null)
                        {
                            if (CategoryMobileModel.ParentCategoryId == 0)
                            {
                                await Shell.Current.GoToAsync($"{nameof(CategoriesPage)}?{nameof(CategoriesViewModel.selectCategoryId)}={Convert.ToInt32(CategoryMobileModel.Id)}");
                            }
                            else
                            {
                                await Shell.Current.GoToAsync($"{nameof(CategoriesPage)}?{nameof(CategoriesViewModel.selectCategoryId)}={CategoryMobileModel.Id}&{nameof(CategoriesViewModel.parentCategoryId)}={CategoryMobileModel.ParentCategoryId}");
                            }
                        }
                    }
                }
                // IsBusy is cleared here and again in finally, so it is false whether the method
                // ends normally, returns early or throws.
                IsBusy = false;
                ExecuteOrderTotals();

            }
            catch (Exception ex)
            {
                // The exception is stored in a local and then discarded, so no message reaches the
                // user.
                var inner = ex.InnerException;
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Fills only the slider and flash-sale sections, from a separate request. Unlike the full
        /// loader, flash-sale items are added as they arrive without conversion to
        /// CategoryMobileAppModel. EndFlashDeal is computed once in days, hours and minutes with no
        /// timer, so it does not count down.
        /// </summary>
        public async Task GetTopDataHomePageNew()
        {
            IsBusy = true;
            try
            {
                var items = await WebApiServices.GetTopDataHomePageNew();

                HomeSliderItems.Clear();
                foreach (var item in items.Sliders)
                {
                    HomeSliderItems.Add(item);
                }

                HomePageFlashSale.Clear();
                foreach (var item in items.ProductsFlashSale)
                {
                    item.ParentCategoryId = WebApiServices.LanguageId == 1 ? 280 : 290;
                    HomePageFlashSale.Add(item);
                }

                if (items.ProductsFlashSale.Any())
                {
                    ShowProductsFlashSale = true;
                    if (items.EndFlashSale.HasValue)
                    {
                        var currentTime = DateTime.Now;
                        try
                        {
                            var futureTime = items.EndFlashSale.Value.DateTime;
                            // For example, 2 h 30 min left gives 02 hr : 30 min. From one day
                            // upward, the text starts with the day count, as in 01 day : 04 hr :
                            // 10 min.
                            var span = futureTime.Subtract(currentTime);
                            var day = span.ToString("dd");
                            var hour = span.ToString("hh");
                            var minutes = span.ToString("mm");
                            if (span.Days >= 1)
                            {
                                EndFlashDeal = day + " " + strings.get("day") + " : " + hour + " " + strings.get("hr") + " : " + minutes + " " + strings.get("min");
                            }
                            else
                            {
                                EndFlashDeal = hour + " " + strings.get("hr") + " : " + minutes + " " + strings.get("min");
                            }
                        }
                        catch (System.Exception ex)
                        {
                            ShowProductsFlashSaleLabel = false;
                        }
                    }
                }
                else
                {
                    ShowProductsFlashSale = false;
                }

                IsBusy = false;
                ExecuteOrderTotals();

            }
            catch (Exception ex)
            {
                // Returning from catch still runs finally, which clears IsBusy.
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Fills the top-products and home-page-products sections from their own request. It
        /// applies the same ParentCategoryId overwrite as the full loader but no conversion or
        /// price trimming, and it catches errors the same way as the top loader.
        /// </summary>
        public async Task GetButtomDataHomePageNew()
        {
            IsBusy = true;
            try
            {
                var items = await WebApiServices.GetButtomDataHomePageNew();

                HomePageTopProduct.Clear();
                foreach (var item in items.TopProducts)
                {
                    item.ParentCategoryId = WebApiServices.LanguageId == 1 ? 280 : 290;
                    HomePageTopProduct.Add(item);
                }
                if (items.TopProducts.Any())
                {
                    ShowTopProducts = true;
                }
                else
                {
                    ShowTopProducts = false;
                }

                HomePageProduct.Clear();
                foreach (var item in items.HomepageProducts)
                {
                    item.ParentCategoryId = WebApiServices.LanguageId == 1 ? 280 : 290;
                    HomePageProduct.Add(item);
                }
                if (items.HomepageProducts.Any())
                {
                    ShowHomePageProduct = true;
                }
                else
                {
                    ShowHomePageProduct = false;
                }

                IsBusy = false;
                ExecuteOrderTotals();

            }
            catch (Exception ex)
            {
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Fills categories, offers and certifications from the footer request. Categories here are
        /// laid out two per row rather than three, with their own height constants and margins.
        /// </summary>
        public async Task GetButtomDataHomePageFooter()
        {
            IsBusy = true;
            try
            {
                var items = await WebApiServices.GetButtomDataHomePageFooter();

                HomePageCategories.Clear();
                foreach (var item in items.HomepageCategories)
                {
                    HomePageCategories.Add(item);
                }

                if (items.HomepageCategories.Any())
                {
                    // Row count for a two-column grid, rounded up. For example, 7 categories give
                    // 3 plus 1 = 4 rows, so the non-iOS height is 4 * 180 + 90 = 810 with margin
                    // -30, and the iOS height is 4 * 190 + 230 = 990 with margin -170.
                    var HeightCat = items.HomepageCategories.Count / 2;
                    if (items.HomepageCategories.Count % 2 != 0)
                    {
                        HeightCat += 1;
                    }

                    if (Device.RuntimePlatform != "iOS")
                    {
                        StackCategoryHeight = HeightCat * 180 + 90;
                        StackCategoryMargin = new Thickness(0, 0, 0, -30);
                    }
                    else { StackCategoryHeight = HeightCat * 190 + 230; StackCategoryMargin = new Thickness(0, 0, 0, -170); }
                }

                HomePageOffers.Clear();
                foreach (var item in items.HomepageDiscounts)
                {
                    HomePageOffers.Add(item);
                }
                if (items.HomepageDiscounts.Any())
                {
                    ShowOffers = true;
                }
                else
                {
                    ShowOffers = false;
                }

                HomePageCertification.Clear();
                foreach (var item in items.HomepageCertification)
                {
                    HomePageCertification.Add(item);
                }
                if (items.HomepageCertification.Any())
                {
                    StackCertificationHeight = items.HomepageCertification.Count * 125;
                }
                IsBusy = false;
                ExecuteOrderTotals();

            }
            catch (Exception ex)
            {
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Formats the date part of DateConv in the Hijri or Gregorian calendar of a culture.
        /// Calendar is matched case-sensitively, and any other value returns an empty string. A
        /// null DateLangCulture throws at ToLower.
        /// </summary>
        public string ConvertDateCalendar(DateTime DateConv, string Calendar, string DateLangCulture)
        {
            // Lower-casing only matters for the en- prefix test below, since CultureInfo accepts
            // culture names in any case.
            DateLangCulture = DateLangCulture.ToLower();

            // English cultures do not list HijriCalendar among their optional calendars, and
            // assigning it to them would throw, so an en- culture is swapped for ar-sa. Another
            // culture that lacks the chosen calendar still throws at the assignment below.
            if (Calendar == "Hijri" && DateLangCulture.StartsWith("en-"))
                DateLangCulture = "ar-sa";

            // With useUserOverride set to false, the device's own regional settings are ignored,
            // so the output depends only on the culture name.
            DateTimeFormatInfo dateTimeFormatInfo = new CultureInfo(DateLangCulture, false).DateTimeFormat;
            switch (Calendar)
            {
                case "Hijri":
                    dateTimeFormatInfo.Calendar = new HijriCalendar();
                    break;
                case "Gregorian":
                    dateTimeFormatInfo.Calendar = new GregorianCalendar();
                    break;
                default:
                    return "";
            }

            // DateConv.Date drops the time of day, so the time portion of the f pattern always
            // shows midnight.
            dateTimeFormatInfo.ShortDatePattern = "dd/MM/yyyy";
            return DateConv.Date.ToString("f", dateTimeFormatInfo);
        }

        /// <summary>
        /// Refreshes the cart icon, total and strip visibility from getOrderTotals on a pool
        /// thread. Callers do not wait for it, so several calls made close together can finish in
        /// any order.
        /// </summary>
        public void ExecuteOrderTotals()
        {
            Task.Run(() =>
            {
                // getOrderTotals is called synchronously here. If it throws, the exception stays
                // inside the unobserved task and nothing below changes.
                var CountOrderTotals = WebApiServices.getOrderTotals();

                // The icon depends on the item count: 0 gives cartDark.svg, 1 to 9 give cart
                // followed by the count (for example, 4 gives cart4.svg), and 10 or more give
                // cart9plus.svg. A negative count matches no branch and keeps the previous icon.
                if (CountOrderTotals.CartItemCount == 0)
                {
                    IniProperties.cartIconSource = "cartDark.svg";
                }
                else if (CountOrderTotals.CartItemCount >= 1 && CountOrderTotals.CartItemCount <= 9)
                {
                    IniProperties.cartIconSource = "cart" + CountOrderTotals.CartItemCount + ".svg";
                }
                else if (CountOrderTotals.CartItemCount > 9)
                {
                    IniProperties.cartIconSource = "cart9plus.svg";
                }

                // OrderTotal is preferred. When it is null or empty, the SubTotal text is shown
                // instead, even if that is empty too.
                if (!string.IsNullOrEmpty(CountOrderTotals.OrderTotal))
                {
                    CartTotal = CountOrderTotals.OrderTotal;
                }
                else
                {
                    CartTotal = CountOrderTotals.SubTotal;
                }
                // The cart strip shows only when at least one item is in the cart, matching the
                // non-dark icons above.
                if (CountOrderTotals.CartItemCount > 0)
                {
                    showCart = true;
                }
                else
                {
                    showCart = false;
                }
                // This assignment comes last so the footer image reads the icon name chosen above.
                // It is posted to the main thread.
                var cartIcon = IniProperties.cartIconSource;
                Device.BeginInvokeOnMainThread(() =>
                {
                    Footer.cartImg.Source = cartIcon;
                });
            });
        }
    }
}
