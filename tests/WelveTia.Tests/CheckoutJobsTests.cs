/*
 * Carries a logged-in demo customer from search through cart to the payment page and checks
 * totals, delivery slots, cash and card orders, order details and cancelling, and the wallet and
 * reward-point pages after paying with them, all against a local ShopServer. ToCheckout is the
 * shared start, TomorrowAfternoon picks a slot, and Pay submits; Search and OpenCart come from
 * CartJobsTests. Said reads the dialogs shown since the test's instance was built, so each test
 * sees only its own messages.
 */
using Acr.UserDialogs;
using Stubs.Server;
using WelveTia.Helper;
using WelveTia.Tests.Support;
using WelveTia.Views;
using Xamarin.Essentials;
using Xunit;
using static WelveTia.Tests.CartJobsTests;

namespace WelveTia.Tests
{
    /// <summary>
    /// Checkout, orders and the account's ledgers from the launcher start, by taps and typing on the screen,
    /// against the shop's server stand-in; the seeded customer 01000000001 logs in and buys the white cheese
    /// (49.50 LE after its 10% discount).
    /// </summary>
    public class CheckoutJobsTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this marks where that test's dialogs begin
        /// in the shared list.
        /// </summary>
        readonly int _shown = UserDialogs.Shown.Count;

        /// <summary>
        /// Messages of every dialog shown since then, one per line, including those already closed.
        /// </summary>
        string Said() => string.Join("\n", UserDialogs.Shown.Skip(_shown).Select(d => d.Message));

        static void ToCheckout(Phone phone)
        {
            phone.LogIn();
            Search(phone, "Cheese");
            // Adds the cheese found by the search before the cart opens.
            phone.Screen.Tap("positive.svg");
            OpenCart(phone);
            phone.Screen.Tap(strings.get("Buy"));
            phone.WaitFor<PaymentMethodP>();
            // Lets the payment page's loading finish before its text is read.
            phone.Screen.Settle();
        }

        /// <summary>Tomorrow's delivery from 14:00 (20 LE), picked in the delivery popup.</summary>
        static void TomorrowAfternoon(Phone phone)
        {
            // The second delivery-day control, tomorrow; the first is today.
            phone.Screen.Tap("Path51.svg #2");
            // Matched by type name, since the popup type is not referenced here.
            phone.WaitFor(() => phone.Page.GetType().Name == "DeliveryOptionsPopupPage");
            phone.Screen.Settle();
            phone.Screen.Tap("14:00 - 16:00");
            phone.Screen.Tap(strings.get("save"));
            phone.WaitFor<PaymentMethodP>();
            phone.Screen.Settle();
        }

        /// <summary>
        /// A `Pay` call with no slot or method chosen shows an alert instead of placing the order.
        /// </summary>
        static void Pay(Phone phone) => phone.Screen.Tap(strings.get("PaymentOrder") + " #2");   // the button under the title

        [Fact]
        public void CheckoutShowsTheChoicesAndRecomputesTheTotalsForSlotMethodCouponsWalletAndPoints()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            ToCheckout(phone);
            var page = phone.Screen.Text();
            Assert.Contains("12 Nile Street", page);
            Assert.Contains("[Cash on delivery]\n[Credit card]", page);
            Assert.Contains(strings.get("Wallet") + "\n100.00 LE", page);
            // The 200 reward points at 0.1 LE each are worth 20 LE.
            Assert.Contains("20.00 LE", page);                 // 200 points at 0.1
            // Before a slot the total is the cheese alone, 49.50.
            Assert.Contains("ج.م 49.50", page);

            Pay(phone);
            Assert.Contains(strings.get("pleaseselectshippingoption"), Said());
            phone.Screen.Answer("Ok");

            TomorrowAfternoon(phone);
            // 49.50 plus the 20 LE slot gives 69.50.
            Assert.Contains("20.00 LE\n" + strings.get("ordertotal") + "\nج.م 69.50", phone.Screen.Text());
            Pay(phone);
            Assert.Contains(strings.get("pleaseselectpaymentmethod"), Said());
            phone.Screen.Answer("Ok");
            phone.Screen.Tap("Cash on delivery");
            // Cash adds its 5 LE fee: 69.50 + 5 = 74.50.
            Assert.Contains("ج.م 74.50", phone.Screen.Text());   // its 5 LE fee

