/*
 * Gathers app-wide helpers: language and currency types that display by name, WebView subclasses
 * that add no members, a class of shared static settings and state, and a simple list row.
 * IniProperties keeps the API address and keys, screen size, cached cart, product and category
 * lists, and navigation and timer flags as static members. All code that reads them therefore sees
 * the same values, and any change lasts until the app process ends.
 */
using Albelio.Core.Domain.Directory;
using Albelio.Core.Domain.Localization;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace WelveTia.Helper
{
    /// <summary>
    /// ToString returns Name, so a picker or list that shows items through ToString displays the
    /// language name.
    /// </summary>
    public class LanguageWrapper:Language
    {
        public override string ToString()
        {
            return this.Name;
        }
    }

    public class CurrencyWrapper : Currency
    {
        public override string ToString()
        {
            return this.Name;
        }
    }

    /// <summary>
    /// These types add nothing to WebView, but each gives a distinct type that platform code or
    /// styles can target on its own.
    /// </summary>
    public class ProductPageWebView:WebView
    {

    }

    public class HomePageWebView : WebView
    {
        
    }

    public class NewsPageWebView : WebView
    {
       
    }
    public class GeoWebView : WebView
    {

    }
    public class IniProperties
    {
        public static string WishlistIconSource { get; set; }
        public static string Api_URL { get; set; } = "https://shop.example/";
        public static string Api_PublicKey { get; set; }=
    "YOUR_API_PUBLIC_KEY"
        ;

        public static string Api_SecretKey { get; set; } =
"YOUR_API_SECRET_KEY";

        /// <summary>
        /// Created once, when the class is first used, and shared by all code, so adding, removing
        /// or replacing items affects every reader.
        /// </summary>
        public static IList<Albelio.Web.Models.ShoppingCart.ShoppingCartItemModel> ShoppingCartItems = new List<Albelio.Web.Models.ShoppingCart.ShoppingCartItemModel>();
        /// <summary>
        /// Screen size values stay 0 until something assigns them.
        /// </summary>
        public static int screenWidth { get; set; }
        public static int WishlistNav { get; set; }
        public static int screenHeigth { get; set; }
        public static IList<Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel> ListProducts = new List<Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel>();
        public static IList<Grand.Plugin.Misc.Mobile.Models.CategoryListModel> ListCategories = new List<Grand.Plugin.Misc.Mobile.Models.CategoryListModel>();
        public static bool TimerIsRun { get; set; }
        public static bool TimerIsRun1 { get; set; }

        public static string PushNotificationTitle { get; set; } = "WelveTia";

        public static bool NoInternet { get; set; }
        public static string Host { get; set; }
        public static bool Host1 { get; set; }
        public static Uri uristat { get; set; }
        public static string productId { get; set; }
        public static string LastPathSegment { get; set; }
        public static bool TimerOfferIsRun{ get; set; }
        public static string cartIconSource { get; set; }
        public static bool AddressChecd { get; set; }
        public static string entityType { get; set; }
        public static string entityId { get; set; }
        public static string entityName { get; set; }
    }

    public class listItem
    {
        public string Title { get; set; }
        public string Img { get; set; }
        public bool line { get; set; }
        public string Header { get; set; }
        public string Description { get; set; }
    }
}
