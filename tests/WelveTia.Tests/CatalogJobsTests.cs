/*
 * Walks the home and catalog pages from the launcher start, mostly as a guest, and checks what
 * they show against the server's seed data. AssertRows compares the product images of the rows on
 * screen, in order, with those of the expected products, so a missing, extra or reordered product
 * fails the test. Some tests enqueue commands on the screen's loop to fire taps faster than the
 * server answers. The tests after the marker check the rules the jobs rest on: pages of ten
 * fetched on scroll until a short page, the three-letter search minimum, and the age question.
 * AddOne taps a details page's plus and waits until the stepper and the cart badge both show the
 * count.
 */
using FFImageLoading.Forms;
using Stubs.Server;
using WelveTia.Helper;
using WelveTia.Tests.Support;
using WelveTia.Views;
using Xamarin.Forms;
using Xunit;

namespace WelveTia.Tests
{
    /// <summary>
    /// The home and catalog jobs, each from the launcher start through the screen,
    /// against the server stand-in; then the rules they rest on (paging, the three-letter search, the age question).
    /// </summary>
    public class CatalogJobsTests
    {
        /// <summary>The product rows (and other rows) the screen shows, one per line.</summary>
        static string[] Rows(Phone phone) => phone.Screen.Text().Split(Environment.NewLine).Where(l => l.StartsWith("  - ")).ToArray();

        /// <summary>
        /// Only rows that hold "p-" are product rows. Substring(4) drops the "  - " prefix, and the
        /// first " | " field is the bracketed image name, such as "[p-7.png]".
        /// </summary>
        static void AssertRows(Phone phone, IEnumerable<Product> expected)
        {
            var rows = Rows(phone).Where(r => r.Contains("p-")).ToArray();
            // Assert.Equal compares the two arrays item by item, so order counts.
            Assert.Equal(expected.Select(p => $"[{p.Image}]").ToArray(), rows.Select(r => r.Substring(4).Split(" | ")[0]).ToArray());
        }

        [Fact]
        public void HomeShowsEverySectionTheServerSends()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            var data = server.Seed;
            phone.WaitFor<HomePage>();

            // Advancing one second lets the flash sale countdown tick, so it shows as two-digit
            // hours, minutes and seconds.
            phone.Screen.Loop.Advance(TimeSpan.FromSeconds(1));
            var screen = phone.Screen.Text();
            // Every product flagged for any home section must appear by its Arabic name.
            foreach (var p in data.Products.Where(p => p.FlashSale || p.TopProduct || p.ShowOnHomepage || p.NewArrival))
                Assert.Contains(p.NameAr, screen);
            Assert.Matches($@"\d\d {strings.get("hr")} : \d\d {strings.get("min")} : \d\d {strings.get("sec")}", screen);
            foreach (var c in data.Categories.Where(c => c.ParentId == 0)) Assert.Contains($"[{c.Image}] | [{c.NameAr}]", screen);
            // The discount without a coupon code is the offer the home page shows by name.
            Assert.Contains($"[{data.Discounts.Single(d => d.CouponCode == null).Name}]", screen);
            Assert.Contains(string.Format(strings.get("FreeShippingOver"), $"{data.FreeShippingOverX} {strings.get("LE")}"), screen);
            Assert.Contains("[cartDark.svg]", screen);
            // No page recorded an error while the home page loaded.
            Assert.Empty(phone.Errors);
        }

        [Fact]
        public void ProductOpenedFromHomeShowsItsDetails()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            phone.WaitFor<HomePage>();

            phone.Screen.Tap("p-13.png");

