/*
 * Code-behind for the basket page, which makes a CartViewModel its binding context and loads the
 * cart, exclusive offers and order total when it appears with no cart model yet. Taps lead to
 * product details, search, login, the checkout chain, or wishlist and add-to-cart web calls.
 * Checkout tests login, stock warnings and address, in that order, before it opens the payment
 * page. The wishlist and cart handlers read a product id from the tapped view, make blocking
 * WebApiServices calls inside Task.Run, and post icon changes, toasts and popups back with
 * Device.BeginInvokeOnMainThread. After a successful change, OnDoingAddToCart or OnDoingAddToWish
 * tells whoever subscribed.
 */
using Acr.UserDialogs;
using FFImageLoading.Forms;
using Grand.Plugin.Misc.Mobile.Models;
using Albelio.Core.Domain.Catalog;
using Albelio.Core.Domain.Orders;
using Albelio.Web.Models.Catalog;
using Albelio.Web.Models.ShoppingCart;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.Helper;
using WelveTia.ViewModels;
using static Xamarin.Essentials.Permissions;

namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CartPage : ContentPage
    {
        /// <summary>
        /// One instance serves as both this field and the BindingContext, so commands run here act
        /// on what the XAML shows.
        /// </summary>
        private CartViewModel viewModel;
        private ProductDetailsViewModel viewDetails;
        /// <summary>
        /// Supplies the cart count and total passed to OnDoingViewProduct on appearing, and is
        /// handed on to the CartPage pushed when checkout finds stock warnings.
        /// </summary>
        private HomeViewModel viewHome;
        private CategoriesViewModel viewCategories;
        
        /// <summary>
        /// Three hooks share this signature, and the page always passes a callback that does
        /// nothing. Subscribers set the fields, and the ?.Invoke calls make an unset hook a no-op.
        /// </summary>
        public delegate void DoSomeDelegateViewProduct(string cartKart, string name, Action<string> callback);
        public DoSomeDelegateViewProduct OnDoingViewProduct;
        public DoSomeDelegateViewProduct OnDoingAddToCart;
        public DoSomeDelegateViewProduct OnDoingAddToWish;


        /// <summary>
        /// All view models are optional; a page built without viewHome passes no count or total
        /// when it appears.
        /// </summary>
        public CartPage(ProductDetailsViewModel viewDetails = null, HomeViewModel viewHome = null, CategoriesViewModel viewCategories = null)
        {
            InitializeComponent();
            // The title comes from the application resource dictionary under "strBasket", so it
            // follows whatever resources are loaded.
            this.Title = (string)Application.Current.Resources["strBasket"];
            this.viewDetails = viewDetails;
            this.viewHome = viewHome;
            this.viewCategories = viewCategories;
            BindingContext = viewModel = new CartViewModel();
            // Hands the optional categories view model to the cart view model; it can be null when
            // the page is built without one.
            viewModel.viewCategories = viewCategories;
            LoadCartListTemplate();
            // The DataTemplate calls LoadDataTemplate once for each offer item, so each cell gets
            // its own view tree.
            exclusiveOffers.ItemTemplate = new DataTemplate(LoadDataTemplate);
            // The footer gets the "Cart" tag and this page as its host.
            stkFooter.Children.Add(new Controls.Footer("Cart", this));

        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // A null CartModel means nothing has loaded yet, so the three loads run only then; a
            // page shown again keeps the model it already has.
            if (viewModel.CartModel == null)
            {
                viewModel.LoadCartModelCommand.Execute(null);
                viewModel.LoadExclusiveOffersCommand.Execute(null);
                viewModel.LoadOrderTotalCommand.Execute(null);
            }

            // Fires each time the page appears, passing the home view model's item count first and
            // its total as text second.
            OnDoingViewProduct?.Invoke(viewHome?.CartItemCount, viewHome?.CartTotal.ToString(), (args1) => { });

        }

        private async void TapGestureRecognizer_Back_Tapped(object sender, EventArgs e)
        {
            // The page's IsBusy works as a re-entry guard, so a double tap that arrives while the
            // handler runs is ignored. The finally block clears it.
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                // Replacing MainPage with a new AppShell discards the current navigation stack
                // instead of popping one page.
                Application.Current.MainPage = new AppShell();
            }
            catch (Exception ex)
            {

            }
            finally
            {
                IsBusy = false;
            }
        }


        private async void ItemSelect(object sender, EventArgs e)
        {
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                // Expects the sender to be a Grid whose first child is a Label holding the product
                // id as its text.
                Grid grid = (Grid)sender;
                Label productId = (Label)grid.Children.ElementAt(0);
                // Example: a label reading "42" gives the route "ProductDetailsPage?productId=42".
                // Text that is not a number makes Convert.ToInt32 throw, and the catch then leaves
                // the page where it is.
                await Shell.Current.GoToAsync($"{nameof(ProductDetailsPage)}" + $"?productId={Convert.ToInt32(productId.Text)}");
            }
            catch (Exception ex)
            {

            }
            finally
            {
                IsBusy = false;
            }
        }

        private async void ToolbarItem_Search(object sender, EventArgs e)
        {
            await Shell.Current.GoToAsync(nameof(SearchProductPage));
        }

        private async void deleteBtn_Clicked(object sender, EventArgs e)
        {
            // DisplayAlert returns true only for the "Yes" button, so "No" or a dismissal leaves
            // the cart as it is.
            if (await DisplayAlert("", strings.get("DeleteAllCart"), strings.get("Yes"), strings.get("No")))
            {
                viewModel.DeleteAllItemsFromShoppingCartCommand.Execute(null);
            }

        }

        private async void cartlist_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Setting SelectedItem to null below fires this event again with a null item, and this
            // return stops that second call.
            if (e.SelectedItem == null)
                return;


            ShoppingCartItemModel item = (ShoppingCartItemModel)e.SelectedItem;
            ((ListView)sender).SelectedItem = null;


            await Shell.Current.GoToAsync($"{nameof(ProductDetailsPage)}" + $"?productId={item.ProductId}");
        }

        private async void buyBtn_Clicked(object sender, EventArgs e)
        {
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {

                // Order matters here: a guest goes to login first, with OpenFromCartParm=1 marking
                // that the login came from the cart, and no other check runs.
                if (!WebApiServices.loggedIn)
                {
                    await Shell.Current.GoToAsync($"{nameof(LoginPage)}" + "?OpenFromCartParm=1");
                    return;
                }

                //check if there is an outofstock product 
                if (viewModel.CartModel.Items.Where(x => x.Warnings.Count > 0).Any())
                {
                    Toast.ShowError(strings.get("OutOfStock"));
                    await Shell.Current.Navigation.PushAsync(new CartPage(viewHome: viewHome), true);
                    return;
                }

                //check if default address already selected before --- if not select it
                if (IniProperties.AddressChecd == false)
                {
                    await Shell.Current.Navigation.PushAsync(new MapPage(strPlaceTypePickup: 1));
                    return;
                }

                // The payment page is reached only after login, stock and address checks have all
                // passed.
                Shell.Current.Navigation.PushAsync(new PaymentMethodP());
            }
            catch (Exception ex)
            {

            }
            finally
            {
                IsBusy = false;
            }
        }

        private async void TapGestureRecognizer_Tapped_2(object sender, EventArgs e)
        {
            // A guest is sent to login, and no wishlist call is made.
            if (!WebApiServices.loggedIn)
            {
                await Shell.Current.GoToAsync($"{nameof(LoginPage)}");
            }
            else
            {
                var addToWishlistIcon = (CachedImage)sender;
                // The icon's ClassId carries the product id used for both the lookup and the
                // wishlist add.
                string idHoleder = addToWishlistIcon.ClassId;
                // The Task.Run body clears this flag when it finishes or when the lookup fails.
                viewModel.IsBusy = true;
                // The icon is read here, on the UI thread; the blocking web calls run off it, and
                // the icon changes, toasts and popups are marshalled back with
                // BeginInvokeOnMainThread.
                var iconSource = addToWishlistIcon.Source;
                System.Threading.Tasks.Task.Run(() =>
                {
                    var ProductTask = WebApiServices.getProductById(idHoleder);
                    try
                    {
                        // Wait blocks this pool thread until the lookup completes. If it throws,
                        // the handler clears busy and stops before it touches the icon.
                        ProductTask.Wait();
                    }
                    catch (Exception)
                    {
                        viewModel.IsBusy = false;
                        return;
                    }
                    var Product = ProductTask.Result;
                    // The icon file shows the current state: "wishlist.png" means not yet
                    // wishlisted, so add; "wishlistClose.png" means wishlisted, so remove.
                    if (((FileImageSource)iconSource).File == "wishlist.png")
                    {
                        // The icon flips at once, before the call, and is flipped back below if
                        // the add returns -1 in Item2.
                        Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlistClose.png");

                        // Adds quantity "1" with no attributes and a gift card model set to not a
                        // gift card. An Item2 of -1 marks a failed add.
                        if (WebApiServices.addToCart((int)ShoppingCartType.Wishlist, new ProductDetailsMobileModel { Id = int.Parse(idHoleder), GiftCard = new GiftCardModel { IsGiftCard = false } }, "1", new List<Tuple<List<Tuple<View, string>>, AttributeControlType, string>>(), "", "", "", "", "", null, null).Item2 == -1)
                        {
                            Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlist.png");
                            // A failed add fetches the product again and shows
                            // ProductAttributesPopupPage for the wishlist, awaiting the fetch on
                            // the main thread.
                            var ProductDetailsModel = WebApiServices.getProductById(idHoleder);
                            Device.BeginInvokeOnMainThread(async () =>
                                await Shell.Current.Navigation.PushPopupAsync(new ProductAttributesPopupPage((int)ShoppingCartType.Wishlist, await ProductDetailsModel)));
                        }
                        else
                        {
                            // Passes the product name first and its id second.
                            OnDoingAddToWish?.Invoke(Product.Name, Product.Id.ToString(), (args1) => { });
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                Toast.ShowInfo(strings.get("producthasbeenaddedtowishlist"));
                            });
                        }
                        viewModel.IsBusy = false;
                    }
                    else if (((FileImageSource)iconSource).File == "wishlistClose.png")
                    {
                        Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlist.png");
                        // The removal uses the product's WishListId and not its product id.
                        var Result = WebApiServices.deleteItemFromShoppingCart(Product.WishListId.ToString());
                        var IsSuccess = true;
                        // An empty or null result counts as success; any returned text counts as
                        // failure and restores the "wishlistClose.png" icon.
                        if (!string.IsNullOrEmpty(Result))
                        {
                            IsSuccess = false;
                        }
                        if (!IsSuccess)
                        {
                            Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlistClose.png");
                        }
                        else
                        {
                            OnDoingAddToWish?.Invoke(Product.Name, Product.Id.ToString(), (args1) => { });
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                Toast.ShowInfo(strings.get("productremovefromwishlist"));
                            });
                        }
                        viewModel.IsBusy = false;

                    }
                });
            }
        }

        /// <summary>
        /// Runs the same flow as TapGestureRecognizer_Tapped_2, step for step, so a change to one
        /// needs the matching change here.
        /// </summary>
        private async void TapGestureRecognizer_Tapped_Wishist2(object sender, EventArgs e)
        {

            if (!WebApiServices.loggedIn)
            {
                await Shell.Current.GoToAsync($"{nameof(LoginPage)}");
            }
            else
            {
                var addToWishlistIcon = (CachedImage)sender;
                string idHoleder = addToWishlistIcon.ClassId;
                viewModel.IsBusy = true;
                var iconSource = addToWishlistIcon.Source;
                System.Threading.Tasks.Task.Run(() =>
                {
                    var ProductTask = WebApiServices.getProductById(idHoleder);
                    try
                    {
                        ProductTask.Wait();
                    }
                    catch (Exception)
                    {
                        viewModel.IsBusy = false;
                        return;
                    }
                    var Product = ProductTask.Result;
                    // The same icon-file test as above picks add or remove.
                    if (((FileImageSource)iconSource).File == "wishlist.png")
                    {
                        Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlistClose.png");

                        if (WebApiServices.addToCart((int)ShoppingCartType.Wishlist, new ProductDetailsMobileModel { Id = int.Parse(idHoleder), GiftCard = new GiftCardModel { IsGiftCard = false } }, "1", new List<Tuple<List<Tuple<View, string>>, AttributeControlType, string>>(), "", "", "", "", "", null, null).Item2 == -1)
                        {
                            Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlist.png");
                            var ProductDetailsModel = WebApiServices.getProductById(idHoleder);
                            Device.BeginInvokeOnMainThread(async () =>
                                await Shell.Current.Navigation.PushPopupAsync(new ProductAttributesPopupPage((int)ShoppingCartType.Wishlist, await ProductDetailsModel)));
                        }
                        else
                        {
                            OnDoingAddToWish?.Invoke(Product.Name, Product.Id.ToString(), (args1) => { });
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                Toast.ShowInfo(strings.get("producthasbeenaddedtowishlist"));
                            });
                        }
                        viewModel.IsBusy = false;
                    }
                    else if (((FileImageSource)iconSource).File == "wishlistClose.png")
                    {
                        Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlist.png");
                        // As in the other handlers, any non-empty text from the delete counts as
                        // failure.
                        var Result = WebApiServices.deleteItemFromShoppingCart(Product.WishListId.ToString());
                        var IsSuccess = true;
                        if (!string.IsNullOrEmpty(Result))
                        {
                            IsSuccess = false;
                        }
                        if (!IsSuccess)
                        {
                            Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlistClose.png");
                        }
                        else
                        {
                            OnDoingAddToWish?.Invoke(Product.Name, Product.Id.ToString(), (args1) => { });
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                Toast.ShowInfo(strings.get("productremovefromwishlist"));
                            });
                        }
                        viewModel.IsBusy = false;

                    }
                });
            }
        }

        private void TapGestureRecognizer_Tapped_addtocart(object sender, EventArgs e)
        {
            // The tapped Frame's ClassId holds the product id.
            var AddToCart = (Frame)sender;

            string idHoleder = AddToCart.ClassId;
            viewModel.IsBusy = true;
            System.Threading.Tasks.Task.Run(() =>
            {
                // Read inside the try, so a failure to fetch the product is handled by the catch.
                try
                {
                    // Result blocks this pool thread until the product arrives. A failure throws
                    // into the catch below.
                    var Product = WebApiServices.getProductById(idHoleder).Result;

                    // Always adds one unit, with a default gift card model and no attributes.
                    string quantity = "1";
                    var ShoppingCartItems = new ProductDetailsMobileModel();
                    ShoppingCartItems.Id = Convert.ToInt32(Product.Id);
                    ShoppingCartItems.GiftCard = new GiftCardModel();
                    var AddedResult = WebApiServices.addToCart((int)ShoppingCartType.ShoppingCart, ShoppingCartItems, quantity, new List<Tuple<List<Tuple<View, string>>, AttributeControlType, string>>(), "", "", "", "", "", null, null);
                    

                    // Item2 of -1 means the add failed, and Item1 then holds the messages joined
                    // by commas.
                    if (AddedResult.Item2 == -1)
                    {
                        // Each comma becomes a line break, so "A,B" shows as "A" and "B" on
                        // separate lines under the prompt.
                        Device.BeginInvokeOnMainThread(async () =>
                            await Shell.Current.DisplayAlert("", strings.get("pleasecorrectfollowingmistakes") + ":\n" + AddedResult.Item1.Replace(',', '\n'), "", strings.get("ok")));
                    }
                    else
                    {

                        // Notifies the subscriber with name and id, then shows a toast with the
                        // product name.
                        OnDoingAddToCart?.Invoke(Product.Name, Product.Id.ToString(), (args1) => { });

                        Device.BeginInvokeOnMainThread(async () =>
                        {
                        Toast.ShowInfo(Product.Name + " " + strings.get("producthasbeenaddedtocart"));
                    });
                    }



                    viewModel.IsBusy = false;
                    // Reloads the cart after any attempt, whether it failed or not, so the list
                    // shows what the server now holds.
                    viewModel.LoadCartModelCommand.Execute(true);
                }
                catch (Exception ex)
                {
                    // The catch hides the loading dialog and clears viewModel.IsBusy.
                    Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                    viewModel.IsBusy = false;
                }
            });
        }

        /// <summary>
        /// Toggles the wishlist for a cart item taken from the sender's BindingContext; the
        /// sender is used as the CachedImage icon, and its selection is cleared only when it is
        /// a ListView.
        /// </summary>
        private async void TapGestureRecognizer_Tapped_Wishlist(object sender, EventArgs e)
        {
            if (!WebApiServices.loggedIn)
            {
                await Shell.Current.GoToAsync($"{nameof(LoginPage)}");
            }
            else
            {

                // The cart row's BindingContext supplies the product id and name, and no lookup
                // happens before an add.
                var item = ((BindableObject)sender).BindingContext as ShoppingCartItemModel;
                var addToWishlistIcon = (CachedImage)sender;
                if (sender is ListView listView) listView.SelectedItem = null;
                var iconSource = addToWishlistIcon.Source;

                System.Threading.Tasks.Task.Run(() =>
                {
                    // As elsewhere, the file name of the icon picks add or remove.
                    if (((FileImageSource)iconSource).File == "wishlist.png")
                    {
                        Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlistClose.png");

                        // item.ProductId is text, so int.Parse turns it into the numeric Id the
                        // add call expects.
                        if (WebApiServices.addToCart((int)ShoppingCartType.Wishlist, new ProductDetailsMobileModel { Id = int.Parse(item.ProductId), GiftCard = new GiftCardModel { IsGiftCard = false } }, "1", new List<Tuple<List<Tuple<View, string>>, AttributeControlType, string>>(), "", "", "", "", "", null, null).Item2 == -1)
                        {
                            Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlist.png");

                            Device.BeginInvokeOnMainThread(async () =>
                            {
                            });
                        }
                        else
                        {
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                Toast.ShowInfo(item.ProductName + " " + strings.get("producthasbeenaddedtowishlist"));
                            });
                        }
                        // Hides any UserDialogs loading indicator once the add attempt ends,
                        // whichever way it went.
                        UserDialogs.Instance.HideLoading();
                    }
                    else if (((FileImageSource)iconSource).File == "wishlistClose.png")
                    {
                        Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlist.png");
                        // Removes by the product's WishListId, as the other handlers do.
                        var Result = WebApiServices.deleteItemFromShoppingCart(WebApiServices.getProductById(item.ProductId.ToString()).Result.WishListId.ToString());
                        var IsSuccess = true;
                        if (!string.IsNullOrEmpty(Result))
                        {
                            IsSuccess = false;
                        }
                        // As in the other handlers, any non-empty delete result restores the
                        // "wishlistClose.png" icon.
                        if (!IsSuccess)
                        {
                            Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlistClose.png");
                        }
                        else
                        {
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                // The toast uses the cart row's product name, with no extra
                                // lookup.
                                Toast.ShowInfo(item.ProductName + " " + strings.get("productremovefromwishlist"));
                            });
                        }
                        UserDialogs.Instance.HideLoading();

                    }

                });


            }
        }

    }
}
