// Stands in for the shop's catalog calls of the mobile API (CatalogModel set: home page data,
// categories, brands, product search and lists, product details, offers, popular search terms;
// CommonMobile set: language, topics, certifications), answered from the seeded catalog with
// each customer's cart and wishlist state on the product tiles.
using System.Text.Json.Nodes;

namespace Stubs.Server;

public static class CatalogCalls
{
    public static void Register(Dictionary<string, Func<Call, object>> h)
    {
        h["GetAllDataHomePage"] = HomePage;
        h["HomepageManufacturerAll"] = c => c.Shop.Data.Manufacturers.Select(m => new { Id = m.Id.ToString(), m.Name, ImageUrl = Image(c, m.Image), FullSizeImageUrl = Image(c, m.Image) }).ToList();
        h["CategoriesByParentId"] = c => Categories(c, c.Shop.Data.Categories.Where(x => x.ParentId == c.Int("parentCategoryId")));
        h["CategoriesByParentName"] = c =>
        {
            var name = c.Str("parentCategoryName");
            var parent = c.Shop.Data.Categories.FirstOrDefault(x => Same(x.Name, name) || Same(Slug(x.Name), name));
            return Categories(c, parent == null ? Enumerable.Empty<Category>() : new[] { parent });
        };
        h["SearchProducts"] = Search;
        h["GetProductsWithAppliedDiscount"] = c =>
        {
            var m = c.Obj("model");
            var d = c.Shop.Data.Discounts.FirstOrDefault(x => x.Id == Json.Int(m, "DiscountId"));
            return Page(m, d == null ? Enumerable.Empty<Product>() : c.Shop.Data.Products.Where(p => d.ProductIds.Contains(p.Id))).Select(p => Tile(c, p)).ToList();
        };
        h["GetProductsBestSeller"] = c => BestSellers(c).Select(p => Tile(c, p)).ToList();
        h["GetAllData"] = c => c.Shop.Data.Products.Select(p => Tile(c, p)).ToList();
        h["GetAllCategories"] = c => CategoryTree(c, 0);
        h["GetProductById"] = c => Details(c, c.Shop.Product(c.Int("id")));
        h["GetProductByName"] = c =>
        {
            var name = c.Str("name");
            return Details(c, c.Shop.Data.Products.FirstOrDefault(p => Same(p.Name, name) || Same(Slug(p.Name), name)));
        };
        h["CartExclusiveOffers"] = c => c.Shop.Data.Products
            .Where(p => c.Shop.ProductDiscount(p) != null && p.Stock > 0 && !c.Shop.Cart(c.Customer).Any(i => i.ProductId == p.Id))
            .Select(p => Tile(c, p)).ToList();
        h["CartPopularSearchTerm"] = c => c.Shop.SearchTerms.OrderByDescending(t => t.Value).Take(10)
            .Select(t => new { Keyword = t.Key, Count = t.Value }).ToList();

        h["ProductReviews"] = c => (c.Shop.Product(c.Int("productId"))?.Reviews ?? new List<Review>())
            .Select(r => new { r.CustomerName, r.Title, r.ReviewText, r.Rating, WrittenOnStr = r.WrittenOn.ToString("dd/MM/yyyy") }).ToList();
        h["AddProductReview"] = c =>
        {
            var p = c.Shop.Product(c.Int("id")) ?? throw new ShopError("Product not found");
            var errors = new List<string>();
            if (!c.Customer.Registered) errors.Add("Only registered customers can write reviews");
            if (string.IsNullOrWhiteSpace(c.Str("title"))) errors.Add("Review title is required");
            if (string.IsNullOrWhiteSpace(c.Str("text"))) errors.Add("Review text is required");
            if (c.Int("rating") is < 1 or > 5) errors.Add("Rating must be between 1 and 5");
            if (errors.Count > 0) throw new ShopError(string.Join(",", errors));
            p.Reviews.Add(new Review { CustomerName = $"{c.Customer.FirstName} {c.Customer.LastName}".Trim(), Title = c.Str("title"), ReviewText = c.Str("text"), Rating = c.Int("rating") });
            return ODataService.NoContent;
        };

        h["SetLanguage"] = c =>
        {
            var id = c.Int("langid");
            // An unknown id (a fresh device sends 0) leaves the customer's language as it is.
            if (id is 1 or 2) c.Customer.LanguageId = id;
            return ODataService.NoContent;
        };
        h["GetTopicBySystemName"] = c =>
        {
            var name = c.Str("systemname");
            var topics = c.Shop.Data.Topics;
            if (c.Customer.LanguageId == 2 && topics.TryGetValue(name + ".ar", out var ar)) return ar;
            return topics.TryGetValue(name, out var body) ? body : throw new ShopError("Topic not found");
        };
        h["GetCertificationPageById"] = c =>
            Image(c, c.Shop.Data.Certifications.FirstOrDefault(x => x.Id == c.Int("certificationId"))?.Image ?? throw new ShopError("Certification not found"));
    }

