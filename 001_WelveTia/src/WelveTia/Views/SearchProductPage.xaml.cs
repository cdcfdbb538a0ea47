/*
 * Drives a product search screen. The constructor creates a ProductViewModel, publishes it through
 * a static field and as the binding context, adds a footer, and sets the search box alignment by
 * platform and language. Each text change hands the keyword to the view model's search command,
 * and OnAppearing loads popular search terms when none are held. Tapping a result opens product
 * details, while the wishlist and cart taps call the web services on a background task, post icon,
 * toast and alert changes back to the main thread, and then raise the matching delegate for
 * subscribers.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Net.Http;
using System.Linq;
using System.Threading.Tasks;
using FFImageLoading.Forms;
using Grand.Plugin.Misc.Mobile.Models;
using Rg.Plugins.Popup.Extensions;
using Albelio.Core.Domain.Orders;

namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchProductPage : ContentPage
    {
        /// <summary>
        /// This field is static, so each new page replaces it, and every handler below uses
        /// whichever instance was assigned last.
        /// </summary>
        public static ViewModels.ProductViewModel viewModel;

        /// <summary>
        /// This signature is shared by the three notification hooks. Subscribers get the product
        /// name and id as strings, and every call in this page passes an empty callback.
        /// </summary>
        public delegate void DoSomeDelegateViewProduct(string name, string id, Action<string> callback = null);

        public DoSomeDelegateViewProduct OnDoingViewProduct;
        public DoSomeDelegateViewProduct OnDoingAddToCart;
        /// <summary>
        /// This hook is raised after a wishlist add and also after a removal, with the same
        /// arguments, so a subscriber can't tell the two apart from the call alone.
        /// </summary>
        public DoSomeDelegateViewProduct OnDoingAddToWish;

        public SearchProductPage()
        {
            InitializeComponent();
            BindingContext = viewModel = new ViewModels.ProductViewModel();

            stkFooter.Children.Add(new Views.Controls.Footer("SearchProduct", this));

            // Non-iOS platforms always use start alignment. On iOS a language id of 1 gives Start
            // and any other id gives End.
            if (Xamarin.Forms.Device.RuntimePlatform != "iOS")
            {
                searchBox.HorizontalTextAlignment = TextAlignment.Start;
            }
            else
            {
                if (Helper.WebApiServices.LanguageId == 1)//English
                {
                    searchBox.HorizontalTextAlignment = TextAlignment.Start;
                }
                else//Arabic
                {
                    searchBox.HorizontalTextAlignment = TextAlignment.End;
                }
            }

            searchBox.Focus();
        }

        protected override void OnAppearing()
        {
            // Popular terms are fetched only while the list is empty, so coming back to a page
            // that already has them doesn't run the command again.
            if (viewModel.PopularSearchTermItems.Count == 0) {
                viewModel.PopularSearchTermCommand.Execute(null);
            }
            base.OnAppearing();
        }

        async void ItemSelect(object sender, EventArgs e)
        {
            // The page's IsBusy drops a second tap while navigation is still running. The finally
            // block clears it even when navigation throws.
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                Grid grid = (Grid)sender;
                // The product id is read from the text of the grid's first child. For example, a
                // label of "42" produces the route "ProductDetailsPage?productId=42". Non-numeric
                // text makes Convert.ToInt32 throw, which the empty catch swallows, so nothing
                // happens.
                Label lbl = (Label)grid.Children.ElementAt(0);

                await Shell.Current.GoToAsync(string.Format($"{nameof(ProductDetailsPage)}?{nameof(ProductDetailsPage.productId)}={Convert.ToInt32(lbl.Text)}"));

            }
            catch (Exception ex)
            {
            }
            finally
            {
                IsBusy = false;
            }
        }

        async void TapGestureRecognizer_Back_Tapped(System.Object sender, System.EventArgs e)
        {
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                if (Device.RuntimePlatform == "iOS")
                {
                    string currentRout = Shell.Current.CurrentState.Location.OriginalString;
                    // The last route segment is cut off, so "//HomePage/SearchProductPage" becomes
                    // "//HomePage". A location with no "/" makes Substring throw, and the catch
                    // ignores it.
                    int charLocation = currentRout.LastIndexOf("/");
                    currentRout = currentRout.Substring(0, charLocation);

                    // When the parent route is the home route in either form, the page is popped
                    // instead of navigating to it by route.
                    if (currentRout != "//HomePage" && currentRout != "///HomePage" )
                    {
                        await Shell.Current.GoToAsync(currentRout);
                    }
                    else
                    {
                        await Shell.Current.Navigation.PopAsync();
                    }
                }
                else
                {
                    await Shell.Current.Navigation.PopAsync();
                }

                stkFooter.Children.Add(new Views.Controls.Footer("Home", this));
            }
            catch (Exception ex)
            {
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void searchBox_TextChanged(object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            // Every keystroke updates the keyword and runs the search command at once.
            viewModel.keyword = e.NewTextValue;
            viewModel.SearchBarCommand.Execute(null);
        }

        async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // Users who are not logged in are sent to the login page, and nothing else is done.
            if (!Helper.WebApiServices.loggedIn)
            {
                await Shell.Current.GoToAsync("LoginPage");
                return;
            }

            var addToWishlistIcon = (CachedImage)sender;
            string idHoleder = addToWishlistIcon.ClassId;

            viewModel.IsBusy = true;
            // The source is captured before any background work so the catch can put the icon back
            // to exactly this value.
            var originalSource = addToWishlistIcon.Source;
            // The task is not awaited, so the handler returns at once. The .Result calls block the
            // worker thread rather than the UI thread.
            Task.Run(() =>
            {
                try
                {
                var Product = Helper.WebApiServices.getProductById(idHoleder).Result;
                // The icon file name doubles as the wishlist state: "wishlist.png" means not yet
                // in the wishlist, "wishlistClose.png" means already in it. Any other source falls
                // through both branches.
                if (((FileImageSource)originalSource).File == "wishlist.png")
                {
                    // The icon is flipped before the server call and flipped back if the add
                    // reports -1.
                    Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlistClose.png");

                    var added = Helper.WebApiServices.addToCart((int)ShoppingCartType.Wishlist, new ProductDetailsMobileModel { Id = int.Parse(idHoleder), GiftCard = new Albelio.Web.Models.Catalog.GiftCardModel { IsGiftCard = false} }, "1", new List<Tuple<List<Tuple<View, string>>, Albelio.Core.Domain.Catalog.AttributeControlType, string>>());

                    // An Item2 of -1 means the add did not go through. The user then gets the
                    // attributes popup for the wishlist cart type, fed by a fresh product fetch
                    // that is awaited on the main thread.
                    if (added.Item2 == -1)
                    {
                        //if configuration is required redirect to product details page
                        Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlist.png");

                        Task<ProductDetailsMobileModel> ProductDetailsModel = Helper.WebApiServices.getProductById(idHoleder);

                        Device.BeginInvokeOnMainThread(async () => {
                            await Shell.Current.Navigation.PushPopupAsync(new ProductAttributesPopupPage((int)ShoppingCartType.Wishlist, await ProductDetailsModel));
                        });
                    }
                    else
                    {
                        OnDoingAddToWish?.Invoke(Product.Name, Product.Id.ToString(), (result) => { });

                        Device.BeginInvokeOnMainThread(async () => {
                            Helper.Toast.ShowInfo(Helper.strings.get("producthasbeenaddedtowishlist"));
                        });
                    }


                    viewModel.IsBusy = false;
                }
                else if (((FileImageSource)originalSource).File == "wishlistClose.png")
                {
                    Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlist.png");

                    // Removal uses the product's WishListId. A non-empty return string counts as
                    // failure and puts the filled icon back.
                    var removed = Helper.WebApiServices.deleteItemFromShoppingCart(Product.WishListId.ToString());
                    // In this check, true means the removal succeeded.
                    bool value = true;
                    if (!string.IsNullOrEmpty(removed))
                    {
                        value = false;
                    }

                    if (!value)
                    {
                        Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlistClose.png");
                    }
                    else
                    {
                        OnDoingAddToWish?.Invoke(Product.Name, Product.Id.ToString(), (result) => { });

                        Device.BeginInvokeOnMainThread(async () => {
                            Helper.Toast.ShowInfo(Helper.strings.get("productremovefromwishlist"));
                        });
                    }

                    viewModel.IsBusy = false;
                }
                }
                catch (Exception)
                {
                    Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = originalSource);
                    viewModel.IsBusy = false;
                }
            });
        }

        private void TapGestureRecognizer_Tapped_1(object sender, EventArgs e)
        {
            Xamarin.Forms.Frame cartContainer = (Xamarin.Forms.Frame)sender;
            // The Frame's ClassId carries the product id that the cart add uses.
            string idHoleder = cartContainer.ClassId;

            viewModel.IsBusy = true;
            Task.Run(() =>
            {
                try
                {
                    // The product is fetched inside the try, so a failing fetch is caught here
                    // and viewModel.IsBusy is cleared.
                    ProductDetailsMobileModel Product = Helper.WebApiServices.getProductById(idHoleder).Result;

                    // The quantity is fixed at one and the attribute list is empty. Whether the
                    // add succeeds is read only from Item2.
                    string quantity = "1";
                    var added = Helper.WebApiServices.addToCart((int)ShoppingCartType.ShoppingCart, new ProductDetailsMobileModel { Id = Convert.ToInt32(Product.Id), GiftCard = new Albelio.Web.Models.Catalog.GiftCardModel { }}, quantity, new List<Tuple<List<Tuple<View,string>>, Albelio.Core.Domain.Catalog.AttributeControlType, string>>());


                    if (added.Item2 == -1)
                    {
                        // Item1 holds the server's comma-separated errors; each goes on its own
                        // line. The alert is marshalled to the main thread, like the toasts
                        // below.
                        Device.BeginInvokeOnMainThread(async () => {
                            // For example, an Item1 of "A,B" is shown as two lines, "A" and "B",
                            // under the localized heading.
                            await Shell.Current.DisplayAlert("", Helper.strings.get("pleasecorrectfollowingmistakes") + ":\n" + added.Item1.Replace(',','\n'), "", Helper.strings.get("ok"));
                        });
                    }
                    else
                    {
                        OnDoingAddToCart?.Invoke(Product.Name, Product.Id.ToString(), (result) => { });

                        Device.BeginInvokeOnMainThread(async () => {
                            Helper.Toast.ShowInfo(Product.Name + " " + Helper.strings.get("producthasbeenaddedtocart"));                            
                        });
                    }

                    viewModel.IsBusy = false;
                }
                catch (Exception ex)
                {
                    // Any failure, including the product fetch, only clears the busy flag, and the
                    // user sees no message.
                    viewModel.IsBusy = false;
                }
            });
        }
    }
}
