using System.Net;
using System.Net.Sockets;
using Microsoft.AspNetCore.Builder;
using Stubs.Server;

namespace WelveTia.Tests.Support
{
    /// <summary>The shop's server stand-in (stubs/Server), started in this process on a free port of 127.0.0.1.</summary>
    public sealed class ShopServer : IDisposable
    {
        readonly WebApplication _app;

        public ShopServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = $"http://127.0.0.1:{port}/";
            _app = ServerHost.Start(Url.TrimEnd('/'));
            Seed = new Shop(Path.Combine(AppContext.BaseDirectory, "shop-data.json")).Data;
        }

        /// <summary>The address the app is pointed at (IniProperties.Api_URL), ending in a slash.</summary>
        public string Url { get; }

        /// <summary>What the server's shop starts with (its seed file, read afresh).</summary>
        public Seed Seed { get; }

        public void Dispose() => _app.DisposeAsync().AsTask().GetAwaiter().GetResult();
    }
}
