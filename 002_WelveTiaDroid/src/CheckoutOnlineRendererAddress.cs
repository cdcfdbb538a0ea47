/*
 * Logs the start of checkout when an attached MyAddress page raises OnDoingCheckout. The handler
 * is subscribed on attach and unsubscribed on detach, with exceptions swallowed.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Facebook.AppEvents;
using Xamarin.Forms;
using WelveTia.Views;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(MyAddress), typeof(WelveTia.Droid.CheckoutOnlineRendererAddress))]

namespace WelveTia.Droid
{
   public class CheckoutOnlineRendererAddress:PageRenderer
    {
        IFirebaseAnalyticsService service = DependencyService.Get<IFirebaseAnalyticsService>();
        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Page> e)
        {
            base.OnElementChanged(e);

            try
            {
                if (e.NewElement != null)
                {
                    // Any page that is not a MyAddress makes this cast throw, and the catch
                    // ignores it.
                    var element = (MyAddress)e.NewElement;
                    element.OnDoingCheckout += Element_OnDoingCheckout;
                }

                if (e.OldElement != null)
                {
                    var element = (MyAddress)e.OldElement;
                    element.OnDoingCheckout -= Element_OnDoingCheckout;
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
        }

        /// <summary>
        /// Facebook receives the same "fb_mobile_purchase" event name used on the checkout and
        /// payment pages, while Firebase receives "Initiate_checkout". The two strings go under the
        /// keys "somestrings" and "checkout".
        /// </summary>
        private void Element_OnDoingCheckout(string contentType, string contentId, Action<string> action)
        {
            var logger = AppEventsLogger.NewLogger(Context);
            var fb_purchase_params = new Bundle();
            fb_purchase_params.PutString("fb_content_type", contentType);
            fb_purchase_params.PutString("fb_content_id", contentId);
            logger.LogEvent("fb_mobile_purchase", fb_purchase_params);

            var dic = new Dictionary<string, string>();
            dic.Add("somestrings", contentType);
            dic.Add("checkout", contentId);
            service?.LogEvent("Initiate_checkout",dic);
        }
    }
}
