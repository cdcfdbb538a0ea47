// Stands in for the shop's cart and checkout calls of the mobile API (ShoppingCartMobile set):
// cart and wishlist lines with the quantity, stock and attribute rules, totals, coupons, payment
// methods, delivery slots, checking and placing an order, and the online payment URL.
using System.Text.Json.Nodes;

namespace Stubs.Server;

public static class CartCalls
{
    /// <summary>
    /// Fills the handler table keyed by call name; assigning by indexer means a later entry with
    /// the same name replaces an earlier one.
    /// </summary>
    public static void Register(Dictionary<string, Func<Call, object>> h)
    {
        h["AddProductToCart"] = AddToCart;
        // Type 1 lines are the cart and type 2 the wishlist; both live in the same customer item
        // list and are told apart only by this number.
        h["GetShoppingCartItems"] = c => CartModel(c, 1);
        h["GetWishlistItems"] = c => CartModel(c, 2);
        // Totals here pass no payment or shipping method and false for points and wallet, whatever
        // the customer chose before.
        h["OrderTotals"] = c => TotalsModel(c, c.Shop.ComputeTotals(c.Customer, null, null, false, false));
        h["ReCalOrderTotals"] = c =>
        {
            // The flags are stored on the customer before computing, so Checkout later recomputes
            // the total with the same points and wallet choice.
            c.Customer.UseRewardPoints = c.Bool("UseRewardPoints");
            c.Customer.UseWallet = c.Bool("UseWalletSelected");
            return TotalsModel(c, c.Shop.ComputeTotals(c.Customer, c.Str("paymentmethod"), c.Str("shippingMethod"), c.Customer.UseRewardPoints, c.Customer.UseWallet));
        };
        h["UpdateCart"] = c =>
        {
            var item = Line(c, c.Str("id")) ?? throw new ShopError("Shopping cart item not found");
            // A missing quantity counts as 0, so the line is removed rather than kept.
            int quantity = c.Args.TryGetValue("quantity", out var q) ? Json.Int(q) : 0;
            if (quantity <= 0) { c.Customer.Items.Remove(item); return ""; }
            // Only cart lines are checked against the product's quantity rules; a wishlist line
            // takes any positive quantity.
            if (item.Type == 1)
            {
                var warnings = c.Shop.QuantityWarnings(c.Shop.Product(item.ProductId), quantity);
                if (warnings.Count > 0) throw new ShopError(string.Join(",", warnings));
            }
            item.Quantity = quantity;
            return "";
        };
        h["RemoveProductfromCart"] = c =>
        {
            var item = Line(c, c.Str("id"));
            // Unlike UpdateCart, a missing line is answered with the message as a normal result
            // instead of a ShopError; either type of line can be removed.
            if (item == null) return "Shopping cart item not found";
            c.Customer.Items.Remove(item);
            return "";
        };
        h["MoveFromWishlistToShoppingCart"] = c =>
        {
            var item = Line(c, c.Str("id"));
            if (item == null || item.Type != 2) return "Wishlist item not found";
            var p = c.Shop.Product(item.ProductId);
            // The moved line gets the product's minimum quantity but at least 1: Min 0 gives 1,
            // Min 3 gives 3.
            var warnings = c.Shop.QuantityWarnings(p, Math.Max(p.Min, 1));
            if (warnings.Count > 0) return string.Join(",", warnings);
            // The line is turned into a cart line in place, keeping its Id, attributes and price
            // adjustment.
            item.Type = 1;
            item.Quantity = Math.Max(p.Min, 1);
            return "";
        };
        h["GetDiscountByCode"] = c =>
        {
            // The code is trimmed and compared without case, so " save10 " matches a coupon
            // "SAVE10".
            var code = (c.Str("id") ?? "").Trim();
            var d = c.Shop.Data.Discounts.FirstOrDefault(x => x.CouponCode != null && string.Equals(x.CouponCode, code, StringComparison.OrdinalIgnoreCase))
                ?? throw new ShopError("The coupon code you entered couldn't be applied to your order");
            // Clearing first keeps a single coupon per customer: a new valid code replaces the one
            // applied before.
            c.Customer.Coupons.Clear();
            c.Customer.Coupons.Add(d.Id);
            return new { d.Name, d.CouponCode, DiscountPercentage = d.Percentage, DiscountAmount = d.Amount, MaximumDiscountAmount = d.MaxAmount };
        };
        // Takes the discount's numeric Id, as listed by GetAppliedDiscountCouponCodes, not the
        // coupon code.
        h["RemoveDiscountCoupon"] = c => c.Customer.Coupons.Remove(c.Int("id")) ? "" : "The coupon code is not applied";
        h["GetAppliedDiscountCouponCodes"] = c => c.Shop.Data.Discounts.Where(d => c.Customer.Coupons.Contains(d.Id))
            .Select(d => new { Id = d.Id.ToString(), d.CouponCode }).ToList();
        h["GetPaymentMethod"] = c =>
        {
            var shop = c.Shop;
            var t = shop.ComputeTotals(c.Customer, null, null, false, false);
            int points = c.Customer.PointsBalance;
            // Points are valued by the exchange rate: 500 points at 0.01 are worth 5.00.
            decimal pointsAmount = points * shop.Data.PointsExchangeRate, wallet = c.Customer.WalletBalance;
            return new
            {
                PaymentMethods = shop.Data.PaymentMethods.Select(m => new
                {
                    PaymentMethodSystemName = m.SystemName, m.Name, m.Description, Fee = m.Fee > 0 ? shop.Money(m.Fee) : null,
                    LogoUrl = CatalogCalls.Image(c, m.SystemName + ".png"),
                }),
                DisplayRewardPoints = points > 0, RewardPointsBalance = points, RewardPointsAmount = shop.Money(pointsAmount),
                RewardPointsEnoughToPayForOrder = pointsAmount >= t.Total, UseRewardPoints = c.Customer.UseRewardPoints,
                WalletAmount = shop.Money(wallet), DisableWallet = wallet <= 0, WalletAmountEnoughToPayForOrder = wallet >= t.Total,
                UseWallet = c.Customer.UseWallet,
            };
        };
        h["GetShippingMethod"] = c =>
        {
            var id = c.Str("id");
            // An address id, when given, must be one of the customer's addresses, compared as text
            // against each address's Id.
            if (id != null && !c.Customer.Addresses.Any(a => a["Id"].ToString() == id)) throw new ShopError("Address not found");
            var t = c.Shop.ComputeTotals(c.Customer, null, null, false, false);
            // Shipping is free only with a threshold above zero and the discounted subtotal
            // reaching it: threshold 200, subtotal 210 and discount 15 give 195, so each slot
            // keeps its fee.
            bool free = c.Shop.Data.FreeShippingOverX > 0 && t.SubTotal - t.Discount >= c.Shop.Data.FreeShippingOverX;
            return c.Shop.Slots().Select(s => new { s.Key, s.Name, Fee = c.Shop.Money(free ? 0 : s.Fee), Shipping = !free, Free = free }).ToList();
        };
        h["OrderErrorMobile"] = c =>
        {
            var m = c.Obj("checkout");
            // Runs the same checks as Checkout but places nothing and does not look at online
            // payments.
            var errors = c.Shop.CheckoutErrors(c.Customer, Json.Str(m, "Paymentmethod"), Json.Str(m, "ShippingMethod"), Json.Int(m, "ShippingAddressId"));
            // The posted checkout object is sent back with Errors set, or null when there are
            // none.
            m["Errors"] = errors.Count > 0 ? string.Join(",", errors) : null;
            return m;
        };
        h["CheckoutMobile"] = Checkout;
        h["GetPaymentUrl"] = c =>
        {
            // The amount comes from the caller and is not compared with the cart total here;
            // Checkout later needs a paid payment matching the total.
            if (!c.Shop.Cart(c.Customer).Any() || c.Dec("amount") <= 0) throw new ShopError("Nothing to pay");
            return c.BaseUrl + "checkout/PayOnline?paymentId=" + Payments.Open(c.Customer.Guid, c.Dec("amount"));
        };
    }

