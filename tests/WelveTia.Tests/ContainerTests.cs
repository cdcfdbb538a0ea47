/*
 * Checks that the generated OData container turns two of the app's calls into the right HTTP
 * requests and reads the replies back. Create builds a container whose HttpClientFactory hands out
 * clients over a RecordingHandler. The handler keeps the last request's method, unescaped URL and
 * body, and answers with a canned JSON reply. Each test sets the reply, makes one call, then
 * asserts on what was recorded and on the returned objects.
 */
using System.Net;
using System.Net.Http;
using System.Text;
using Albelio.Web.Models.Common;
using Albelio.Web.Models.Customer;
using Customer;
using Default;
using Grand.Plugin.Misc.Mobile.Models;
using Products;
using Xunit;

namespace WelveTia.Tests
{
    /// <summary>
    /// The OData container, created from its bundled CSDL, turns the app's calls into requests.
    /// The requests go to a recording handler, not to a network.
    /// </summary>
    public class ContainerTests
    {
        /// <summary>
        /// Keeps only the most recent request. Every test sets Reply before calling, because the
        /// response body is built from it.
        /// </summary>
        class RecordingHandler : HttpMessageHandler
        {
            public HttpMethod Method;
            public string Url;
            public string Body;
            public string Reply;

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                Method = request.Method;
                // Unescaped so that the JSON carried in a function's URL can be matched as plain
                // text by the asserts.
                Url = Uri.UnescapeDataString(request.RequestUri.AbsoluteUri);
                // GET requests carry no content, which leaves Body null.
                Body = request.Content == null ? null : await request.Content.ReadAsStringAsync();
                var response = new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(Reply, Encoding.UTF8, "application/json") };
                // The odata.metadata=minimal parameter and the OData-Version header mark the reply
                // as OData 4.0 JSON, so the client will read it.
                response.Content.Headers.ContentType.Parameters.Add(new System.Net.Http.Headers.NameValueHeaderValue("odata.metadata", "minimal"));
                response.Headers.Add("OData-Version", "4.0");
                return response;
            }
        }

        class Factory : IHttpClientFactory
        {
            public HttpMessageHandler Handler;
            /// <summary>
            /// Passing false keeps the handler from being disposed with the client, so its recorded
            /// fields stay readable.
            /// </summary>
            public HttpClient CreateClient(string name) => new HttpClient(Handler, false);
        }

        static Container Create(RecordingHandler handler)
        {
            var container = new Container(new Uri("http://127.0.0.1:5080/mobile"));
            container.HttpClientFactory = new Factory { Handler = handler };
            // NoTracking returns plain objects that the context does not track, so later reads are
            // not merged into earlier ones.
            container.MergeOption = Microsoft.OData.Client.MergeOption.NoTracking;
            return container;
        }

        [Fact]
        public async Task CatalogSearchIsAGetWithTheSearchModelInTheUrl()
        {
            var handler = new RecordingHandler
            {
                Reply = "{\"@odata.context\":\"http://127.0.0.1:5080/mobile/$metadata#Collection(Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel)\",\"value\":[{\"Id\":\"7\",\"Name\":\"Tea\",\"ProductPrice\":{\"Price\":\"12.50 LE\"}}]}"
            };
            var sm = new SearchModel { Keywords = "tea", PageIndex = 1, PageSize = 10 };
            sm.CategoryIds.Add(3);

            // SearchProducts is a function, so it is called with GET and the whole model goes as a
            // JSON parameter inside the URL.
            var products = (await Create(handler).CatalogModel.SearchProducts(sm).ExecuteAsync()).ToList();

            Assert.Equal(HttpMethod.Get, handler.Method);
            // The path is the CatalogModel set followed by the namespace-qualified function name.
            Assert.StartsWith("http://127.0.0.1:5080/mobile/CatalogModel/Products.SearchProducts(model=", handler.Url);
            Assert.Contains("\"Keywords\":\"tea\"", handler.Url);
            Assert.Contains("\"CategoryIds\":[3]", handler.Url);
            Assert.Null(handler.Body);
            Assert.Equal("Tea", Assert.Single(products).Name);
            Assert.Equal("12.50 LE", products[0].ProductPrice.Price);
        }

        [Fact]
        public async Task AddressAddIsAPostWithTheAddressInTheBody()
        {
            var handler = new RecordingHandler
            {
                Reply = "{\"@odata.context\":\"http://127.0.0.1:5080/mobile/$metadata#Edm.String\",\"value\":\"\"}"
            };
            var model = new CustomerAddressEditModel { Address = new AddressModel { Id = 4, FirstName = "Mona", City = "Giza", CountryId = 65 } };

            // AddressAdd is an action, so it is sent as POST with its parameter in the JSON body.
            await Create(handler).CustomerMobile.AddressAdd(model).GetValueAsync();

            Assert.Equal(HttpMethod.Post, handler.Method);
            Assert.Equal("http://127.0.0.1:5080/mobile/CustomerMobile/Customer.AddressAdd", handler.Url);
            // The body names the parameter "address", and the model carries an @odata.type
            // annotation with its type name.
            Assert.StartsWith("{\"address\":{\"@odata.type\":\"#Albelio.Web.Models.Common.AddressModel\"", handler.Body);
            Assert.Contains("\"FirstName\":\"Mona\"", handler.Body);
            Assert.Contains("\"City\":\"Giza\"", handler.Body);
            Assert.Contains("\"CountryId\":65", handler.Body);
            Assert.Contains("\"Id\":4", handler.Body);
        }
    }
}
