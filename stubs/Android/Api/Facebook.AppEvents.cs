// Stands in for the Facebook SDK's app events logger (Xamarin.Facebook.Android), under both namespaces the app's
// code uses (Xamarin.Facebook.AppEvents and Facebook.AppEvents), and for its event and parameter names.
using Android.Content;
using Android.OS;
using Stubs.Android;

namespace Xamarin.Facebook.AppEvents
{
    public class AppEventsLogger
    {
        public static AppEventsLogger NewLogger(Context context) => new AppEventsLogger();
        public void LogEvent(string eventName, Bundle parameters) => AnalyticsRecord.Add("facebook", eventName, parameters);
    }

    public static class AppEventsConstants
    {
        public const string EventNameViewedContent = "fb_mobile_content_view";
        public const string EventNameAddedToCart = "fb_mobile_add_to_cart";
        public const string EventNameAddedToWishlist = "fb_mobile_add_to_wishlist";
        public const string EventParamContentType = "fb_content_type";
        public const string EventParamContentId = "fb_content_id";
    }
}

namespace Facebook.AppEvents
{
    public class AppEventsLogger
    {
        public static AppEventsLogger NewLogger(Context context) => new AppEventsLogger();
        public void LogEvent(string eventName, Bundle parameters) => AnalyticsRecord.Add("facebook", eventName, parameters);
    }
}