    /// <summary>
    /// Searches cart and wishlist lines alike, matching the Id as text against the trimmed id; a
    /// null id matches nothing.
    /// </summary>
    static CartItem Line(Call c, string id) => c.Customer.Items.FirstOrDefault(i => i.Id.ToString() == (id ?? "").Trim());

    /// <summary>
    /// Adds a product to the cart (type 1) or wishlist (type 2) from the app's form keys:
    /// addtocart_{id}.EnteredQuantity, product_attribute_{attrId}, giftcard_{id}.*. The answer is
    /// the id of the new (or grown) line; broken rules answer 400 with the warnings.
    /// </summary>
    static object AddToCart(Call c)
    {
        var m = c.Obj("cart");
        var p = c.Shop.Product(Json.Int(m, "ProductId")) ?? throw new ShopError("Product not found");
        // Any type other than 2 is treated as a cart line.
        int type = Json.Int(m, "ShoppingCartTypeId") == 2 ? 2 : 1;
        // A missing Form gives no fields; entries that are not objects are skipped and a missing
        // Key or Value becomes "".
        var form = (Json.Get(m, "Form") as JsonArray ?? new JsonArray()).OfType<JsonObject>()
            .Select(f => (Key: Json.Str(f, "Key") ?? "", Value: Json.Str(f, "Value") ?? "")).ToList();
        // When a key repeats, the last entry wins; an absent key gives null.
        string Field(string key) => form.LastOrDefault(f => string.Equals(f.Key, key, StringComparison.OrdinalIgnoreCase)).Value;

