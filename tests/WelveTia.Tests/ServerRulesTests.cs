/*
 * Checks single server rules through the app's OData container: request signing, totals, ordering,
 * registration and addresses. Each test begins as a new guest through NewGuest from the
 * ServerClient base and builds its container with Connect. The ordering test then logs in as the
 * seeded customer on that same container by swapping the keys in the base fields. The assertions
 * read the server's replies and later queries on the same account.
 */
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using Albelio.Web.Models.Customer;
using Customer;
using Default;
using Grand.Plugin.Misc.Mobile.Models;
using Microsoft.OData.Client;
using Newtonsoft.Json;
using ShoppingCart;
using Stubs.Server;
using WelveTia.Tests.Support;
using Xunit;

namespace WelveTia.Tests
{
    /// <summary>
    /// The rules the app's jobs rest on, through the app's OData container against the shop's
    /// server stand-in started in-process on 127.0.0.1.
    /// </summary>
    public class ServerRulesTests : ServerClient
    {
        [Fact]
        public async Task ARequestSignedWithAnotherKeyIsRefused()
        {
            await NewGuest();
            // Keeps the guest's guid but signs with a different private key, so the server's
            // signature check fails.
            privateKey = "not-the-customers-key";
            var e = await Assert.ThrowsAsync<DataServiceQueryException>(() => Connect().ShoppingCartMobile.OrderTotals().GetValueAsync());
            // The 401 arrives as a DataServiceClientException inside the query exception.
            Assert.Equal(401, ((DataServiceClientException)e.InnerException).StatusCode);
        }

        [Fact]
        public async Task CartTotalsTakeOffTheCouponAndAddTheDeliveryAndPaymentFees()
        {
            await NewGuest();
            var container = Connect();
            // Two of product 12 make the 180 subtotal.
            await container.ShoppingCartMobile.AddProductToCart(Line("12", 2)).GetValueAsync();
            var coupon = await container.ShoppingCartMobile.GetDiscountByCode("WELCOME10").GetValueAsync();

            // Points and wallet are off. At this subtotal Today_10:00 is charged 30, unlike the
            // 600 cart where the slots are free, and cash on delivery adds 5.
            var totals = await container.ShoppingCartMobile.ReCalOrderTotals(false, false, "Payments.CashOnDelivery", "Today_10:00").GetValueAsync();

            Assert.Equal("WELCOME10", coupon.CouponCode);
            Assert.Equal(180m, totals.SubTotalVal);
            Assert.Equal("30.00 LE", totals.Shipping);
            // The 10% coupon comes to 18, under its cap of 50, so the total is 197.
            Assert.Equal(180m - 18m + 30m + 5m, totals.OrderTotalVal);
        }

        [Fact]
        public async Task AnOrderEmptiesTheCartAndBooksThePoints()
        {
            await NewGuest();
            var container = Connect();
            // Logs in on the guest's container, and the customer's guid and keys then take over
            // the base fields for the later calls.
            var user = await container.CustomerMobile.LoginMobile("01000000001", Convert.ToBase64String(Encoding.UTF8.GetBytes("secret1"))).GetValueAsync();
            (guid, publicKey, privateKey) = (user.CustomerGuid, user.PublicKey, user.PrivateKey);
            await container.ShoppingCartMobile.AddProductToCart(Line("1", 2)).GetValueAsync();
            var address = (await container.CustomerMobile.Addresses().GetValueAsync()).Addresses.First();
            // The first flag is on, so reward points go toward the order while the wallet stays
            // out.
            await container.ShoppingCartMobile.ReCalOrderTotals(true, false, "Payments.CashOnDelivery", "Tomorrow_10:00").GetValueAsync();

            var order = await container.ShoppingCartMobile.CheckoutMobile(new CheckoutMobModel
            { Paymentmethod = "Payments.CashOnDelivery", ShippingMethod = "Tomorrow_10:00", ShippingAddressId = address.Id, WhereFromOrder = 1 }).GetValueAsync();

            Assert.Null(order.Errors);
            Assert.Empty((await container.ShoppingCartMobile.GetShoppingCartItems().GetValueAsync()).Items);
            Assert.Contains((await container.CustomerMobile.Orders().GetValueAsync()).Orders, o => o.Id == order.OrderId.ToString());
            // 50 + 20 delivery + 5 fee = 75; all 200 points pay 20 of it, and the 55 paid earns 5 points.
            Assert.Equal(5, (await container.CustomerMobile.GetRewardPoints().GetValueAsync()).RewardPointsBalance);
        }

        [Fact]
        public async Task AWrongRegistrationCodeIsRefusedAndTheTextedOneAccepted()
        {
            await NewGuest();
            var container = Connect();
            // Starts registration, and the reply's OldConfirmCode ties the confirm calls to this
            // request.
            var pending = await container.CustomerMobile.RegisterMobileNew(new RegisterModel { Username = "01000000077" }).GetValueAsync();
            // The code is the last word of the latest text sent to that number.
            var texted = Sms.Outbox.Last(m => m.Phone == "01000000077").Text.Split(' ').Last();
            // Picks a wrong code that can never equal the texted one.
            var wrong = texted == "0000" ? "1111" : "0000";

            // The wrong code is tried first, and the right one with the same OldConfirmCode is
            // still accepted afterwards.
            var refused = await container.CustomerMobile.RegistrationConfirmNew(new RegisterModel
            { Username = "01000000077", OldConfirmCode = pending.OldConfirmCode, NewConfirmCode = wrong }).GetValueAsync();
            var accepted = await container.CustomerMobile.RegistrationConfirmNew(new RegisterModel
            { Username = "01000000077", OldConfirmCode = pending.OldConfirmCode, NewConfirmCode = texted }).GetValueAsync();

            Assert.False(refused.Success);
            Assert.True(accepted.Success);
            Assert.Equal(Albelio.Core.Domain.Customers.UserRegistrationType.Standard, accepted.RegistrationType);
        }

        [Fact]
        public async Task AnAddressAddedOnThePreparedFormIsStoredWithItsFields()
        {
            await NewGuest();
            var container = Connect();
            // PrepareAddress(null) gives a blank form that carries the list of countries.
            var form = await container.CustomerMobile.PrepareAddress(null).GetValueAsync();
            var a = form.Address;
            (a.FirstName, a.LastName, a.City, a.Address1, a.PhoneNumber) = ("Mona", "Adel", "Giza", "12 Nile St", "01000000055");
            a.CountryId = int.Parse(a.AvailableCountries.First().Value);
            // Null when the country has no states, since FirstOrDefault then yields null.
            a.StateProvinceId = (await container.CustomerMobile.GetStatesByCountryId(a.CountryId.ToString()).ExecuteAsync()).FirstOrDefault()?.Id;

            await container.CustomerMobile.AddressAdd(form).GetValueAsync();

            // A new guest has no addresses, so exactly one is stored.
            var stored = Assert.Single((await container.CustomerMobile.Addresses().GetValueAsync()).Addresses);
            Assert.Equal(("Mona", "Giza", "12 Nile St", a.CountryId), (stored.FirstName, stored.City, stored.Address1, stored.CountryId));
        }
    }
}
