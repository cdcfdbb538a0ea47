// Stands in for the shop's back-end store: the catalog (seeded from shop-data.json), customers,
// carts and wishlists, coupons, addresses, orders, reward points and wallet, all kept in memory,
// with the shop's rules for quantities, stock, totals and placing or cancelling an order.
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Stubs.Server;

/// <summary>A rule the request broke; the reply is HTTP 400 with the message.</summary>
public class ShopError : Exception
{
    public ShopError(string message, bool errorShape = false) : base(message) { ErrorShape = errorShape; }
    /// <summary>True where the app reads {"error":{"message"}} rather than {"value"}.</summary>
    public bool ErrorShape { get; }
}

public class Category { public int Id; public string Name, NameAr, Image; public int ParentId, DisplayOrder; public bool Adult; }
public class Manufacturer { public int Id; public string Name, Image; }
public class AttributeValue { public int Id; public string Name; public decimal PriceAdjustment; public bool IsPreSelected; }
public class ProductAttribute { public int Id; public string Name, Control = "DropdownList"; public bool Required; public List<AttributeValue> Values = new(); }
public class Product
{
    public int Id, ManufacturerId, Stock, Min = 1, Max = 10000, Sold;
    public string Name, NameAr, ShortDescription, FullDescription, Image, Unit;
    public decimal Price;
    public decimal? OldPrice;
    public List<int> CategoryIds = new(), Related = new();
    public bool MarkAsNew, TopProduct, ShowOnHomepage, NewArrival, FlashSale, GiftCard;
    public List<ProductAttribute> Attributes = new();
    public List<Review> Reviews = new();
}
public class Review { public string CustomerName, Title, ReviewText; public int Rating; public DateTime WrittenOn = DateTime.UtcNow; }
public class Discount { public int Id; public string Name, CouponCode; public decimal Percentage, Amount; public decimal? MaxAmount; public List<int> ProductIds = new(); }
public class Slider { public int Id, CategoryId; public string Name, Image; }
public class State { public int Id; public string Name; }
public class Country { public int Id; public string Name; public List<State> States = new(); }
public class PaymentMethod { public string SystemName, Name, Description; public decimal Fee; }
public class Slot { public string From, To; }
public class Seed
{
    public string Currency = "LE";
    public decimal FreeShippingOverX, TodayFee, TomorrowFee, PointsExchangeRate, PointsPerCurrency;
    public int PointsForRegistration;
    public List<Slot> Slots = new();
    public List<Category> Categories = new();
    public List<Manufacturer> Manufacturers = new();
    public List<Product> Products = new();
    public List<Discount> Discounts = new();
    public List<Slider> Sliders = new();
    public List<Slider> Certifications = new();
    public Dictionary<string, string> Topics = new();
    public List<Country> Countries = new();
    public List<PaymentMethod> PaymentMethods = new();
    public Dictionary<string, int> SearchTerms = new();
    public List<SeedCustomer> Customers = new();
}
public class SeedCustomer { public string Username, Email, FirstName, LastName, Password; public int Points; public decimal Wallet; public List<JsonObject> Addresses = new(), ReturnRequests = new(); }

public class CartItem
{
    public int Id, Type, ProductId, Quantity;
    public decimal Adjustment;
    public string AttributeInfo = "";
    public Dictionary<string, string> Attributes = new();
    public DateTime CreatedOn = DateTime.UtcNow;
}
public class Ledger { public decimal Amount; public int Points; public decimal Balance; public string Message; public DateTime CreatedOn = DateTime.UtcNow; }
public class Customer
{
    public int Id, LanguageId = 2;
    public string Guid, PrivateKey, PublicKey, Username, Email, FirstName, LastName, Password;
    public DateTime? DateOfBirth;
    public bool Registered, UseRewardPoints, UseWallet;
    public List<JsonObject> Addresses = new(), ReturnRequests = new();
    public List<CartItem> Items = new();
    public List<int> Coupons = new();
    public List<Ledger> Points = new(), Wallet = new();
    public int PointsBalance => Points.Sum(p => p.Points);
    public decimal WalletBalance => Wallet.Sum(w => w.Amount);
}
public class OrderLine { public int Id, ProductId, Quantity; public string Name, AttributeInfo; public decimal UnitPrice; }
public class Order
{
    public int Id, CustomerId, PointsRedeemed, PointsEarned, WhereFrom;
    public string Status = "Pending", PaymentStatus = "Pending", ShippingStatus = "NotYetShipped", PaymentMethod, ShippingMethod;
    public DateTime CreatedOn = DateTime.UtcNow;
    public JsonObject Address;
    public List<OrderLine> Lines = new();
    public Totals Totals;
}
public class Totals
{
    public int ItemCount, PointsRedeemed, PointsToEarn;
    public decimal SubTotal, Discount, Shipping, PaymentFee, PointsAmount, WalletAmount, Total;
    public bool ShippingChosen;
}