        var warnings = new List<string>();
        var chosen = new Dictionary<string, string>();
        decimal adjustment = 0;
        var info = new List<string>();
        foreach (var a in p.Attributes)
        {
            // Value ids are comma separated, trimmed and blanks dropped; ids not among the
            // attribute's values are ignored.
            var ids = (Field("product_attribute_" + a.Id) ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            var values = a.Values.Where(v => ids.Contains(v.Id.ToString())).ToList();
            if (values.Count == 0)
            {
                // Required attributes are enforced only for the cart, so a wishlist line may lack
                // them.
                if (a.Required && type == 1) warnings.Add($"Please select {a.Name}");
                continue;
            }
            // Value ids are stored in the attribute's own value order, not the order sent.
            chosen[a.Id.ToString()] = string.Join(",", values.Select(v => v.Id));
            // Adjustments of all chosen values add up: +2 and +3 give 5.
            adjustment += values.Sum(v => v.PriceAdjustment);
            info.Add(a.Name + ": " + string.Join(", ", values.Select(v => v.Name)));
        }
        if (p.GiftCard && type == 1)
        {
            string Gift(string f) => Field($"giftcard_{p.Id}.{f}");
            if (string.IsNullOrWhiteSpace(Gift("RecipientName"))) warnings.Add("Enter valid recipient name");
            if (string.IsNullOrWhiteSpace(Gift("SenderName"))) warnings.Add("Enter valid sender name");
            // The gift card text is added only when there are no warnings at all, attribute ones
            // included.
            if (warnings.Count == 0) info.Add($"From: {Gift("SenderName")} For: {Gift("RecipientName")}");
        }
        var attributeInfo = string.Join("; ", info);
        // A repeat add finds the existing line only when type, product and the full attribute text
        // are all identical.
        var same = c.Customer.Items.FirstOrDefault(i => i.Type == type && i.ProductId == p.Id && i.AttributeInfo == attributeInfo);
        if (type == 2)
        {
            if (warnings.Count > 0) throw new ShopError(string.Join(",", warnings));
            // Adding the same wishlist item again returns the existing line and leaves its
            // quantity at 1.
            if (same != null) return same.Id.ToString();
            var wish = new CartItem { Id = c.Shop.NextId(), Type = 2, ProductId = p.Id, Quantity = 1, Adjustment = adjustment, AttributeInfo = attributeInfo, Attributes = chosen };
            c.Customer.Items.Add(wish);
            return wish.Id.ToString();
        }
        var entered = Field($"addtocart_{p.Id}.EnteredQuantity");
        // A missing or unparsable quantity falls back to the product's minimum, which gives
        // "Quantity should be positive" when that minimum is 0.
        int quantity = int.TryParse(entered, out var q) ? q : p.Min;
        if (quantity <= 0) warnings.Add("Quantity should be positive");
        else warnings.AddRange(c.Shop.QuantityWarnings(p, quantity + (same?.Quantity ?? 0)));
        if (warnings.Count > 0) throw new ShopError(string.Join(",", warnings));
        if (same != null) same.Quantity += quantity;
        else
        {
            same = new CartItem { Id = c.Shop.NextId(), Type = 1, ProductId = p.Id, Quantity = quantity, Adjustment = adjustment, AttributeInfo = attributeInfo, Attributes = chosen };
            c.Customer.Items.Add(same);
        }
        return same.Id.ToString();
    }

