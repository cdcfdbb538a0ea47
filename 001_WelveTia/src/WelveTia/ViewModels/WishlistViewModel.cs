/*
 * Backs a wishlist screen and also loads the customer's wallet and reward points.
 * LoadWishListModel clears WishListItems, fetches the wishlist, removes "LE" from each item's
 * UnitPrice and Discount text and adds the items. Delete removes one entry on a worker thread,
 * then reloads the list on the UI thread. AddToCart posts one item to the shopping cart and, on
 * success, updates the matching entry in CategoriesPage.viewModel.ProductsList. IsBusy is shared:
 * Delete and the wallet and reward loads are skipped while it is set, while LoadWishListModel sets
 * and clears it without checking.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Linq;
using System.Collections.Generic;
using Xamarin.Forms;

using Albelio.Web.Models.Catalog;

using Albelio.Web.Models.ShoppingCart;

using WelveTia.Models;
using WelveTia.Helper;
using Grand.Plugin.Misc.Mobile.Models;
using Albelio.Core.Domain.Catalog;
using WelveTia.Views;
using Albelio.Web.Models.Order;
using Albelio.Core.Domain.Orders;

namespace WelveTia.ViewModels
{
    public class WishlistViewModel : BaseViewModel
    {
        #region [ Definitions ]
        public ObservableCollection<WishlistItemModel> _WishListItems;
        CustomerWalletModel _WalletModel;
        CustomerRewardPointsModel _RewardModel;
        /// <summary>
        /// Bound list height, set once from IniProperties.screenHeigth in the constructor.
        /// </summary>
        public int _CollectionProductsHeight;
        #endregion

        #region [ Constructor ]
        public WishlistViewModel()
        {
            CollectionProductsHeight = IniProperties.screenHeigth;

            WishListItems = new ObservableCollection<WishlistItemModel>();
            WishListItems.Clear();

            LoadWishListModelCommand = new Command(async () => await LoadWishListModel());

            // The bound command parameter is the wishlist item to act on.
            AddToCartCommand = new Command<WishlistItemModel>(AddToCart);

            DeleteCommand = new Command<WishlistItemModel>(Delete);

            LoadWalletList = new Command(() => LoadWalletListModel());
            LoadRewardList = new Command(() => LoadRewardListModel());
        }
        #endregion

        #region [ Commands ]
        public Command LoadWishListModelCommand { get; set; }

        public Command<WishlistItemModel> DeleteCommand { get; set; }
        public Command<WishlistItemModel> AddToCartCommand { get; set; }

        public Command LoadWalletList { get; }
        public Command LoadRewardList { get; }
        #endregion

        #region [ Properties ]
        public ObservableCollection<WishlistItemModel> WishListItems
        {
            get => _WishListItems;
            set => SetProperty(ref _WishListItems, value);
        }

        public CustomerWalletModel WalletModel
        {
            get => _WalletModel;
            set => SetProperty(ref _WalletModel, value);
        }
        public CustomerRewardPointsModel RewardModel
        {
            get => _RewardModel;
            set => SetProperty(ref _RewardModel, value);
        }
        public int CollectionProductsHeight { get => _CollectionProductsHeight; set => SetProperty(ref _CollectionProductsHeight, value); }
        #endregion

        #region [ Methods ]
        /// <summary>
        /// Opens the loading dialog and starts the work with Task.Run without awaiting it, so the
        /// method returns at once. addToCart returns -1 in Item2 on failure, with comma-separated
        /// errors in Item1; on success Item1 holds the new cart item id.
        /// </summary>
        private async void AddToCart(WishlistItemModel item)
        {
            Acr.UserDialogs.UserDialogs.Instance.ShowLoading();
            Task.Run(() =>
            {
                try
                {
                    string quantity = item.Quantity.ToString();
                    // Only the product id is set, with an empty gift card and no attribute values.
                    ProductDetailsMobileModel productDetailsMobileModel = new ProductDetailsMobileModel() { Id = Convert.ToInt32(item.ProductId), GiftCard = new GiftCardModel() };
                    List<Tuple<List<Tuple<View, string>>, AttributeControlType, string>> ValueProducts = new List<Tuple<List<Tuple<View, string>>, AttributeControlType, string>>();
                    Tuple<string, int> retProduct = WebApiServices.addToCart((int)ShoppingCartType.ShoppingCart, productDetailsMobileModel, quantity, ValueProducts, "", "", "", "", "");
                    if (retProduct.Item2 == -1)
                    {
                        // Commas become line breaks: "a,b" is shown as "a\nb".
                        Toast.ShowError(strings.get("") + ":\n" + retProduct.Item1.Replace(",", "\n"));
                    }
                    else
                    {
                        if (CategoriesPage.viewModel != null && CategoriesPage.viewModel.ProductsList != null)
                        {
                            // Looks up the category entry whose Id equals this wishlist item's Id
                            // as text.
                            CategoryMobileAppModel categoryMobileAppModel = CategoriesPage.viewModel.ProductsList.Where(g => g.Id == item.Id.ToString()).FirstOrDefault();
                            if (categoryMobileAppModel != null)
                            {
                                // Switches that entry from the add-to-cart button to quantity
                                // controls; a non-numeric Item1 makes Convert.ToInt32 throw, and
                                // the catch only hides the dialog.
                                categoryMobileAppModel.QuantityCart = Convert.ToInt32(quantity); ;
                                categoryMobileAppModel.CartItemId = Convert.ToInt32(retProduct.Item1);
                                categoryMobileAppModel.Show_AddToCart = false;
                                categoryMobileAppModel.ShowQuantity = true;
                            }
                        }
                        // The success toast is posted to the UI thread because this code runs on a
                        // worker thread.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            Toast.ShowInfo(item.ProductName + " " + strings.get("producthasbeenaddedtocart"));

                        });
                    }

                    Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                }
                catch (Exception)
                {
                    Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                }
            });
        }
        /// <summary>
        /// Clears the list before fetching, so a failed fetch leaves it empty; unlike the other
        /// loaders it does not check IsBusy first.
        /// </summary>
        async Task LoadWishListModel()
        {

            IsBusy = true;
            try
            {
                this.WishListItems.Clear();
                WishlistModel categoryModel = await WebApiServices.getWishlistItemsAsync();

                foreach (var item in categoryModel.Items)
                {
                    if (!string.IsNullOrEmpty(item.UnitPrice))
                    {
                        // Only the text "LE" is removed: "120.00 LE" becomes "120.00 " with its
                        // space kept.
                        item.UnitPrice = item.UnitPrice.Replace("LE", "");
                    }
                    if (!string.IsNullOrEmpty(item.Discount))
                    {
                        item.Discount = item.Discount.Replace("LE", "");
                    }
                    this.WishListItems.Add(item);
                }
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                IsBusy = false;
            }

        }
        /// <summary>
        /// Skips the call while IsBusy is set; the server delete runs on a worker thread and is not
        /// awaited.
        /// </summary>
        async void Delete(WishlistItemModel item)
        {
            if (IsBusy)
                return;
            IsBusy = true;
            Task.Run(() =>
            {
                try
                {
                    WebApiServices.deleteItemFromShoppingCart(item.Id.ToString());
                    // IsBusy is cleared on success and on failure.
                    IsBusy = false;
                    // The reload is not awaited and runs on the UI thread.
                    Device.BeginInvokeOnMainThread(async () => await LoadWishListModel());
                }
                catch (Exception)
                {
                    // A failed delete does not reload, so the list stays as it was.
                    IsBusy = false;
                }


            });
        }
        /// <summary>
        /// Fetches the wallet on a thread-pool thread and assigns WalletModel there; a failure
        /// keeps the previous value.
        /// </summary>
        void LoadWalletListModel()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            Task.Run(async () =>
            {
                try
                {
                    WalletModel = await WebApiServices.getWallet();


                }
                catch (Exception)
                {
                    return;
                }
                finally
                {
                    IsBusy = false;
                }
            });
        }
        /// <summary>
        /// Same pattern as LoadWalletListModel, filling RewardModel from getRewardPoints.
        /// </summary>
        void LoadRewardListModel()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            Task.Run(async () =>
            {
                try
                {
                    RewardModel = await WebApiServices.getRewardPoints();
                }
                catch (Exception)
                {
                    return;
                }
                finally
                {
                    IsBusy = false;
                }
            });
        }


        #endregion
    }
}
