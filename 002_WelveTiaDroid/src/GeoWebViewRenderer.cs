/*
 * Sets up the native Android WebView behind a GeoWebView. Whenever the element changes, it
 * installs GeoWebViewClient for navigation and SSL handling and GeoWebChromeClient for location
 * prompts. It also turns on JavaScript, DOM storage, pop-up windows and geolocation for that view.
 */
using Android.Content;
using Android.Webkit;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using WelveTia.Droid;
using Android.Net.Http;
using WelveTia.Helper;
using Android.Net;

[assembly: ExportRenderer(typeof(GeoWebView), typeof(GeoWebViewRenderer))]

namespace WelveTia.Droid
{
    public class GeoWebViewRenderer : WebViewRenderer
    {
        public GeoWebViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);

            // Runs on every element change after the base call has set up Control, so the clients
            // and settings are applied again each time.
            Control.SetWebViewClient(new GeoWebViewClient());

            Control.SetWebChromeClient(new GeoWebChromeClient());
            // Lets scripts open windows without a user gesture.
            Control.Settings.JavaScriptCanOpenWindowsAutomatically = true;
            Control.Settings.DomStorageEnabled = true;
            Control.Settings.JavaScriptEnabled = true;
            // Geolocation is turned on here, and GeoWebChromeClient below grants the pages'
            // requests.
            Control.Settings.SetGeolocationEnabled(true);
            // This static switch enables remote debugging of web contents for every WebView in the
            // app process, not just this one.
            Android.Webkit.WebView.SetWebContentsDebuggingEnabled(true);

        }
    }

    public class GeoWebChromeClient : WebChromeClient
    {
        public override void OnGeolocationPermissionsShowPrompt(string origin, GeolocationPermissions.ICallback callback)
        {
            // Granted without remembering the choice, so the page is asked about again next time.
            callback.Invoke(origin, true, false);
        }
    }
}
