/*
 * Forwards product-page analytics from a ProductDetailsPage and its ProductDetailsViewModel to
 * both the Facebook app events logger and the Firebase analytics service. OnElementChanged
 * attaches the same three handlers to the page and to its view model when a page arrives, and
 * detaches them from the page that leaves. So a view, add-to-cart or add-to-wishlist event raised
 * by either object is logged the same way. Each handler sends a small Facebook bundle taken from
 * the first ecommerce item, then hands Firebase the nested bundle that GetData builds.
 */
using System;
using Android.Content;
using Android.OS;
using Facebook.AppEvents;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using WelveTia.Models;
using WelveTia.ViewModels;
using WelveTia.Views;

namespace WelveTia.Droid
{
    public class BasePageProductRenderer : PageRenderer
    {
        /// <summary>
        /// Resolved once when the renderer is created; the null-conditional calls below skip
        /// Firebase logging and still log to Facebook when no implementation is registered.
        /// </summary>
        private IFirebaseAnalyticsService service = DependencyService.Get<IFirebaseAnalyticsService>();

        public BasePageProductRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(
            ElementChangedEventArgs<Page> e)
        {
            base.OnElementChanged(e);

            try
            {
                //protect against potential null NewElement
                if (e.NewElement != null)
                {
                    // A page of another type makes this cast throw, and the catch below swallows
                    // it, so no handlers get attached.
                    var element = (ProductDetailsPage) e.NewElement;
                    // The page and the view model are both wired to the same handlers, so the
                    // logged data depends only on the EventLoggClassDto passed in, not on which
                    // object raised the event.
                    var viewModel = element.BindingContext as ProductDetailsViewModel;
                    //Fire event when page is appeared
                    element.OnDoingViewProduct += Element_ViewProductEvent;
                    viewModel.OnDoingViewProduct += Element_ViewProductEvent;
                    //Fire event when AddToCart Event
                    element.OnDoingAddToCart += Element_AddToCartEvent;
                    viewModel.OnDoingAddToCart += Element_AddToCartEvent;
                    //Fire event when AddToWish Event
                    element.OnDoingAddToWish += Element_AddToWishEvent;
                    viewModel.OnDoingAddToWish += Element_AddToWishEvent;
                }

                if (e.OldElement != null)
                {
                    // A detached page that is not a ProductDetailsPage makes this cast throw, and the catch
                    // ignores it.
                    var element = (ProductDetailsPage) e.OldElement;
                    // Unsubscribes from whatever view model is bound when the page detaches;
                    // removing a handler that was never added has no effect, so a swapped
                    // BindingContext does not throw here.
                    var viewModel = element.BindingContext as ProductDetailsViewModel;
                    //Fire event when page is appeared
                    element.OnDoingViewProduct -= Element_ViewProductEvent;
                    viewModel.OnDoingViewProduct -= Element_ViewProductEvent;
                    //Fire event when AddToCart Event
                    element.OnDoingAddToCart -= Element_AddToCartEvent;
                    viewModel.OnDoingAddToCart -= Element_AddToCartEvent;
                    //Fire event when AddToWish Event
                    element.OnDoingAddToWish -= Element_AddToWishEvent;
                    viewModel.OnDoingAddToWish -= Element_AddToWishEvent;
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
        }

        /// <summary>
        /// Every handler indexes Items[0], so the event must carry at least one item or the
        /// indexing throws out of the handler.
        /// </summary>
        private void Element_ViewProductEvent(EventLoggClassDto item, Action<string> action)
        {
            // A new Facebook logger is created from the renderer's Android Context on each event.
            var logger = AppEventsLogger.NewLogger(Context);
            var fb_content_params = new Bundle();
            fb_content_params.PutString("fb_content_type", item.Ecommerce.Items[0].ItemName);
            fb_content_params.PutString("fb_content_id", item.Ecommerce.Items[0].ItemId);
            logger.LogEvent("fb_mobile_content_view", fb_content_params);
            // Firebase gets "select_item" while Facebook gets "fb_mobile_content_view" for the
            // same product view.
            service?.LogBundleEvent("select_item", GetData(item, "select_content"));
        }

        private void Element_AddToCartEvent(EventLoggClassDto item, Action<string> action)
        {
            var logger = AppEventsLogger.NewLogger(Context);
            var fb_content_params = new Bundle();
            fb_content_params.PutString("fb_content_type", item.Ecommerce.Items[0].ItemName);
            fb_content_params.PutString("fb_content_id", item.Ecommerce.Items[0].ItemId);
            logger.LogEvent("fb_mobile_add_to_cart", fb_content_params);
            service?.LogBundleEvent("add_to_cart", GetData(item, "add_to_cart"));
        }

        private void Element_AddToWishEvent(EventLoggClassDto item, Action<string> action)
        {
            var logger = AppEventsLogger.NewLogger(Context);
            var fb_content_params = new Bundle();
            fb_content_params.PutString("fb_content_type", item.Ecommerce.Items[0].ItemName);
            fb_content_params.PutString("fb_content_id", item.Ecommerce.Items[0].ItemId);
            logger.LogEvent("fb_mobile_add_to_wishlist", fb_content_params);
            service?.LogBundleEvent("add_to_wishlist", GetData(item, "add_to_wishlist"));
        }

        /// <summary>
        /// Builds the Firebase payload as a bundle inside a bundle. The first item becomes an inner
        /// bundle, and the outer bundle carries the order currency, the total value and an
        /// item_list array holding only that one bundle, so any further items are dropped. Example:
        /// Price 150.5, Quantity 2, Currency "EGP" and Value 301 give item_list [{item_id,
        /// item_name, price 150.5, quantity 2}] with currency "EGP" and value 301.0.
        /// </summary>
        private static Bundle GetData(EventLoggClassDto item, string @event)
        {
            var bundle = new Bundle();
            bundle.PutString("item_id", item.Ecommerce.Items[0].ItemId);
            bundle.PutString("item_name", item.Ecommerce.Items[0].ItemName);
            bundle.PutDouble("price", (double) item.Ecommerce.Items[0].Price);
            bundle.PutInt("quantity", item.Ecommerce.Items[0].Quantity);
            var parms = new Bundle();
            parms.PutString("currency", item.Ecommerce.Currency);
            parms.PutDouble("value", (double) item.Ecommerce.Value);
            parms.PutParcelableArray("item_list", new[] {bundle});
            return parms;
        }
    }
}
