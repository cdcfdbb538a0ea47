/*
 * Forwards product interactions on Android to two analytics sinks: the Facebook app events logger
 * and an analytics service resolved through the Xamarin.Forms dependency service. OnElementChanged
 * casts the page to HomePage and attaches the same three handlers to events raised by both the
 * page and its HomeViewModel binding context. It detaches them from the page being replaced. Each
 * handler logs a Facebook event and then a bundle event built by GetData. Every handler and
 * GetData read only the first entry of the event's ecommerce item list.
 */
using Android.Content;
using System;
using Xamarin.Facebook.AppEvents;
using Xamarin.Forms.Platform.Android;
using WelveTia.Droid;
using WelveTia.ViewModels;

namespace WelveTia.Droid
{
    public class BasePageRenderer : PageRenderer
    {
        /// <summary>
        /// Resolved once per renderer instance; the null-conditional calls below skip logging to
        /// this service when no implementation is registered.
        /// </summary>
        IFirebaseAnalyticsService service = Xamarin.Forms.DependencyService.Get<IFirebaseAnalyticsService>();
        public BasePageRenderer(Context context) : base(context)
        { }
        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Page> e)
        {
            base.OnElementChanged(e);
            // Any exception during subscription or unsubscription, such as a failed cast, is
            // caught and ignored, so the base renderer keeps working.
            try
            {
                if (e.NewElement != null)
                {
                    var view = (Views.HomePage)e.NewElement;
                    var viewModel = view.BindingContext as HomeViewModel;
                    view.OnDoingViewProduct += Element_ViewProductEvent;
                    viewModel.OnDoingViewProduct += Element_ViewProductEvent;
                    view.OnDoingAddToCart += Element_AddToCartEvent;
                    viewModel.OnDoingAddToCart += Element_AddToCartEvent;
                    view.OnDoingAddToWish += Element_AddToWishEvent;
                    viewModel.OnDoingAddToWish += Element_AddToWishEvent;
                }
                // Detaching from the old page and view model stops those objects from keeping this
                // renderer's handlers alive or invoking them after the page is replaced.
                if (e.OldElement != null)
                {
                    var view = (Views.HomePage)e.OldElement;
                    var viewModel = view.BindingContext as HomeViewModel;
                    view.OnDoingViewProduct -= Element_ViewProductEvent;
                    viewModel.OnDoingViewProduct -= Element_ViewProductEvent;
                    view.OnDoingAddToCart -= Element_AddToCartEvent;
                    viewModel.OnDoingAddToCart -= Element_AddToCartEvent;
                    view.OnDoingAddToWish -= Element_AddToWishEvent;
                    viewModel.OnDoingAddToWish -= Element_AddToWishEvent;
                }

            }
            catch (Exception)
            { }

        }

        /// <summary>
        /// The action callback is not invoked here or in the other two handlers.
        /// </summary>
        private void Element_ViewProductEvent(Models.EventLoggClassDto item, Action<string> action)
        {

            // A new logger is created from the renderer's Context on every event.
            AppEventsLogger logger = AppEventsLogger.NewLogger(Context);
            Android.OS.Bundle parameters = new Android.OS.Bundle();
            // The content-type slot carries the item name, not a category.
            parameters.PutString(AppEventsConstants.EventParamContentType, item.Ecommerce.Items[0].ItemName);
            parameters.PutString(AppEventsConstants.EventParamContentId, item.Ecommerce.Items[0].ItemId);
            logger.LogEvent(AppEventsConstants.EventNameViewedContent, parameters);

            // The Firebase event name is "select_item"; the "select_content" argument has no
            // effect because GetData does not read it.
            service?.LogBundleEvent("select_item", GetData(item, "select_content"));
        }
        private void Element_AddToCartEvent(Models.EventLoggClassDto item, Action<string> action)
        {

            AppEventsLogger logger = AppEventsLogger.NewLogger(Context);
            Android.OS.Bundle parameters = new Android.OS.Bundle();
            parameters.PutString(AppEventsConstants.EventParamContentType, item.Ecommerce.Items[0].ItemName);
            parameters.PutString(AppEventsConstants.EventParamContentId, item.Ecommerce.Items[0].ItemId);
            logger.LogEvent(AppEventsConstants.EventNameAddedToCart, parameters);

            service?.LogBundleEvent("add_to_cart", GetData(item, "add_to_cart"));
        }
        private void Element_AddToWishEvent(Models.EventLoggClassDto item, Action<string> action)
        {

            AppEventsLogger logger = AppEventsLogger.NewLogger(Context);
            Android.OS.Bundle parameters = new Android.OS.Bundle();
            parameters.PutString(AppEventsConstants.EventParamContentType, item.Ecommerce.Items[0].ItemName);
            parameters.PutString(AppEventsConstants.EventParamContentId, item.Ecommerce.Items[0].ItemId);
            logger.LogEvent(AppEventsConstants.EventNameAddedToWishlist, parameters);

            service?.LogBundleEvent("add_to_wishlist", GetData(item, "add_to_wishlist"));
        }
        /// <summary>
        /// Builds one parameter bundle with currency, value and an item_list array holding exactly
        /// one item bundle. For example, a single item priced 12.5 with quantity 2 gives price 12.5
        /// and quantity 2 inside item_list, while value is copied unchanged from the ecommerce
        /// data.
        /// </summary>
        private static Android.OS.Bundle GetData(Models.EventLoggClassDto item, string @event)
        {
            var itemBundle = new Android.OS.Bundle();
            itemBundle.PutString("item_id", item.Ecommerce.Items[0].ItemId);
            itemBundle.PutString("item_name", item.Ecommerce.Items[0].ItemName);
            // Price and Value are cast to double because Bundle stores numbers only as Java
            // primitive types.
            itemBundle.PutDouble("price", (double)item.Ecommerce.Items[0].Price);
            itemBundle.PutInt("quantity", item.Ecommerce.Items[0].Quantity);
            var parameters = new Android.OS.Bundle();
            parameters.PutString("currency", item.Ecommerce.Currency);
            parameters.PutDouble("value", (double)item.Ecommerce.Value);
            parameters.PutParcelableArray("item_list", new Android.OS.Bundle[] { itemBundle });
            return parameters;
        }
    }
}