    static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
    static string Slug(string name) => string.Join("-", (name ?? "").ToLowerInvariant().Split(' ', '&').Where(s => s != ""));
    public static string Image(Call c, string name) => string.IsNullOrEmpty(name) ? null : c.BaseUrl + "images/" + name;
    internal static string Name(Call c, string name, string nameAr) => c.Customer.LanguageId == 2 && !string.IsNullOrEmpty(nameAr) ? nameAr : name;

    static List<object> Categories(Call c, IEnumerable<Category> categories) =>
        categories.OrderBy(x => x.DisplayOrder).Select(x => (object)new
        {
            Id = x.Id.ToString(), Name = Name(c, x.Name, x.NameAr), x.ParentId, ParentCategoryId = x.ParentId, AdultCategory = x.Adult,
            ImageUrl = Image(c, x.Image), FullSizeImageUrl = Image(c, x.Image), BannerImageUrl = Image(c, x.Image), BannerFullSizeImageUrl = Image(c, x.Image),
            SubCategory = c.Shop.Data.Categories.Count(s => s.ParentId == x.Id),
        }).ToList();

    /// <summary>GetAllCategories: each category by name with its subcategories.</summary>
    static List<object> CategoryTree(Call c, int parentId) =>
        c.Shop.Data.Categories.Where(x => x.ParentId == parentId).OrderBy(x => x.DisplayOrder)
            .Select(x => (object)new { x.Id, CategoryName = Name(c, x.Name, x.NameAr), ListSubCategory = CategoryTree(c, x.Id) }).ToList();

    static IEnumerable<Product> BestSellers(Call c) => c.Shop.Data.Products.Where(p => p.Sold > 0).OrderByDescending(p => p.Sold);

    static IEnumerable<Product> Page(JsonObject m, IEnumerable<Product> products)
    {
        int size = Json.Int(m, "PageSize");
        return size > 0 ? products.Skip(Json.Int(m, "PageIndex") * size).Take(size) : products;
    }

    /// <summary>SearchProducts: categories (and their subcategories), keywords, new, top, new arrival, brand, paging.</summary>
    static object Search(Call c)
    {
        var m = c.Obj("model");
        var shop = c.Shop;
        IEnumerable<Product> products = shop.Data.Products;
        var categoryIds = (Json.Get(m, "CategoryIds") as JsonArray)?.Select(Json.Int).Where(i => i > 0).ToList() ?? new List<int>();
        if (categoryIds.Count > 0)
        {
            var all = new HashSet<int>(categoryIds);
            foreach (var x in shop.Data.Categories.Where(x => all.Contains(x.ParentId)).ToList()) all.Add(x.Id);
            products = products.Where(p => p.CategoryIds.Any(all.Contains));
        }
        var keywords = Json.Str(m, "Keywords");
        if (!string.IsNullOrWhiteSpace(keywords))
        {
            bool inDescriptions = Json.Bool(m, "SearchDescriptions");
            products = products.Where(p => Contains(p.Name, keywords) || Contains(p.NameAr, keywords)
                || inDescriptions && (Contains(p.ShortDescription, keywords) || Contains(p.FullDescription, keywords)));
            shop.SearchTerms[keywords.Trim()] = shop.SearchTerms.GetValueOrDefault(keywords.Trim()) + 1;
        }
        if (Json.Bool(m, "MarkedAsNewOnly")) products = products.Where(p => p.MarkAsNew);
        if (Json.Bool(m, "TopProduct")) products = products.Where(p => p.TopProduct);
        if (Json.Bool(m, "NewArrival")) products = products.Where(p => p.NewArrival);
        int manufacturer = Json.Int(m, "ManufacturerId");
        if (manufacturer > 0) products = products.Where(p => p.ManufacturerId == manufacturer);
        return Page(m, products).Select(p => Tile(c, p)).ToList();
    }

