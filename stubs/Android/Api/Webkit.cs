// Stands in for Android's web view (Android.Webkit, Mono.Android): WebView with its settings, the page client that
// decides where a followed link loads and answers certificate errors, the chrome client that answers a page's
// request for the location, and Android.Net.Uri / Android.Net.Http.SslError. With no browser engine here, the view
// keeps the address it shows; FollowLink and RequestLocation are what a page does when the person taps a link or
// the page asks for the location, and ReceiveSslError what loading a page with a bad certificate does.
using System;
using Android.Content;

namespace Android.Net
{
    public class Uri
    {
        readonly string _text;
        Uri(string text) => _text = text;
        public static Uri Parse(string uriString) => new Uri(uriString);
        public override string ToString() => _text;
    }
}

namespace Android.Net.Http
{
    public class SslError
    {
        public SslError(string url) => Url = url;
        public string Url { get; }
    }
}

namespace Android.Webkit
{
    public class WebSettings
    {
        public bool JavaScriptEnabled { get; set; }
        public bool JavaScriptCanOpenWindowsAutomatically { get; set; }
        public bool DomStorageEnabled { get; set; }
        public bool GeolocationEnabled { get; private set; } = true;
        public void SetGeolocationEnabled(bool flag) => GeolocationEnabled = flag;
    }

    public interface IWebResourceRequest
    {
        Android.Net.Uri Url { get; }
    }

    public class SslErrorHandler
    {
        public bool Cancelled { get; private set; }
        public bool Proceeded { get; private set; }
        public void Cancel() => Cancelled = true;
        public void Proceed() => Proceeded = true;
    }

    public class WebViewClient
    {
        /// <summary>False: the view loads the link itself.</summary>
        public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request) => false;
        public virtual void OnReceivedSslError(WebView view, SslErrorHandler handler, Android.Net.Http.SslError error) => handler.Cancel();
    }

    public static class GeolocationPermissions
    {
        public interface ICallback
        {
            void Invoke(string origin, bool allow, bool retain);
        }
    }

    public class WebChromeClient
    {
        /// <summary>Without an answer from the app the request is left pending.</summary>
        public virtual void OnGeolocationPermissionsShowPrompt(string origin, GeolocationPermissions.ICallback callback) { }
    }

    public class WebView : Android.Views.View
    {
        public WebView(Context context) : base(context) { }

        public static bool WebContentsDebuggingEnabled { get; private set; }
        public static void SetWebContentsDebuggingEnabled(bool enabled) => WebContentsDebuggingEnabled = enabled;

        public WebSettings Settings { get; } = new WebSettings();
        public WebViewClient WebViewClient { get; private set; } = new WebViewClient();
        public WebChromeClient WebChromeClient { get; private set; } = new WebChromeClient();
        public string Url { get; private set; }

        public void SetWebViewClient(WebViewClient client) => WebViewClient = client;
        public void SetWebChromeClient(WebChromeClient client) => WebChromeClient = client;
        public void LoadUrl(string url) => Url = url;

        /// <summary>The person taps a link to url on the page shown.</summary>
        public void FollowLink(string url)
        {
            if (!WebViewClient.ShouldOverrideUrlLoading(this, new Request(Android.Net.Uri.Parse(url)))) LoadUrl(url);
        }

        /// <summary>The page asks for the location; the answer is (allow, retain), or null while none is given.</summary>
        public (bool allow, bool retain)? RequestLocation(string origin)
        {
            var callback = new Answer(origin);
            if (Settings.GeolocationEnabled) WebChromeClient.OnGeolocationPermissionsShowPrompt(origin, callback);
            return callback.Given;
        }

        /// <summary>A page at url with a certificate error; true when the view loads it anyway.</summary>
        public bool ReceiveSslError(string url)
        {
            var handler = new SslErrorHandler();
            WebViewClient.OnReceivedSslError(this, handler, new Android.Net.Http.SslError(url));
            if (handler.Proceeded) LoadUrl(url);
            return handler.Proceeded;
        }

        sealed class Request : IWebResourceRequest
        {
            public Request(Android.Net.Uri url) => Url = url;
            public Android.Net.Uri Url { get; }
        }

        sealed class Answer : GeolocationPermissions.ICallback
        {
            readonly string _origin;
            public Answer(string origin) => _origin = origin;
            public (bool allow, bool retain)? Given { get; private set; }
            public void Invoke(string origin, bool allow, bool retain) { if (origin == _origin) Given = (allow, retain); }
        }
    }
}
