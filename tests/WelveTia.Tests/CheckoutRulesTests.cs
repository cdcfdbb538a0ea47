/*
 * Exercises the shop server's cart, checkout, payment, coupon, stock and cancellation rules
 * through the app's generated OData container, with each test signed in as the seeded customer.
 * Every test starts from LogIn, which swaps the guest keys held in the ServerClient base fields
 * for the customer's. Each test then fills the cart, acts, and asserts on the server's replies and
 * on follow-up reads of the cart, wallet, points or order. The money figures follow the server's
 * pricing: item prices, a delivery charge per slot unless it is free, and a fee for cash on
 * delivery.
 */
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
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
    /// The cart, checkout and order rules the app's jobs rest on, through the app's OData container against the
    /// shop's server stand-in started in-process on 127.0.0.1, as the seeded customer 01000000001.
    /// </summary>
    public class CheckoutRulesTests : ServerClient
    {
        /// <summary>A guest's keys as the app gets them, then the seeded customer's from logging in.</summary>
        async Task<Container> LogIn()
        {
            await NewGuest();
            // The password is sent base64-encoded over UTF-8, and the reply's guid and key pair
            // replace the guest's in the base class fields.
            var user = await Connect().CustomerMobile.LoginMobile("01000000001", Convert.ToBase64String(Encoding.UTF8.GetBytes("secret1"))).GetValueAsync();
            (guid, publicKey, privateKey) = (user.CustomerGuid, user.PublicKey, user.PrivateKey);
            return Connect();
        }

        [Fact]
        public async Task AnOrderMissingAddressSlotOrMethodIsRefusedAndAnOnlineOneNeedsItsPayment()
        {
            var container = await LogIn();
            await container.ShoppingCartMobile.AddProductToCart(Line("13", 1)).GetValueAsync();
            // The customer's first stored address is the one these orders ship to.
            var address = (await container.CustomerMobile.Addresses().GetValueAsync()).Addresses.First().Id;

            // Address 0, with no slot and no payment method, makes all three checks fail at once.
            var missing = await container.ShoppingCartMobile.CheckoutMobile(new CheckoutMobModel { ShippingAddressId = 0 }).GetValueAsync();
            // Payments.Manual is an online method, so this model checks out only after a payment
            // is recorded for the customer.
            var online = new CheckoutMobModel { Paymentmethod = "Payments.Manual", ShippingMethod = "Tomorrow_10:00", ShippingAddressId = address, WhereFromOrder = 1 };
            // OrderErrorMobile runs the validation alone. The same model passes it here, yet the
            // checkout below is refused, so the payment check belongs to checkout only.
            var checkedOnly = await container.ShoppingCartMobile.OrderErrorMobile(online).GetValueAsync();
            var unpaid = await container.ShoppingCartMobile.CheckoutMobile(online).GetValueAsync();
            // Records a payment of 48 against the customer's guid, and after it the identical
            // checkout goes through.
            Payments.MarkPaid(guid, 28m + 20m);
            var paid = await container.ShoppingCartMobile.CheckoutMobile(online).GetValueAsync();

            // The server joins the failed checks with commas and no spaces, in this order.
            Assert.Equal("Shipping address is not set,Shipping method is not selected,Payment method is not selected", missing.Errors);
            Assert.Null(checkedOnly.Errors);
            Assert.Equal("The payment has not been completed", unpaid.Errors);
            Assert.Null(paid.Errors);
            // Placing the order takes the lines out of the cart.
            Assert.Empty((await container.ShoppingCartMobile.GetShoppingCartItems().GetValueAsync()).Items);
            // The order's status shows that the recorded payment was tied to it.
            Assert.Equal("Paid", (await container.CustomerMobile.GetOrderById(paid.OrderId.ToString()).GetValueAsync()).PaymentMethodStatus);
        }

        [Fact]
        public async Task ThePaymentPageEndsAtFailureUntilPaidAndAPaymentPaysOneOrderOnly()
        {
            var container = await LogIn();
            await container.ShoppingCartMobile.AddProductToCart(Line("13", 1)).GetValueAsync();
            // Opens a payment page for 48, the same sum that settled one item of product 13 with
            // delivery in the test above.
            var page = await container.ShoppingCartMobile.GetPaymentUrl(48m).GetValueAsync();
            // HttpClient follows redirects by default, so each response's RequestMessage holds the
            // URL where the page finally ended.
            using var http = new HttpClient();

            var before = await http.GetAsync(page);
            // LastOpened gives the payment that GetPaymentUrl opened for this customer, and
            // marking it paid changes where the page redirects.
            Payments.MarkPaid(Payments.LastOpened(guid));
            var after = await http.GetAsync(page);
            var address = (await container.CustomerMobile.Addresses().GetValueAsync()).Addresses.First().Id;
            var online = new CheckoutMobModel { Paymentmethod = "Payments.Manual", ShippingMethod = "Tomorrow_10:00", ShippingAddressId = address, WhereFromOrder = 1 };
            var first = await container.ShoppingCartMobile.CheckoutMobile(online).GetValueAsync();
            await container.ShoppingCartMobile.AddProductToCart(Line("13", 1)).GetValueAsync();
            // The second order finds the payment already spent by the first, so it is refused in
            // the same way as an unpaid one.
            var second = await container.ShoppingCartMobile.CheckoutMobile(online).GetValueAsync();

            Assert.Equal(url + "checkout/PaymentFaild", before.RequestMessage.RequestUri.ToString());
            // StartsWith leaves whatever follows PayId=0 unchecked.
            Assert.StartsWith(url + "checkout/CompletePayOnline?PayId=0", after.RequestMessage.RequestUri.ToString());
            Assert.Null(first.Errors);
            Assert.Equal("The payment has not been completed", second.Errors);
        }

        [Fact]
        public async Task DeliveryIsFreeOverTheThresholdAndTheCouponStaysWithinItsCap()
        {
            var container = await LogIn();
            await container.ShoppingCartMobile.AddProductToCart(Line("2", 10)).GetValueAsync();   // 600 LE of apples
            // Applies the coupon to the cart, and the totals read below show its effect.
            await container.ShoppingCartMobile.GetDiscountByCode("WELCOME10").GetValueAsync();

            // The slots are read with 600 already in the cart, which is over the free-delivery
            // threshold.
            var slots = (await container.ShoppingCartMobile.GetShippingMethod(null).ExecuteAsync()).ToList();
            // Both flags are false, so neither reward points nor the wallet take part, and Manual
            // adds no fee: 600 - 50 + 0 = 550.
            var totals = await container.ShoppingCartMobile.ReCalOrderTotals(false, false, "Payments.Manual", "Today_18:00").GetValueAsync();

            Assert.All(slots, s => Assert.True(s.Free));
            Assert.Equal(50m, totals.SubTotalDiscountVal);        // 10% is 60, capped at 50
            Assert.Equal("0.00 LE", totals.Shipping);
            Assert.Equal(550m, totals.OrderTotalVal);
        }

        [Fact]
        public async Task QuantityChangesKeepToStockAndMaximumAndZeroRemovesTheLine()
        {
            var container = await LogIn();
            // AddProductToCart returns the new cart line's id, which UpdateCart takes.
            var id = await container.ShoppingCartMobile.AddProductToCart(Line("3", 2)).GetValueAsync();   // oranges: 3 in stock

            // Asking for 4 when 3 are in stock fails on the server, and the OData client surfaces
            // the failure as DataServiceQueryException with the server's message in
            // InnerException.
            var overStock = await Assert.ThrowsAsync<DataServiceQueryException>(() => container.ShoppingCartMobile.UpdateCart(id, 4).GetValueAsync());
            // Adding 2 more to the 2 already in the cart would make 4, so the add is checked
            // against the same limit of 3.
            var added = await Assert.ThrowsAsync<DataServiceQueryException>(() => container.ShoppingCartMobile.AddProductToCart(Line("3", 2)).GetValueAsync());
            // An accepted update answers with an empty string.
            var ok = await container.ShoppingCartMobile.UpdateCart(id, 3).GetValueAsync();
            var items = (await container.ShoppingCartMobile.GetShoppingCartItems().GetValueAsync()).Items;
            // Quantity 0 deletes the line rather than keeping it at zero.
            await container.ShoppingCartMobile.UpdateCart(id, 0).GetValueAsync();

            Assert.Contains("maximum quantity that can be added is 3", overStock.InnerException.Message);
            Assert.Contains("maximum quantity that can be added is 3", added.InnerException.Message);
            Assert.Equal("", ok);
            Assert.Equal(3, Assert.Single(items).Quantity);
            Assert.Empty((await container.ShoppingCartMobile.GetShoppingCartItems().GetValueAsync()).Items);
        }

        [Fact]
        public async Task APendingOrderCancelsOnceBookingBackPointsAndWallet()
        {
            var container = await LogIn();
            // Two of product 1 make 50. Tomorrow_10:00 delivery adds 20 and cash on delivery adds
            // 5, which makes 75.
            await container.ShoppingCartMobile.AddProductToCart(Line("1", 2)).GetValueAsync();
            var address = (await container.CustomerMobile.Addresses().GetValueAsync()).Addresses.First().Id;
            // With both flags on, the 200 points cover 20 and the wallet pays the remaining 55.
            await container.ShoppingCartMobile.ReCalOrderTotals(true, true, "Payments.CashOnDelivery", "Tomorrow_10:00").GetValueAsync();
            var order = await container.ShoppingCartMobile.CheckoutMobile(new CheckoutMobModel
            { Paymentmethod = "Payments.CashOnDelivery", ShippingMethod = "Tomorrow_10:00", ShippingAddressId = address, WhereFromOrder = 1 }).GetValueAsync();
            var wallet = (await container.CustomerMobile.GetWallet().GetValueAsync()).WalletBalance;

            var first = await container.CustomerMobile.CanceledOrder(order.OrderId.ToString()).GetValueAsync();
            // The second cancel finds the order already cancelled, so it does not answer "Done".
            var second = await container.CustomerMobile.CanceledOrder(order.OrderId.ToString()).GetValueAsync();

            Assert.Equal("45.00 LE", wallet);                      // 75 less 20 of points, 55 from the wallet
            Assert.Equal("Done", first);
            Assert.NotEqual("Done", second);
            // The 55 returns to the wallet and the points go back to 200, so each amount is booked
            // back exactly once.
            Assert.Equal("100.00 LE", (await container.CustomerMobile.GetWallet().GetValueAsync()).WalletBalance);
            Assert.Equal(200, (await container.CustomerMobile.GetRewardPoints().GetValueAsync()).RewardPointsBalance);
            // Once cancelled, the order no longer offers cancelling.
            Assert.False((await container.CustomerMobile.GetOrderById(order.OrderId.ToString()).GetValueAsync()).AllowCancel);
        }
    }
}
