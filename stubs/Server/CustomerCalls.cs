// Stands in for the shop's customer calls of the mobile API (CustomerMobile set): login and
// registration by texted code, profile, password, account deletion, addresses with countries and
// states, orders and cancelling, return requests, reward points and wallet.
using System.Globalization;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace Stubs.Server;

public static class CustomerCalls
{
    public static void Register(Dictionary<string, Func<Call, object>> h)
    {
        h["LoginMobileCode"] = c =>
        {
            var phone = c.Str("code");
            if (c.Shop.ByUsername(phone) == null)
                return new { Success = false, Username = phone, Errors = new[] { "No customer account found" } };
            Identity.SendCode("login", phone);
            return new { Success = true, Username = phone };
        };
        h["LoginMobile"] = Login;
        h["RegisterMobileNew"] = c =>
        {
            var m = c.Obj("model");
            var phone = Json.Str(m, "Username");
            if (!Regex.IsMatch(phone ?? "", @"^01\d{9}$"))
                return new { Success = false, Errors = new[] { "The phone number is not valid" } };
            if (c.Shop.ByUsername(phone) != null)
                return new { Success = false, Errors = new[] { "The specified phone number already exists" } };
            var email = Json.Str(m, "Email");
            var token = Identity.SendCode("registration", phone, email);
            return new { Success = true, Username = phone, Email = email, OldConfirmCode = token };
        };
        h["RegistrationConfirmNew"] = Confirm;
        h["Info"] = c => new
        {
            c.Customer.FirstName, c.Customer.LastName, c.Customer.Email, c.Customer.Username, Phone = c.Customer.Username,
            c.Customer.DateOfBirth, DateOfBirthDay = c.Customer.DateOfBirth?.Day, DateOfBirthMonth = c.Customer.DateOfBirth?.Month,
            DateOfBirthYear = c.Customer.DateOfBirth?.Year,
        };
        h["InfoEdit"] = InfoEdit;
        h["ChangePassword"] = c =>
        {
            var m = c.Obj("model");
            var errors = new List<string>();
            if (!c.Customer.Registered) errors.Add("Customer is not registered");
            else if ((c.Customer.Password ?? "") != (Json.Str(m, "OldPassword") ?? "")) errors.Add("Old password doesn't match");
            errors.AddRange(PasswordErrors(Json.Str(m, "NewPassword"), Json.Str(m, "ConfirmNewPassword")));
            if (errors.Count > 0) throw new ShopError(string.Join(",", errors));
            c.Customer.Password = Json.Str(m, "NewPassword");
            return "";
        };
        h["PasswordRecovery"] = c =>
        {
            var customer = c.Shop.ByUsername(c.Str("username"));
            if (customer == null) return 0;
            Identity.SendCode("password recovery", customer.Username);
            return customer.Id;
        };
        h["PasswordRecoveryConfirmPOST"] = c =>
        {
            var m = c.Obj("confirm");
            var customer = c.Shop.Customers.FirstOrDefault(x => x.Registered && x.Id == Json.Int(m, "CustomerId"))
                ?? throw new ShopError("Customer not found");
            var errors = PasswordErrors(Json.Str(m, "NewPassword"), Json.Str(m, "ConfirmNewPassword"));
            if (errors.Count > 0) throw new ShopError(string.Join(",", errors));
            var wrong = Identity.CheckCode("password recovery", customer.Username, Json.Str(m, "CustomerCode"));
            if (wrong != null) throw new ShopError(wrong);
            customer.Password = Json.Str(m, "NewPassword");
            return "Your password has been changed";
        };
        h["DeleteCustomer"] = c =>
        {
            c.Shop.Customers.Remove(c.Customer);
            return "Deleted";
        };

        h["Addresses"] = c => new { Addresses = c.Customer.Addresses.Select(a => Full(c, a)).ToList() };
        h["PrepareAddress"] = PrepareAddress;
        h["GetStatesByCountryId"] = c =>
            (c.Shop.Data.Countries.FirstOrDefault(x => x.Id == c.Int("countryId"))?.States ?? new List<State>())
                .Select(s => new { s.Id, s.Name }).ToList();
        h["AddressAdd"] = c =>
        {
            var a = Checked(c, null);
            a["Id"] = c.Shop.NextId();
            c.Customer.Addresses.Add(a);
            Defaults(c, a);
            return "";
        };
        h["AddressEdit"] = c =>
        {
            var old = c.Customer.Addresses.FirstOrDefault(x => Json.Int(x, "Id") == Json.Int(c.Obj("address"), "Id"))
                ?? throw new ShopError("Address not found");
            var a = Checked(c, old);
            c.Customer.Addresses[c.Customer.Addresses.IndexOf(old)] = a;
            Defaults(c, a);
            return "";
        };
        h["AddressDelete"] = c =>
        {
            var a = c.Customer.Addresses.FirstOrDefault(x => x["Id"].ToString() == c.Str("addressId"))
                ?? throw new ShopError("Address not found", errorShape: true);
            c.Customer.Addresses.Remove(a);
            if (Json.Bool(a, "IsDefault") && c.Customer.Addresses.Count > 0) c.Customer.Addresses[0]["IsDefault"] = true;
            return "";
        };

        h["Orders"] = c => new
        {
            Orders = c.Shop.Orders.Where(o => o.CustomerId == c.Customer.Id).OrderByDescending(o => o.Id).Select(o => new
            {
                o.Id, CustomOrderNumber = o.Id.ToString(), OrderStatus = o.Status, PaymentStatus = o.PaymentStatus, ShippingStatus = o.ShippingStatus,
                o.CreatedOn, OrderTotal = c.Shop.Money(o.Totals.Total), IsReturnRequestAllowed = false,
            }).ToList(),
        };
        h["GetOrderById"] = c => OrderDetails(c, OwnOrder(c) ?? throw new ShopError("Order not found"));
        h["CanceledOrder"] = c =>
        {
            var o = OwnOrder(c);
            return o != null && c.Shop.CancelOrder(c.Customer, o) ? "Done" : "The order cannot be cancelled";
        };
        h["GetReturnRequests"] = c => new { Items = c.Customer.ReturnRequests };
        h["GetRewardPoints"] = c => new
        {
            RewardPoints = c.Customer.Points.AsEnumerable().Reverse().Select((p, i) => new
            {
                Id = c.Customer.Points.Count - i, p.Points, PointsBalance = (int)p.Balance, Message = p.Message, p.CreatedOn,
            }).ToList(),
            RewardPointsBalance = c.Customer.PointsBalance,
            RewardPointsAmount = c.Shop.Money(c.Customer.PointsBalance * c.Shop.Data.PointsExchangeRate),
            MinimumRewardPointsBalance = 0, MinimumRewardPointsAmount = c.Shop.Money(0),
        };
        h["GetWallet"] = c => new
        {
            WalletBalance = c.Shop.Money(c.Customer.WalletBalance),
            WalletHistory = c.Customer.Wallet.AsEnumerable().Reverse().Select((w, i) => new
            {
                Id = c.Customer.Wallet.Count - i, Amount = c.Shop.Money(w.Amount), WalletBalance = c.Shop.Money(w.Balance), w.Message, w.CreatedOn,
                CreatedOnText = w.CreatedOn.ToString("dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture),
            }).ToList(),
        };
        h["GetWorkingLanguage"] = c => c.Customer.LanguageId.ToString();
        h["GetCookieAuth"] = c => c.Customer.Guid;
    }

    /// <summary>
    /// Logs in with the phone and the texted code (or the account's password), both sent as
    /// Base64. The device's guest cart moves to the customer, who gets a new key pair.
    /// </summary>
    static object Login(Call c)
    {
        var phone = c.Str("login");
        var customer = c.Shop.ByUsername(phone) ?? throw new ShopError("No customer account found");
        string secret;
        try { secret = Encoding.UTF8.GetString(Convert.FromBase64String(c.Str("password") ?? "")); }
        catch (FormatException) { secret = c.Str("password"); }
        if (customer.Password == null || secret != customer.Password)
        {
            var wrong = Identity.CheckCode("login", phone, secret);
            if (wrong != null) throw new ShopError(wrong);
        }
        c.Shop.MergeCart(c.Customer, customer);
        Identity.NewKeys(customer);
        return new
        {
            customer.PrivateKey, customer.PublicKey, CustomerGuid = customer.Guid, Success = true,
            customer.Username, customer.Email, customer.FirstName, customer.LastName,
        };
    }

    /// <summary>
    /// Confirms a registration: the texted code (NewConfirmCode) against the one the registration
    /// token (OldConfirmCode) names. The calling guest becomes the registered customer, keeping its
    /// cart, with a new key pair and the registration points.
    /// </summary>
    static object Confirm(Call c)
    {
        var m = c.Obj("model");
        var phone = Json.Str(m, "Username");
        var wrong = Identity.CheckCode("registration", phone, Json.Str(m, "NewConfirmCode"), Json.Str(m, "OldConfirmCode"), out var email);
        if (wrong == null && c.Shop.ByUsername(phone) != null) wrong = "The specified phone number already exists";
        if (wrong != null) return new { Success = false, Errors = new[] { wrong } };
        var customer = c.Customer.Registered ? c.Shop.NewCustomer() : c.Customer;
        customer.Registered = true;
        customer.Username = phone;
        customer.Email = Json.Str(m, "Email") ?? email;
        Identity.NewKeys(customer);
        if (c.Shop.Data.PointsForRegistration > 0) c.Shop.AddPoints(customer, c.Shop.Data.PointsForRegistration, "Registered as customer");
        return new
        {
            Success = true, RegistrationType = "Standard", customer.PrivateKey, customer.PublicKey, CustomerGuid = customer.Guid,
            customer.Username, customer.Email,
        };
    }

    static object InfoEdit(Call c)
    {
        var m = c.Obj("model");
        var me = c.Customer;
        if (!me.Registered) throw new ShopError("Customer is not registered");
        var errors = new List<string>();
        string first = Json.Str(m, "FirstName"), last = Json.Str(m, "LastName"), email = Json.Str(m, "Email"), username = Json.Str(m, "Username");
        if (string.IsNullOrWhiteSpace(first)) errors.Add("First name is required");
        if (string.IsNullOrWhiteSpace(last)) errors.Add("Last name is required");
        if (string.IsNullOrWhiteSpace(email) || !Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$")) errors.Add("Wrong email");
        else if (c.Shop.Customers.Any(x => x != me && x.Registered && string.Equals(x.Email, email, StringComparison.OrdinalIgnoreCase)))
            errors.Add("The e-mail address is already in use");
        if (!string.IsNullOrEmpty(username) && username != me.Username && c.Shop.ByUsername(username) != null)
            errors.Add("Username is already registered");
        if (errors.Count > 0) throw new ShopError(string.Join(",", errors));
        (me.FirstName, me.LastName, me.Email) = (first, last, email);
        if (!string.IsNullOrEmpty(username)) me.Username = username;
        int day = Json.Int(m, "DateOfBirthDay"), month = Json.Int(m, "DateOfBirthMonth"), year = Json.Int(m, "DateOfBirthYear");
        if (year > 0 && month is >= 1 and <= 12 && day >= 1 && day <= DateTime.DaysInMonth(year, month)) me.DateOfBirth = new DateTime(year, month, day);
        else if (DateTime.TryParse(Json.Str(m, "DateOfBirth"), CultureInfo.InvariantCulture, DateTimeStyles.None, out var dob)) me.DateOfBirth = dob.Date;
        return "";
    }

    static List<string> PasswordErrors(string password, string confirm)
    {
        var errors = new List<string>();
        if (string.IsNullOrEmpty(password) || password.Length < 6) errors.Add("Password must have at least 6 characters");
        if (password != confirm) errors.Add("The new password and confirmation password do not match");
        return errors;
    }

    static Order OwnOrder(Call c) => c.Shop.Orders.FirstOrDefault(o => o.CustomerId == c.Customer.Id && o.Id.ToString() == c.Str("orderid"));

    /// <summary>A stored address with its country and state names.</summary>
    static JsonObject Full(Call c, JsonObject a)
    {
        var full = (JsonObject)a.DeepClone();
        var country = c.Shop.Data.Countries.FirstOrDefault(x => x.Id == Json.Int(a, "CountryId"));
        full["CountryName"] = country?.Name;
        full["StateProvinceName"] = country?.States.FirstOrDefault(s => s.Id == Json.Int(a, "StateProvinceId"))?.Name;
        full["Address"] = string.Join(" ", new[] { Json.Str(a, "Address1"), Json.Str(a, "Address2") }.Where(s => !string.IsNullOrEmpty(s)));
        return full;
    }

    static object PrepareAddress(Call c)
    {
        var id = c.Str("addressId");
        var a = id == null ? null : c.Customer.Addresses.FirstOrDefault(x => x["Id"].ToString() == id) ?? throw new ShopError("Address not found");
        var address = a == null
            ? new JsonObject { ["Id"] = 0, ["FirstName"] = c.Customer.FirstName, ["LastName"] = c.Customer.LastName, ["Email"] = c.Customer.Email, ["PhoneNumber"] = c.Customer.Username }
            : Full(c, a);
        int countryId = Json.Int(address, "CountryId");
        address["AvailableCountries"] = new JsonArray(c.Shop.Data.Countries.Select(x => (JsonNode)new JsonObject
            { ["Value"] = x.Id.ToString(), ["Text"] = x.Name, ["Selected"] = x.Id == countryId }).ToArray());
        address["AvailableStates"] = new JsonArray((c.Shop.Data.Countries.FirstOrDefault(x => x.Id == countryId)?.States ?? new List<State>())
            .Select(s => (JsonNode)new JsonObject { ["Value"] = s.Id.ToString(), ["Text"] = s.Name, ["Selected"] = s.Id == Json.Int(address, "StateProvinceId") }).ToArray());
        foreach (var f in new[] { "FirstNameEnabled", "LastNameEnabled", "EmailEnabled", "CountryEnabled", "StateProvinceEnabled", "CityEnabled", "CityRequired", "StreetAddressEnabled", "PhoneEnabled", "PhoneRequired" })
            address[f] = true;
        address["StreetAddressRequired"] = false;
        return new { Address = address };
    }

    /// <summary>The address parameter of AddressAdd/AddressEdit, checked; 400 with the errors joined by ", ".</summary>
    static JsonObject Checked(Call c, JsonObject old)
    {
        var a = (JsonObject)c.Obj("address").DeepClone();
        foreach (var drop in new[] { "AvailableCountries", "AvailableStates", "CountryName", "StateProvinceName", "CustomAddressAttributes", "Address" })
            foreach (var key in a.Select(p => p.Key).Where(k => string.Equals(k, drop, StringComparison.OrdinalIgnoreCase)).ToList()) a.Remove(key);
        var errors = new List<string>();
        var country = c.Shop.Data.Countries.FirstOrDefault(x => x.Id == Json.Int(a, "CountryId"));
        if (string.IsNullOrWhiteSpace(Json.Str(a, "FirstName"))) errors.Add("First name is required");
        if (string.IsNullOrWhiteSpace(Json.Str(a, "LastName"))) errors.Add("Last name is required");
        if (country == null) errors.Add("Country is required");
        else if (country.States.Count > 0 && !country.States.Any(s => s.Id == Json.Int(a, "StateProvinceId"))) errors.Add("State / province is required");
        if (string.IsNullOrWhiteSpace(Json.Str(a, "City"))) errors.Add("City is required");
        if (string.IsNullOrWhiteSpace(Json.Str(a, "PhoneNumber"))) errors.Add("Phone is required");
        if (errors.Count > 0) throw new ShopError(string.Join(", ", errors));
        a["Id"] = old == null ? 0 : Json.Int(old, "Id");
        a["IsDefault"] = Json.Bool(a, "IsDefault");
        return a;
    }

    /// <summary>One default address: the one just marked, else the first.</summary>
    static void Defaults(Call c, JsonObject marked)
    {
        var list = c.Customer.Addresses;
        var chosen = Json.Bool(marked, "IsDefault") ? marked : list.FirstOrDefault(x => Json.Bool(x, "IsDefault")) ?? list.First();
        foreach (var x in list) x["IsDefault"] = x == chosen;
    }

    static object OrderDetails(Call c, Order o)
    {
        var shop = c.Shop;
        var t = o.Totals;
        var address = Full(c, o.Address);
        return new
        {
            o.Id, CustomOrderNumber = o.Id.ToString(), o.CreatedOn, OrderStatus = o.Status, ShippingStatus = o.ShippingStatus,
            PaymentMethod = o.PaymentMethod, PaymentMethodStatus = o.PaymentStatus, ShippingMethod = o.ShippingMethod,
            BillingAddress = address, ShippingAddress = address, PickUpInStore = false,
            Items = o.Lines.Select(l => new
            {
                l.Id, l.ProductId, ProductName = CatalogCalls.Name(c, l.Name, shop.Product(l.ProductId)?.NameAr), UnitPrice = shop.Money(l.UnitPrice), SubTotal = shop.Money(l.UnitPrice * l.Quantity),
                l.Quantity, AttributeInfo = l.AttributeInfo, FullSizeImageUrl = CatalogCalls.Image(c, shop.Product(l.ProductId)?.Image),
            }).ToList(),
            OrderSubtotal = shop.Money(t.SubTotal), OrderSubTotalDiscount = t.Discount > 0 ? "-" + shop.Money(t.Discount) : null,
            OrderShipping = shop.Money(t.Shipping), PaymentMethodAdditionalFee = t.PaymentFee > 0 ? shop.Money(t.PaymentFee) : null,
            RedeemedRewardPoints = t.PointsRedeemed, RedeemedRewardPointsAmount = t.PointsRedeemed > 0 ? "-" + shop.Money(t.PointsAmount) : null,
            Tax = shop.Money(0), OrderTotal = shop.Money(t.Total), AllowCancel = o.Status == "Pending",
        };
    }
}