public partial class Shop
{
    public readonly object Gate = new();
    public Seed Data;
    public readonly List<Customer> Customers = new();
    public readonly List<Order> Orders = new();
    public readonly Dictionary<string, int> SearchTerms;
    int nextId = 1000;
    public int NextId() => ++nextId;

    public Shop(string dataFile)
    {
        var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true, IncludeFields = true, ReadCommentHandling = JsonCommentHandling.Skip };
        // The seed is read once for each Shop, and nothing is ever written back. So each new Shop,
        // and each run, starts again from the seed file, unlike a shop's own store, which keeps
        // its customers and orders.
        Data = JsonSerializer.Deserialize<Seed>(File.ReadAllText(dataFile), options);
        SearchTerms = new Dictionary<string, int>(Data.SearchTerms, StringComparer.OrdinalIgnoreCase);
        foreach (var s in Data.Customers)
        {
            var c = NewCustomer();
            c.Registered = true;
            (c.Username, c.Email, c.FirstName, c.LastName, c.Password) = (s.Username, s.Email, s.FirstName, s.LastName, s.Password);
            if (s.Points != 0) AddPoints(c, s.Points, "Registered as customer");
            if (s.Wallet != 0) AddWallet(c, s.Wallet, "Wallet top-up");
            foreach (var a in s.Addresses)
            {
                a["Id"] = NextId();
                c.Addresses.Add(a);
            }
            foreach (var r in s.ReturnRequests)
            {
                r["Id"] = NextId();
                c.ReturnRequests.Add(r);
            }
        }
    }

    public Customer NewCustomer()
    {
        var c = new Customer { Id = NextId(), Guid = System.Guid.NewGuid().ToString() };
        Identity.NewKeys(c);
        Customers.Add(c);
        return c;
    }

    public Customer ByGuid(string guid) => Customers.FirstOrDefault(c => string.Equals(c.Guid, guid, StringComparison.OrdinalIgnoreCase));
    public Customer ByUsername(string username) => Customers.FirstOrDefault(c => c.Registered && string.Equals(c.Username, username, StringComparison.OrdinalIgnoreCase));
    public Product Product(int id) => Data.Products.FirstOrDefault(p => p.Id == id);

    public string Money(decimal amount) => amount.ToString("0.00", CultureInfo.InvariantCulture) + " " + Data.Currency;

    public void AddPoints(Customer c, int points, string message) =>
        c.Points.Add(new Ledger { Points = points, Balance = c.PointsBalance + points, Message = message });
    public void AddWallet(Customer c, decimal amount, string message) =>
        c.Wallet.Add(new Ledger { Amount = amount, Balance = c.WalletBalance + amount, Message = message });

    /// <summary>The discount that lowers a product's own price (one with no coupon code).</summary>
    public Discount ProductDiscount(Product p) =>
        Data.Discounts.FirstOrDefault(d => d.CouponCode == null && d.ProductIds.Contains(p.Id));

    /// <summary>The price a customer pays for one unit, before attributes.</summary>
    public decimal FinalPrice(Product p)
    {
        var d = ProductDiscount(p);
        if (d == null) return p.Price;
        var off = d.Percentage > 0 ? Math.Round(p.Price * d.Percentage / 100m, 2) : d.Amount;
        if (d.MaxAmount is decimal max && off > max) off = max;
        return Math.Max(0, p.Price - off);
    }

    public decimal UnitPrice(CartItem i) => FinalPrice(Product(i.ProductId)) + i.Adjustment;
    public IEnumerable<CartItem> Cart(Customer c) => c.Items.Where(i => i.Type == 1);

    /// <summary>Checks the quantity rules of one line: minimum, maximum and stock.</summary>
    public List<string> QuantityWarnings(Product p, int quantity)
    {
        var warnings = new List<string>();
        if (p.Stock <= 0) warnings.Add("Out of stock");
        else if (quantity > p.Stock) warnings.Add($"Your quantity exceeds stock on hand. The maximum quantity that can be added is {p.Stock}");
        if (quantity < p.Min) warnings.Add($"The minimum quantity allowed for purchase is {p.Min}");
        if (quantity > p.Max) warnings.Add($"The maximum quantity allowed for purchase is {p.Max}");
        return warnings;
    }

    public PaymentMethod Payment(string systemName) =>
        Data.PaymentMethods.FirstOrDefault(m => string.Equals(m.SystemName, systemName, StringComparison.OrdinalIgnoreCase));

    /// <summary>Delivery slots of today and tomorrow. Key is "Today_10:00" or "Tomorrow_10:00".</summary>
    public IEnumerable<(string Key, string Name, decimal Fee)> Slots() =>
        Data.Slots.Select(s => ("Today_" + s.From, $"Today {s.From} - {s.To}", Data.TodayFee))
            .Concat(Data.Slots.Select(s => ("Tomorrow_" + s.From, $"Tomorrow {s.From} - {s.To}", Data.TomorrowFee)));

    public Discount Coupon(Customer c) => Data.Discounts.FirstOrDefault(d => c.Coupons.Contains(d.Id));

    /// <summary>
    /// The order totals of a customer's cart: subtotal, coupon discount, delivery fee (free over
    /// the threshold), payment method fee, then reward points and wallet as far as they reach.
    /// </summary>
    public Totals ComputeTotals(Customer c, string paymentMethod, string shippingKey, bool usePoints, bool useWallet)
    {
        var t = new Totals();
        var lines = Cart(c).ToList();
        t.ItemCount = lines.Sum(i => i.Quantity);
        t.SubTotal = lines.Sum(i => UnitPrice(i) * i.Quantity);
        var coupon = Coupon(c);
        if (coupon != null)
        {
            var off = coupon.Percentage > 0 ? Math.Round(t.SubTotal * coupon.Percentage / 100m, 2) : coupon.Amount;
            if (coupon.MaxAmount is decimal max && off > max) off = max;
            t.Discount = Math.Min(off, t.SubTotal);
        }
        var slot = Slots().FirstOrDefault(s => s.Key == shippingKey);
        if (slot.Key != null)
        {
            t.ShippingChosen = true;
            t.Shipping = Data.FreeShippingOverX > 0 && t.SubTotal - t.Discount >= Data.FreeShippingOverX ? 0 : slot.Fee;
        }
        t.PaymentFee = Payment(paymentMethod)?.Fee ?? 0;
        var due = t.SubTotal - t.Discount + t.Shipping + t.PaymentFee;
        if (usePoints && Data.PointsExchangeRate > 0)
        {
            t.PointsRedeemed = (int)Math.Min(c.PointsBalance, Math.Floor(due / Data.PointsExchangeRate));
            t.PointsAmount = t.PointsRedeemed * Data.PointsExchangeRate;
            due -= t.PointsAmount;
        }
        if (useWallet)
        {
            t.WalletAmount = Math.Max(0, Math.Min(c.WalletBalance, due));
            due -= t.WalletAmount;
        }
        t.Total = due;
        t.PointsToEarn = Data.PointsPerCurrency > 0 ? (int)Math.Floor(t.Total / Data.PointsPerCurrency) : 0;
        return t;
    }

    /// <summary>What stops a checkout: empty cart, line rules, address, delivery slot, payment.</summary>
    public List<string> CheckoutErrors(Customer c, string paymentMethod, string shippingKey, int addressId)
    {
        var errors = new List<string>();
        if (!c.Registered) errors.Add("Anonymous checkout is not allowed");
        var lines = Cart(c).ToList();
        if (lines.Count == 0) errors.Add("Your Shopping Cart is empty!");
        foreach (var i in lines)
            errors.AddRange(QuantityWarnings(Product(i.ProductId), i.Quantity).Select(w => Product(i.ProductId).Name + ": " + w));
        if (!c.Addresses.Any(a => (int)a["Id"] == addressId)) errors.Add("Shipping address is not set");
        if (!Slots().Any(s => s.Key == shippingKey)) errors.Add("Shipping method is not selected");
        if (Payment(paymentMethod) == null) errors.Add("Payment method is not selected");
        return errors;
    }

    /// <summary>
    /// Places the order: lines and totals from the cart, stock taken, cart and coupon cleared,
    /// points redeemed and earned, wallet paid from.
    /// </summary>
    public Order PlaceOrder(Customer c, string paymentMethod, string shippingKey, int addressId, int whereFrom, bool paid)
    {
        var t = ComputeTotals(c, paymentMethod, shippingKey, c.UseRewardPoints, c.UseWallet);
        var o = new Order
        {
            Id = NextId(), CustomerId = c.Id, PaymentMethod = Payment(paymentMethod).Name,
            ShippingMethod = Slots().First(s => s.Key == shippingKey).Name, WhereFrom = whereFrom,
            Address = (JsonObject)c.Addresses.First(a => (int)a["Id"] == addressId).DeepClone(),
            Totals = t, PointsRedeemed = t.PointsRedeemed, PointsEarned = t.PointsToEarn,
            PaymentStatus = paid || t.Total == 0 ? "Paid" : "Pending",
        };
        foreach (var i in Cart(c).ToList())
        {
            var p = Product(i.ProductId);
            o.Lines.Add(new OrderLine { Id = NextId(), ProductId = p.Id, Name = p.Name, Quantity = i.Quantity, UnitPrice = UnitPrice(i), AttributeInfo = i.AttributeInfo });
            p.Stock -= i.Quantity;
            p.Sold += i.Quantity;
            c.Items.Remove(i);
        }
        c.Coupons.Clear();
        if (t.PointsRedeemed > 0) AddPoints(c, -t.PointsRedeemed, $"Redeemed for order #{o.Id}");
        if (t.PointsToEarn > 0) AddPoints(c, t.PointsToEarn, $"Earned for order #{o.Id}");
        if (t.WalletAmount > 0) AddWallet(c, -t.WalletAmount, $"Paid for order #{o.Id}");
        c.UseRewardPoints = c.UseWallet = false;
        Orders.Add(o);
        return o;
    }

    /// <summary>A pending order is cancelled: stock back, points and wallet booked back.</summary>
    public bool CancelOrder(Customer c, Order o)
    {
        if (o.Status != "Pending") return false;
        o.Status = "Cancelled";
        foreach (var l in o.Lines)
        {
            var p = Product(l.ProductId);
            p.Stock += l.Quantity;
            p.Sold -= l.Quantity;
        }
        if (o.PointsRedeemed > 0) AddPoints(c, o.PointsRedeemed, $"Returned for cancelled order #{o.Id}");
        if (o.PointsEarned > 0) AddPoints(c, -o.PointsEarned, $"Reduced for cancelled order #{o.Id}");
        if (o.Totals.WalletAmount > 0) AddWallet(c, o.Totals.WalletAmount, $"Refund for cancelled order #{o.Id}");
        return true;
    }

    /// <summary>A guest's cart and wishlist move to the customer who logs in on that device.</summary>
    public void MergeCart(Customer from, Customer to)
    {
        if (from == null || from == to || from.Registered) return;
        foreach (var i in from.Items)
        {
            var same = to.Items.FirstOrDefault(x => x.Type == i.Type && x.ProductId == i.ProductId && x.AttributeInfo == i.AttributeInfo);
            if (same == null) to.Items.Add(i);
            else if (i.Type == 1) same.Quantity += i.Quantity;
        }
        from.Items.Clear();
    }
}
