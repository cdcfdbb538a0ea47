/*
 * Drives the store's home screen. The constructor wires code-built item templates onto the home
 * lists, creates a HomeViewModel that becomes the binding context and is kept in a static field,
 * adds the footer and, after a finished order, sends a logged-in user on to OrdersPage. Each time
 * the page appears it reloads the view model's items and addresses and, unless
 * IniProperties.TimerIsRun is already set, starts a repeating timer that advances the slider
 * carousel. Most tap handlers navigate through Shell routes behind the page's IsBusy flag; five
 * others toggle a product's wishlist state, using the tapped icon's file name as that state and
 * running the WebApiServices calls on a worker thread.
 */
using FFImageLoading.Forms;
using Grand.Plugin.Misc.Mobile.Models;
using Albelio.Core.Domain.Catalog;
using WelveTia.Helper;
using WelveTia.Views.Controls;
using WelveTia.ViewModels;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Albelio.Core.Domain.Orders;

namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomePage : ContentPage
    {
        public static ProductDetailsViewModel product;
        /// <summary>
        /// Static, so it is replaced by each new HomePage; OnAppearing, the timer callback and
        /// every handler below reach the view model through this field rather than through
        /// BindingContext.
        /// </summary>
        public static HomeViewModel viewModel;
        public DoSomeDelegateViewProduct OnDoingViewProduct;
        public DoSomeDelegateViewProduct OnDoingAddToCart;
        /// <summary>
        /// Set to the most recently constructed page in the constructor, so code outside the page
        /// can reach the current instance through the type.
        /// </summary>
        public static HomePage page;
        /// <summary>
        /// Raised after each successful wishlist add or remove, with the product mapped by
        /// Helper.Mapper and an empty callback; it is invoked from the worker thread, not the UI
        /// thread.
        /// </summary>
        public DoSomeDelegateViewProduct OnDoingAddToWish;
        #region Constructor
        public HomePage()
        {
            InitializeComponent();
            HomePageRef = this;
            fillupList();
            // The home lists take the item templates the page builds in code.
            carouselview.ItemTemplate = SliderItemTemplate;
            homeCategories.ItemTemplate = CreateCategoryItemTemplate();
            homeBestSellers.ItemTemplate = LoadDataTemplate();
            homeManufacturers.ItemTemplate = ManufacturerItemTemplate;
            homeCertifications.ItemTemplate = CreateCertificationItemTemplate();
            homeTopCategories.ItemTemplate = new DataTemplate(new CategoryTemplate().LoadDataTemplate);
            homeTopProducts.ItemTemplate = new DataTemplate(new ProductTemplate { root = this }.LoadDataTemplate);
            homeNewArrivals.ItemTemplate = new DataTemplate(new ProductTemplate { root = this }.LoadDataTemplate);
            // The view model is created and stored in the static field before OnAppearing runs,
            // which depends on it; IsBusy starts true and OnAppearing clears it before starting
            // the loads.
            BindingContext = viewModel = new HomeViewModel();
            viewModel.IsBusy = true;

            stkFooter.Children.Add(new Footer("Home", this));
            page = this;


            // The Login element is shown only while a user is logged in and hidden otherwise.
            if (!WebApiServices.loggedIn)
            {
                Login.IsVisible = false;
            }
            else
            {
                Login.IsVisible = true;
            }
            // The flag is cleared before navigating so the redirect to OrdersPage happens once per
            // completed order; a constructor cannot await, so the navigation is started and left
            // to run.
            if (WebApiServices.IsOrderConmpeted && WebApiServices.loggedIn)
            {
                WebApiServices.IsOrderConmpeted = false;
                Shell.Current.GoToAsync($"OrdersPage");
            }

        }
        #endregion
        #region Method
        /// <summary>
        /// Runs on every appearance, not just the first, so returning to the page reloads the home
        /// items and the customer addresses each time.
        /// </summary>
        protected override async void OnAppearing()
        {
            viewModel.IsBusy = false;
            viewModel.LoadItemsCommand.Execute(null);
            viewModel.LoadCustomerAddressesCommand.Execute(null);

            base.OnAppearing();

            // The flag keeps a single slider timer alive; without it every appearance would start
            // another timer and the carousel would advance several steps every five seconds.
            if (!IniProperties.TimerIsRun)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    // Returning true from the callback makes Device.StartTimer repeat it every
                    // five seconds with no stop condition.
                    Device.StartTimer(TimeSpan.FromSeconds(5), () =>
                    {
                        // With no slider items the modulo below would divide by zero, so the tick
                        // does nothing until items arrive.
                        if (viewModel.HomeSliderItems.Count > 0)
                        {

                            // Wraps to the first slide after the last: with 3 items, position 2
                            // gives (2 + 1) % 3 = 0.
                            var newPosition = (carouselview.Position + 1) % viewModel.HomeSliderItems.Count;
                            var item = viewModel.HomeSliderItems[newPosition];
                            carouselview.Position = newPosition;

                        }
                        return true;
                    });

                });
                IniProperties.TimerIsRun = true;
            }

        }
        /// <summary>
        /// Makes the address with the given id the customer's default: it loads the editable
        /// address model from the server, sets IsDefault, saves it and then reloads the address
        /// list.
        /// </summary>
        public async void refresh(string addressId)
        {
            // Convert.ToInt32 turns a null id into 0 and throws FormatException for text that is
            // not a number.
            viewModel.AddresId = Convert.ToInt32(addressId);
            viewModel.EditCustomerAddressModel = await WebApiServices.prepareAddressAsync(addressId);
            // IsDefault is set on the fetched model before the save, so the server receives the
            // address with the flag already on.
            viewModel.EditCustomerAddressModel.Address.IsDefault = true;
            // editAddress blocks until the save has finished, so the reload below reads the new
            // default.
            WebApiServices.editAddress(viewModel.EditCustomerAddressModel);
            viewModel.LoadCustomerAddressesCommand.Execute(null);

        }


        /// <summary>
        /// Opens ProductDetailsPage for a tapped product cell, passing the product id as a route
        /// query parameter.
        /// </summary>
        async void ItemSelect(object sender, EventArgs e)
        {
            // The page's own IsBusy flag, separate from viewModel.IsBusy, turns away further taps
            // while a navigation is still running, so a double tap pushes only one page.
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                // The sender must be a Grid whose first child is a Label holding the product id as
                // text; a wrong cast or a non-numeric id throws and lands in the catch, and
                // finally still clears IsBusy.
                Label idHoleder = (Label)((Grid)sender).Children.ElementAt(0);
                await Shell.Current.GoToAsync($"{nameof(ProductDetailsPage)}?productId={Convert.ToInt32(idHoleder.Text)}");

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
        /// Opens ProductPage filtered to the tapped manufacturer, passing both its id and its name
        /// as the page title in the query.
        /// </summary>
        async void TapGestureRecognizer_TappedManufacturer(object sender, EventArgs e)
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                Label idHoleder = (Label)((Grid)sender).Children.ElementAt(0);
                // The label text is matched against the item Id as a string; FirstOrDefault yields
                // null when no manufacturer matches.
                var categoryItem = viewModel.HomeManufacturerItems.Where(g => g.Id == idHoleder.Text).FirstOrDefault();
                // Returning inside the try still runs the finally block, so IsBusy is cleared when
                // no manufacturer is found.
                if (categoryItem == null)
                    return;
                await Shell.Current.GoToAsync($"ProductPage?manufacturerId={categoryItem.Id}&CategoryTitle={categoryItem.Name}");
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
        /// Navigates to the BrandsPage route with the same IsBusy guard as the other navigation
        /// handlers.
        /// </summary>
        async void TapGestureRecognizer_Brand_Tapped(object sender, EventArgs e)
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                await Shell.Current.GoToAsync($"BrandsPage");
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
        /// Opens the cart for logged-in users and sends everyone else to LoginPage; this handler
        /// has no IsBusy guard.
        /// </summary>
        async void OpenCartPage_Tapped(object sender, EventArgs e)
        {
            if (!WebApiServices.loggedIn)
            {
                await Shell.Current.GoToAsync($"LoginPage");
                return;
            }
            // The cart page is pushed directly on the Shell navigation stack with this page's view
            // model as its second argument, and true animates the push.
            await Shell.Current.Navigation.PushAsync(new CartPage(null, viewModel, null), true);
        }

        /// <summary>
        /// Toggles the wishlist state of the product whose icon was tapped; users who are not
        /// logged in are sent to LoginPage and nothing is sent to the server.
        /// </summary>
        async void TapGestureRecognizer_Tapped_1(object sender, EventArgs e)
        {

            if (!WebApiServices.loggedIn)
            {
                await Shell.Current.GoToAsync($"LoginPage");
                return;
            }
            // The sender is the tapped CachedImage, and its ClassId carries the product id as a
            // string.
            var addToWishlistIcon = (CachedImage)sender;
            var idHoleder = addToWishlistIcon.ClassId;
            // viewModel.IsBusy drives the view model's busy state for the whole round trip; it is
            // not the page-level IsBusy used as a tap guard elsewhere.
            viewModel.IsBusy = true;
            // The wishlist round trip runs on a worker thread so the product lookup and the add or
            // remove calls, which are waited on with .Result, do not block the UI thread; the icon
            // changes, popup and toasts are posted back to the main thread.
            var iconSource = addToWishlistIcon.Source;
            Task.Run(() =>
            {
                try
                {
                // A failure inside getProductById surfaces from .Result as an AggregateException,
                // so the error toast shows that exception's message.
                var prodctdModel = WebApiServices.getProductById(idHoleder).Result;
                // The icon file name is the only record of wishlist state on this screen:
                // "wishlist.png" means the product is not yet in the wishlist and
                // "wishlistClose.png" means it is. Any other source matches neither branch, so
                // nothing is sent.
                if (((Xamarin.Forms.FileImageSource)iconSource).File == "wishlist.png")
                {

                    // The icon is switched before the server answers, so the tap shows at once;
                    // the branches below put it back when the request does not go through.
                    Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlistClose.png");

                    // Sends a wishlist entry with quantity "1", a model holding only the product
                    // id and a non-gift-card flag, no attribute selections, empty strings and
                    // nulls; only Item2 of the returned tuple is read.
                    var orderSucceeded = WebApiServices.addToCart((int)ShoppingCartType.Wishlist,
                      new ProductDetailsMobileModel() { Id = int.Parse(idHoleder), GiftCard = new Albelio.Web.Models.Catalog.GiftCardModel() { IsGiftCard = false } }, "1",
                     new List<System.Tuple<List<System.Tuple<View, string>>, AttributeControlType, string>>(), "", "", "", "", "", null, null).Item2;

                    // An Item2 of -1 is not taken as an add: the icon is put back and the product
                    // attributes popup is opened for the wishlist cart type instead.
                    if (orderSucceeded == -1)
                    {
                        Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlist.png");
                        // This second fetch is started on the worker thread and awaited on the
                        // main thread, where the popup is built from its result.
                        var ProductDetailsModel = WebApiServices.getProductById(idHoleder);
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Shell.Current.Navigation.PushPopupAsync(new ProductAttributesPopupPage((int)ShoppingCartType.Wishlist, await ProductDetailsModel), true);
                        });
                    }
                    else
                    {
                        OnDoingAddToWish?.Invoke((Helper.Mapper.MapToEventLoggClassDto(prodctdModel)), (args1) =>
                        {
                        });
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            Toast.ShowInfo(strings.get("producthasbeenaddedtowishlist"));
                        });
                    }
                    // IsBusy is cleared in each branch and again in the finally block, so an
                    // exception thrown inside the task does not leave the busy indicator on.
                    viewModel.IsBusy = false;

                }
                else if (((Xamarin.Forms.FileImageSource)iconSource).File == "wishlistClose.png")
                {
                    Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlist.png");

                    // The remove call takes the product's WishListId from the freshly fetched
                    // product model, not the id held in ClassId.
                    var deleteItemCart = WebApiServices.deleteItemFromShoppingCart(prodctdModel.WishListId.ToString());
                    var ok = true;
                    // deleteItemFromShoppingCart reports failure through a non-empty returned
                    // string; a null or empty result counts as a successful removal.
                    if (!string.IsNullOrEmpty(deleteItemCart))
                    {
                        ok = false;
                    }
                    if (!ok)
                    {
                        // On a failed removal the icon goes back to the in-wishlist image, undoing
                        // the early switch.
                        Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlistClose.png");
                    }
                    else
                    {
                        // The event is raised for removals as well as additions, with the same
                        // mapped product and empty callback.
                        OnDoingAddToWish?.Invoke((Helper.Mapper.MapToEventLoggClassDto(prodctdModel)), (args1) =>
                        {
                        });
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            Toast.ShowInfo(strings.get("productremovefromwishlist"));
                        });
                    }

                    viewModel.IsBusy = false;
                }
                }
                catch (Exception ex)
                {
                    // Any exception in the task is shown as an error toast on the main thread, and
                    // the finally block below still clears the busy state.
                    Device.BeginInvokeOnMainThread(() => Toast.ShowError(ex.Message));
                }
                finally
                {
                    viewModel.IsBusy = false;
                }
            });

        }
        /// <summary>
        /// Same wishlist toggle as TapGestureRecognizer_Tapped_1, with the same login check, early
        /// icon switch, worker-thread server calls and icon rollback on failure.
        /// </summary>
        async void TapGestureRecognizer_Tapped_Bestseller(object sender, EventArgs e)
        {
            if (!WebApiServices.loggedIn)
            {
                await Shell.Current.GoToAsync($"LoginPage");
                return;
            }
            var addToWishlistIcon = (CachedImage)sender;
            var idHoleder = addToWishlistIcon.ClassId;
            viewModel.IsBusy = true;
            var iconSource = addToWishlistIcon.Source;
            Task.Run(() =>
            {
                try
                {
                var prodctdModel = WebApiServices.getProductById(idHoleder).Result;
                if (((Xamarin.Forms.FileImageSource)iconSource).File == "wishlist.png")
                {

                    Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlistClose.png");

                    // The wishlist request is built exactly as in TapGestureRecognizer_Tapped_1,
                    // with quantity "1" and no attribute selections; an Item2 of -1 leads to the
                    // attributes popup.
                    var orderSucceeded = WebApiServices.addToCart((int)ShoppingCartType.Wishlist,
                      new ProductDetailsMobileModel() { Id = int.Parse(idHoleder), GiftCard = new Albelio.Web.Models.Catalog.GiftCardModel() { IsGiftCard = false } }, "1",
                     new List<System.Tuple<List<System.Tuple<View, string>>, AttributeControlType, string>>(), "", "", "", "", "", null, null).Item2;

                    if (orderSucceeded == -1)
                    {
                        Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlist.png");
                        var ProductDetailsModel = WebApiServices.getProductById(idHoleder);
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Shell.Current.Navigation.PushPopupAsync(new ProductAttributesPopupPage((int)ShoppingCartType.Wishlist, await ProductDetailsModel), true);
                        });
                    }
                    else
                    {
                        OnDoingAddToWish?.Invoke((Helper.Mapper.MapToEventLoggClassDto(prodctdModel)), (args1) =>
                        {
                        });
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            Toast.ShowInfo(strings.get("producthasbeenaddedtowishlist"));
                        });
                    }
                    viewModel.IsBusy = false;

                }
                else if (((Xamarin.Forms.FileImageSource)iconSource).File == "wishlistClose.png")
                {
                    Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlist.png");

                    // Removal uses the WishListId of the fetched product, and a non-empty returned
                    // string restores the in-wishlist icon.
                    var deleteItemCart = WebApiServices.deleteItemFromShoppingCart(prodctdModel.WishListId.ToString());
                    var ok = true;
                    if (!string.IsNullOrEmpty(deleteItemCart))
                    {
                        ok = false;
                    }
                    if (!ok)
                    {
                        Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlistClose.png");
                    }
                    else
                    {
                        OnDoingAddToWish?.Invoke((Helper.Mapper.MapToEventLoggClassDto(prodctdModel)), (args1) =>
                        {
                        });
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            Toast.ShowInfo(strings.get("productremovefromwishlist"));
                        });
                    }

                    viewModel.IsBusy = false;
                }
                }
                catch (Exception ex)
                {
                    Device.BeginInvokeOnMainThread(() => Toast.ShowError(ex.Message));
                }
                finally
                {
                    viewModel.IsBusy = false;
                }
            });

        }
        /// <summary>
        /// Same wishlist toggle as TapGestureRecognizer_Tapped_1; because this handler is not
        /// async, the LoginPage navigation is started without being awaited before it returns.
        /// </summary>
        void TapGestureRecognizer_Tapped_NewArrival(object sender, EventArgs e)
        {
            if (!WebApiServices.loggedIn)
            {
                Shell.Current.GoToAsync($"LoginPage");
                return;
            }
            var addToWishlistIcon = (CachedImage)sender;
            var idHoleder = addToWishlistIcon.ClassId;
            viewModel.IsBusy = true;
            var iconSource = addToWishlistIcon.Source;
            Task.Run(() =>
            {
                try
                {
                var prodctdModel = WebApiServices.getProductById(idHoleder).Result;
                if (((Xamarin.Forms.FileImageSource)iconSource).File == "wishlist.png")
                {

                    Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlistClose.png");

                    // Same add request as the other wishlist handlers: an Item2 of -1 restores the
                    // plain icon and opens the attributes popup, and any other value raises the
                    // event and shows the added toast.
                    var orderSucceeded = WebApiServices.addToCart((int)ShoppingCartType.Wishlist,
                      new ProductDetailsMobileModel() { Id = int.Parse(idHoleder), GiftCard = new Albelio.Web.Models.Catalog.GiftCardModel() { IsGiftCard = false } }, "1",
                     new List<System.Tuple<List<System.Tuple<View, string>>, AttributeControlType, string>>(), "", "", "", "", "", null, null).Item2;

                    if (orderSucceeded == -1)
                    {
                        Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlist.png");
                        var ProductDetailsModel = WebApiServices.getProductById(idHoleder);
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Shell.Current.Navigation.PushPopupAsync(new ProductAttributesPopupPage((int)ShoppingCartType.Wishlist, await ProductDetailsModel), true);
                        });
                    }
                    else
                    {
                        OnDoingAddToWish?.Invoke((Helper.Mapper.MapToEventLoggClassDto(prodctdModel)), (args1) =>
                        {
                        });
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            Toast.ShowInfo(strings.get("producthasbeenaddedtowishlist"));
                        });
                    }
                    viewModel.IsBusy = false;

                }
                else if (((Xamarin.Forms.FileImageSource)iconSource).File == "wishlistClose.png")
                {
                    Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlist.png");

                    // Removal mirrors the other handlers: an empty or null string means success,
                    // and any other text puts the in-wishlist icon back.
                    var deleteItemCart = WebApiServices.deleteItemFromShoppingCart(prodctdModel.WishListId.ToString());
                    var ok = true;
                    if (!string.IsNullOrEmpty(deleteItemCart))
                    {
                        ok = false;
                    }
                    if (!ok)
                    {
                        Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlistClose.png");
                    }
                    else
                    {
                        OnDoingAddToWish?.Invoke((Helper.Mapper.MapToEventLoggClassDto(prodctdModel)), (args1) =>
                        {
                        });
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            Toast.ShowInfo(strings.get("productremovefromwishlist"));
                        });
                    }

                    viewModel.IsBusy = false;
                }
                }
                catch (Exception ex)
                {
                    Device.BeginInvokeOnMainThread(() => Toast.ShowError(ex.Message));
                }
                finally
                {
                    viewModel.IsBusy = false;
                }
            });

        }

        /// <summary>
        /// Opens the SearchProductPage route behind the page IsBusy guard; navigation errors are
        /// caught and the guard is always released in finally.
        /// </summary>
        async void ToolbarItem_Search(object sender, EventArgs e)
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                await Shell.Current.GoToAsync($"SearchProductPage");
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
        /// Opens ProductPage with topProduct=true in the query, so the flag arrives there as a
        /// string route value.
        /// </summary>
        async void TapGestureRecognizer_TopProduct_Tapped(object sender, EventArgs e)
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                 string topProduct = "true";
                await Shell.Current.GoToAsync($"ProductPage?topProduct={topProduct}");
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
        /// Despite the handler's name, ProductPage is opened with onlyNew=true rather than a deal
        /// parameter.
        /// </summary>
        async void TapGestureRecognizer_DealOfDay_Tapped(object sender, EventArgs e)
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                string onlyNew = "true";
                await Shell.Current.GoToAsync($"ProductPage?onlyNew={onlyNew}");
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
        /// Opens the BestSellerPage route behind the same IsBusy guard as the other navigation
        /// handlers.
        /// </summary>
        async void TapGestureRecognizer_BestSeller_Tapped(object sender, EventArgs e)
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {

                await Shell.Current.GoToAsync($"BestSellerPage");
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
        /// Opens ProductPage with newarrival=true as a string query value, behind the page IsBusy
        /// guard.
        /// </summary>
        async void TapGestureRecognizer_NewArriva_Tapped(object sender, EventArgs e)
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                string newarrival = "true";
                await Shell.Current.GoToAsync($"ProductPage?newarrival={newarrival}");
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
        /// Another copy of the wishlist toggle in TapGestureRecognizer_Tapped_1, reading the
        /// product id from the icon's ClassId and its state from the icon file name.
        /// </summary>
        async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {

            if (!WebApiServices.loggedIn)
            {
                await Shell.Current.GoToAsync($"LoginPage");
                return;
            }

            var addToWishlistIcon = (CachedImage)sender;
            var idHoleder = addToWishlistIcon.ClassId;
            viewModel.IsBusy = true;
            var iconSource = addToWishlistIcon.Source;
            Task.Run(() =>
            {
                try
                {
                var prodctdModel = WebApiServices.getProductById(idHoleder).Result;
                if (((Xamarin.Forms.FileImageSource)iconSource).File == "wishlist.png")
                {

                    Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlistClose.png");

                    // The wishlist add request is identical to the other handlers, and Item2
                    // decides between the attributes popup (-1) and the success path.
                    var orderSucceeded = WebApiServices.addToCart((int)ShoppingCartType.Wishlist,
                      new ProductDetailsMobileModel() { Id = int.Parse(idHoleder), GiftCard = new Albelio.Web.Models.Catalog.GiftCardModel() { IsGiftCard = false } }, "1",
                     new List<System.Tuple<List<System.Tuple<View, string>>, AttributeControlType, string>>(), "", "", "", "", "", null, null).Item2;

                    if (orderSucceeded == -1)
                    {
                        Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlist.png");
                        var ProductDetailsModel = WebApiServices.getProductById(idHoleder);
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Shell.Current.Navigation.PushPopupAsync(new ProductAttributesPopupPage((int)ShoppingCartType.Wishlist, await ProductDetailsModel), true);
                        });
                    }
                    else
                    {
                        OnDoingAddToWish?.Invoke((Helper.Mapper.MapToEventLoggClassDto(prodctdModel)), (args1) =>
                        {
                        });
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            Toast.ShowInfo(strings.get("producthasbeenaddedtowishlist"));
                        });
                    }
                    viewModel.IsBusy = false;

                }
                else if (((Xamarin.Forms.FileImageSource)iconSource).File == "wishlistClose.png")
                {
                    Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlist.png");

                    // As elsewhere, removal sends the fetched WishListId and treats any non-empty
                    // returned string as a failure that restores the icon.
                    var deleteItemCart = WebApiServices.deleteItemFromShoppingCart(prodctdModel.WishListId.ToString());
                    var ok = true;
                    if (!string.IsNullOrEmpty(deleteItemCart))
                    {
                        ok = false;
                    }
                    if (!ok)
                    {
                        Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlistClose.png");
                    }
                    else
                    {
                        OnDoingAddToWish?.Invoke((Helper.Mapper.MapToEventLoggClassDto(prodctdModel)), (args1) =>
                        {
                        });
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            Toast.ShowInfo(strings.get("productremovefromwishlist"));
                        });
                    }

                    viewModel.IsBusy = false;
                }
                }
                catch (Exception ex)
                {
                    Device.BeginInvokeOnMainThread(() => Toast.ShowError(ex.Message));
                }
                finally
                {
                    viewModel.IsBusy = false;
                }
            });

        }

        /// <summary>
        /// Opens ProductPage with no query parameters, with neither a login check nor an IsBusy
        /// guard.
        /// </summary>
        async void ShowAllProdutAds(object sender, EventArgs e)
        {
            await Shell.Current.GoToAsync("ProductPage");
        }

        /// <summary>
        /// The last copy of the wishlist toggle: not logged in leads to LoginPage; otherwise the
        /// add or remove runs on a worker thread with the icon switched first and put back on
        /// failure.
        /// </summary>
        async void TapGestureRecognizer_Tapped_2(object sender, EventArgs e)
        {
            if (!WebApiServices.loggedIn)
            {
                await Shell.Current.GoToAsync($"LoginPage");
                return;
            }
            var addToWishlistIcon = (CachedImage)sender;
            var idHoleder = addToWishlistIcon.ClassId;
            viewModel.IsBusy = true;
            var iconSource = addToWishlistIcon.Source;
            Task.Run(() =>
            {
                try
                {
                var prodctdModel = WebApiServices.getProductById(idHoleder).Result;
                if (((Xamarin.Forms.FileImageSource)iconSource).File == "wishlist.png")
                {

                    Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlistClose.png");

                    // Same add request as the other handlers; an Item2 of -1 opens the attributes
                    // popup after a second product fetch awaited on the main thread.
                    var orderSucceeded = WebApiServices.addToCart((int)ShoppingCartType.Wishlist,
                      new ProductDetailsMobileModel() { Id = int.Parse(idHoleder), GiftCard = new Albelio.Web.Models.Catalog.GiftCardModel() { IsGiftCard = false } }, "1",
                     new List<System.Tuple<List<System.Tuple<View, string>>, AttributeControlType, string>>(), "", "", "", "", "", null, null).Item2;

                    if (orderSucceeded == -1)
                    {
                        Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlist.png");
                        var ProductDetailsModel = WebApiServices.getProductById(idHoleder);
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Shell.Current.Navigation.PushPopupAsync(new ProductAttributesPopupPage((int)ShoppingCartType.Wishlist, await ProductDetailsModel), true);
                        });
                    }
                    else
                    {
                        OnDoingAddToWish?.Invoke((Helper.Mapper.MapToEventLoggClassDto(prodctdModel)), (args1) =>
                        {
                        });
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            Toast.ShowInfo(strings.get("producthasbeenaddedtowishlist"));
                        });
                    }
                    viewModel.IsBusy = false;

                }
                else if (((Xamarin.Forms.FileImageSource)iconSource).File == "wishlistClose.png")
                {
                    Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlist.png");

                    // Removal sends the fetched WishListId; an empty or null result counts as
                    // success, raises OnDoingAddToWish and shows the removal toast.
                    var deleteItemCart = WebApiServices.deleteItemFromShoppingCart(prodctdModel.WishListId.ToString());
                    var ok = true;
                    if (!string.IsNullOrEmpty(deleteItemCart))
                    {
                        ok = false;
                    }
                    if (!ok)
                    {
                        Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlistClose.png");
                    }
                    else
                    {
                        OnDoingAddToWish?.Invoke((Helper.Mapper.MapToEventLoggClassDto(prodctdModel)), (args1) =>
                        {
                        });
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            Toast.ShowInfo(strings.get("productremovefromwishlist"));
                        });
                    }

                    viewModel.IsBusy = false;
                }
                }
                catch (Exception ex)
                {
                    // Errors from int.Parse of the ClassId, the product fetch or the server calls
                    // all end here as an error toast, and the finally block clears
                    // viewModel.IsBusy.
                    Device.BeginInvokeOnMainThread(() => Toast.ShowError(ex.Message));
                }
                finally
                {
                    viewModel.IsBusy = false;
                }
            });
        }
        #endregion
    }
}
