// Stands in for the shop's web server: hosts the mobile OData service, the mobile-identity plugin
// and the checkout pages on 127.0.0.1, from `dotnet run --project stubs/Server --urls <url>` or
// in-process from a test through ServerHost.Start(url).
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;

namespace Stubs.Server;

public static class ServerHost
{
    public static void Main(string[] args) => Build(args).Run();

    /// <summary>Starts a new shop on the url (for example http://127.0.0.1:5081) until disposed.</summary>
    public static WebApplication Start(string url)
    {
        var app = Build(new[] { "--urls", url });
        app.StartAsync().GetAwaiter().GetResult();
        return app;
    }

    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        var app = builder.Build();
        var dir = AppContext.BaseDirectory;
        var shop = new Shop(app.Configuration["Shop:Data"] ?? Path.Combine(dir, "shop-data.json"));
        Identity.LoadAppKeys(app.Configuration["Shop:ApiPublicKey"], app.Configuration["Shop:ApiSecretKey"], Path.Combine(dir, "app", "WrapperObjects.cs"));
        if (ODataService.Handlers.Count == 0)
        {
            ODataService.LoadCsdl(Path.Combine(dir, "app", "OData ServiceCsdl.xml"));
            CustomerCalls.Register(ODataService.Handlers);
            CatalogCalls.Register(ODataService.Handlers);
            CartCalls.Register(ODataService.Handlers);
        }

        app.MapGet("/plugins/mobile/existuser", (string customerGuid) => Identity.ExistUser(shop, customerGuid));
        app.MapGet("/plugins/mobile/createuser", (string signature) => Identity.CreateUser(shop, signature));
        app.Map("/mobile/{**rest}", (HttpContext ctx) => ODataService.Handle(ctx, shop));
        app.MapGet("/checkout/PayOnline", (HttpRequest request, int paymentId) => Payments.Page(request, paymentId));
        app.MapGet("/checkout/CompletePayOnline", () => Payments.Done("Payment completed"));
        app.MapGet("/checkout/PaymentFaild", () => Payments.Done("Payment failed"));
        app.MapGet("/images/{name}", () => Results.Bytes(BlankPng, "image/png"));
        return app;
    }

    /// <summary>A 1x1 transparent PNG: the catalog has no art.</summary>
    static readonly byte[] BlankPng = Convert.FromBase64String(
        "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");
}
