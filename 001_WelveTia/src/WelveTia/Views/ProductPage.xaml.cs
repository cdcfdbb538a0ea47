/*
 * Product listing page for a Xamarin.Forms Shell app. It loads items through a static
 * ProductViewModel, navigates to product details, search or a categories popup, and toggles
 * wishlist and cart entries through WebApiServices. The page's own IsBusy flag keeps a navigation
 * handler from running twice while it is still in progress. The wishlist and cart handlers instead
 * set viewModel.IsBusy and do their blocking web calls inside Task.Run, sending every UI change
 * back through Device.BeginInvokeOnMainThread. After a successful change, these handlers report it
 * through the OnDoingAddToCart or OnDoingAddToWish callbacks.
 */
using FFImageLoading.Forms;
using Grand.Plugin.Misc.Mobile.Models;
using Albelio.Core.Domain.Catalog;
using Albelio.Core.Domain.Orders;
using Albelio.Web.Models.Catalog;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using WelveTia.Helper;
using WelveTia.ViewModels;
using WelveTia.Views.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using System.Linq;
using Acr.UserDialogs;

namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductPage : ContentPage
    {
        CategoryMobileModel product;
        public ProductPage()
        {
            InitializeComponent();
            // viewModel is static, so each new ProductPage replaces the instance that every other
            // use of ProductPage.viewModel reads.
            BindingContext = viewModel = new ProductViewModel();
            stkFooter.Children.Add(new Footer("Home", this));
        }

        protected override void OnAppearing()
        {
            // Items load only while the list is empty, so returning to the page keeps the list it
            // already has instead of fetching it again.
            if (viewModel.ProductItems.Count == 0)
            {
                viewModel.LoadItemsCommand.Execute(null);
            }

            base.OnAppearing();
        }

        /// <summary>
        /// The busy guard drops taps that arrive while a navigation is still pending; any
        /// exception, such as a non-numeric id, is swallowed and the flag is cleared in finally.
        /// </summary>
        private async void ItemSelect(object sender, EventArgs e)
        {
            if (IsBusy == false)
            {
                IsBusy = true;
                try
                {
                    Grid grid = (Grid)sender;
                    // Depends on the XAML item template placing the Label holding the product id
                    // as the grid's first child.
                    Label productId = (Label)grid.Children.ElementAt(0);

                    // For a label text of "42" this navigates to the route
                    // "ProductDetailsPage?productId=42".
                    await Shell.Current.GoToAsync($"{nameof(ProductDetailsPage)}?{nameof(ProductDetailsPage.productId)}={System.Convert.ToInt32(productId.Text)}");
                }
                catch (Exception ex)
                {
                }
                finally
                {
                    IsBusy = false;
                }
            }
        }

        /// <summary>
        /// Uses the same busy guard as ItemSelect, so only one search navigation can run at a time.
        /// </summary>
        private async void ToolbarItem_Search(object sender, EventArgs e)
        {
            if (IsBusy == false)
            {
                IsBusy = true;
                try
                {
                    await Shell.Current.GoToAsync(nameof(SearchProductPage));
                }
                catch (Exception ex)
                {
                }
                finally
                {
                    IsBusy = false;
                }
            }
        }
        /// <summary>
        /// Callback signature that receives a content name and its id as strings, plus a string
        /// callback.
        /// </summary>
        public delegate void DoSomeDelegateAddToCart(string content, string contentId, Action<string> callback);
       
        public delegate void DoSomeDelegateOnDoingAddToWish(string content, string contentId, Action<string> callback);
        /// <summary>
        /// Toggles the wishlist state of one product, or sends a user who is not logged in to
        /// LoginPage. The icon's file name stands for the current state: "wishlist.png" means add
        /// and "wishlistClose.png" means remove.
        /// </summary>
        private async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            if (WebApiServices.loggedIn == false)
            {
                await Shell.Current.GoToAsync(nameof(LoginPage));
            }
            else
            {
                CachedImage addToWishlistIcon = (CachedImage)sender;

                // The icon's ClassId carries the product id as a string.
                string idHoleder = addToWishlistIcon.ClassId;
                string iconFile = (addToWishlistIcon.Source as FileImageSource)?.File;


                viewModel.IsBusy = true;

                // Blocking calls such as .Result run here, off the UI thread. The success and
                // failure branches clear IsBusy themselves. The OnlyOnFaulted continuation clears
                // it only when an exception escapes the task.
                Task.Run(() =>
                {
                    // The product is fetched before the branch is chosen; only the remove path
                    // reads it, for WishListId.
                    ProductDetailsMobileModel Product = WebApiServices.getProductById(idHoleder).Result;

                    if (iconFile == "wishlist.png") 
                    {
                        // The icon is swapped before the request is sent and swapped back if the
                        // request fails.
                        Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlistClose.png");


                        // Adds a quantity of "1" with no attribute selections and empty string
                        // arguments.
                        var res = WebApiServices.addToCart((int)ShoppingCartType.Wishlist, new ProductDetailsMobileModel { Id = int.Parse(idHoleder), GiftCard = new GiftCardModel { IsGiftCard = false } }, 
                            "1", new List<Tuple<List<Tuple<Xamarin.Forms.View, string>>, AttributeControlType, string>>(), "", "", "", "", "");

                        // An Item2 of -1 is treated as a failed add. The icon is reverted and
                        // ProductAttributesPopupPage opens for the Wishlist cart type.
                        if (res.Item2 == -1)
                        {
                            Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlist.png");


                            // The request starts on the background thread, and its result is
                            // awaited on the main thread before the popup is pushed.
                            Task<ProductDetailsMobileModel> ProductDetailsModel = WebApiServices.getProductById(idHoleder);

                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                var data = await ProductDetailsModel;
                                await Shell.Current.Navigation.PushPopupAsync(new ProductAttributesPopupPage((int)ShoppingCartType.Wishlist, data), true); });
                        }
                        else
                        {
                            // The reported name and id come from the static
                            // viewModel1.ProductDetailsModel, not from the product that was just
                            // added.
                            OnDoingAddToWish?.Invoke(viewModel1.ProductDetailsModel.Name, viewModel1.ProductDetailsModel.Id.ToString(), (args1) =>
                            {
                            });
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                              
                                    Toast.ShowInfo(strings.get("producthasbeenaddedtowishlist"));
                                
                            });
                        }

                        viewModel.IsBusy = false;
                    }
                    else if (iconFile == "wishlistClose.png")
                    {
                        Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlist.png");

                        // Removal goes by the product's WishListId. Any non-empty reply string
                        // counts as a failure and restores the filled icon.
                        string res = WebApiServices.deleteItemFromShoppingCart(Product.WishListId.ToString());

                        bool r = true;

                        if (String.IsNullOrEmpty(res) == false)
                            r = false;

                        if (r == false)
                        {
                            Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlistClose.png");
                        }
                        else
                        {
                            OnDoingAddToWish?.Invoke(viewModel1.ProductDetailsModel.Name, viewModel1.ProductDetailsModel.Id.ToString(), (args1) =>
                            {
                            });
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                
                                    Toast.ShowInfo(strings.get("productremovefromwishlist"));
                                
                            });
                        }

                        viewModel.IsBusy = false;
                    }
                }).ContinueWith(t => viewModel.IsBusy = false, TaskContinuationOptions.OnlyOnFaulted);
            }
        }

        /// <summary>
        /// Adds one unit of the tapped product to the shopping cart. The StackLayout's ClassId
        /// carries the product id.
        /// </summary>
        private void TapGestureRecognizer_Tapped_1(object sender, EventArgs e)
        {
            StackLayout stk = (StackLayout)sender;

            string idHoleder = stk.ClassId;

            string Unit = "1";


            viewModel.IsBusy = true;

            Task.Run(() =>
            {
                ProductDetailsMobileModel Product = WebApiServices.getProductById(idHoleder).Result;

                try
                {
                     ProductDetailsMobileModel pp = new ProductDetailsMobileModel();
                    // The cart request is built from the fetched product's Id, with an empty
                    // GiftCardModel and no attributes.
                    pp.Id = Convert.ToInt32(Product.Id);
                    pp.GiftCard =new GiftCardModel();
                    var res = WebApiServices.addToCart((int)ShoppingCartType.ShoppingCart, pp, Unit, new List<Tuple<List<Tuple<Xamarin.Forms.View, string>>, AttributeControlType, string>>(), "", "", "","","");

                    // On -1, Item1 holds comma-separated messages shown one per line. For example,
                    // "Qty,Stock" is displayed as "Qty\nStock".
                    if (res.Item2 == -1)
                    {
                        Device.BeginInvokeOnMainThread(async () => await Shell.Current.DisplayAlert("", strings.get("pleasecorrectfollowingmistakes") + ":\n"+ res.Item1.Replace(',', '\n'), "", strings.get("ok")));
                    }
                    else
                    {
                        // On success, listeners receive the product's name and id, and a toast
                        // confirms the add.
                        OnDoingAddToCart?.Invoke(Product.Name, Product.Id.ToString(), (args1) =>
                        {
                        });
                      
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                           
                                Toast.ShowInfo(Product.Name + " " + strings.get("producthasbeenaddedtocart"));
                            
                        });

                    }
                    // On an exception this line is skipped; the catch below clears
                    // viewModel.IsBusy and hides the loading dialog.
                    viewModel.IsBusy = false;

                }
                catch (Exception ex)
                {
                    // Hides any loading dialog, clears the busy flag and shows the exception
                    // message as an error toast on the main thread.
                    UserDialogs.Instance.HideLoading();
                    viewModel.IsBusy = false;
                    Device.BeginInvokeOnMainThread(() => Toast.ShowError(ex.Message));
                }

            });
        }
        public delegate void DoSomeDelegateViewProduct(string content, string contentId, Action<string> callback);

        /// <summary>
        /// Shared by all page instances and set in the constructor. The handlers above read it from
        /// background threads.
        /// </summary>
        public static ProductViewModel viewModel;

        /// <summary>
        /// Its ProductDetailsModel supplies the name and id passed to OnDoingAddToWish.
        /// </summary>
        public static ProductDetailsViewModel viewModel1;

        /// <summary>
        /// All three callback fields use the DoSomeDelegateViewProduct signature, and each is
        /// invoked with ?. so an unset field is skipped.
        /// </summary>
        public DoSomeDelegateViewProduct OnDoingViewProduct;
        public DoSomeDelegateViewProduct OnDoingAddToCart;

        public DoSomeDelegateViewProduct OnDoingAddToWish;

        /// <summary>
        /// Opens CategoriesPopUp without animation, under the same busy guard as the navigation
        /// handlers.
        /// </summary>
        private async void TapGestureRecognizer_Tapped_4(object sender, EventArgs e)
        {
            if (IsBusy == false)
            {
                IsBusy = true;
                try
                {
                    await Shell.Current.Navigation.PushPopupAsync(new CategoriesPopUp(), false);
                }
                catch (Exception ex)
                {
                }
                finally
                {
                    IsBusy = false;
                }
            }
        }

    }
}
