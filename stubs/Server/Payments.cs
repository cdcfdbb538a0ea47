// Stands in for the shop's online card payment: the payment URL the app opens in its WebView and
// the pages it ends at (checkout/CompletePayOnline?PayId=0… when paid, checkout/PaymentFaild
// otherwise). No card holder is here, so a payment stays unpaid unless a test's own call marks it
// paid through MarkPaid; nothing over HTTP can mark one.
using Microsoft.AspNetCore.Http;

namespace Stubs.Server;

public static class Payments
{
    class Payment { public int Id; public string CustomerGuid; public decimal Amount; }

    static readonly List<Payment> opened = new();
    static readonly List<(string CustomerGuid, decimal Amount)> paid = new();

    /// <summary>The payment a customer opened last (for a test that marks it paid).</summary>
    public static int LastOpened(string customerGuid)
    {
        lock (opened) return opened.LastOrDefault(p => p.CustomerGuid == customerGuid)?.Id ?? 0;
    }

    /// <summary>The card holder paid the amount of an opened payment.</summary>
    public static void MarkPaid(int paymentId)
    {
        lock (opened)
        {
            var p = opened.FirstOrDefault(x => x.Id == paymentId) ?? throw new ArgumentException("No such payment");
            paid.Add((p.CustomerGuid, p.Amount));
        }
    }

    /// <summary>The card holder paid this amount for this customer (before or after it is opened).</summary>
    public static void MarkPaid(string customerGuid, decimal amount)
    {
        lock (opened) paid.Add((customerGuid, amount));
    }

    internal static int Open(string customerGuid, decimal amount)
    {
        lock (opened)
        {
            var p = new Payment { Id = opened.Count + 1, CustomerGuid = customerGuid, Amount = amount };
            opened.Add(p);
            return p.Id;
        }
    }

    /// <summary>Uses up a paid amount of this customer for an order; false when there is none.</summary>
    internal static bool UsePaid(string customerGuid, decimal amount)
    {
        lock (opened)
        {
            int i = paid.FindIndex(x => x.CustomerGuid == customerGuid && x.Amount == amount);
            if (i < 0) return false;
            paid.RemoveAt(i);
            return true;
        }
    }

    static bool IsPaid(Payment p) => paid.Any(x => x.CustomerGuid == p.CustomerGuid && x.Amount == p.Amount);

    /// <summary>GET checkout/PayOnline?paymentId=: goes on to the success or the failure page.</summary>
    public static IResult Page(HttpRequest request, int paymentId)
    {
        string root = $"{request.Scheme}://{request.Host}/checkout/";
        lock (opened)
        {
            var p = opened.FirstOrDefault(x => x.Id == paymentId);
            return Results.Redirect(p != null && IsPaid(p) ? root + "CompletePayOnline?PayId=" + p.Id.ToString("000000000") : root + "PaymentFaild");
        }
    }

    public static IResult Done(string text) =>
        Results.Content($"<html><body><h1>{text}</h1></body></html>", "text/html");
}
