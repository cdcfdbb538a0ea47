/*
 * Drives the Android app through its screen from the launcher start and checks what its custom
 * renderers do. Most tests follow one path: a tap makes a page raise an event, and the renderer
 * the launcher attached to that page logs it to Facebook and then to Firebase. The tests read
 * those events back from AnalyticsRecord in the order they arrived. LogIn and ToPayment clear that
 * record first, so only the events of the step under test remain. The last three tests check the
 * Shell toolbar's direction, a CustomEntry's border and icon, and a GeoWebView's settings.
 */
using System.Text.RegularExpressions;
using Android.Graphics.Drawables;
using Stubs.Android;
using Stubs.Server;
using WelveTia.Droid;
using WelveTia.Helper;
using WelveTia.Tests.Support;
using WelveTia.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace WelveTia.Tests
{
    /// <summary>
    /// The renderers of the Android app at work from the launcher start: the user's action makes the page raise its
    /// event, and the renderer the launcher made for the page logs it to Facebook and Firebase (what the analytics
    /// stand-ins received, in order); the Shell's renderer lays out the toolbar in the language's direction; a
    /// CustomEntry's renderer draws its border and icon; a GeoWebView's renderer sets up its web view.
    /// </summary>
    public class AndroidRendererTests
    {
        /// <summary>
        /// Logging in raises analytics events of its own; clearing the record afterwards leaves
        /// only the events the test's later taps cause.
        /// </summary>
        static void LogIn(Phone phone)
        {
            phone.LogIn();
            AnalyticsRecord.Clear();
        }

        /// <summary>
        /// Settling after each tap lets the page's queued work finish, so the next tap and any
        /// assertion see its result.
        /// </summary>
        static void Tap(Phone phone, string what)
        {
            phone.Screen.Tap(what);
            phone.Screen.Settle();
        }

        /// <summary>The cheese of the flash sale (55 LE less 10%) in the cart, then the payment page's choices.</summary>
        static PaymentMethodP ToPayment(Phone phone, ShopServer server, string paymentMethod)
        {
            // The second plus on the home page belongs to the cheese tile, product 8, the same one
            // the home test below adds.
            Tap(phone, "positive.svg #2");
            Tap(phone, strings.get("Cart"));
            Tap(phone, strings.get("Buy"));
            var page = phone.WaitFor<PaymentMethodP>();
            // The delivery day and slot are chosen and saved before a method is tapped. The method
            // is found by its system name in the seed, so callers name it the same way in any
            // language.
            Tap(phone, "Path51.svg #2");                  // tomorrow
            Tap(phone, "18:00 - 20:00");
            Tap(phone, strings.get("save"));
            Tap(phone, server.Seed.PaymentMethods.Single(m => m.SystemName == paymentMethod).Name);
            // Cleared again so the caller sees only the events of placing the order.
            AnalyticsRecord.Clear();
            return page;
        }

        /// <summary>
        /// Captures the digits that follow the localized order-completed text on screen; when there
        /// is no match, Groups[1].Value is the empty string, which callers assert against.
        /// </summary>
        static string OrderNumberShown(Phone phone)
            => Regex.Match(phone.Screen.Text(), Regex.Escape(strings.get("ordercompletedWithOrder")) + @"(\d+)").Groups[1].Value;

        [Fact]
        public void HomeAddingToCartAndToWishlistIsLoggedByTheHomePageRenderer()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            LogIn(phone);
            var cheese = server.Seed.Products.Single(p => p.Id == 8).NameAr;
            // Confirms the launcher made a HomePageRenderer for this page, so the events below are
            // the ones that renderer logs.
            Assert.IsType<HomePageRenderer>(RendererHost.RendererOf(phone.Page));

            Tap(phone, "positive.svg #2");
            Tap(phone, "wishlist.png #2");

            // The price 49.5 is the cheese's 55 LE less 10%; every bundle the renderer sends
            // carries quantity 0.
            var item = $"item_list=[Bundle[{{item_id=8, item_name={cheese}, price=49.5, quantity=0}}]]";
            // Four events in order: each action goes to Facebook first, then to Firebase.
            Assert.Equal(new[]
            {
                $"facebook fb_mobile_add_to_cart Bundle[{{fb_content_type={cheese}, fb_content_id=8}}]",
                $"firebase add_to_cart Bundle[{{currency=EGP, value=49.5, {item}}}]",
                $"facebook fb_mobile_add_to_wishlist Bundle[{{fb_content_type={cheese}, fb_content_id=8}}]",
                $"firebase add_to_wishlist Bundle[{{currency=EGP, value=49.5, {item}}}]",
            }, AnalyticsRecord.Events);
        }

        [Fact]
        public void ProductDetailsViewingAddingToCartAndToWishlistIsLoggedByTheProductRenderer()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            LogIn(phone);
            var tomatoes = server.Seed.Products.Single(p => p.Id == 4).NameAr;

            Tap(phone, "p-4.png");
            var page = phone.WaitFor<ProductDetailsPage>();
            Assert.IsType<ProductRenderer>(RendererHost.RendererOf(page));
            // Just opening the details page logs a view. It is copied and cleared before the taps,
            // so the view, the add and the wishlist are each checked on their own.
            var viewed = AnalyticsRecord.Events.ToList();
            AnalyticsRecord.Clear();
            Tap(phone, "positive.svg");
            // Only the first two events after the plus tap are compared.
            var added = AnalyticsRecord.Events.Take(2).ToList();
            AnalyticsRecord.Clear();
            Tap(phone, "wishlist.png");

            var content = $"Bundle[{{fb_content_type={tomatoes}, fb_content_id=4}}]";
            var data = $"Bundle[{{currency=EGP, value=15.0, item_list=[Bundle[{{item_id=4, item_name={tomatoes}, price=15.0, quantity=0}}]]}}]";
            Assert.Equal(new[] { "facebook fb_mobile_content_view " + content, "firebase select_item " + data }, viewed);
            Assert.Equal(new[] { "facebook fb_mobile_add_to_cart " + content, "firebase add_to_cart " + data }, added);
            Assert.Equal(new[] { "facebook fb_mobile_add_to_wishlist " + content, "firebase add_to_wishlist " + data }, AnalyticsRecord.Events);
        }

        [Fact]
        public void AddressChosenOnMyAddressIsLoggedAsCheckoutStartedByItsRenderer()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            LogIn(phone);
            // Nothing on the screen leads to MyAddress (LoginPage's handler for it is hooked to nothing): its route.
            phone.Screen.Loop.Enqueue(() => Shell.Current.GoToAsync(nameof(MyAddress)));
            var page = phone.WaitFor<MyAddress>();
            phone.Screen.Settle();
            Assert.IsType<CheckoutOnlineRendererAddress>(RendererHost.RendererOf(page));

            // The seeded customer has exactly one address; Single throws otherwise.
            var address = MyAddress.viewModel.CustomerAddressModel.Addresses.Single();

            // Tapping the address passes its id on to PaymentMethodP, and through the renderer it
            // logs the start of checkout. Both are checked below.
            Tap(phone, address.Address1);

            phone.WaitFor<PaymentMethodP>();
            Assert.Equal(address.Id.ToString(), PaymentMethodP.viewModel.addressId);
            // These bundles carry fixed strings rather than anything from the cart.
            Assert.Equal(new[]
            {
                "facebook fb_mobile_purchase Bundle[{fb_content_type=some strings, fb_content_id=checkout}]",
                "firebase Initiate_checkout Bundle[{somestrings=some strings, checkout=checkout}]",
            }, AnalyticsRecord.Events);
        }

        [Fact]
        public void OrderPlacedOnPaymentMethodPIsLoggedAsRevenueByTheCheckoutRenderer()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            LogIn(phone);
            var page = ToPayment(phone, server, "Payments.CashOnDelivery");
            Assert.IsType<CheckoutRenderer>(RendererHost.RendererOf(page));

            // "#2" picks the second element that shows the PaymentOrder text.
            Tap(phone, strings.get("PaymentOrder") + " #2");

            // Placing the order ends on the orders page, which shows the new order's number read
            // below.
            phone.WaitFor(() => phone.Page.GetType().Name == "OrdersPage");
            var order = OrderNumberShown(phone);
            Assert.NotEqual("", order);
            // The order number travels as Facebook's content id and as Firebase's item id.
            Assert.Equal(new[]
            {
                $"facebook fb_mobile_purchase Bundle[{{fb_content_type=, fb_content_id={order}, _valueToSum=74٫5}}]",
                $"firebase purchase_refund Bundle[{{currency=EGP, value=74.5, item_list=[Bundle[{{item_id={order}, item_name=, price=74.5, quantity=0}}]]}}]",
            }, AnalyticsRecord.Events);
        }

        [Fact]
        public void OnlinePaymentOnCheckOutPageIsLoggedAsPurchaseByTheOnlineCheckoutRenderer()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            LogIn(phone);
            var payment = ToPayment(phone, server, "Payments.Manual");
            // Marks this customer's order total as paid on the server before the order is placed.
            // The customer is the one stored under CustomerGuid, and the total is the one the
            // payment page holds.
            Payments.MarkPaid(SecureStorage.GetAsync("CustomerGuid").Result, PaymentMethodP.viewModel.OrderTotalModel.OrderTotalVal);

            Tap(phone, strings.get("PaymentOrder") + " #2");

            phone.WaitFor(() => phone.Page.GetType().Name == "OrdersPage");
            var order = OrderNumberShown(phone);
            Assert.NotEqual("", order);
            Assert.Equal(new[]
            {
                $"facebook fb_mobile_purchase Bundle[{{fb_content_type=69٫5, fb_content_id={order}}}]",
                $"firebase purchase Bundle[{{value=69٫5, transaction_id={order}, currency=EGP}}]",
            }, AnalyticsRecord.Events);
        }

        [Fact]
        public void ShellToolbarFollowsTheLanguagesDirection()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            LogIn(phone);
            // A local function, so the toolbar's direction is read afresh after the language
            // change.
            Android.Views.LayoutDirection Toolbar() => ((MyShellRenderer)RendererHost.RendererOf(Application.Current.MainPage)).Toolbar.LayoutDirection;
            // Arabic, the starting language, lays the toolbar out right to left.
            Assert.Equal(Android.Views.LayoutDirection.Rtl, Toolbar());

            Tap(phone, strings.get("MyProfile"));
            Tap(phone, strings.get("Language"));
            phone.Screen.Answer(strings.get("English"));
            // LanguageId 1 together with the home page shown again means the switch to English has
            // finished.
            phone.WaitFor(() => WebApiServices.LanguageId == 1 && phone.Page is HomePage);

            Assert.Equal(Android.Views.LayoutDirection.Ltr, Toolbar());
        }

        [Fact]
        public void CustomEntryGetsItsRoundedBorderAndIcon()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            var home = phone.WaitFor<HomePage>();
            // No page of the app shows a CustomEntry yet: one joins the page shown, as a page's layout would hold it.
            var entry = new CustomEntry { BorderWidth = 2, BorderColor = Color.Red, CornerRadius = 8, Icon = "mobile.png" };
            // Added on the screen's loop into the first StackLayout found under the home page, so
            // its renderer is made as for any other child.
            phone.Screen.Loop.Enqueue(() => Layouts(home).First().Children.Add(entry));
            phone.Screen.Settle();

            var control = ((CustomEntryRenderer)RendererHost.RendererOf(entry)).Control;
            var border = Assert.IsType<GradientDrawable>(control.Background);
            // The corner radius is scaled by the screen density, but the stroke width stays at the
            // 2 given. At a factor of 3, the radius 8 becomes 24.
            var density = (float)Device.Info.ScalingFactor;
            Assert.Equal((ShapeType.Rectangle, "#FFFFFFFF", 2, "#FFFF0000", 8 * density),
                (border.Shape, border.Color.ToString(), border.StrokeWidth, border.StrokeColor.ToString(), border.CornerRadius));
            // Android orders compound drawables left, top, right, bottom, so the icon sits on the
            // right.
            Assert.Equal(new[] { 0, 0, control.Context.Resources.GetIdentifier("mobile", "drawable", control.Context.PackageName), 0 }, control.CompoundDrawableIds);
            // Guards against the resource lookup returning 0, which would let the equality above
            // pass on four zeros.
            Assert.NotEqual(0, control.CompoundDrawableIds[2]);
            // A left padding of 12 is scaled by density and truncated to int. For example, 12 ×
            // 2.75 gives 33.
            Assert.Equal((int)(12 * density), control.PaddingLeft);
        }

        [Fact]
        public void GeoWebViewGetsScriptsStorageAndLinksInTheViewAndIsGrantedTheLocation()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            var home = phone.WaitFor<HomePage>();
            // No page of the app shows a GeoWebView yet: one joins the page shown.
            var web = new GeoWebView();
            phone.Screen.Loop.Enqueue(() => Layouts(home).First().Children.Add(web));
            phone.Screen.Settle();

            var view = ((GeoWebViewRenderer)RendererHost.RendererOf(web)).Control;
            Assert.True(view.Settings.JavaScriptEnabled && view.Settings.DomStorageEnabled && view.Settings.JavaScriptCanOpenWindowsAutomatically);
            // A link followed inside the view stays in the view: its Url becomes the followed
            // address.
            view.FollowLink(server.Url + "checkout/PaymentFaild");
            Assert.Equal(server.Url + "checkout/PaymentFaild", view.Url);
            // The location request from the server's origin is answered with (true, false).
            Assert.Equal((true, false), view.RequestLocation(server.Url));
            // The renderer returns false for an SSL error from an outside host.
            Assert.False(view.ReceiveSslError("https://shop.example/"));
        }

        /// <summary>
        /// Walks the logical tree depth first, and each StackLayout comes before those nested in
        /// it. First() therefore gives the outermost layout on the first branch.
        /// </summary>
        static IEnumerable<StackLayout> Layouts(Element element)
            => ((IElementController)element).LogicalChildren.SelectMany(c => (c is StackLayout s ? new[] { s } : new StackLayout[0]).Concat(Layouts(c)));
    }
}