    static bool Contains(string text, string word) => text != null && text.Contains(word.Trim(), StringComparison.OrdinalIgnoreCase);

    static object Price(Call c, Product p)
    {
        var final = c.Shop.FinalPrice(p);
        bool discounted = final != p.Price;
        decimal? was = discounted ? p.Price : p.OldPrice;
        return new
        {
            Price = c.Shop.Money(discounted ? final : p.Price),
            OldPrice = was is decimal old ? c.Shop.Money(old) : null,
            PriceValue = final,
            HideUnitPrice = was != null, DiscountSave = was is decimal before ? c.Shop.Money(before - final) : null,
        };
    }

    /// <summary>A product tile with the customer's cart line and wishlist state.</summary>
    public static object Tile(Call c, Product p)
    {
        var line = c.Shop.Cart(c.Customer).FirstOrDefault(i => i.ProductId == p.Id);
        bool wished = c.Customer.Items.Any(i => i.Type == 2 && i.ProductId == p.Id);
        var discount = c.Shop.ProductDiscount(p);
        // The product's top category, and its subcategory when it sits in one.
        var category = c.Shop.Data.Categories.FirstOrDefault(x => x.Id == p.CategoryIds.FirstOrDefault());
        return new
        {
            Id = p.Id.ToString(), Name = Name(c, p.Name, p.NameAr), Description = p.ShortDescription, ProductPrice = Price(c, p),
            ImageUrl = Image(c, p.Image), FullSizeImageUrl = Image(c, p.Image), ParentCategoryId = p.CategoryIds.FirstOrDefault(),
            ParentCategory = category == null ? 0 : category.ParentId == 0 ? category.Id : category.ParentId,
            SubCategory = category != null && category.ParentId != 0 ? category.Id : 0,
            HasRelatedProduct = p.Related.Count > 0 || p.Attributes.Count > 0 || p.GiftCard,
            OrderMinimumQuantity = p.Min, OrderMaximumQuantity = p.Max, StockQuantity = p.Stock, OutOfStock = p.Stock <= 0,
            p.MarkAsNew, MeasruingUnitQuantity = p.Unit, RotationDiscount = discount == null ? 0 : (int)discount.Percentage,
            CartId = line?.Id ?? 0, QuantityInCart = line?.Quantity ?? 0,
            ShowAddToCart = line == null && p.Stock > 0, ShowAddQuantity = line != null,
            ShowQuantityPlus = line != null && line.Quantity < Math.Min(p.Max, p.Stock),
            AddedToWishList = wished, WishListIcon = wished ? "wishlistClose.png" : "wishlist.png",
        };
    }

