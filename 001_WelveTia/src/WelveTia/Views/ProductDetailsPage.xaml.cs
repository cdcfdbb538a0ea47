/*
 * Code-behind for a product details page in a Xamarin.Forms Shell app. The constructor creates a
 * ProductDetailsViewModel, makes it the binding context and stores it in the static viewModel
 * field, and stores the page itself in the static page field. Tap handlers send a user who is not
 * logged in to LoginPage; otherwise they call WebApiServices to add or remove wishlist items and
 * change cart quantities, or push cart, review and attribute popup pages. Most server calls run
 * inside Task.Run, with a loading dialog around them and UI changes posted back through
 * Device.BeginInvokeOnMainThread. After a quantity change the view model reloads the product
 * details and order totals.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Albelio.Core.Domain.Catalog;
using Albelio.Core.Domain.Orders;
using Albelio.Web.Models.ShoppingCart;
using Grand.Plugin.Misc.Mobile.Models;
using Rg.Plugins.Popup.Extensions;
using Shorthand.Geodesy;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.Helper;
using WelveTia.ViewModels;
using WelveTia.Views.Controls;
using FFImageLoading.Forms;
using System.Linq;
using Device = Xamarin.Forms.Device;
namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [QueryProperty(nameof(productId), nameof(productId))]
    public partial class ProductDetailsPage : ContentPage
    {
        /// <summary>
        /// Filled by Shell from the route's productId query parameter, which ItemSelect builds when
        /// it navigates to another product.
        /// </summary>
        public string productId { get; set; }


        ProductDetailsMobileModel product;
        /// <summary>
        /// Static, so other pages can reach the view model; each page sets it to its own when created and when shown.
        /// </summary>
        public static ProductDetailsViewModel viewModel;

        public DoSomeDelegateViewProduct OnDoingViewProduct;
        public DoSomeDelegateViewProduct OnDoingAddToCart;
        /// <summary>
        /// Set by the constructor, so it holds the most recently constructed instance of this page.
        /// </summary>
        public static ProductDetailsPage page;
        /// <summary>
        /// Invoked after a successful wishlist add with the model mapped through
        /// Mapper.MapToEventLoggClassDto and an empty callback.
        /// </summary>
        public DoSomeDelegateViewProduct OnDoingAddToWish;
        public ProductDetailsPage()
        {
            InitializeComponent();
            // The same instance goes into BindingContext and the static field, so code reading
            // ProductDetailsPage.viewModel sees what this page binds to.
            BindingContext = viewModel = new ProductDetailsViewModel();
            // The footer gets "Home" and a reference to this page.
            stkFooter.Children.Add(new Footer("Home",this));
            page = this;
            
        }

        protected override void OnAppearing()
        {
            // A page constructed later overwrites the static field, so returning to this page
            // points it back at this page's own view model.
            viewModel = (ProductDetailsViewModel)BindingContext;
           
        }
        private async void OpenCartPage_Tapped(object sender, EventArgs e)
        {
            if (!WebApiServices.loggedIn)
            {
                await Shell.Current.GoToAsync(nameof(LoginPage));
            }
            else
            {
                // The cart page receives this page's view model.
                await Shell.Current.Navigation.PushAsync(new CartPage(viewModel));

            }
        }
        private async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            if (!WebApiServices.loggedIn)
            {
                await Shell.Current.GoToAsync(nameof(LoginPage));
            }
            else
            {
                // The wishlist state is read from the icon's file name: "wishlist.png" means not
                // in the wishlist and "wishlistClose.png" means in it.
                var addToWishlistIcon = (CachedImage)sender;
                // The id and the icon source are read on the UI thread before the background work
                // starts.
                string idHoleder = viewModel.productId;
                UserDialogs.Instance.ShowLoading(null);
                var iconSource = addToWishlistIcon.Source;
                // The task is not awaited, so the handler returns at once and the work below runs
                // off the UI thread.
                Task.Run(() =>
                {
                    if (((FileImageSource)iconSource).File == "wishlist.png")
                    {
                        // The icon is switched before the server call and switched back if the
                        // call fails.
                        Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlistClose.png");
                        try
                        {
                        // A non-numeric id makes int.Parse throw, and the catch below restores the
                        // icon.
                        int margtchId = int.Parse(idHoleder);
                        // Adds with the wishlist cart type, quantity "1", no attribute controls
                        // and empty strings for the remaining text arguments.
                        Tuple<string, int> cart =
                            WebApiServices.addToCart((int)ShoppingCartType.Wishlist,
                                new ProductDetailsMobileModel
                                {
                                    Id = margtchId,
                                    GiftCard = new Albelio.Web.Models.Catalog.GiftCardModel
                                    {
                                        IsGiftCard = false,
                                    }
                                },
                                "1",
                                new List<Tuple<List<Tuple<View, string>>, AttributeControlType, string>>(),
                                "",
                                "",
                                "",
                                "",
                                "",
                                null,
                                null);
                        // When Item2 is -1, the icon is restored and ProductAttributesPopupPage
                        // opens for the wishlist type with the full product model.
                        if(cart.Item2 == -1)
                        {
                                Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlist.png");

                            Device.BeginInvokeOnMainThread(async () =>
                            {                                
                                await Shell.Current.Navigation.PushPopupAsync(
                                new ProductAttributesPopupPage((int)ShoppingCartType.Wishlist, viewModel.ProductDetailsModel), true);
                            });
                        }
                        else
                        {
                            OnDoingAddToWish?.Invoke(Mapper.MapToEventLoggClassDto(viewModel.ProductDetailsModel), (args1) =>
                            {
                                
                            });
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                Toast.ShowInfo($"{viewModel.ProductDetailsModel.Name} {strings.get("producthasbeenaddedtowishlist")}");
                            });
                        }                       
                        }
                        catch (Exception)
                        {
                            Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlist.png");
                        }
                        // This call sits after the try/catch, so the loading dialog closes on both
                        // the success and the exception path.
                        UserDialogs.Instance.HideLoading();
                    }
                    else if (((FileImageSource)iconSource).File == "wishlistClose.png")
                    {
                        Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlist.png");
                        // Removal uses the model's WishListId; any non-empty string returned
                        // counts as an error.
                        string result = WebApiServices.deleteItemFromShoppingCart(viewModel.ProductDetailsModel.WishListId.ToString());
                        bool res = true;
                        if (!string.IsNullOrEmpty(result))
                        {
                            res = false;
                        }

                        if (!res)
                        {
                            // On error the icon goes back to the in-wishlist state.
                            Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlistClose.png");
                        }
                        else
                        {
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                Toast.ShowInfo($"{viewModel.ProductDetailsModel.Name} {strings.get("productremovefromwishlist")}");
                            });
                        }
                        UserDialogs.Instance.HideLoading();
                    }
                    
                });

            }
        }
        private void AddToCart_Clicked(object sender, EventArgs e)
        {

            UserDialogs.Instance.ShowLoading(null);
            // DoAddToCart runs on a background thread, and the handler does not wait for it to
            // finish.
            Task.Run(async () =>
            {
               await DoAddToCart();
            });

        }

        private async void TapGestureRecognizer_Back_Tapped(object sender, EventArgs e)
        {
            if (CategoriesPage.viewModel != null)
            {
                // Order totals on the categories page are refreshed before leaving this page.
                CategoriesPage.viewModel.ExecuteOrderTotals();
            }
            if(Device.RuntimePlatform == "iOS")
            {
                // The last path segment is dropped; for example, "//Categories/ProductDetailsPage"
                // becomes "//Categories", and Shell navigates there.
                string currentState = Shell.Current.CurrentState.Location.OriginalString;
                var lastpart = currentState.LastIndexOf("/");
                currentState = currentState.Substring(0, lastpart);
                if (currentState != "//HomePage" && currentState != "///HomePage")
                {
                    await Shell.Current.GoToAsync(currentState);
                }
                else
                {
                    // When the trimmed route is the home page (for example, from
                    // "//HomePage/ProductDetailsPage"), the page is popped instead.
                    await Shell.Current.Navigation.PopAsync();
                }
            }
            else
            {
                string currentState = Shell.Current.CurrentState.Location.OriginalString;
                var lastpart = currentState.LastIndexOf("/");
                currentState = currentState.Substring(0, lastpart);
                if (currentState != "//HomePage" && currentState != "///HomePage")
                {
                    await Shell.Current.GoToAsync(currentState);
                }
                else
                {
                    await Shell.Current.Navigation.PopAsync();
                }
            }
        }
        /// <summary>
        /// Completes only when AddReviewPopupPage sets a result on the TaskCompletionSource it
        /// receives; until then the await stays pending.
        /// </summary>
        private async Task<bool> waitForReviewToSubmit()
        {
            TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();
            await Shell.Current.Navigation.PushPopupAsync(
                     new AddReviewPopupPage(tcs, viewModel.ProductDetailsModel.Id.ToString()), true);
            return await tcs.Task;
        }
        private async void TapGestureRecognizer_Reviews_Tapped(object sender, EventArgs e)
        {
            // The popup receives the view model's productId, not the query-bound property.
            await Shell.Current.Navigation.PushPopupAsync(new ReviewListPopupPage(viewModel.productId), true);
        }
        private async void TapGestureRecognizer_AddReview_Tapped(object sender, EventArgs e)
        {
            // A review that was added changes the product's rating, so the product is read again.
            if (await waitForReviewToSubmit())
            {
                viewModel.LoadProductDetailsCommand.Execute(true);
            }
        }
        /// <summary>
        /// The IsBusy flag makes taps that arrive during navigation return early.
        /// </summary>
        async void ItemSelect(object sender, EventArgs e)
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                // The tapped Grid's first child is expected to be a Label whose text is a product
                // id; if the cast or conversion fails, the catch swallows the exception.
                var productid = (Label)((Grid)sender).Children.ElementAt(0);

                // For a label reading "42", this navigates to "ProductDetailsPage?productId=42".
                await Shell.Current.GoToAsync($"{nameof(ProductDetailsPage)}?{"productId"}={Convert.ToInt32(productid.Text)}");
            }
            catch (Exception) { }
            finally
            {
                // Cleared in finally, so a failed navigation does not leave the page blocked.
                IsBusy = false;
            }
        }

        private void TapGestureRecognizer_Tapped_positive(object sender, EventArgs e)
        {
            Task.Run(() =>
            {
                // Counts are incremented only from zero or above.
                if (viewModel.ProductDetailsModel.QuantityInCart >= 0)
                {
                    viewModel.ProductDetailsModel.QuantityInCart++;
                }
                // The checks use equality only: with OrderMaximumQuantity 5 and StockQuantity 3,
                // going from 2 to 3 matches the stock and hides the plus control.
                if (viewModel.ProductDetailsModel.QuantityInCart == viewModel.ProductDetailsModel.OrderMaximumQuantity || viewModel.ProductDetailsModel.QuantityInCart == viewModel.ProductDetailsModel.StockQuantity)
                {
                    viewModel.ProductDetailsModel.ShowQuantityPlus = false;
                    viewModel.Hidn_QuantityPlus = true;
                }
                else
                {
                    viewModel.ProductDetailsModel.ShowQuantityPlus = true;
                    viewModel.Hidn_QuantityPlus = false;
                }

                try
                {
                    int cartId = viewModel.ProductDetailsModel.CartId;
                    // Sends the new count under the model's CartId; a non-empty result string is
                    // treated as an error message.
                    var result = WebApiServices.updateCartQuantity(cartId.ToString(), viewModel.ProductDetailsModel.QuantityInCart);
                    
                    if(!string.IsNullOrEmpty(result))
                    {
                        // Undoes the local increment, and the error text is shown with each comma
                        // turned into a line break.
                        viewModel.ProductDetailsModel.QuantityInCart--;
                        Toast.ShowError($"{strings.get("")}:{"\n"+result.Replace(',', '\n')}");
                    }
                    // Runs whether or not the update failed, so details and totals come from the
                    // server.
                    viewModel.LoadProductDetailsCommand.Execute(true);
                    viewModel.ExecuteOrderTotals();
                }
                catch (Exception)
                {

                }
                finally
                {
                    UserDialogs.Instance.HideLoading();
                }
            });

        }

        private void TapGestureRecognizer_Tapped_minus(object sender, EventArgs e)
        {
            Task.Run(() =>
            {

                // Never goes below zero.
                if (viewModel.ProductDetailsModel.QuantityInCart > 0)
                {
                    viewModel.ProductDetailsModel.QuantityInCart--;
                }
                // At zero, the add-to-cart button replaces the quantity control.
                if (viewModel.ProductDetailsModel.QuantityInCart == 0)
                {
                    viewModel.ProductDetailsModel.ShowAddToCart = true;
                    viewModel.ProductDetailsModel.ShowAddQuantity = false;

                }
                // After a decrement the count is below any limit the plus check used, so plus is
                // re-enabled.
                viewModel.ProductDetailsModel.ShowQuantityPlus = true;
                viewModel.Hidn_QuantityPlus = false;
                try
                {
                    int cartId = viewModel.ProductDetailsModel.CartId;
                    var result = WebApiServices.updateCartQuantity(cartId.ToString(), viewModel.ProductDetailsModel.QuantityInCart);
                    if (!string.IsNullOrEmpty(result))
                    {
                        // On error the local decrement is undone; unlike the plus handler, nothing
                        // is reloaded in that case.
                        viewModel.ProductDetailsModel.QuantityInCart++;
                        Toast.ShowError($"{strings.get("")}:{"\n" + result.Replace(',','\n') }");
                    }
                    else
                    {
                        // The zero check runs again after the server call because the count may
                        // have been reverted above.
                        if (viewModel.ProductDetailsModel.QuantityInCart == 0)
                        {
                            viewModel.ProductDetailsModel.ShowAddToCart = true;
                            viewModel.ProductDetailsModel.ShowAddQuantity = false;
                        }
                        viewModel.LoadProductDetailsCommand.Execute(true);
                        viewModel.ExecuteOrderTotals();
                    }
                    
                }
                catch (Exception)
                {

                }
                finally
                {
                    UserDialogs.Instance.HideLoading();
                }
            });
            
        }
    }
}
