/*
 * Drives a category browsing page. The constructor builds a CategoriesViewModel around the
 * category and subcategory lists, sets their item templates in code and adds a footer, and
 * OnAppearing loads categories only while none are held. Tap handlers turn a product id, taken
 * from a label's text, a frame's ClassId or a tap parameter, into a Shell route to
 * ProductDetailsPage. Swipes step the selected category through CategoriesItem and reload its
 * items. The wishlist handler adds or removes on a background task, treats the icon's file name as
 * the current state and sends every UI change back to the main thread.
 */
using Grand.Plugin.Misc.Mobile.Models;
using Albelio.Web.Models.Catalog;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using WelveTia.Helper;
using WelveTia.ViewModels;
using WelveTia.Views.Controls;
using Albelio.Core.Domain.Orders;
namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CategoriesPage : ContentPage
    {
        /// <summary>
        /// Static, so each new CategoriesPage overwrites the instance that every handler here and
        /// the CartPage opened from this page use.
        /// </summary>
        public static CategoriesViewModel viewModel;
        /// <summary>
        /// These delegate slots take a product name, an id and a callback. Of the three, only
        /// OnDoingAddToWish is invoked here, after a wishlist add or remove succeeds.
        /// </summary>
        public DoSomeDelegateViewProduct OnDoingViewProduct;
        public DoSomeDelegateViewProduct OnDoingAddToCart;
        public DoSomeDelegateViewProduct OnDoingAddToWish;
        public CategoriesPage()
        {
            InitializeComponent();
            // The view model receives the two category lists themselves, and one instance becomes
            // both the binding context and the static field.
            BindingContext = viewModel = new CategoriesViewModel(Col_Categories, ColSubCategories);
            // The lists take the item templates the page builds in code.
            Col_Categories.ItemTemplate = CreateCategoryItemTemplate();
            ColSubCategories.ItemTemplate = new DataTemplate(CreateSubCategoryItemView);
            // ProductTemplate receives this page as root before its LoadDataTemplate method is
            // used as the product cell factory.
            Col_Products.ItemTemplate = new DataTemplate(new ProductTemplate { root = this }.LoadDataTemplate);
            stkFooter.Children.Add(new Footer("Categories", this));
        }
        protected override void OnAppearing()
        {
            // Loading only on an empty list keeps a return to the page from refetching; if the
            // list is emptied, the next appearance reloads it.
            if (viewModel.CategoriesItem.Count == 0)
            {
                viewModel.LoadItemsCommand.Execute(null);
            }
            base.OnAppearing();
        }
        //page product
        async void ItemSelect(System.Object sender, System.EventArgs e)
        {
            // This is the page's own busy flag, not the view model's. It drops extra taps while a
            // navigation is running, and finally clears it even when the cast or navigation
            // throws.
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                var maingrid = (Grid)sender;
                // The product id must be the text of the grid's first child label; if
                // Convert.ToInt32 throws on non-numeric text, the empty catch swallows it and no
                // navigation happens.
                var Lblholder = (Label)maingrid.Children.ElementAt(0);
                await Shell.Current.GoToAsync($"{nameof(ProductDetailsPage)}?{nameof(ProductDetailsViewModel.productId)}={Convert.ToInt32(Lblholder.Text)}");
            }
            catch (Exception) { }
            finally
            {
                IsBusy = false;
            }
        }
        async void AddItemSelect(System.Object sender, System.EventArgs e)
        {
            // The button sits three parents below the grid whose first child label holds the
            // product id, so changing the cell's nesting breaks these casts.
            var buttonGridParent = ((Button)sender).Parent.Parent.Parent;
            var Grid = (Grid)buttonGridParent;
            var Lblholder = (Label)Grid.Children.ElementAt(0);
            await Shell.Current.GoToAsync($"{nameof(ProductDetailsPage)}?{nameof(ProductDetailsViewModel.productId)}={Convert.ToInt32(Lblholder.Text)}");
        }
        async void ToolbarItem_Search(System.Object sender, System.EventArgs e)
        {
            await Shell.Current.GoToAsync(nameof(SearchProductPage));
        }
        async void OpenCartPage_Tapped(System.Object sender, System.EventArgs e)
        {
            // Guests are sent to login; signed-in users get a CartPage pushed with two null
            // arguments and the shared view model.
            if (!WebApiServices.loggedIn)
            {
                await Shell.Current.GoToAsync(nameof(LoginPage));
            }
            else
                 await Shell.Current.Navigation.PushAsync(new CartPage(null, null, viewModel));
        }
        async void OnSwiped(object sender, SwipedEventArgs e)
        {
            try
            {

                // If selectCategoryId matches no item, currentIndex is -1. A forward step then
                // lands on the first category, and a backward step fails the bounds check and does
                // nothing.
                var firstOrDefault = viewModel.CategoriesItem.Where(s => s.Id == viewModel.selectCategoryId).FirstOrDefault();
                var ArrList = viewModel.CategoriesItem.ToList();
                var currentIndex = viewModel.CategoriesItem.ToList().IndexOf(firstOrDefault);
                // When LanguageId is 1, a right swipe moves to the previous category and a left
                // swipe to the next; any other value reverses this. Example: with 4 categories,
                // index 0 and LanguageId 1, a right swipe computes -1 and stays put, while a left
                // swipe selects index 1.
                switch (e.Direction)
                {
                    case SwipeDirection.Right:
                        if (WebApiServices.LanguageId == 1)
                        {
                            int incr = currentIndex - 1;
                            if (incr >= 0)
                            {
                                var selectedItem = ArrList[incr];
                                viewModel.selectCategoryId = selectedItem.Id;
                                // subCategoryId is cleared before the reload so the previous
                                // category's subcategory choice is not carried into the new one.
                                viewModel.subCategoryId = null;
                                await viewModel.ExecuteAllItemsCategoriesCommand(false);
                            }
                        }
                        else
                        {
                            int desc = currentIndex + 1;
                            if (desc < ArrList.Count)
                            {

                                var selectedItem = ArrList[desc];
                                viewModel.selectCategoryId = selectedItem.Id;
                                viewModel.subCategoryId = null;
                                await viewModel.ExecuteAllItemsCategoriesCommand(false);
                            }
                        }
                        break;
                    case SwipeDirection.Left:
                        if (WebApiServices.LanguageId == 1)
                        {
                            int desc = currentIndex + 1;
                            if (desc < ArrList.Count)
                            {
                                var selectedItem = ArrList[desc];
                                viewModel.selectCategoryId = selectedItem.Id;
                                viewModel.subCategoryId = null;
                                await viewModel.ExecuteAllItemsCategoriesCommand(false);
                            }
                        }
                        else
                        {
                            int incr = currentIndex - 1;
                            if (incr >= 0)
                            {
                                var selectedItem = ArrList[incr];
                                viewModel.selectCategoryId = selectedItem.Id;
                                viewModel.subCategoryId = null;
                                await viewModel.ExecuteAllItemsCategoriesCommand(false);

                            }
                        }
                        break;
                }
                // This runs after every swipe, even one that stayed put. scrollY starts at 0, so
                // the clamp leaves it 0; each stack gets translations to categories_stack.Height +
                // 15 and to 0, started together over 35 ms.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    double scrollY = 0;
                    scrollY = scrollY > (categories_stack.Height + 15) ? categories_stack.Height + 15 : scrollY;
                    await Task.WhenAll(all_categories_stack?.TranslateTo(0, -scrollY + categories_stack.Height + 15, 35), all_categories_stack?.TranslateTo(0, -scrollY, 35)); await Task
                        .WhenAll(product_Stack?.TranslateTo(0, -scrollY + categories_stack.Height + 15, 35),
                        product_Stack?.TranslateTo(0, -scrollY, 35));
                });
            }
            catch (Exception ex)
            {
            }
        }
        void CollectionView_Scrolled(System.Object sender, ItemsViewScrolledEventArgs e)
        {
        }
        async void TapGestureRecognizer_Tapped(System.Object sender, System.EventArgs e)
        {
            // Guests go to login and no wishlist call is made.
            if (!WebApiServices.loggedIn)
            {
                await Shell.Current.GoToAsync(nameof(LoginPage));
                return;
            }

            var addToWishlistIcon = (global::FFImageLoading.Forms.CachedImage)sender;
            // The ClassId is set from the tap parameter by TapGestureRecognizer_Wish_Tapped. If it
            // is not numeric, int.Parse below throws inside the task, and the catch shows the
            // message as a toast.
            var idHoleder = addToWishlistIcon.ClassId;
            viewModel.IsBusy = true;
            // Source is read here on the UI thread; the background task decides between add and
            // remove from this file name alone.
            var iconSource = addToWishlistIcon.Source;
            // The task is not awaited, so the handler returns at once. The blocking .Result and
            // API calls run off the UI thread, and each icon change or toast goes through
            // BeginInvokeOnMainThread.
            Task.Run(() =>
            {
                try
                {
                var ProductDetailsModel = WebApiServices.getProductById(idHoleder).Result;
                // wishlist.png marks a product not yet in the wishlist. The icon flips to
                // wishlistClose.png before the call and flips back if the add returns -1.
                if ((((FileImageSource)iconSource).File == "wishlist.png"))
                {
                    Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlistClose.png");
                    var ShoppingCartItem = new ProductDetailsMobileModel()
                    {
                        Id = int.Parse(idHoleder),
                        GiftCard = new GiftCardModel()
                        {
                            IsGiftCard = false
                        }
                    };
                    var addResponse = WebApiServices.addToCart((int)ShoppingCartType.Wishlist, ShoppingCartItem, "1", new List<Tuple<List<Tuple<View, string>>, Albelio.Core.Domain.Catalog.AttributeControlType, string>>(), "");
                    // When Item2 is -1, the product is fetched again and
                    // ProductAttributesPopupPage opens for the wishlist cart type instead of
                    // reporting success.
                    if (addResponse.Item2 == -1)
                    {
                        Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlist.png");
                        var ProductDetailsModel1 = WebApiServices.getProductById(idHoleder);
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Shell.Current.Navigation.PushPopupAsync(new ProductAttributesPopupPage((int)ShoppingCartType.Wishlist, await ProductDetailsModel1));
                        });
                    }
                    else
                    {
                        // On success the page's add-to-wish delegate gets the product name and id
                        // with an empty callback, then a success toast shows.
                        OnDoingAddToWish?.Invoke(ProductDetailsModel.Name, ProductDetailsModel.Id.ToString(), (string args1) => { });
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            Toast.ShowInfo(strings.get("producthasbeenaddedtowishlist"));
                        });
                    }
                    viewModel.IsBusy = false;
                }
                else if ((((FileImageSource)iconSource).File == "wishlistClose.png"))
                {
                    // wishlistClose.png marks a wishlisted product. The entry is deleted by the
                    // WishListId from the fetched product details, and any non-empty response
                    // string counts as failure and restores the icon.
                    Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlist.png");
                    var addResponse = WebApiServices.deleteItemFromShoppingCart(ProductDetailsModel.WishListId.ToString());
                    bool responsecode = true;
                    if (!string.IsNullOrEmpty(addResponse))
                    {
                        responsecode = false;
                    }
                    if (!responsecode)
                    {
                        Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlistClose.png");
                    }
                    else
                    {
                        OnDoingAddToWish?.Invoke(ProductDetailsModel.Name, ProductDetailsModel.Id.ToString(), (string args1) => { });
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
                    // finally clears the view model's busy flag whichever branch ran or threw,
                    // including when the icon shows neither file name.
                    viewModel.IsBusy = false;
                }
            });
            if (!WebApiServices.loggedIn)
            {
                await Shell.Current.GoToAsync(nameof(LoginPage));
            }
        }
        async void TapGestureRecognizer_Tapped_1(System.Object sender, System.EventArgs e)
        {
            // The same page-level guard as ItemSelect keeps repeated taps from stacking several
            // CategoriesPopUp instances; the popup opens without animation.
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                await Shell.Current.Navigation.PushPopupAsync(new CategoriesPopUp(), false);
            }
            catch (Exception) { }
            finally
            {
                IsBusy = false;
            }
        }

        async void TapGestureRecognizer_Back_Tapped(System.Object sender, System.EventArgs e)
        {
            await Shell.Current.Navigation.PopAsync();
        }
        void TapGestureRecognizer_ProductsTapped(System.Object sender, System.EventArgs e)
        {
            // The gesture's command parameter is passed unchanged to the view model's category
            // command.
            viewModel.SelectedCategoryCommand.Execute(((TappedEventArgs)e).Parameter);
        }
        void TapGestureRecognizer_SubCategories_Tapped(System.Object sender, System.EventArgs e)
        {
            // The subcategory tap forwards its command parameter the same way to
            // SelectedSubCategoryCommand.
            viewModel.SelectedSubCategoryCommand.Execute(((TappedEventArgs)e).Parameter);
        }
        async void TapGestureRecognizer_Tapped_2(System.Object sender, System.EventArgs e)
        {
            // The product id is the ClassId of the card frame around the tapped grid.
            var productFrame = (Frame)((Grid)sender).Parent;
            // Unlike the label-based handlers, the ClassId goes into the route as-is, without
            // integer conversion.
            await Shell.Current.GoToAsync($"{nameof(ProductDetailsPage)}?{nameof(ProductDetailsViewModel.productId)}={productFrame.ClassId}");
        }
        void TapGestureRecognizer_Wish_Tapped(System.Object sender, System.EventArgs e)
        {
            // The wishlist handler reads the product id from the icon's ClassId.
            ((global::FFImageLoading.Forms.CachedImage)sender).ClassId = ((TappedEventArgs)e).Parameter?.ToString();
            // Reusing the main wishlist handler applies its login check, busy flag and add/remove
            // toggle here as well.
            TapGestureRecognizer_Tapped(sender, e);
        }
    }
}