    /// <summary>Product details; an unknown product answers an error (the app then shows an empty model).</summary>
    static object Details(Call c, Product p)
    {
        if (p == null) throw new ShopError("Product not found");
        var line = c.Shop.Cart(c.Customer).FirstOrDefault(i => i.ProductId == p.Id);
        var wish = c.Customer.Items.FirstOrDefault(i => i.Type == 2 && i.ProductId == p.Id);
        var final = c.Shop.FinalPrice(p);
        return new
        {
            p.Id, Name = Name(c, p.Name, p.NameAr), p.ShortDescription, p.FullDescription,
            ProductPrice = new
            {
                Price = c.Shop.Money(p.Price), OldPrice = p.OldPrice is decimal old ? c.Shop.Money(old) : null,
                PriceWithDiscount = final != p.Price ? c.Shop.Money(final) : null, PriceValue = final,
            },
            DefaultPictureModel = new { ImageUrl = Image(c, p.Image), FullSizeImageUrl = Image(c, p.Image), Title = p.Name, AlternateText = p.Name },
            ProductAttributes = p.Attributes.Select(a => new
            {
                a.Id, ProductAttributeId = a.Id, a.Name, IsRequired = a.Required, AttributeControlType = a.Control,
                Values = a.Values.Select(v => new { v.Id, v.Name, PriceAdjustment = v.PriceAdjustment == 0 ? null : "+" + c.Shop.Money(v.PriceAdjustment), PriceAdjustmentValue = v.PriceAdjustment, v.IsPreSelected }),
            }),
            GiftCard = new { IsGiftCard = p.GiftCard },
            IsRental = false,
            AddToCart = new { ProductId = p.Id, EnteredQuantity = p.Min },
            WishListId = wish?.Id ?? 0, IsAddedToWishList = wish != null,
            CartId = line?.Id ?? 0, QuantityInCart = line?.Quantity ?? 0,
            OrderMinimumQuantity = p.Min, OrderMaximumQuantity = p.Max, StockQuantity = p.Stock, OutOfStock = p.Stock <= 0,
            ShowAddToCart = line == null && p.Stock > 0, ShowAddQuantity = line != null,
            ShowQuantityPlus = line != null && line.Quantity < Math.Min(p.Max, p.Stock),
            MeasruingUnitQuantity = p.Unit, p.MarkAsNew,
            ReleatedProduct = p.Related.Select(c.Shop.Product).Where(r => r != null).Select(r => Tile(c, r)),
            ProductReviewOverview = new { ProductId = p.Id, RatingSum = p.Reviews.Sum(r => r.Rating), TotalReviews = p.Reviews.Count, AllowCustomerReviews = true },
        };
    }

    static object HomePage(Call c)
    {
        var shop = c.Shop;
        var products = shop.Data.Products;
        var flash = products.Where(p => p.FlashSale).ToList();
        return new
        {
            Sliders = shop.Data.Sliders.Select(s => new { s.Id, s.CategoryId, s.Name, PictureUrl = Image(c, s.Image), ImageUrl = Image(c, s.Image), PictureModel = new { ImageUrl = Image(c, s.Image), FullSizeImageUrl = Image(c, s.Image) } }),
            ProductsFlashSale = flash.Select(p => Tile(c, p)),
            EndFlashSale = flash.Count > 0 ? DateTime.UtcNow.Date.AddDays(1) : (DateTime?)null,
            TopProducts = products.Where(p => p.TopProduct).Select(p => Tile(c, p)),
            HomepageProducts = products.Where(p => p.ShowOnHomepage).Select(p => Tile(c, p)),
            BestSellerProducts = BestSellers(c).Take(6).Select(p => Tile(c, p)),
            NewArrivalProducts = products.Where(p => p.NewArrival).Select(p => Tile(c, p)),
            HomepageCategoriesTop = Categories(c, shop.Data.Categories.Where(x => x.ParentId == 0)),
            HomepageCategories = Categories(c, shop.Data.Categories.Where(x => x.ParentId == 0)),
            HomepageDiscounts = shop.Data.Discounts.Where(d => d.CouponCode == null).Select(d => new { d.Id, d.Name }),
            HomepageCertification = shop.Data.Certifications.Select(s => new { s.Id, s.Name, PictureUrl = Image(c, s.Image), ImageUrl = Image(c, s.Image), PictureModel = new { ImageUrl = Image(c, s.Image), FullSizeImageUrl = Image(c, s.Image) } }),
            FreeShippingOverXEnabled = shop.Data.FreeShippingOverX > 0,
            FreeShippingOverXValue = shop.Data.FreeShippingOverX,
        };
    }
}
