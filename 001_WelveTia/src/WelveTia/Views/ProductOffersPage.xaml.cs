/*
 * A Xamarin.Forms Shell page that lists offer products through a shared ProductViewModel and lets
 * the user open, wishlist or buy them. The offers load the first time the page appears with an
 * empty list. Tapping a product grid opens its details page, and the search toolbar item opens the
 * search page. The wishlist and cart taps read the product id from the sender's ClassId and call
 * WebApiServices on a background task. While that runs they set viewModel.IsBusy, and they send
 * icon, toast and navigation changes back through Device.BeginInvokeOnMainThread. When a call
 * succeeds they raise the optional OnDoingAddToWish or OnDoingAddToCart callback with the product
 * name and id.
 */
using Acr.UserDialogs;
using FFImageLoading.Forms;
using Grand.Plugin.Misc.Mobile.Models;
using Albelio.Core.Domain.Catalog;
using Albelio.Core.Domain.Orders;
using Albelio.Web.Models.Catalog;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using WelveTia.Helper;
using WelveTia.Models;
using WelveTia.Services;
using WelveTia.ViewModels;
using WelveTia.Views.Controls;

namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductOffersPage : ContentPage
    {
        /// <summary>
        /// Static, so each new page replaces it, and the handlers of every instance then use the
        /// most recently created view model.
        /// </summary>
        public static ProductViewModel viewModel;
        /// <summary>
        /// All three hooks share one signature (name, id, callback). Subscribers receive an empty
        /// callback from the handlers below.
        /// </summary>
        public ProductOffersPage.DoSomeDelegateViewProduct OnDoingViewProduct;
        public ProductOffersPage.DoSomeDelegateViewProduct OnDoingAddToCart;
        public ProductOffersPage.DoSomeDelegateViewProduct OnDoingAddToWish;
        public ProductOffersPage()
        {
            InitializeComponent();
            BindingContext = viewModel = new ProductViewModel();
            stkFooter.Children.Add(new Footer("Home", this));
        }
        protected override void OnAppearing()
        {
            // Loading only when the list is empty keeps a return visit from fetching the offers
            // again. With five items already loaded, nothing is reloaded.
            if (viewModel.ProductItems.Count == 0)
            {
                viewModel.LoadItemsOffersCommand.Execute(null);
            }
            base.OnAppearing();
        }
        private async void ItemSelect(object sender, EventArgs e)
        {
            // The sender must be a Grid whose first child is a Label holding a numeric id.
            // Otherwise the cast or Convert.ToInt32 throws inside this async void handler.
            var current_grid = (Grid)sender;
            var id = (Label)current_grid.Children.ElementAt(0);
            // For a label reading "42", this navigates to "ProductDetailsPage?productId=42".
            await Shell.Current.GoToAsync($"{nameof(ProductDetailsPage)}?{nameof(ProductDetailsPage.productId)}={Convert.ToInt32(id.Text)}");
        }
        private async void ToolbarItem_Search(object sender, EventArgs e)
        {
            await Shell.Current.GoToAsync($"SearchProductPage");
        }

        private async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // A guest is only sent to the login page, and no wishlist call is made.
            if (!WebApiServices.loggedIn)
            {
                await Shell.Current.GoToAsync($"LoginPage");
            }
            else
            {
                var addToWishlistIcon = ((FFImageLoading.Forms.CachedImage)sender);
                // ClassId carries the product id as a string. It is passed to the API as is, and
                // int.Parse is applied to it when adding.
                var idHoleder = addToWishlistIcon.ClassId;
                viewModel.IsBusy = true;
                // The source is captured on the UI thread before Task.Run, so the background work
                // branches on the icon state as it was at the tap.
                var iconSource = addToWishlistIcon.Source;
                var wishlistTask = Task.Run(() =>
                {
                    var ProductDetailsModel = WebApiServices.getProductById(idHoleder).Result;
                    // The icon file name serves as the wishlist state. "wishlist.png" means the
                    // product is not yet listed and should be added, while "wishlistClose.png"
                    // means it should be removed.
                    if (((FileImageSource)iconSource).File == @"wishlist.png")
                    {
                        // The icon flips before the server call, and the -1 branch below flips it
                        // back.
                        Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlistClose.png");
                        var status = WebApiServices.addToCart((int)Albelio.Core.Domain.Orders.ShoppingCartType.Wishlist, new Grand.Plugin.Misc.Mobile.Models.ProductDetailsMobileModel
                        {
                            Id = int.Parse(idHoleder),
                            GiftCard = new GiftCardModel { IsGiftCard = false },
                        }, "1", new System.Collections.Generic.List<Tuple<System.Collections.Generic.List<Tuple<View, string>>, AttributeControlType, string>>(), "", "", "", "", "");
                        // An Item2 of -1 means the add did not go through. The icon is restored,
                        // and a ProductAttributesPopupPage opens for the wishlist with freshly
                        // fetched product details.
                        if (status.Item2 == -1)
                        {
                            Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlist.png");
                            // The fetch starts on the background thread, and its task is awaited
                            // inside the main-thread callback.
                            var ProductDetailsModelAsync = WebApiServices.getProductById(idHoleder);
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                var newProductDetailsModel1 = await ProductDetailsModelAsync;
                                await Shell.Current.Navigation.PushPopupAsync(new ProductAttributesPopupPage((int)ShoppingCartType.Wishlist, newProductDetailsModel1));
                            });
                        }
                        else
                        {
                            OnDoingAddToWish?.Invoke(ProductDetailsModel.Name, ProductDetailsModel.Id.ToString(), (args1) =>
                            {
                            });
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                Toast.ShowInfo(strings.get("producthasbeenaddedtowishlist"));
                            });
                        }
                        viewModel.IsBusy = false;
                    }
                    else if (((FileImageSource)iconSource).File == @"wishlistClose.png")
                    {
                        Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlist.png");
                        // An empty or null return string counts as a successful delete. Any text
                        // counts as a failure and restores the filled icon.
                        var itemDeleted = WebApiServices.deleteItemFromShoppingCart(ProductDetailsModel.WishListId.ToString());
                        bool itemIsDeleted = true;
                        if (!string.IsNullOrEmpty(itemDeleted))
                            itemIsDeleted = false;

                        if (itemIsDeleted == false)
                        {
                            Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlistClose.png");
                        }
                        else
                        {
                            OnDoingAddToWish?.Invoke(ProductDetailsModel.Name, ProductDetailsModel.Id.ToString(), (args1) =>
                            {
                            });
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                Toast.ShowInfo(strings.get("productremovefromwishlist"));
                            });
                        }
                        viewModel.IsBusy = false;
                    }
                });
                try
                {
                    // Exceptions thrown by the task surface here and only clear IsBusy, so an icon
                    // flipped earlier keeps its new state.
                    await wishlistTask;
                }
                catch (Exception)
                {
                    viewModel.IsBusy = false;
                }
            }
        }

        /// <summary>
        /// The task is not awaited. Errors are handled only by the try/catch inside the task, which
        /// clears IsBusy.
        /// </summary>
        private void TapGestureRecognizer_Tapped_2(object sender, EventArgs e)
        {
            var addToCartImage = (Frame)sender;
            var idHoleder = addToCartImage.ClassId;
            viewModel.IsBusy = true;
            Task.Run(() =>
            {
                try
                {
                    // The product is fetched inside the try block, so a failure here is caught
                    // and IsBusy is cleared.
                    var Product = WebApiServices.getProductById(idHoleder).Result;
                    var quantity = "1";

                    // This adds one unit to the shopping cart with no attribute selections and
                    // empty strings for the remaining arguments.
                    var result = WebApiServices.addToCart((int)ShoppingCartType.ShoppingCart, new ProductDetailsMobileModel() { Id = Convert.ToInt32(Product.Id), GiftCard = new GiftCardModel() }, quantity, new System.Collections.Generic.List<Tuple<System.Collections.Generic.List<Tuple<View, string>>, AttributeControlType, string>>(), "", "", "", "", "");


                    if (result.Item2 == -1)
                    {
                        // Commas in Item1 become line breaks. For example, "Size is required,Color
                        // is required" shows as two lines under the localized heading.
                        Device.BeginInvokeOnMainThread(async () => await Shell.Current.DisplayAlert("", strings.get("pleasecorrectfollowingmistakes") + ":\n" + result.Item1.Replace(',', '\n'), "", strings.get("ok")));
                    }
                    else
                    {
                        OnDoingAddToCart?.Invoke(Product.Name, Product.Id.ToString(), (args1) =>
                        {
                        });
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            // The toast starts with the product name, followed by the localized
                            // added-to-cart text.
                            Toast.ShowInfo($"{Product.Name + " " + strings.get("producthasbeenaddedtocart")}");
                        });
                    }
                    viewModel.IsBusy = false;
                }
                catch (Exception)
                {
                    viewModel.IsBusy = false;
                }
            });
        }

        /// <summary>
        /// These delegate types declare the (name, id, callback) shape. Only
        /// DoSomeDelegateViewProduct is used by the page's fields.
        /// </summary>
        public delegate void DoSomeDelegateAddToCart(string content, string contentId, Action<string> callback);
        public delegate void DoSomeDelegateOnDoingAddToWish(string content, string contentId, Action<string> callback);
        public delegate void DoSomeDelegateViewProduct(string content, string contentId, Action<string> callback);
    }
}
