/*
 * Logs a completed purchase to Facebook and Firebase when an attached CheckOutPage raises
 * OnDoingCheckoutRevenue. OnElementChanged subscribes the handler on attach and unsubscribes it on
 * detach, and it swallows any cast or other failure.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Facebook.AppEvents;
using Xamarin.Forms;
using WelveTia.Views;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(CheckOutPage), typeof(WelveTia.Droid.CheckoutOnlineRenderer))]

namespace WelveTia.Droid
{
   public class CheckoutOnlineRenderer : PageRenderer
    {
        /// <summary>
        /// May be null when no Firebase implementation is registered; the handler then logs only to
        /// Facebook.
        /// </summary>
        IFirebaseAnalyticsService service = DependencyService.Get<IFirebaseAnalyticsService>();

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Page> e)
        {
            base.OnElementChanged(e);

            try
            {
                if (e.NewElement != null)
                {
                    var element = (CheckOutPage)e.NewElement;
                    element.OnDoingCheckoutRevenue += Element_OnDoingCheckoutRevenue;
                }

                if (e.OldElement != null)
                {
                    var element = (CheckOutPage)e.OldElement;
                    element.OnDoingCheckoutRevenue -= Element_OnDoingCheckoutRevenue;
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
        }
        /// <summary>
        /// contentType is sent to Facebook as the content type and to Firebase as "value". OrderId
        /// becomes both the Facebook content id and the Firebase transaction_id, and currency is
        /// always "EGP".
        /// </summary>
        private void Element_OnDoingCheckoutRevenue(string contentType, string OrderId, Action<string> action)
        {
            var logger = AppEventsLogger.NewLogger(Context);
            var fb_purchase_params = new Bundle();
            fb_purchase_params.PutString("fb_content_type", contentType);
            fb_purchase_params.PutString("fb_content_id", OrderId);
            logger.LogEvent("fb_mobile_purchase", fb_purchase_params);


            var dic = new Dictionary<string, string>();
            dic.Add("value", contentType);
            dic.Add("transaction_id", OrderId);
            dic.Add("currency", "EGP");
            // The dictionary overload sends every entry as a string, so "value" reaches Firebase
            // as text rather than as a number.
            service?.LogEvent("purchase",dic);
        }
    }
}
