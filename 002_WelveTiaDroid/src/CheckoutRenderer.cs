/*
 * Logs checkout progress and purchase revenue for a PaymentMethodP page to Facebook and Firebase.
 * OnElementChanged wires both page events to their handlers on attach and removes them on detach.
 * Each handler reads the first ecommerce item for Facebook, and GetData builds the nested Firebase
 * bundle from that same first item.
 */
using System;
using Android.Content;
using Android.OS;
using Facebook.AppEvents;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using WelveTia.Views;

[assembly: ExportRenderer(typeof(PaymentMethodP), typeof(WelveTia.Droid.CheckoutRenderer))]

namespace WelveTia.Droid
{
    public class CheckoutRenderer : PageRenderer
    {
        /// <summary>
        /// Null when no Firebase implementation is registered; the ?. calls then skip Firebase and
        /// keep Facebook logging.
        /// </summary>
        private IFirebaseAnalyticsService service = DependencyService.Get<IFirebaseAnalyticsService>();

        protected override void OnElementChanged(ElementChangedEventArgs<Page> e)
        {
            base.OnElementChanged(e);

            try
            {
                if (e.NewElement != null)
                {
                    var element = (PaymentMethodP) e.NewElement;
                    element.OnDoingCheckout += Element_OnDoingCheckout;
                    element.OnDoingCheckoutRevenue += Element_OnDoingCheckoutRevenue;
                }

                if (e.OldElement != null)
                {
                    // Both events are detached together, matching the pair attached above.
                    var element = (PaymentMethodP) e.OldElement;
                    element.OnDoingCheckout -= Element_OnDoingCheckout;
                    element.OnDoingCheckoutRevenue -= Element_OnDoingCheckoutRevenue;
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
        }

        /// <summary>
        /// Items must hold at least one entry or indexing Items[0] throws. Facebook gets
        /// "fb_mobile_purchase" and Firebase gets "checkout_progress".
        /// </summary>
        private void Element_OnDoingCheckout(Models.EventLoggClassDto item, Action<string> action)
        {
            var logger = AppEventsLogger.NewLogger(Context);
            var fb_purchase_params = new Bundle();
            fb_purchase_params.PutString("fb_content_type", item.Ecommerce.Items[0].ItemName);
            fb_purchase_params.PutString("fb_content_id", item.Ecommerce.Items[0].ItemId);
            logger.LogEvent("fb_mobile_purchase", fb_purchase_params);
            service?.LogBundleEvent("checkout_progress", GetData(item, "checkout_progress"));
        }


        /// <summary>
        /// Adds _valueToSum to the Facebook bundle so the first item's price is summed as revenue.
        /// Firebase gets "purchase_refund" with the same payload shape as progress.
        /// </summary>
        private void Element_OnDoingCheckoutRevenue(Models.EventLoggClassDto item, Action<string> action)
        {
            var logger = AppEventsLogger.NewLogger(Context);
            var fb_purchase_params = new Bundle();
            fb_purchase_params.PutString("fb_content_type", item.Ecommerce.Items[0].ItemName);
            fb_purchase_params.PutString("fb_content_id", item.Ecommerce.Items[0].ItemId);
            // The price is converted with ToString() under the current culture, so its decimal
            // separator follows the device settings.
            fb_purchase_params.PutString("_valueToSum", item.Ecommerce.Items[0].Price.ToString());
            logger.LogEvent("fb_mobile_purchase", fb_purchase_params);
            service?.LogBundleEvent("purchase_refund", GetData(item, "purchase_refund"));
        }

        /// <summary>
        /// Builds an outer bundle of currency, total value and a one-element item_list taken from
        /// Items[0]. Example: Price 99.5, Quantity 1 and Value 99.5 give price 99.5 and quantity 1
        /// in the item, and value 99.5 in the outer bundle.
        /// </summary>
        private static Bundle GetData(Models.EventLoggClassDto item, string @event)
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
