/*
 * Plays the cart and wishlist jobs through the screen against ShopServer, and each test logs in as
 * the seeded customer first. Search and OpenCart reach the search and cart pages the way a user
 * would. Said reads the toasts and alerts shown during the test by skipping the count
 * UserDialogs.Shown held when the instance was made. Several tests enqueue bursts of Plus and
 * Minus commands on the screen's loop, firing taps faster than the server answers. They check that
 * the stepper and the server's cart line end in step. Totals are checked as the cart page prints
 * them.
 */
using Acr.UserDialogs;
using Grand.Plugin.Misc.Mobile.Models;
using Stubs.Server;
using WelveTia.Helper;
using WelveTia.Tests.Support;
using WelveTia.Views;
using Xunit;

namespace WelveTia.Tests
{
    /// <summary>
    /// Cart and wishlist jobs from the launcher start, by taps and typing on the screen, against the shop's server
    /// stand-in; the seeded customer 01000000001 logs in first.
    /// </summary>
    public class CartJobsTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so this count, taken at construction, marks
        /// where the test's own dialogs begin in the shared Shown list.
        /// </summary>
        readonly int _shown = UserDialogs.Shown.Count;

        /// <summary>The search page, reached by tapping `way` (else the footer's search tab), showing the tiles of the
        /// products matching the keyword.</summary>
        internal static void Search(Phone phone, string keyword, string way = null)
        {
            // With no way given, the footer's search tab is tapped. Passing "backSearch" from a
            // details page returns to the search page instead.
            phone.Screen.Tap(way ?? strings.get("SearchProduct"));
            phone.WaitFor<SearchProductPage>();
            // Typing into the box runs the search; the page then lists the matching tiles.
            phone.Screen.Type("searchBox", keyword);
        }

        /// <summary>Back to the home page, then the cart tab of its footer.</summary>
        internal static void OpenCart(Phone phone)
        {
            while (!(phone.Page is HomePage)) phone.Screen.Back();
            // The loop above backs out until the home page shows, because the cart tab is on that
            // page's footer. Settle lets the cart's lines and totals load before anything is read.
            phone.Screen.Tap(strings.get("Cart"));
            phone.WaitFor<CartPage>();
            phone.Screen.Settle();
        }

        /// <summary>The messages of the toasts and alerts shown since the test began.</summary>
        string Said() => string.Join("\n", UserDialogs.Shown.Skip(_shown).Select(d => d.Message));

        [Fact]
        public void TileAddsTheMinimumQuantityAndPlusMinusChangeTheCartLine()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            phone.LogIn();

            Search(phone, "Tomatoes");
            phone.Screen.Tap("positive.svg");
            // A tile's first plus adds the product's minimum quantity, 2 here, and a stepper
            // replaces the plus.
            Assert.Contains($"[طماطم 1 كجم] | [15.00] | [{strings.get("LE")}] | [minus.svg] | [2]", phone.Screen.Text());
            Assert.Contains(strings.get("producthasbeenaddedtocart"), Said());
            phone.Screen.Tap("positive.svg");
            phone.Screen.Tap("positive.svg");
            phone.Screen.Tap("minus.svg");
            // Two pluses and a minus: 2 + 1 + 1 − 1 = 3.
            Assert.Contains("[minus.svg] | [3]", phone.Screen.Text());
            // taps in quick succession, each before the one before it has its answer: six on plus, then six on minus
            var tomatoes = (CategoryMobileAppModel)SearchProductPage.viewModel.ProductItems.Single();
            phone.Screen.Loop.Enqueue(() =>
            {
                // Twelve commands run in one turn of the loop, none waiting for a server answer.
                // Six up and six down must leave the quantity at 3, both on screen and in the
                // cart.
                for (int i = 0; i < 6; i++) SearchProductPage.viewModel.PlusCommand.Execute(tomatoes);
                for (int i = 0; i < 6; i++) SearchProductPage.viewModel.MinusCommand.Execute(tomatoes);
            });
            phone.Screen.Settle();
            Assert.Contains("[minus.svg] | [3]", phone.Screen.Text());

