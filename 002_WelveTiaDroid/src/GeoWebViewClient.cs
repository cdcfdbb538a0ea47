/*
 * Keeps every link inside the WebView that owns this client and refuses any page whose certificate
 * fails SSL checks.
 */
using Android.Graphics;
using Android.Webkit;
using WelveTia.Models;

namespace WelveTia.Droid
{
    public class GeoWebViewClient : WebViewClient
    {
        /// <summary>
        /// Loads the requested URL in the same WebView and returns true to tell Android the load
        /// has been handled, so no external browser opens.
        /// </summary>
        public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
        {
            var uri = request.Url;
            
            view.LoadUrl(uri.ToString());
            return true;
        }

        public override void OnReceivedSslError(WebView view, SslErrorHandler handler, Android.Net.Http.SslError er)
        {
            // Cancel stops loading the page that raised the SSL error.
            handler.Cancel();
        }
    }
}
