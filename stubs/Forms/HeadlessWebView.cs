// Stands in for the web view of a phone: when a WebView is shown with a URL (or its URL changes), it loads the
// page as the phone's browser would, raising Navigating before each address it goes to (the first one and each
// redirect the server answers with) and Navigated with the address it ended at, so the page's own handlers see
// where the site led.
using System;
using System.Net.Http;
using Xamarin.Forms;

namespace Stubs.Forms
{
    public static class HeadlessWebView
    {
        /// <summary>What the web view renderer does with the WebView it is handed.</summary>
        public static void Attach(WebView web)
        {
            web.PropertyChanged += (s, e) => { if (e.PropertyName == WebView.SourceProperty.PropertyName) Load(web); };
            Load(web);
        }

        static async void Load(WebView web)
        {
            if (!(web.Source is UrlWebViewSource source) || string.IsNullOrEmpty(source.Url)) return;
            var controller = (IWebViewController)web;
            var url = source.Url;
            using (var client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }))
            {
                for (int hop = 0; hop < 10; hop++)
                {
                    var navigating = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, source, url);
                    controller.SendNavigating(navigating);
                    if (navigating.Cancel) return;
                    HttpResponseMessage response = null;
                    try { response = await client.GetAsync(url); }
                    catch (Exception e) when (e is HttpRequestException || e is UriFormatException || e is InvalidOperationException) { }
                    var code = (int?)response?.StatusCode ?? 0;
                    if (code >= 300 && code < 400 && response.Headers.Location != null)
                    {
                        url = new Uri(new Uri(url), response.Headers.Location).ToString();
                        continue;
                    }
                    var result = response != null && response.IsSuccessStatusCode ? WebNavigationResult.Success : WebNavigationResult.Failure;
                    controller.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, source, url, result));
                    return;
                }
            }
        }
    }
}