            OpenCart(phone);
            var cart = phone.Screen.Text();
            // 3 × 15.00 = 45.00.
            Assert.Contains("[طماطم 1 كجم] | [45.00 LE] | [minus.svg] | [3] | [positive.svg]", cart);
            // The page shows 455 left to reach free shipping: 500 − 45 = 455.
            Assert.Contains(string.Format(strings.get("GetFreeShipping"), 455), cart);
        }

        [Fact]
        public void RelatedProductOpensDetailsWhereItAndItsRelatedProductsAreAddedAndChanged()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            phone.LogIn();

            Search(phone, "Apples");
            phone.Screen.Tap("positive.svg");
            phone.WaitFor<ProductDetailsPage>();
            phone.Screen.Settle();
            // The related products list the bananas with their own plus.
            Assert.Contains($"- [p-1.png] | [wishlist.png] | [25.00] | [{strings.get("LE")}] | [positive.svg] | [موز 1 كجم]", phone.Screen.Text());
            phone.Screen.Tap("p-1.png");           // the bananas' own page, then back: the buttons act for the apples again
            phone.WaitFor(() => phone.Page is ProductDetailsPage page && page.Title == "موز 1 كجم");
            phone.Screen.Back();
            phone.WaitFor(() => phone.Page is ProductDetailsPage page && page.Title == "تفاح أحمر 1 كجم");

            phone.Screen.Tap("positive.svg #2");   // the bananas among the similar products
            phone.Screen.Tap("positive.svg");      // the apples themselves
            phone.Screen.Tap("positive.svg");
            var details = phone.Screen.Text();
            // Two taps on the apples' own plus show 2.
            Assert.Contains("تفاح أحمر 1 كجم\n[minus.svg]\n2\n[positive.svg]", details);
            Assert.Contains("[موز 1 كجم]", details);
            phone.Screen.Tap("positive.svg #2");
            // The first minus is the apples', which takes them back to 1. The bananas stand at 2
            // after their second plus.
            phone.Screen.Tap("minus.svg");
            // taps in quick succession on the bananas' stepper, each before the one before it has its answer
            var bananas = (CategoryMobileAppModel)ProductDetailsPage.viewModel.ReleatedProduct.Single(p => p.Id == "1");
            phone.Screen.Loop.Enqueue(() =>
            {
                // Six up and six down net zero, so the bananas stay at 2.
                for (int i = 0; i < 6; i++) ProductDetailsPage.viewModel.PlusCommand.Execute(bananas);
                for (int i = 0; i < 6; i++) ProductDetailsPage.viewModel.MinusCommand.Execute(bananas);
            });
            phone.Screen.Settle();

            OpenCart(phone);
            var cart = phone.Screen.Text();
            // A line at quantity 1 shows Delete22 in place of minus; the apples cost 60.00 each.
            Assert.Contains("[تفاح أحمر 1 كجم] | [60.00 LE] | [Delete22.svg] | [1]", cart);
            // 2 × 25.00 = 50.00, and with the apples 60.00 + 50.00 = 110.00.
            Assert.Contains("[موز 1 كجم] | [50.00 LE] | [minus.svg] | [2]", cart);
            Assert.Contains("110.00 LE", cart);
        }

        [Fact]
        public void AttributesAndGiftCardPopupAddsWhatWasChosenAndShowsTheServersRefusals()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            phone.LogIn();

            Search(phone, "Yogurt");
            phone.Screen.Tap("positive.svg");
            phone.WaitFor<ProductDetailsPage>();
            phone.Screen.Tap("positive.svg");
            phone.WaitFor(() => phone.Page.GetType().Name == "ProductAttributesPopupPage");
            // The attribute is chosen by typing the picker item's text, which includes its price
            // adjustment.
            phone.Screen.Type("Size", "Large [+15.00 LE]");
            phone.Screen.Type(strings.get("Quantity"), "61");
            phone.Screen.Tap(strings.get("AddToCart"));
            // The server refuses 61 with its own message in an alert. Answering the alert leaves
            // the popup open for another try.
            Assert.Contains("The maximum quantity that can be added is 60", Said());
            phone.Screen.Answer("Ok");
            Assert.Equal("ProductAttributesPopupPage", phone.Page.GetType().Name);
            phone.Screen.Type(strings.get("Quantity"), "2");
            phone.Screen.Tap(strings.get("AddToCart"));
            phone.WaitFor<ProductDetailsPage>();

            Search(phone, "Gift", "backSearch");     // back to the search page
            phone.Screen.Tap("positive.svg");
            phone.WaitFor<ProductDetailsPage>();
            phone.Screen.Tap("positive.svg");
            phone.WaitFor(() => phone.Page.GetType().Name == "ProductAttributesPopupPage");
            // A gift card without a recipient name is refused before the quantity is looked at.
            phone.Screen.Tap(strings.get("AddToCart"));
            Assert.Contains("Enter valid recipient name", Said());
            phone.Screen.Answer("Ok");
            phone.Screen.Type(strings.get("RecipientName"), "Mona");
            phone.Screen.Type(strings.get("SenderName"), "Demo");
            phone.Screen.Type(strings.get("Quantity"), "6");
            phone.Screen.Tap(strings.get("AddToCart"));
            // The gift card allows at most 5 per order, so 6 is refused.
            Assert.Contains("The maximum quantity allowed for purchase is 5", Said());
            phone.Screen.Answer("Ok");
            phone.Screen.Type(strings.get("Quantity"), "1");
            phone.Screen.Tap(strings.get("AddToCart"));
            phone.WaitFor<ProductDetailsPage>();

            OpenCart(phone);
            var cart = phone.Screen.Text();
            Assert.Contains("[زبادي يوناني] | [70.00 LE] | [minus.svg] | [2]", cart);
            Assert.Contains("[بطاقة هدية 200 جنيه] | [200.00 LE] | [Delete22.svg] | [1]", cart);
        }
        [Fact]
        public void WishlistAddsAndRemovesFromTileDetailsAndCartAndItsPageListsAndDeletes()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            phone.LogIn();

            Search(phone, "Apples");
            // A tile's heart adds the product to the wishlist and turns into the close icon.
            phone.Screen.Tap("wishlist.png");
            Assert.Contains(strings.get("producthasbeenaddedtowishlist"), Said());
            Assert.Contains("[p-2.png] | [wishlistClose.png]", phone.Screen.Text());
            phone.Screen.Tap("p-2.png");
            phone.WaitFor<ProductDetailsPage>();
            phone.Screen.Settle();
            // The details page shows the same product as wishlisted. Tapping the icon removes it,
            // and tapping again adds it back.
            phone.Screen.Tap("wishlistClose.png");
            Assert.Contains(strings.get("productremovefromwishlist"), Said());
            phone.Screen.Tap("wishlist.png");
            Assert.Contains("[wishlistClose.png]", phone.Screen.Text());

            OpenCart(phone);
            phone.Screen.Tap("wishlist.png");     // the first exclusive offer: the milk
            phone.Screen.Tap(strings.get("MyProfile"));
            phone.WaitFor<MyAccountPage>();
            phone.Screen.Tap(strings.get("Wishlist"));
            phone.WaitFor(() => phone.Page.GetType().Name == "WishlistPage");
            phone.Screen.Settle();
            var wishlist = phone.Screen.Text();
            // Both wishlisted products are listed. Two deletes then leave no row starting with "-
            // ".
            Assert.Contains("- تفاح أحمر 1 كجم | 60.00", wishlist);
            Assert.Contains("- لبن كامل الدسم 1 لتر | 31.50", wishlist);
            phone.Screen.Tap(strings.get("Delete"));
            phone.Screen.Tap(strings.get("Delete"));
            Assert.DoesNotContain("- ", phone.Screen.Text());
        }

        [Fact]
        public void CartPageShowsLinesAndTotalsChangesRemovesEmptiesAndOpensAProduct()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            phone.LogIn();
            Search(phone, "Cheese");
            phone.Screen.Tap("positive.svg");
            // Back to home between searches, so the second search starts again from the footer
            // tab.
            phone.Screen.Back();
            Search(phone, "Eggs");
            phone.Screen.Tap("positive.svg");

            OpenCart(phone);
            var cart = phone.Screen.Text();
            // Both lines sit at quantity 1, so each shows the delete icon in place of minus.
            Assert.Contains("[جبنة بيضاء 500 جم] | [49.50 LE] | [Delete22.svg] | [1] | [positive.svg]", cart);
            Assert.Contains("[بيض 30 قطعة] | [120.00 LE] | [Delete22.svg] | [1] | [positive.svg]", cart);
            // 49.50 + 120.00 = 169.50.
            Assert.Contains("169.50 LE", cart);
            // "#2" is the eggs' plus, on the second line.
            phone.Screen.Tap("positive.svg #2");
            phone.Screen.Tap("positive.svg #2");
            cart = phone.Screen.Text();
            Assert.Contains("[بيض 30 قطعة] | [360.00 LE] | [minus.svg] | [3]", cart);   // the eggs' maximum: no more plus
            // 49.50 + 360.00 = 409.50, which leaves 500 − 409.50 = 90.5 to reach free shipping.
            Assert.Contains("409.50 LE", cart);
            Assert.Contains(string.Format(strings.get("GetFreeShipping"), 90.5m.ToString()), cart);
            // Only the cheese line is at quantity 1, so the only Delete22 removes it and the total
            // drops to the eggs' 360.00.
            phone.Screen.Tap("Delete22.svg");
            Assert.DoesNotContain("جبنة بيضاء 500 جم] | [49.50 LE]", phone.Screen.Text());
            Assert.Contains("360.00 LE", phone.Screen.Text());

            // Tapping a line's name opens that product's details page.
            phone.Screen.Tap("بيض 30 قطعة");
            phone.WaitFor<ProductDetailsPage>();
            Assert.Equal("بيض 30 قطعة", phone.Page.Title);
            phone.Screen.Back();
            phone.WaitFor<CartPage>();

            // Delete asks for confirmation first. Yes empties the cart, and the free-shipping
            // amount goes back to the full 500.
            phone.Screen.Tap(strings.get("Delete"));
            phone.Screen.Answer(strings.get("Yes"));
            phone.Screen.Settle();
            Assert.DoesNotContain("بيض 30 قطعة", phone.Screen.Text());
            Assert.Contains(string.Format(strings.get("GetFreeShipping"), 500), phone.Screen.Text());
        }

        [Fact]
        public void CartExclusiveOffersAddToTheCart()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            phone.LogIn();

            OpenCart(phone);
            phone.Screen.Tap("positive.svg");    // the first offer: the milk
            phone.Screen.Settle();
            var cart = phone.Screen.Text();
            // One milk at its offer price, 31.50, which is also the whole total.
            Assert.Contains("[لبن كامل الدسم 1 لتر] | [31.50 LE] | [Delete22.svg] | [1]", cart);
            Assert.Contains("31.50 LE", cart);
        }
        [Fact]
        public void BuyingALineThatOutgrewTheStockWarnsOutOfStock()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            phone.LogIn();
            // One orange is added as the customer, who then logs out.
            Search(phone, "Oranges");
            phone.Screen.Tap("positive.svg");
            phone.Screen.Back();
            phone.Screen.Tap(strings.get("MyProfile"));
            phone.WaitFor<MyAccountPage>();
            phone.Screen.Tap(strings.get("Logout"));
            // Waits until the app reports being logged out and is back on the home page.
            phone.WaitFor(() => !WebApiServices.loggedIn && phone.Page is HomePage);
            phone.Screen.Settle();
            Search(phone, "Oranges");                     // as a guest, all 3 in stock
            phone.Screen.Tap("positive.svg");
            phone.Screen.Tap("positive.svg");
            phone.Screen.Tap("positive.svg");
            phone.Screen.Back();
            phone.LogIn();                                 // the guest's 3 join the customer's 1

            OpenCart(phone);
            // 1 + 3 = 4 at 40.00 each makes 160.00, which is more than the 3 in stock.
            Assert.Contains("[برتقال 2 كجم] | [160.00 LE] | [minus.svg] | [4]", phone.Screen.Text());
            phone.Screen.Tap(strings.get("Buy"));
            // Buy checks the stock, warns that the product is out of stock, and leaves the user on
            // the cart.
            Assert.Contains(strings.get("OutOfStock"), Said());
            Assert.IsType<CartPage>(phone.Page);
        }
    }
}