    static object CartModel(Call c, int type)
    {
        var shop = c.Shop;
        var items = c.Customer.Items.Where(i => i.Type == type).Select(i =>
        {
            var p = shop.Product(i.ProductId);
            var unit = shop.UnitPrice(i);
            // Quantity warnings are worked out only for cart lines; wishlist lines always carry an
            // empty list.
            var warnings = type == 1 ? shop.QuantityWarnings(p, i.Quantity) : new List<string>();
            return new
            {
                i.Id, ProductId = p.Id, ProductName = CatalogCalls.Name(c, p.Name, p.NameAr), Picture = new { ImageUrl = CatalogCalls.Image(c, p.Image) },
                UnitPrice = shop.Money(unit), SubTotal = shop.Money(unit * i.Quantity), i.Quantity, AttributeInfo = i.AttributeInfo,
                Discount = unit < p.Price ? shop.Money((p.Price - unit) * i.Quantity) : null,
                Warnings = warnings, OutOfStock = p.Stock <= 0,
            };
        }).ToList();
        // Totals are computed without payment, shipping, points or wallet, so SubTotalVal reflects
        // the goods and coupons only.
        var t = shop.ComputeTotals(c.Customer, null, null, false, false);
        return new
        {
            Items = items, IsEditable = true,
            FreeShippingOverXEnabled = shop.Data.FreeShippingOverX > 0, FreeShippingOverXValue = shop.Data.FreeShippingOverX,
            FreeShippingOverXValueString = shop.Money(shop.Data.FreeShippingOverX), SubTotalVal = t.SubTotal,
        };
    }

    static object TotalsModel(Call c, Totals t)
    {
        var shop = c.Shop;
        return new
        {
            CartItemCount = t.ItemCount,
            SubTotal = shop.Money(t.SubTotal), SubTotalVal = t.SubTotal,
            SubTotalDiscount = t.Discount > 0 ? "-" + shop.Money(t.Discount) : null, SubTotalDiscountVal = t.Discount,
            Shipping = t.ShippingChosen ? shop.Money(t.Shipping) : null,
            PaymentMethodAdditionalFee = t.PaymentFee > 0 ? shop.Money(t.PaymentFee) : null,
            RedeemedRewardPoints = t.PointsRedeemed, RedeemedRewardPointsAmount = t.PointsRedeemed > 0 ? "-" + shop.Money(t.PointsAmount) : null,
            RedeemedWalletAmount = t.WalletAmount > 0 ? "-" + shop.Money(t.WalletAmount) : null,
            WillEarnRewardPoints = t.PointsToEarn,
            OrderTotal = shop.Money(t.Total), OrderTotalVal = t.Total,
        };
    }

    /// <summary>
    /// Places the order from the cart. The online method ("Payments.Manual") needs a payment of
    /// this customer, for the order's total, that was marked paid and not yet used.
    /// </summary>
    static object Checkout(Call c)
    {
        var m = c.Obj("checkout");
        string payment = Json.Str(m, "Paymentmethod"), shipping = Json.Str(m, "ShippingMethod");
        int address = Json.Int(m, "ShippingAddressId");
        var errors = c.Shop.CheckoutErrors(c.Customer, payment, shipping, address);
        // The online method name is compared without case.
        bool online = string.Equals(payment, "Payments.Manual", StringComparison.OrdinalIgnoreCase);
        // The payment is looked up only when every other check passed, with the total recomputed
        // using the customer's stored points and wallet choice.
        if (errors.Count == 0 && online)
        {
            var total = c.Shop.ComputeTotals(c.Customer, payment, shipping, c.Customer.UseRewardPoints, c.Customer.UseWallet).Total;
            if (!Payments.UsePaid(c.Customer.Guid, total)) errors.Add("The payment has not been completed");
        }
        if (errors.Count > 0)
        {
            // The posted object is sent back with the errors joined by commas and no OrderId.
            m["Errors"] = string.Join(",", errors);
            return m;
        }
        // On success the same object is returned with the new order's Id and Errors cleared.
        var order = c.Shop.PlaceOrder(c.Customer, payment, shipping, address, Json.Int(m, "WhereFromOrder"), online);
        m["OrderId"] = order.Id;
        m["Errors"] = null;
        return m;
    }
}