            phone.Screen.Type(strings.get("DiscountCode"), "WELCOME10");
            phone.Screen.Tap(strings.get("submit"));
            var totals = phone.Screen.Text();
            Assert.Contains("WELCOME10\n[" + strings.get("Delete") + "]", totals);
            // WELCOME10 takes 10% of the 49.50 subtotal, 4.95, so 74.50 - 4.95 = 69.55.
            Assert.Contains(strings.get("Discount") + "\n-4.95 LE", totals);
            Assert.Contains("ج.م 69.55", totals);
            phone.Screen.Tap(strings.get("Delete"));
            Assert.DoesNotContain("-4.95 LE", phone.Screen.Text());
            Assert.Contains("ج.م 74.50", phone.Screen.Text());
            phone.Screen.Type(strings.get("DiscountCode"), "NOSUCHCODE");
            phone.Screen.Tap(strings.get("submit"));
            Assert.Contains("couldn't be applied", Said());
            phone.Screen.Answer("Ok");
            phone.Screen.Type(strings.get("DiscountCode"), "SAVE50");
            phone.Screen.Tap(strings.get("submit"));
            Assert.Contains("-49.50 LE", phone.Screen.Text());   // no more than the subtotal
            // SAVE50 is capped at the 49.50 subtotal: 74.50 - 49.50 = 25.00.
            Assert.Contains("ج.م 25.00", phone.Screen.Text());