            var details = phone.WaitFor<ProductDetailsPage>();
            Assert.Equal(server.Seed.Products.Single(p => p.Id == 13).NameAr, details.Title);
            // 28.00 is the price product 13's page shows.
            Assert.Contains("28.00", phone.Screen.Text());
        }

        [Fact]
        public void AdultCategoryOpensAfterTheAgeQuestion()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            var adult = server.Seed.Categories.Single(c => c.Adult);
            phone.WaitFor<HomePage>();

            phone.Screen.Tap(adult.Image);
            // The adult category asks the age question before opening; confirming it opens the
            // category with all its products.
            Assert.Contains(strings.get("AgeRestrictedcategory"), phone.Screen.Text());
            phone.Screen.Answer(strings.get("iamover18yearsold"));

            phone.WaitFor<CategoriesPage>();
            Assert.Contains($"[{adult.NameAr}]", phone.Screen.Text());
            AssertRows(phone, server.Seed.Products.Where(p => p.CategoryIds.Contains(adult.Id)));
        }

        [Fact]
        public void SliderAndOfferOpenTheirProducts()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            var data = server.Seed;
            var slider = data.Sliders.Single(s => s.CategoryId == 4);
            var offer = data.Discounts.Single(d => d.CouponCode == null);
            phone.WaitFor<HomePage>();

            phone.Screen.Tap(slider.Image);
            phone.WaitFor<CategoriesPage>();
            // The slider opens category 4, and only its first page of ten shows.
            AssertRows(phone, data.Products.Where(p => p.CategoryIds.Contains(slider.CategoryId)).Take(10));

            phone.Screen.Back();
            phone.WaitFor<HomePage>();
            phone.Screen.Tap(offer.Name);
            var offers = phone.WaitFor<ProductOffersPage>();
            Assert.Equal(offer.Name, offers.Title);
            // The offer page lists exactly the offer's products and is titled with its name.
            AssertRows(phone, data.Products.Where(p => offer.ProductIds.Contains(p.Id)));
            // 10% off the milk's 35.00, the old price beside it
            Assert.Contains("[31.50] | [35.00]", phone.Screen.Text());
        }

        [Fact]
        public void CertificationPageShowsTheServersCertificate()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            var certificate = server.Seed.Certifications.Single();
            phone.WaitFor<HomePage>();

            phone.Screen.Tap(certificate.Image);

            var page = phone.WaitFor<CertificationPage>();
            phone.Screen.Settle();
            // Finds the CachedImage inside the single ScrollView of the page's single StackLayout.
            // Its source must be the server's images path plus the certificate's file name.
            var image = page.Content.LogicalChildren.OfType<StackLayout>().Single().Children.OfType<ScrollView>().Single().Content as CachedImage;
            Assert.Equal(server.Url + "images/" + certificate.Image, ((UriImageSource)image.Source).Uri.ToString());
        }

        [Fact]
        public void SeeAllListsShowTopDealAndNewProducts()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            var products = server.Seed.Products;
            phone.WaitFor<HomePage>();

            phone.Screen.Tap(strings.get("TopProduct"));
            phone.WaitFor<ProductPage>();
            AssertRows(phone, products.Where(p => p.TopProduct));

            phone.Screen.Back();
            phone.Screen.Tap(strings.get("DealOfDay"));
            phone.WaitFor<ProductPage>();
            // Deal of the day lists the products marked as new.
            AssertRows(phone, products.Where(p => p.MarkAsNew));

            phone.Screen.Back();
            phone.Screen.Tap(strings.get("NewArriva"));
            phone.WaitFor<ProductPage>();
            AssertRows(phone, products.Where(p => p.NewArrival));
        }

        [Fact]
        public void BestSellersListsProductsBySales()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            phone.WaitFor<HomePage>();

            phone.Screen.Tap(strings.get("BestSeller"));

            phone.WaitFor<BestSellerPage>();
            // Only products sold at least once are listed, the highest seller first.
            AssertRows(phone, server.Seed.Products.Where(p => p.Sold > 0).OrderByDescending(p => p.Sold));
        }

        [Fact]
        public void BrandOpensItsProducts()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            // Manufacturers[1] is the second brand in the seed.
            var brand = server.Seed.Manufacturers[1];
            phone.WaitFor<HomePage>();

            phone.Screen.Tap(strings.get("ShopByBrand"));
            phone.WaitFor<BrandsPage>();
            phone.Screen.Tap(brand.Image);

            phone.WaitFor<ProductPage>();
            // Only the first page of ten shows.
            AssertRows(phone, server.Seed.Products.Where(p => p.ManufacturerId == brand.Id).Take(10));
        }

        [Fact]
        public void CartBadgeCountsWhatWasAdded()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            phone.WaitFor<HomePage>();

            phone.Screen.Tap("p-7.png");
            phone.WaitFor<ProductDetailsPage>();
            // Waits for the count 1, then 2, in both the stepper and the badge.
            AddOne(phone, 1);
            AddOne(phone, 2);
            phone.Screen.Back();

            phone.WaitFor<HomePage>();
            // the home page asks for the totals again when it shows, then sets the badge
            phone.WaitFor(() => phone.Screen.Text().Contains("[cart2.svg]"));
            // The badge's icon changes from cartDark.svg, as on an empty cart, to cart2.svg. Its
            // total is 2 × 31.50 = 63.00.
            Assert.Contains("[63.00 LE]", phone.Screen.Text());
        }

        [Fact]
        public void CategoryShowsItsSubcategoriesProductsAndSwipesToTheNext()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            var data = server.Seed;
            var produce = data.Categories.Single(c => c.Id == 1);
            var vegetables = data.Categories.Single(c => c.Id == 3);
            phone.WaitFor<HomePage>();

            phone.Screen.Tap(produce.Image);
            phone.WaitFor<CategoriesPage>();
            var screen = phone.Screen.Text();
            Assert.Contains($"[{produce.NameAr}]", screen);
            foreach (var sub in data.Categories.Where(c => c.ParentId == produce.Id)) Assert.Contains($"  - [{sub.NameAr}]", screen);
            // The parent category lists the products of its subcategories, 2 and 3, together.
            AssertRows(phone, data.Products.Where(p => p.CategoryIds.Contains(2) || p.CategoryIds.Contains(3)));

            phone.Screen.Tap(vegetables.NameAr);
            // Tapping a subcategory narrows the list to that subcategory's products.
            AssertRows(phone, data.Products.Where(p => p.CategoryIds.Contains(vegetables.Id)));

            // two subcategories tapped in quick succession: the second tap comes while the first reload runs
            var subcategories = CategoriesPage.viewModel.SubCategoriesItem;
            phone.Screen.Loop.Enqueue(() =>
            {
                CategoriesPage.viewModel.SelectedSubCategoryCommand.Execute(subcategories.Single(c => c.Id == "2"));
                CategoriesPage.viewModel.SelectedSubCategoryCommand.Execute(subcategories.Single(c => c.Id == "3"));
            });
            phone.Screen.Settle();
            // After both quick taps, the rows shown are those of subcategory 2, the first tap's.
            AssertRows(phone, data.Products.Where(p => p.CategoryIds.Contains(2)));

            // right to left (Arabic): a right swipe goes on to the next category, dairy
            phone.Screen.Swipe("right p-1.png");
            Assert.Contains($"[{data.Categories.Single(c => c.Id == 4).NameAr}]", phone.Screen.Text());
            // The swipe shows dairy's first page of ten.
            AssertRows(phone, data.Products.Where(p => p.CategoryIds.Contains(4)).Take(10));

            // the milk added, then taps in quick succession on its stepper, each before the one before it has its answer
            phone.Screen.Tap("positive.svg");
            // The first plus adds the milk and the second raises it to 2; the burst below nets
            // zero.
            phone.Screen.Tap("positive.svg");
            var milk = CategoriesPage.viewModel.ProductsList.Single(p => p.Id == "7");
            phone.Screen.Loop.Enqueue(() =>
            {
                for (int i = 0; i < 6; i++) CategoriesPage.viewModel.PlusCommand.Execute(milk);
                for (int i = 0; i < 6; i++) CategoriesPage.viewModel.MinusCommand.Execute(milk);
            });
            phone.Screen.Settle();
            Assert.Contains("[minus.svg] | [2]", phone.Screen.Text());
            phone.Screen.Tap("p-7.png");    // the details page shows what the server's cart holds
            // The details page's stepper, filled from the server's cart, also shows 2: the text is
            // "[minus.svg]", then 2, each followed by a newline.
            phone.WaitFor(() => phone.Screen.Text().Contains(string.Join(Environment.NewLine, "[minus.svg]", 2, "")));
            phone.Screen.Back();
            phone.WaitFor<CategoriesPage>();

            // a category of the (hidden) top row chosen by its tap's command
            var bakery = data.Categories.Single(c => c.Id == 5);
            // Runs the command the top row's tap would run, on the screen's loop.
            phone.Screen.Loop.Enqueue(() => CategoriesPage.viewModel.SelectedCategoryCommand.Execute(CategoriesPage.viewModel.CategoriesItem.Single(c => c.Id == "5")));
            phone.Screen.Settle();
            Assert.Contains($"[{bakery.NameAr}]", phone.Screen.Text());
            AssertRows(phone, data.Products.Where(p => p.CategoryIds.Contains(bakery.Id)));
        }

        [Fact]
        public void CategoriesPopupOpensTheChosenCategory()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            var bakery = server.Seed.Categories.Single(c => c.Id == 5);
            phone.WaitFor<HomePage>();

            phone.Screen.Tap(strings.get("AllCategories"));
            phone.WaitFor<CategoriesPopUp>();
            phone.Screen.Tap(bakery.Image);

            phone.WaitFor<CategoriesPage>();
            Assert.Contains($"[{bakery.NameAr}]", phone.Screen.Text());
            AssertRows(phone, server.Seed.Products.Where(p => p.CategoryIds.Contains(bakery.Id)));
        }

        [Fact]
        public void SearchShowsPopularTermsThenTheKeywordsProducts()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            phone.WaitFor<HomePage>();

            phone.Screen.Tap(strings.get("Search"));
            phone.WaitFor<SearchProductPage>();
            var screen = phone.Screen.Text();
            // Before anything is typed, each popular search term shows as a tag.
            foreach (var term in server.Seed.SearchTerms.Keys) Assert.Contains($"[{term}]", screen);

            phone.Screen.Type(strings.get("Searchitems1"), "cheese");
            // A product matches when its name or short description contains the keyword, ignoring
            // case.
            AssertRows(phone, server.Seed.Products.Where(p => $"{p.Name} {p.ShortDescription}".Contains("cheese", StringComparison.OrdinalIgnoreCase)));

            // Clearing the box and then tapping a popular term searches for that term.
            phone.Screen.Type(strings.get("Searchitems1"), "");
            phone.Screen.Tap("bread");
            AssertRows(phone, server.Seed.Products.Where(p => $"{p.Name} {p.ShortDescription}".Contains("bread", StringComparison.OrdinalIgnoreCase)));
        }

        [Fact]
        public void ProductDetailsShowPriceOldPriceAndStopAtTheStock()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            phone.WaitFor<HomePage>();

            // milk: 35.00 less the dairy week's 10%
            phone.Screen.Tap("p-7.png");
            phone.WaitFor<ProductDetailsPage>();
            var screen = phone.Screen.Text();
            Assert.Contains("31.50", screen);
            Assert.Contains("35.00", screen);
            phone.Screen.Back();

            // oranges: 3 in stock, at most 5 an order
            phone.Screen.Tap("p-3.png");
            phone.WaitFor<ProductDetailsPage>();
            for (int i = 1; i <= 3; i++) AddOne(phone, i);
            screen = phone.Screen.Text();
            // Only the part above the reviews is searched, because related products further down
            // show their own plus. Once all 3 in stock are in the cart, the product has no plus
            // left.
            Assert.DoesNotContain("[positive.svg]", screen.Substring(0, screen.IndexOf(strings.get("reviews"))));
        }

        [Fact]
        public void RelatedProductOpensItsOwnDetails()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            var apples = server.Seed.Products.Single(p => p.Id == 2);
            phone.WaitFor<HomePage>();

            phone.Screen.Tap(apples.Image);
            phone.WaitFor<ProductDetailsPage>();
            // The related rows are the apples' Related ids, in that order.
            AssertRows(phone, apples.Related.Select(id => server.Seed.Products.Single(p => p.Id == id)));

            phone.Screen.Tap("p-1.png");
            // p-1.png is the image of the first seeded product, whose own page opens.
            phone.WaitFor(() => phone.Page is ProductDetailsPage page && page.Title == server.Seed.Products[0].NameAr);
        }

        [Fact]
        public void ReviewAddedByACustomerShowsInTheProductsReviews()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            phone.WaitFor<HomePage>();
            phone.LogIn();

            phone.Screen.Tap("p-3.png");
            phone.WaitFor<ProductDetailsPage>();
            phone.Screen.Tap(strings.get("rating"));
            phone.Screen.Type(strings.get("reviewstitle"), "Sweet");
            phone.Screen.Type(strings.get("reviewtext"), "Juicy oranges");
            // "#4" taps the fourth star, a rating of four: four filled stars, then one empty.
            phone.Screen.Tap("☆ #4");
            phone.Screen.Tap(strings.get("submit"));

            phone.WaitFor<ProductDetailsPage>();
            phone.Screen.Tap(strings.get("reviews"));
            var screen = phone.Screen.Text();
            // Demo Customer is the name under which the logged-in customer's review is shown.
            Assert.Contains("Demo Customer", screen);
            Assert.Contains("Sweet", screen);
            Assert.Contains("Juicy oranges", screen);
            Assert.Contains("[★]" + Environment.NewLine + "[★]" + Environment.NewLine + "[★]" + Environment.NewLine + "[★]" + Environment.NewLine + "[☆]", screen);
        }

        [Fact]
        public void TopicsShowTheServersPages()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            var topics = server.Seed.Topics;
            phone.WaitFor<HomePage>();
            phone.Screen.Tap(strings.get("MyProfile"));
            // As a guest, My Profile opens the login page, and backSearch from there reaches the
            // account page.
            phone.WaitFor<LoginPage>();
            phone.Screen.Tap("backSearch");
            phone.WaitFor<MyAccountPage>();

            foreach (var (entry, topic) in new[] { ("faq", "FaqMobile"), ("ContactUS", "AboutUsMobile"), ("PrivacyPolicy", "PrivacyPolicyMobile") })
            {
                phone.Screen.Tap(strings.get(entry));
                phone.WaitFor(() => phone.Page is not MyAccountPage);
                // Each entry shows the Arabic text of its server topic, looked up by the topic's
                // name plus ".ar".
                Assert.Contains(topics[topic + ".ar"], phone.Screen.Text());
                phone.Screen.Back();
                phone.WaitFor<MyAccountPage>();
            }
        }

        [Fact]
        public void TabbedCategoriesPageShowsACategoryPerTab()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            var data = server.Seed;
            phone.WaitFor<HomePage>();

            // Navigates to the route by name; no tap on the screen leads to this page.
            phone.Screen.Step("go " + nameof(CategoriesProductsPage));

            var page = phone.WaitFor<CategoriesProductsPage>();
            // One tab per top-level category, ordered by DisplayOrder.
            Assert.Equal(data.Categories.Where(c => c.ParentId == 0).OrderBy(c => c.DisplayOrder).Select(c => c.NameAr), page.Children.Select(t => t.Title));
            // the first tab: its subcategories by name, each with its products
            Assert.Equal(new[] { "[p-4.png]", "[p-5.png]", "[p-6.png]", "[p-1.png]", "[p-2.png]", "[p-3.png]" }, Rows(phone).Select(r => r.Substring(4).Split(" | ")[0]));

            // Tapping a tab's title shows that category's products.
            phone.Screen.Tap(data.Categories.Single(c => c.Id == 5).NameAr);
            AssertRows(phone, data.Products.Where(p => p.CategoryIds.Contains(5)));
        }

        // ---------- the rules these jobs rest on ----------

        [Fact]
        public void ProductListPagesOnScrollUntilAShortPage()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            var products = server.Seed.Products;
            phone.WaitFor<HomePage>();

            phone.Screen.Tap(strings.get("AllProducts"));
            phone.WaitFor<ProductPage>();
            // The list opens with the first page of ten products.
            AssertRows(phone, products.Take(10));

            phone.Screen.Scroll();
            // Each scroll fetches the next ten and appends them to the list.
            AssertRows(phone, products.Take(20));
            phone.Screen.Scroll();
            // The third page is shorter than ten, which ends the paging, so a further scroll adds
            // nothing.
            AssertRows(phone, products);
            phone.Screen.Scroll();
            AssertRows(phone, products);
        }

        [Fact]
        public void CategoryPagesOnScrollUntilAShortPage()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            var dairy = server.Seed.Categories.Single(c => c.Id == 4);
            var products = server.Seed.Products.Where(p => p.CategoryIds.Contains(dairy.Id)).ToList();
            phone.WaitFor<HomePage>();

            phone.Screen.Tap(dairy.Image);
            phone.WaitFor<CategoriesPage>();
            AssertRows(phone, products.Take(10));

            phone.Screen.Scroll();
            // The second page brings the rest of dairy, and the last product's row shows with its
            // heart.
            AssertRows(phone, products);
            Assert.Contains($"[{products.Last().Image}] | [wishlist.png]", phone.Screen.Text());
            phone.Screen.Scroll();
            AssertRows(phone, products);
        }

        [Fact]
        public void SearchOfFewerThanThreeLettersShowsThePopularTermsAgain()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            phone.WaitFor<HomePage>();
            phone.Screen.Tap(strings.get("Search"));
            phone.WaitFor<SearchProductPage>();

            phone.Screen.Type(strings.get("Searchitems1"), "milk");
            // With four letters the search runs, and the popular terms give way to results.
            Assert.DoesNotContain("[milk]", phone.Screen.Text());

            // Two letters are below the minimum, so the popular terms show again and no product
            // tiles appear.
            phone.Screen.Type(strings.get("Searchitems1"), "mi");
            var screen = phone.Screen.Text();
            Assert.Contains("[milk]", screen);
            Assert.DoesNotContain("p-7.png", screen);
        }

        [Fact]
        public void DecliningTheAgeQuestionStaysOnHome()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            phone.WaitFor<HomePage>();

            phone.Screen.Tap(server.Seed.Categories.Single(c => c.Adult).Image);
            phone.Screen.Answer(strings.get("iamnotover18yearsold"));

            Assert.IsType<HomePage>(phone.Page);
            // Declining pushes nothing, so the navigation stack still holds only the home page.
            Assert.Single(Shell.Current.Navigation.NavigationStack);
        }

        /// <summary>
        /// Taps the details page's plus and waits for the product and the cart's count, read again from the server,
        /// to show that many (the cart holding only this product).
        /// </summary>
        static void AddOne(Phone phone, int inCart)
        {
            // Taps the first plus on the page, the product's own.
            phone.Screen.Tap("positive.svg");
            // The stepper shows "[minus.svg]" with the count on the next line, and the badge shows
            // the count between parentheses, each on its own line.
            phone.WaitFor(() => phone.Screen.Text() is var screen
                && screen.Contains(string.Join(Environment.NewLine, "[minus.svg]", inCart, ""))
                && screen.Contains(string.Join(Environment.NewLine, "(", inCart, ")")));
        }

    }
}
