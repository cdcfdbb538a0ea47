/*
 * Code-behind for a Shell page that lists best-selling products and lets the user open a product,
 * add it to the cart or toggle it on the wishlist. The constructor builds a ProductViewModel and
 * keeps it in a static field, and the first appearance loads the best sellers into it when it is
 * empty. The tap handlers read the product id from the tapped control's ClassId or from a child
 * label. The cart and wishlist handlers set the view model's IsBusy flag and call WebApiServices
 * on a background task. They push UI changes back through Device.BeginInvokeOnMainThread and
 * report success to the optional delegate fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.Models;
using WelveTia;
using WelveTia.Helper;
using FFImageLoading.Forms;
using Grand.Plugin.Misc.Mobile.Models;
using Newtonsoft.Json.Linq;
using Albelio.Web.Models.Catalog;
using Albelio.Core.Domain.Catalog;
using WelveTia.Views.Controls;
using WelveTia.ViewModels;
using Albelio.Core.Domain.Orders;


namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BestSellerPage : global::Xamarin.Forms.ContentPage
    {
        
        /// <summary>
        /// Static, so every handler uses the model of the most recently constructed page; each new
        /// BestSellerPage replaces it.
        /// </summary>
        public static ProductViewModel viewModel;

        public DoSomeDelegateViewProduct OnDoingViewProduct;

        /// <summary>
        /// Raised after a successful cart add with the product name, the id as text and an empty
        /// callback; it may be left null.
        /// </summary>
        public DoSomeDelegateViewProduct OnDoingAddToCart;

        /// <summary>
        /// Raised after a wishlist item is added and also after one is removed.
        /// </summary>
        public DoSomeDelegateViewProduct OnDoingAddToWish;

        public delegate void DoSomeDelegateAddToCart(string content, string contentId, Action<string> callback);

        public delegate void DoSomeDelegateOnDoingAddToWish(string content, string contentId, Action<string> callback);

        /// <summary>
        /// All three delegate types share this signature, and all three fields are declared with
        /// this type.
        /// </summary>
        public delegate void DoSomeDelegateViewProduct(string content, string contentId, Action<string> callback);
        
        public BestSellerPage()
        {
            this.InitializeComponent();
            // The same instance becomes the binding context and the shared static model.
            this.BindingContext = viewModel = new ProductViewModel();
            stkFooter.Children.Add (new Footer("Home",this));
        }

        protected override void OnAppearing()
        {
            // Loads only when the list is empty, so returning to the page keeps the items already
            // fetched.
            if (viewModel.ProductItems.Count == 0)
            {
                viewModel.LoadItemsBestSellerCommand.Execute(null);
            }
            base.OnAppearing();
        }

        async void ItemSelect(object sender, EventArgs e)
        {
            // Expects the tapped Grid's first child to be a Label holding the product id; a
            // non-numeric text makes Convert.ToInt32 throw.
            Label item = (Label)((Grid)sender).Children.ElementAt(0);
            // For an id of 42 this navigates to "ProductDetailsPage?productId=42".
            await Shell.Current.GoToAsync($"{nameof(ProductDetailsPage)}?{nameof(ProductDetailsPage.productId)}={Convert.ToInt32(item.Text)}");
        }

        async void ToolbarItem_Search(object sender, System.EventArgs e)
        {
            await Shell.Current.GoToAsync(nameof(SearchProductPage));
        }

        void TapGestureRecognizer_Tapped(object sender, System.EventArgs e)
        {
            // A guest is sent to the login page and the wishlist is left untouched.
            if (WebApiServices.loggedIn == false)
            {
                Shell.Current.GoToAsync(nameof(LoginPage));
            }

            else
            {
                CachedImage addToWishlistIcon = (CachedImage)sender;
                string idHoleder = addToWishlistIcon.ClassId;
                // The icon file name stands for the wishlist state: "wishlist.png" means not yet
                // added and "wishlistClose.png" means already added. A non-file source yields null
                // and matches neither branch.
                string iconFile = (addToWishlistIcon.Source as FileImageSource)?.File;
                // Cleared again at the end of each branch and in the catch.
                viewModel.IsBusy = true;
                Task.Run(() =>
                {
                    try
                    {
                    // Blocks the background task until the lookup finishes; a failure surfaces
                    // through .Result and lands in the catch below.
                    ProductDetailsMobileModel Product = Helper.WebApiServices.getProductById(idHoleder).Result;
                    if (iconFile == "wishlist.png")
                    {
                        // The icon flips before the request is sent and is flipped back if the add
                        // fails.
                        Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlistClose.png");
                        // Sends wishlist type, quantity "1", no attribute controls and empty
                        // strings; an Item2 of -1 is treated as the add not going through.
                        if (Helper.WebApiServices.addToCart((int)ShoppingCartType.Wishlist, new Grand.Plugin.Misc.Mobile.Models.ProductDetailsMobileModel { Id = int.Parse(idHoleder), GiftCard = new GiftCardModel { IsGiftCard = false } }, "1", new List<Tuple<List<Tuple<View, string>>, AttributeControlType, string>>(),
                            "", "", "", "", "").Item2 == -1)
                        {
                            
                            Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlist.png");
                            // A second lookup is started here and only awaited inside the
                            // main-thread lambda that builds the attributes popup.
                            Task<ProductDetailsMobileModel> ProductDetailsModel = WebApiServices.getProductById(idHoleder);
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                await Rg.Plugins.Popup.Extensions.NavigationExtension.PushPopupAsync(Shell.Current.Navigation, new ProductAttributesPopupPage((int)ShoppingCartType.Wishlist, await ProductDetailsModel), true);
                            });
                        }
                        else
                        {
                            OnDoingAddToWish?.Invoke(Product.Name, Product.Id.ToString(), (args1) =>
                            {

                            });
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                Toast.ShowInfo(strings.get("producthasbeenaddedtowishlist"));
                            });
                        }
                        Device.BeginInvokeOnMainThread(() => viewModel.IsBusy = false);
                    }

                    else if (iconFile == "wishlistClose.png")
                    {
                        Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlist.png");
                        // Removal uses the WishListId of the product just fetched; a null or empty
                        // reply counts as success and any other text as failure.
                        string success = WebApiServices.deleteItemFromShoppingCart(Product.WishListId.ToString());
                        var status = true;
                        if (!string.IsNullOrEmpty(success))
                        {
                            status = false;
                        }

                        if (!status)
                        {
                            // Restores the "already added" icon because the delete reported an
                            // error.
                            Device.BeginInvokeOnMainThread(() => addToWishlistIcon.Source = "wishlistClose.png");
                        }
                        else
                        {
                            OnDoingAddToWish?.Invoke(Product.Name, Product.Id.ToString(), (args1) =>
                            {

                            });
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                Toast.ShowInfo(strings.get("productremovefromwishlist"));
                            });
                        }
                        Device.BeginInvokeOnMainThread(() => viewModel.IsBusy = false);
                    }
                    }
                    catch (Exception ex)
                    {
                        // Any exception clears the busy flag and shows its message in an alert on
                        // the main thread.
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            viewModel.IsBusy = false;
                            Shell.Current.DisplayAlert("", ex.Message, strings.get("ok"));
                        });
                    }
                });
            }
        }

        void TapGestureRecognizer_Tapped_2(object sender, System.EventArgs e)
        {
            Frame Add_To_Cart_Btn = (Frame)sender;
            // The Frame's ClassId carries the product id.
            string idHoleder = Add_To_Cart_Btn.ClassId;
             viewModel.IsBusy = true;
            
            // The product lookup runs inside the try block, so an error from it also clears IsBusy.
            Task.Run(() => { 
            try
            {
                //get product by id
                ProductDetailsMobileModel Product = Helper.WebApiServices.getProductById(idHoleder).Result;
                    string qty = "1";
                    // Only Id and an empty GiftCardModel are filled in, and the quantity is fixed
                    // at "1".
                    ProductDetailsMobileModel product_model = new ProductDetailsMobileModel();
                    product_model.Id = Convert.ToInt32(Product.Id);
                    product_model.GiftCard = new GiftCardModel();
                    var ProductAddResult = Helper.WebApiServices.addToCart((int)ShoppingCartType.ShoppingCart, product_model, qty, new List<Tuple<List<Tuple<View, string>>, AttributeControlType, string>>(),
                        "",
                        "","","","");
                    if (ProductAddResult.Item2 == -1)
                    {
                    // Item1 holds the server's messages; each comma becomes a line break, so "A,B"
                    // shows as two lines.
                    Device.BeginInvokeOnMainThread(() => Shell.Current.DisplayAlert("", strings.get("pleasecorrectfollowingmistakes") + ":\n" + ProductAddResult.Item1.Replace(',', '\n'), "", strings.get("ok")));
                    }
                    else
                    {
                     // Notifies the subscriber, if any, of the product just added.
                     OnDoingAddToCart?.Invoke(Product.Name, Product.Id.ToString(), (args1)=> {

                     });

                    Device.BeginInvokeOnMainThread(async () =>
                        {
                            // The toast starts with the product name, followed by the localized
                            // confirmation.
                            Toast.ShowInfo(Product.Name+" "+strings.get("producthasbeenaddedtocart"));
                        });
                  }
                viewModel.IsBusy = false;


            }
            catch(Exception ee)
            {
               // Errors are swallowed here; only the busy flag is reset and no message is shown.
               viewModel.IsBusy = false;
            }
       });
        }
    }
}
