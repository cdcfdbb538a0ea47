using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using Default;
using Grand.Plugin.Misc.Mobile.Models;
using Microsoft.OData.Client;
using Newtonsoft.Json;
using Stubs.Server;

namespace WelveTia.Tests.Support
{
    /// <summary>
    /// The shop's server stand-in started in-process on 127.0.0.1, reached through the app's OData container with the
    /// keys and headers the app uses; the base of the tests of the server's rules.
    /// </summary>
    public abstract class ServerClient : IDisposable
    {
        protected readonly string url;
        readonly IDisposable server;
        protected string guid, publicKey, privateKey;

        protected ServerClient()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            url = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/";
            listener.Stop();
            server = ServerHost.Start(url.TrimEnd('/'));
        }

        public void Dispose() => server.Dispose();

        protected static string Sign(string publicKey, string privateKey) =>
            Convert.ToBase64String(HMACSHA256.HashData(Encoding.UTF8.GetBytes(privateKey), Encoding.UTF8.GetBytes(publicKey)));

        /// <summary>A guest's keys from createuser, signed with the app's keys, as the app gets them.</summary>
        protected async Task NewGuest()
        {
            using var http = new HttpClient { BaseAddress = new Uri(url) };
            var keys = JsonConvert.DeserializeObject<Dictionary<string, string>>(
                await http.GetStringAsync("/plugins/mobile/createuser?signature=" + Sign("YOUR_API_PUBLIC_KEY", "YOUR_API_SECRET_KEY")));
            (guid, publicKey, privateKey) = (keys["CustomerGuid"], keys["PublicKey"], keys["PrivateKey"]);
        }

        /// <summary>The container with the headers the app's onBuildingRequest adds, from the current keys.</summary>
        protected Container Connect()
        {
            var container = new Container(new Uri(url + "mobile")) { MergeOption = MergeOption.NoTracking };
            container.BuildingRequest += (s, e) =>
            {
                e.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(guid + ":" + Sign(publicKey, privateKey))));
                e.Headers.Add("PublicKey", publicKey);
                e.Headers.Add("Cookie", "albelio.customer=" + guid);
            };
            return container;
        }

        protected static AddProductToCartModel Line(string productId, int quantity)
        {
            var model = new AddProductToCartModel { ProductId = productId, ShoppingCartTypeId = 1 };
            model.Form.Add(new DictionaryForm { Key = "addtocart_" + productId + ".EnteredQuantity", Value = quantity.ToString() });
            return model;
        }
    }
}