            phone.Screen.Tap("Toggleoff.svg #2");     // reward points: 20 LE
            // Points take 20 of the remaining 25.
            Assert.Contains("ج.م 5.00", phone.Screen.Text());
            phone.Screen.Tap("Toggleoff.svg");        // wallet pays the rest
            Assert.Contains("-5.00 LE", phone.Screen.Text());
            // The wallet covers the last 5, bringing the total to zero.
            Assert.Contains("ج.م 0.00", phone.Screen.Text());
        }

        [Fact]
        public void TodaysSlotsThatBeganOverAnHourAgoCannotBeChosen()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            ToCheckout(phone);

            phone.Screen.Tap("Path51.svg");
            phone.WaitFor(() => phone.Page.GetType().Name == "DeliveryOptionsPopupPage");
            phone.Screen.Settle();
            // Every today slot is listed at 30 LE before any is chosen.
            Assert.Contains("- [10:00 - 12:00] | [30.00 LE]\n  - [14:00 - 16:00] | [30.00 LE]\n  - [18:00 - 20:00] | [30.00 LE]", phone.Screen.Text());
            phone.Screen.Tap("10:00 - 12:00");
            phone.Screen.Tap(strings.get("save"));
            phone.WaitFor<PaymentMethodP>();
            phone.Screen.Settle();
            // A today slot stays choosable only while it began less than an hour ago: at 10:30,
            // 9:30 is before 10:00 and the 30 LE shows, at 11:30 it is not and the 10:00 slot is
            // refused.
            bool open = DateTime.Now.AddMinutes(-60) < DateTime.Today.AddHours(10);
            Assert.Equal(open, phone.Screen.Text().Contains("30.00 LE"));
            phone.Screen.Tap("RadioCose.svg");       // today, chosen now
            phone.WaitFor(() => phone.Page.GetType().Name == "DeliveryOptionsPopupPage");
            phone.Screen.Settle();
            phone.Screen.Tap("18:00 - 20:00");
            phone.Screen.Tap(strings.get("save"));
            phone.WaitFor<PaymentMethodP>();
            phone.Screen.Settle();
            // Same rule for 18:00, so the result depends on when the test runs.
            Assert.Equal(DateTime.Now.AddMinutes(-60) < DateTime.Today.AddHours(18), phone.Screen.Text().Contains("30.00 LE"));
        }

        [Fact]
        public void CashOrderOpensTheOrdersPageWhoseDetailsShowTheOrderAndCancelIt()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            ToCheckout(phone);
            TomorrowAfternoon(phone);
            phone.Screen.Tap("Cash on delivery");
            Pay(phone);

            phone.WaitFor(() => phone.Page.GetType().Name == "OrdersPage");
            phone.Screen.Settle();
            Assert.Contains(strings.get("ordercompletedWithOrder"), Said());
            var orders = phone.Screen.Text();
            Assert.Contains("Pending", orders);
            // 49.50 + 20 shipping + 5 cash fee.
            Assert.Contains("[74.50 LE]", orders);

            phone.Screen.Tap(strings.get("details"));
            phone.WaitFor(() => phone.Page.GetType().Name == "OrderPage");
            phone.Screen.Settle();
            var order = phone.Screen.Text();
            Assert.Contains("[جبنة بيضاء 500 جم]", order);
            Assert.Contains("Cash on delivery", order);
            Assert.Contains("Tomorrow 14:00 - 16:00", order);
            Assert.Contains("- [" + strings.get("shipping") + "] | [20.00 LE]", order);
            Assert.Contains("- [" + strings.get("ordertotal") + "] | [74.50 LE]", order);
            phone.Screen.Tap(strings.get("CancelOrder"));
            phone.WaitFor(() => phone.Page.GetType().Name == "OrdersPage");
            phone.Screen.Settle();
            Assert.Contains("Cancelled", phone.Screen.Text());

            OpenCart(phone);
            // The order took the cheese out of the cart, and cancelling it does not put it back.
            Assert.DoesNotContain("[جبنة بيضاء 500 جم] | [49.50 LE] | [Delete22.svg]", phone.Screen.Text());
        }

        [Fact]
        public void OnlinePaymentFailsUntilThePaymentIsMarkedPaidThenPlacesThePaidOrder()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            ToCheckout(phone);
            TomorrowAfternoon(phone);
            phone.Screen.Tap("Credit card");
            Pay(phone);
            phone.WaitFor<PaymentMethodP>();
            phone.Screen.Settle();
            // The first card attempt fails and stays on the payment page.
            Assert.Contains(strings.get("Anerroroccurredduringpayment"), Said());
            phone.Screen.Answer("Ok");

            // Marks 69.50 paid for this customer: 49.50 plus 20 shipping, with no cash fee on a
            // card order.
            Payments.MarkPaid(SecureStorage.GetAsync("CustomerGuid").Result, 69.50m);
            Pay(phone);
            phone.WaitFor(() => phone.Page.GetType().Name == "OrdersPage");
            phone.Screen.Settle();
            Assert.Contains(strings.get("ordercompletedWithOrder"), Said());
            Assert.Contains("[69.50 LE]", phone.Screen.Text());
            phone.Screen.Tap(strings.get("details"));
            phone.WaitFor(() => phone.Page.GetType().Name == "OrderPage");
            phone.Screen.Settle();
            Assert.Contains(strings.get("paymentstatus") + ": Paid", phone.Screen.Text());
        }

        [Fact]
        public void OrderPaidFromWalletShowsInTheWalletAndRewardPointsPagesAndReturnRequestsAreListed()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            ToCheckout(phone);
            TomorrowAfternoon(phone);
            phone.Screen.Tap("Cash on delivery");
            phone.Screen.Tap("Toggleoff.svg #2");     // 20 LE of reward points
            // After 20 LE of points, the wallet pays 74.50 - 20 = 54.50.
            phone.Screen.Tap("Toggleoff.svg");        // the wallet pays the other 54.50
            Pay(phone);
            phone.WaitFor(() => phone.Page.GetType().Name == "OrdersPage");

            phone.Screen.Back();
            phone.WaitFor<HomePage>();
            phone.Screen.Tap(strings.get("MyProfile"));
            phone.WaitFor<MyAccountPage>();
            phone.Screen.Tap(strings.get("Wallet"));
            phone.WaitFor(() => phone.Page.GetType().Name == "WalletNewPage");
            phone.Screen.Settle();
            var wallet = phone.Screen.Text();
            // The wallet's 100 LE less 54.50 leaves 45.50.
            Assert.Contains("45.50 LE", wallet);
            Assert.Contains("-54.50 LE", wallet);
            Assert.Contains("Paid for order", wallet);
            phone.Screen.Back();
            phone.Screen.Step("go WalletPage");     // the shell menu's wallet page (the flyout is disabled), by its route
            phone.WaitFor(() => phone.Page.GetType().Name == "WalletPage");
            phone.Screen.Settle();
            Assert.Contains("45.50 LE", phone.Screen.Text());
            phone.Screen.Back();
            phone.WaitFor<MyAccountPage>();

            phone.Screen.Tap(strings.get("RewardPoints"));
            phone.WaitFor(() => phone.Page.GetType().Name == "RewardNewPage");
            phone.Screen.Settle();
            var points = phone.Screen.Text();
            Assert.Contains("Redeemed for order", points);
            // All 200 points were spent on the 20 LE.
            Assert.Contains("-200", points);
            phone.Screen.Back();

            phone.Screen.Tap(strings.get("ReturnRequests"));
            phone.WaitFor(() => phone.Page.GetType().Name == "ReturnRequestsPage");
            phone.Screen.Settle();
            var returns = phone.Screen.Text();
            // The listed return is for eggs, an item not in this order, so it comes from the
            // account's existing data.
            Assert.Contains(strings.get("Return") + " : #R-1-- Pending", returns);
            Assert.Contains(strings.get("ReturnedItem") + " : Eggs 30 pcs " + strings.get("x") + " 1", returns);
        }
    }
}
