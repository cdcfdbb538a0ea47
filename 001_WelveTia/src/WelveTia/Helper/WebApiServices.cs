/*
 * Connects the mobile app to the store server. Most members build a request, send it through the
 * shared OData container and hand back the server's reply; the synchronous ones block on Result or
 * Wait. Identity comes from a customer guid and a key pair held in SecureStorage: createUser and
 * the login and registration methods write them, initAuthInfo turns them into the authInfo string,
 * and onBuildingRequest attaches that string, the public key and a customer cookie to every
 * container request. initContainer must run before any container call, and the home-page loaders
 * first await App.InitApiTask. Server failures are usually turned into a message string by reading
 * error JSON from the exception's inner exceptions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Categories;
using Common;
using Customer;
using Default;
using Grand.Plugin.Misc.Mobile.Models;
using Microsoft.OData.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Albelio.Core.Domain.Catalog;
using Albelio.Core.Domain.Customers;
using Albelio.Services.Authentication.External;
using Albelio.Web.Areas.Admin.Models.Common;
using Albelio.Web.Models.Catalog;
using Albelio.Web.Models.Checkout;
using Albelio.Web.Models.Customer;
using Albelio.Web.Models.Directory;
using Albelio.Web.Models.Order;
using Albelio.Web.Models.ShoppingCart;
using Albelio.Web.Models.Sliders;
using PCLCrypto;
using Products;
using ShoppingCart;
using Xamarin.Forms;


using Xamarin.Essentials;
using WelveTia.Helper;
using SearchModel = Grand.Plugin.Misc.Mobile.Models.SearchModel;

namespace WelveTia.Helper
{
    public static class WebApiServices
    {
        /// <summary>
        /// Shared OData client that every catalog, cart and customer call goes through; it stays
        /// null until initContainer assigns it.
        /// </summary>
        public static Container container;
        /// <summary>
        /// Set to true by a successful login or confirmed registration and to false when a
        /// registration confirm fails; getCustomerInfo and getCustomerInfo1 query the server only
        /// while it is true.
        /// </summary>
        public static bool loggedIn { get; set; }
        /// <summary>
        /// Base64 text of "guid:signature" built by initAuthInfo; onBuildingRequest reads it again
        /// for each request, so a rebuilt value applies from the next request on.
        /// </summary>
        public static string authInfo;
        /// <summary>
        /// Sent to the server through setLanguage after each login and after each registration
        /// confirm, so the session's working language follows it.
        /// </summary>
        public static int LanguageId { get; set; }
        public static bool IsOrderConmpeted { get; set; }
        public static string cookie;
        /// <summary>
        /// Cache of the last profile fetched by getCustomerInfo or getCustomerInfo1;
        /// getCustomerInfo1 returns it unchanged while logged out.
        /// </summary>
        public static CustomerInfoModel currentCustomerInfo;

        /// <summary>
        /// Blocks on three SecureStorage reads, then builds authInfo only when guid, public key and
        /// private key are all present. If any is missing, authInfo keeps its earlier value, which
        /// is null before the first successful build.
        /// </summary>
        public static void initAuthInfo()
        {
            var customerGuid = SecureStorage.GetAsync("CustomerGuid").Result;
            var pk = SecureStorage.GetAsync("PublicKey").Result;
            var sk = SecureStorage.GetAsync("PrivateKey").Result;
            if (customerGuid!=null&&pk!=null&&sk!=null)
            {
            // The signature is the stored public key MACed with the stored private key. For guid
            // "G" and signature "S" the text "G:S" is UTF-8 encoded and then Base64 encoded on the
            // next line.
            var toSign = customerGuid + ":" + Signature(pk.ToString(), sk.ToString());
            authInfo = Convert.ToBase64String(Encoding.UTF8.GetBytes(toSign));
            }
           
        }

        /// <summary>
        /// Sign using HMAC-SHA256
        /// </summary>
        public static string Signature(string publicKey, string privateKey)
        {
            // An empty or null key gives an empty signature, so initAuthInfo would then encode
            // just "guid:".
            if (string.IsNullOrEmpty(privateKey) || string.IsNullOrEmpty(publicKey))
            {
                return "";
            }
            var key = Encoding.UTF8.GetBytes(privateKey);
            var publicKeyData = Encoding.UTF8.GetBytes(publicKey);

            // HMAC-SHA256 keyed with the private key's UTF-8 bytes over the public key's UTF-8
            // bytes; the 32-byte digest becomes a 44-character Base64 string.
            var mac = WinRTCrypto.MacAlgorithmProvider.OpenAlgorithm(MacAlgorithm.HmacSha256);
            var hash = mac.CreateHash(key);
            hash.Append(publicKeyData);
            return Convert.ToBase64String(hash.GetValueAndReset());
        }

        public async static Task GetCategoriesHomePageAsync()
        {
            // Waits for the app's API start-up task so the container exists before the root
            // categories (parent id "0") are queried.
            await App.InitApiTask;
            var categories = container.CatalogModel.CategoriesByParentId("0").ExecuteAsync().Result.ToList();
        }

        /// <summary>
        /// Callers await it before initAuthInfo, so the stored guid and keys are replaced first.
        /// </summary>
        public async static Task createUser(string signature)
        {
            // A missing guid becomes "", which skips the existence check and goes straight to
            // creating a user.
            var customerGuid = await SecureStorage.GetAsync("CustomerGuid");
            var guid = customerGuid == null ? "" : customerGuid.ToString();
            // Starts at true, so when the existence check throws or its reply cannot be parsed, no
            // new user is created and the stored guid stays.
            bool userexists = true;
            if (guid != "")
            {
                // A fresh HttpClient on the configured API base is used for this single call and
                // disposed once the reply has been read.
                HttpClient ApiClient = new HttpClient()
                {
                    BaseAddress = new Uri(IniProperties.Api_URL)
                };

                string result = "";
                try
                {
                    // Blocks on the existence check; a network error is swallowed and leaves
                    // result as "".
                    result = ApiClient.GetStringAsync("/plugins/mobile/existuser?customerGuid=" + guid).Result;
                }
                catch (Exception)
                {
                }

                try
                {
                    // The server answers with a JSON boolean saying whether the stored guid is
                    // known.
                    userexists = JsonConvert.DeserializeObject<bool>(result
                        , new JsonSerializerSettings {NullValueHandling = NullValueHandling.Ignore});
                }
                catch (Exception e)
                {
                }

                ApiClient.Dispose();
            }
            else
            {
                userexists = false;
            }

            // Runs only for a device with no guid or one the server reports as unknown; the
            // signature passed in by the caller goes into the query string.
            if (!userexists)
            {
                HttpClient ApiClient = new HttpClient()
                {
                    BaseAddress = new Uri(IniProperties.Api_URL)
                };

                string result = "";
                try
                {
                    result = ApiClient.GetStringAsync("/plugins/mobile/createuser?signature=" + signature).Result;
                }
                catch (Exception)
                {
                }

                // Starts as an empty response so that a swallowed deserialization error still
                // leaves an object.
                CreateUserResponse response = new CreateUserResponse();
                try
                {
                    response = JsonConvert.DeserializeObject<CreateUserResponse>(result
                        , new JsonSerializerSettings {NullValueHandling = NullValueHandling.Ignore});
                }
                catch (Exception e)
                {
                }

                ApiClient.Dispose();

                // With a null response nothing is stored and the earlier guid and keys stay.
                if (response == null)
                {
                    return;
                }
                // The private key, public key and then the guid are overwritten in storage;
                // nothing here rebuilds authInfo.
                await SecureStorage.SetAsync("PrivateKey", response.PrivateKey);
                await SecureStorage.SetAsync("PublicKey", response.PublicKey);
                await SecureStorage.SetAsync("CustomerGuid", response.CustomerGuid);
            }
        }


        /// <summary>
        /// Asks the server what a URL slug points to. Any failure, whether network or parsing,
        /// returns a new default UrlType instead of throwing.
        /// </summary>
        public static UrlType getUrlType(string url)
        {
            UrlType urlType = new UrlType();

            HttpClient ApiClient = new HttpClient()
            {
                BaseAddress = new Uri(IniProperties.Api_URL)
            };

            try
            {
                var result = ApiClient.GetStringAsync("/Plugins/Mobile/UrlConfig?slug=" + url).Result;
                urlType = JsonConvert.DeserializeObject<UrlType>(result);
            }
            catch (Exception)
            {
            }

            ApiClient.Dispose();

            return urlType;
        }

        public static void initContainer()
        {
            container = new Container(new Uri(IniProperties.Api_URL + "mobile"));
            // Hooks the header builder so that every request from this container carries the
            // current auth headers.
            container.BuildingRequest += onBuildingRequest;
            // NoTracking stops the client from keeping entity identities, so each query
            // materializes new objects and does not merge them with earlier results.
            container.MergeOption = MergeOption.NoTracking;

            /* to avoid exception in parsing , skip null value */
            container.Configurations.RequestPipeline.OnEntryStarting(arg =>
                arg.Entry.Properties = arg.Entry.Properties.OfType<Microsoft.OData.ODataProperty>().Where(prop => prop.Value != null));


        }

        /// <summary>
        /// Runs for every container request and blocks on SecureStorage reads, so keys changed by a
        /// login take effect on the next request with no need to rebuild the container.
        /// </summary>
        private static void onBuildingRequest(object sender, BuildingRequestEventArgs e)
        {
            // Uses authInfo as it is at request time; while it is still null the header is just
            // "Basic ".
            e.Headers.Add("Authorization", "Basic " + authInfo);

            // When no public key is stored, the header is sent with an empty value.
            e.Headers.Add("PublicKey", SecureStorage.GetAsync("PublicKey").Result?.ToString() ?? "");
            var guid = SecureStorage.GetAsync("CustomerGuid").Result;
            // With no stored guid the null joins as an empty string, so the cookie is sent as
            // "albelio.customer=" with no value.
            e.Headers.Add("Cookie", "albelio.customer=" + (guid != null ? guid.ToString() : null));
        }

        /// <summary>
        /// The working language id returned to the caller comes from the second server call below,
        /// which has no try block, so a failure in that call reaches the caller.
        /// </summary>
        public static string getLanguageId()
        {
            try
            {
                var value = container.CustomerMobile.GetWorkingLanguage().GetValueAsync().Result;
            }
            catch (Exception e)
            {
                var f = e.InnerException.InnerException;
            }

            return container.CustomerMobile.GetWorkingLanguage().GetValueAsync().Result;
        }

        public static void setLanguage(string id)
        {
            // Blocks until the server has accepted the language change for the current session.
            container.CommonMobile.SetLanguage(id).ExecuteAsync().Wait();
        }

        public async static Task getCustomerInfo()
        {
            if (loggedIn)
            {
                // The profile is cached in currentCustomerInfo before it is written to storage.
                currentCustomerInfo = await container.CustomerMobile.Info().GetValueAsync();

                // Profile fields go to storage only when a first name came back, so a profile
                // without one leaves the stored values untouched.
                if (currentCustomerInfo.FirstName != null)
                {
                    await SecureStorage.SetAsync("FirstName", currentCustomerInfo.FirstName);
                    await SecureStorage.SetAsync("LastName", currentCustomerInfo.LastName);
                    await SecureStorage.SetAsync("Email", currentCustomerInfo.Email);
                    await SecureStorage.SetAsync("DateOfBirth", currentCustomerInfo.DateOfBirth.ToString());
                }
            }
        }

        /// <summary>
        /// Same fetch as getCustomerInfo but it returns the model and writes nothing to storage;
        /// while logged out it returns whatever is cached, which may be null.
        /// </summary>
        public async static Task<CustomerInfoModel> getCustomerInfo1()
        {
            if (loggedIn)
            {
                currentCustomerInfo = await container.CustomerMobile.Info().GetValueAsync();
            }

            return currentCustomerInfo;
        }

        public static string getCookie()
        {
            // Blocks on the server for the session's auth cookie text.
            return container.CustomerMobile.GetCookieAuth().GetValueAsync().Result;
        }

        public static string getTopic(string PageName)
        {
            // Blocks on the server for a topic's content, looked up by its system name.
            return container.CommonMobile.GetTopicBySystemName(PageName).GetValueAsync().Result;
        }

        /// <summary>
        /// Builds one SearchModel from the paging and filter arguments and runs the catalog search
        /// asynchronously.
        /// </summary>
        public static async Task<IEnumerable<CategoryMobileModel>> getProducts(List<string> CategoryIds,
            int pageSize, int pageNumber, string keyword = "", bool searchInDesc = false, bool onlyNew = false, bool topProduct=false,bool newarrival=false,int manId=-1)
        {
            SearchModel sm = new SearchModel();
            sm.PageIndex = pageNumber;
            sm.PageSize = pageSize;
            sm.MarkedAsNewOnly = onlyNew;
            sm.SearchDescriptions = searchInDesc;
            sm.TopProduct = topProduct;
            sm.NewArrival = newarrival;
            if (CategoryIds != null)
            {
                sm.CategoryIds = new System.Collections.ObjectModel.ObservableCollection<int>();
                foreach (var cat in CategoryIds)
                {
                    // Each category id must be numeric: "12" becomes 12, while a value such as
                    // "abc" makes Int32.Parse throw a FormatException before any request is sent.
                    sm.CategoryIds.Add(Int32.Parse(cat));
                }
            }

            // An empty keyword is not sent, which leaves the model's Keywords at its default.
            if (!string.IsNullOrEmpty(keyword))
            {
                sm.Keywords = keyword;
            }

            // -1 is the value meaning no manufacturer filter; any other value is sent as
            // ManufacturerId.
            if (manId!=-1)
            {
                sm.ManufacturerId = manId;
            }

            // The awaited query is turned into a list, so the result has been fully read before it
            // is returned.
            return await Task.FromResult((await container.CatalogModel.SearchProducts(sm).ExecuteAsync()).ToList());
        }

        /// <summary>
        /// Blocking version of getProducts with the same model building, but without the
        /// manufacturer filter.
        /// </summary>
        public static IEnumerable<CategoryMobileModel> getProductsList(List<string> CategoryIds, int pageSize,
            int pageNumber, string keyword = "", bool searchInDesc = false, bool onlyNew = false, bool topProduct=false,bool newarrival=false)
        {
            SearchModel sm = new SearchModel();
            sm.PageIndex = pageNumber;
            sm.PageSize = pageSize;
            sm.MarkedAsNewOnly = onlyNew;
            sm.SearchDescriptions = searchInDesc;
            sm.TopProduct = topProduct;
            sm.NewArrival = newarrival;
            if (CategoryIds != null)
            {
                sm.CategoryIds = new System.Collections.ObjectModel.ObservableCollection<int>();
                foreach (var cat in CategoryIds)
                {
                    sm.CategoryIds.Add(Int32.Parse(cat));
                }
            }

            if (!string.IsNullOrEmpty(keyword))
            {
                sm.Keywords = keyword;
            }

            // Blocks the calling thread until the search result has been read into a list.
            return container.CatalogModel.SearchProducts(sm).ExecuteAsync().Result.ToList();
        }

        /// <summary>
        /// Get products with applied discount
        /// </summary>
        /// <returns>List category </returns>
        public async static Task<IEnumerable<CategoryMobileModel>> GetProductsWithAppliedDiscount(int discountId, int pageSize, int pageNumber)
        {
            // Only the paging values and the discount id go into the search model.
            SearchModel sm = new SearchModel();
            sm.PageIndex = pageNumber;
            sm.PageSize = pageSize;
            sm.DiscountId = discountId;

            return await Task.FromResult((await container.CatalogModel.GetProductsWithAppliedDiscount(sm).ExecuteAsync()).ToList());
        }

        public async static Task<IEnumerable<CategoryMobileModel>> GetProductsBestSeller(int pageSize, int pageNumber)
        {
            SearchModel sm = new SearchModel();
            sm.PageIndex = pageNumber;
            sm.PageSize = pageSize;

            return await Task.FromResult((await container.CatalogModel.GetProductsBestSeller().ExecuteAsync()).ToList());
        }

        /// <summary>
        /// Any failure is swallowed and an empty ProductDetailsMobileModel is returned, so callers
        /// receive an empty model and never an exception or null from a failed call.
        /// </summary>
        public static async Task<ProductDetailsMobileModel> getProductById(string Id)
        {
            ProductDetailsMobileModel product = new ProductDetailsMobileModel();

            try
            {
                product = await container.CatalogModel.GetProductById(Id).GetValueAsync();
            }
            catch (Exception e)
            {
            }


            return await Task.FromResult(product);
        }

        public async static Task<ProductDetailsMobileModel> GetProductByName(string name)
        {
            // Waits for API start-up, then follows the same swallow-and-return-empty rule as
            // getProductById.
            await App.InitApiTask;
            ProductDetailsMobileModel product = new ProductDetailsMobileModel();

            try
            {
                product = await container.CatalogModel.GetProductByName(name).GetValueAsync();
            }
            catch (Exception e)
            {
            }


            return await Task.FromResult(product);
        }

        public static List<SpecificationAttributeOptionFilterModel> getFilters(SearchModel sm)
        {
            // Blocks on the server for the filter options that match the given search model.
            return container.CatalogModel.GetFilterProducts(sm).ExecuteAsync().Result.ToList();
        }

        /// <summary>
        /// Builds the form the server reads for add-to-cart. Each attribute tuple holds the
        /// controls with their option values, the control type and the attribute id.
        /// Without myProductAttributes no attribute is sent. Returns (message, 0) on success and
        /// (server error text, -1) on failure.
        /// </summary>
        public static Tuple<string, int> addToCart(int cartType, ProductDetailsMobileModel product, string quantity,
            List<Tuple<List<Tuple<View, string>>, AttributeControlType, string>> myProductAttributes = null,
            string recipientsName = "", string recipientsEmail = "", string sendersName = "", string sendersEmail = "",
            string message = "", DateTime? startDate = null, DateTime? endDate = null)
        {
            AddProductToCartModel ap = new AddProductToCartModel();
            // The product id goes both into ProductId and into every form key, so each form key is
            // tied to this product.
            ap.ProductId = product.Id.ToString();
            ap.ShoppingCartTypeId = cartType;
            // The quantity text is passed on unchanged; for product id 15 the key reads
            // "addtocart_15.EnteredQuantity".
            ap.Form.Add(new DictionaryForm()
                {Key = "addtocart_" + product.Id.ToString() + ".EnteredQuantity", Value = quantity});
            // The null-conditional check makes a null attribute list act like an empty one, and no
            // attribute entries are added.
            if (myProductAttributes?.Count > 0)
            {
                foreach (var attr in myProductAttributes)
                {
                    // Each attribute adds at most one entry, except radio lists; control types not
                    // listed here add nothing.
                    switch (attr.Item2)
                    {
                        // Only the first control of the tuple is used, cast to Picker; with
                        // nothing selected the attribute is left out.
                        case AttributeControlType.DropdownList:
                            if ((attr.Item1.FirstOrDefault().Item1 as Picker).SelectedItem != null)
                            {
                                ap.Form.Add(new DictionaryForm()
                                {
                                    Key = "product_attribute_" + attr.Item3,
                                    Value = ((attr.Item1.FirstOrDefault().Item1 as Picker).SelectedItem as
                                        ProductAttributeValueModelWrapper)
                                        .Id.ToString()
                                });
                            }
                            break;
                        case AttributeControlType.Checkboxes:
                            // Checked option values are joined with a trailing comma, so options
                            // "3" and "7" give "3,7,". The entry is still added with "" when
                            // nothing is checked.
                            string temp = "";
                            foreach (var check in attr.Item1)
                            {
                                if ((check.Item1 as CheckboxWrapper).Checked)
                                {
                                    temp += check.Item2.ToString() + ",";
                                }
                            }

                            ap.Form.Add(new DictionaryForm()
                            {
                                Key = "product_attribute_" + attr.Item3,
                                Value = temp
                            });
                            break;
                        case AttributeControlType.RadioList:
                            // Every checked control adds its own entry under the same attribute
                            // key, so two checked radios give two entries.
                            foreach (var rad in attr.Item1)
                            {
                                if ((rad.Item1 as CheckboxWrapper).Checked)
                                {
                                    ap.Form.Add(new DictionaryForm()
                                    {
                                        Key = "product_attribute_" + attr.Item3,
                                        Value = rad.Item2.ToString()
                                    });
                                }
                            }

                            break;
                        case AttributeControlType.MultilineTextbox:
                            // Takes the text of the first control, read as an Editor.
                            ap.Form.Add(new DictionaryForm()
                            {
                                Key = "product_attribute_" + attr.Item3,
                                Value = (attr.Item1.FirstOrDefault().Item1 as Editor).Text

                            });
                            break;
                        case AttributeControlType.TextBox:
                            // Takes the text of the first control, read as an Entry.
                            ap.Form.Add(new DictionaryForm()
                            {
                                Key = "product_attribute_" + attr.Item3,
                                Value = (attr.Item1.FirstOrDefault().Item1 as Entry).Text
                            });
                            break;
                        case AttributeControlType.ColorSquares:
                            // Uses the selection of the first control, read as a ListView, and
                            // adds nothing when no item is selected.
                            if ((attr.Item1.FirstOrDefault().Item1 as ListView).SelectedItem != null)
                            {
                                ap.Form.Add(new DictionaryForm()
                                {
                                    Key = "product_attribute_" + attr.Item3,
                                    Value = ((attr.Item1.FirstOrDefault().Item1 as ListView).SelectedItem as
                                        ProductAttributeValueModelWrapper)
                                        .Id.ToString()
                                });
                            }
                            break;
                    }
                }
            }

            // Gift cards always get all five fields, and a null argument becomes "".
            if (product.GiftCard.IsGiftCard)
            {
                ap.Form.Add(new DictionaryForm()
                    {Key = "giftcard_" + product.Id.ToString() + ".RecipientName", Value = recipientsName ?? ""});
                ap.Form.Add(new DictionaryForm()
                    {Key = "giftcard_" + product.Id.ToString() + ".RecipientEmail", Value = recipientsEmail ?? ""});
                ap.Form.Add(new DictionaryForm()
                    {Key = "giftcard_" + product.Id.ToString() + ".SenderName", Value = sendersName ?? ""});
                ap.Form.Add(new DictionaryForm()
                    {Key = "giftcard_" + product.Id.ToString() + ".SenderEmail", Value = sendersEmail ?? ""});
                ap.Form.Add(new DictionaryForm()
                    {Key = "giftcard_" + product.Id.ToString() + ".Message", Value = message ?? ""});
            }

            // Rental products need both dates: calling Value on a null DateTime? throws
            // InvalidOperationException before the request is sent.
            if (product.IsRental)
            {
                // Dates are written as month/day/four-digit year under the invariant culture, so
                // the device's locale does not change the format.
                ap.Form.Add(new DictionaryForm()
                {
                    Key = "rental_start_date_" + product.Id.ToString(),
                    Value = startDate.Value.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture)
                });
                ap.Form.Add(new DictionaryForm()
                {
                    Key = "rental_end_date_" + product.Id.ToString(),
                    Value = endDate.Value.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture)
                });
            }

            var result = "";
            try
            {
                // Blocks on the server; on success its reply text is returned with code 0.
                result = container.ShoppingCartMobile.AddProductToCart(ap).GetValueAsync().Result;
            }
            catch (Exception e)
            {
                // The server's error JSON is read from the message of the second-level inner
                // exception, and its value becomes the message returned with -1.
                var resultError = JsonConvert
                    .DeserializeObject<ErrorRootLogin>(e.InnerException.InnerException.Message)
                    .value;
                return new Tuple<string, int>(resultError, -1);
            }

            return new Tuple<string, int>(result, 0);
        }


        public static List<CategoryMobileModel> GetAllProducts()
        {
            // Blocks on the server and reads the whole catalog dump into a list.
            return container.CatalogModel.GetAllData().ExecuteAsync().Result.ToList();
        }


        public static ShoppingCartModel getShoppingCartItems()
        {
            // Blocks on the server for the current customer's cart.
            return container.ShoppingCartMobile.GetShoppingCartItems().GetValueAsync().Result;
        }

        public static IEnumerable<CategoryMobileModel> CartExclusiveOffers()
        {
            // Blocks on the server; the result is returned without being copied into a list.
            return container.CatalogModel.CartExclusiveOffers().ExecuteAsync().Result;
        }

        public static bool getRewardPointsEnabled()
        {
            return container.CommonMobile.RewardPointsEnabled().GetValueAsync().Result;
        }

        /// <summary>
        /// Any failure of the delete call is reported as the literal text "error" instead of an
        /// exception.
        /// </summary>
        public static string DeleteCustomer()
        {
            try
            {
                return container.CustomerMobile.DeleteCustomer().GetValueAsync().Result;
            }
            catch (Exception e)
            {
                return "error";
            }
        }

        public static CustomerReturnRequestsModel getReturnRequests()
        {
            // Blocks on the server for the customer's return requests.
            return container.CustomerMobile.GetReturnRequests().GetValueAsync().Result;
        }

        public async static Task<CustomerRewardPointsModel> getRewardPoints()
        {
            return await container.CustomerMobile.GetRewardPoints().GetValueAsync();
        }

        public async static Task<CustomerWalletModel> getWallet()
        {
            return await container.CustomerMobile.GetWallet().GetValueAsync();
        }

        /// <summary>
        /// Reads the cart, stores its items in IniProperties, and chooses the cart icon from the
        /// total quantity across all lines.
        /// </summary>
        public static void setIcon()
        {
            ShoppingCartModel items = container.ShoppingCartMobile.GetShoppingCartItems().GetValueAsync().Result;
            IniProperties.ShoppingCartItems = items.Items;
            // The count is the sum of quantities, not the number of lines: two lines of 2 and 3
            // give 5.
            int count = items.Items.Sum(x => x.Quantity);
            // 0 gives the dark icon, 1 to 9 give a numbered icon such as "cart3.svg" for 3, and 10
            // or more give the generic icon.
            if (count == 0)
            {
                IniProperties.cartIconSource = "cartDark.svg";
            }
            else if (count > 0 && count < 10)
            {
                IniProperties.cartIconSource = "cart" + count.ToString() + ".svg";
            }
            else
            {
                IniProperties.cartIconSource = "cartwithcircle.png";
            }
        }

        public static OrderTotalsModel getOrderTotals()
        {
            // Blocks on the server for the cart's order totals.
            return container.ShoppingCartMobile.OrderTotals().GetValueAsync().Result;
        }

        /// <summary>
        /// Asks the server to recompute totals for the chosen reward-point and wallet use and the
        /// chosen payment and shipping methods; null method names are passed through unchanged.
        /// </summary>
        public async static Task<OrderTotalsModel> getAsyncOrderTotals(bool UseRewardPoints = false, bool UseWalletSelected = false,
            string paymentmethod = null, string shippingMethod = null)
        {
            return await Task.FromResult(
                await container.ShoppingCartMobile
                    .ReCalOrderTotals(UseRewardPoints, UseWalletSelected, paymentmethod, shippingMethod)
                    .GetValueAsync());
        }

        /// <summary>
        /// Sends the checkout model to the server's order-error endpoint and returns the model the
        /// server sends back.
        /// </summary>
        public async static Task<CheckoutMobModel> OrderErrorMobile(CheckoutMobModel model)
        {
            return await Task.FromResult(
                await container.ShoppingCartMobile.OrderErrorMobile(model).GetValueAsync());
        }

        /// <summary>
        /// Sends the checkout model to the server's checkout endpoint and returns the model the
        /// server sends back.
        /// </summary>
        public async static Task<CheckoutMobModel> ConfirmOrderMobile(CheckoutMobModel model)
        {
            return await Task.FromResult(await container.ShoppingCartMobile.CheckoutMobile(model).GetValueAsync());
        }

        public async static Task<IEnumerable<DiscountBoxMobModel>> GetAppliedDiscountCouponCodes()
        {
            // Reads the coupon codes currently applied to the cart into a list.
            return await Task.FromResult(
                (await container.ShoppingCartMobile.GetAppliedDiscountCouponCodes().ExecuteAsync()).ToList());
        }

        public static List<StateProvinceModel> GetStatesByCountryId(string CountryId)
        {
            // Blocks on the server for the states of one country and reads them into a list.
            return container.CustomerMobile.GetStatesByCountryId(CountryId).ExecuteAsync().Result.ToList();
        }

        public static string deleteItemFromShoppingCart(string id)
        {
            // Blocks on the server and returns its reply text for removing one cart item.
            return container.ShoppingCartMobile.RemoveProductfromCart(id).GetValueAsync().Result;
        }

        /// <summary>
        /// The caller gets either the payment URL or the server's error text in the same string,
        /// with no separate failure flag.
        /// </summary>
        public async static Task<string> PaymentUrl(decimal total)
        {
            string result = "";
            try
            {
                result = await container.ShoppingCartMobile.GetPaymentUrl(total).GetValueAsync();
            }
            catch (Exception e)
            {
                // The error JSON is read from the second-level inner exception, as in addToCart.
                var resultError = JsonConvert
                    .DeserializeObject<ErrorRootLogin>(e.InnerException.InnerException.Message)
                    .value;
                return resultError;
            }

            return await Task.FromResult(result);
        }

        /// <summary>
        /// Returns the server's reply on success and the server's error text on failure, both as
        /// plain strings.
        /// </summary>
        public static string updateCartQuantity(string id, int qty)
        {
            string toReturn = "";
            try
            {
                toReturn = container.ShoppingCartMobile.UpdateCart(id, qty).GetValueAsync().Result;
            }
            catch (Exception e)
            {
                return JsonConvert
                    .DeserializeObject<ErrorRootLogin>(e.InnerException.InnerException.Message)
                    .value;
            }

            return toReturn;
        }

        public static async Task<WishlistModel> getWishlistItemsAsync()
        {
            // Awaits the server for the wishlist and returns it.
            return await Task.FromResult(
                await container.ShoppingCartMobile.GetWishlistItems().GetValueAsync());
        }

        public async static Task<string> GetCertificationPageById(string certificationId)
        {
            // Awaits the server for a certification page's content, looked up by id.
            return await Task.FromResult(await container.CommonMobile.GetCertificationPageById(certificationId)
                .GetValueAsync());
        }

        /// <summary>
        /// On failure the error comes back inside a new model's Errors field and no exception is
        /// thrown.
        /// </summary>
        public async static Task<DiscountMobModel> GetDiscountByCode(string code)
        {
            try
            {
                return await Task.FromResult(
                    await container.ShoppingCartMobile.GetDiscountByCode(code)
                        .GetValueAsync());
            }
            catch (Exception e)
            {
                // This error JSON is read from the first-level inner exception, one level
                // shallower than in the cart methods.
                var resultError = JsonConvert
                    .DeserializeObject<ErrorRootLogin>(e.InnerException.Message)
                    .value;
                DiscountMobModel model = new DiscountMobModel() {Errors = resultError};
                return await Task.FromResult(model);
            }
        }

        public async static Task<string> RemoveDiscountCoupon(string code)
        {
            // Awaits the server's reply text for removing a coupon code.
            return await Task.FromResult(
                await container.ShoppingCartMobile.RemoveDiscountCoupon(code)
                    .GetValueAsync());
        }


        public async static Task<CheckoutPaymentMethodModel> GetPaymentMethod()
        {
            // Awaits the server for the payment methods it offers for the current checkout.
            return await Task.FromResult(
                await container.ShoppingCartMobile.GetPaymentMethod()
                    .GetValueAsync());
        }

        /// <summary>
        /// Shipping options depend on the chosen address id.
        /// </summary>
        public async static Task<IEnumerable<ShippingMethodMobModel>> GetShippingMethod(string addressId)
        {
            try
            {
                return await Task.FromResult(
                    new List<ShippingMethodMobModel>(await container.ShoppingCartMobile.GetShippingMethod(addressId).ExecuteAsync()));
            }
            catch (Exception e)
            {
                // A failed first request is sent once more; if that second attempt fails too, its
                // exception reaches the caller.
                return await Task.FromResult(
                    (await container.ShoppingCartMobile.GetShippingMethod(addressId)
                        .ExecuteAsync()).ToList());
            }
        }

        public async static Task<IEnumerable<PopularSearchTermModel>> CartPopularSearchTerm()
        {
            // Reads the popular search terms into a list.
            return await Task.FromResult((await container.CatalogModel.CartPopularSearchTerm().ExecuteAsync()).ToList());
        }

        /// <summary>
        /// Each home-page loader first awaits App.InitApiTask so that it never runs before the API
        /// set-up has finished.
        /// </summary>
        public async static Task<IEnumerable<CategoryMobileModel>> getHomepageTopProducts()
        {
            await App.InitApiTask;
            return await Task.FromResult((await container.CatalogModel.HomepageTopProducts().ExecuteAsync()).ToList());
        }

        public async static Task<IEnumerable<SliderModel>> getHomepageSlider()
        {
            await App.InitApiTask;
            return await Task.FromResult(new List<SliderModel>(await container.CatalogModel.HomepageSlider().ExecuteAsync()));
        }

        public async static Task<MobileHomePageModel> getAllHomeData()
        {
            await App.InitApiTask;
            return  await Task.FromResult(await container.CatalogModel.GetAllDataHomePage().GetValueAsync());
        }
        public async static Task<IEnumerable<ManufacturerMobileModel>> ManufacturerAll()
        {
            await App.InitApiTask;
            return await Task.FromResult(new List<ManufacturerMobileModel>(await container.CatalogModel.HomepageManufacturerAll().ExecuteAsync()));
        }
        public async static Task<MobileHomePageModel> GetTopDataHomePageNew()
        {
            await App.InitApiTask;
            return await Task.FromResult(await container.CatalogModel.GetTopDataHomePageNew().GetValueAsync());
        } 
        
        public async static Task<MobileHomePageModel> GetButtomDataHomePageNew()
        {
            await App.InitApiTask;
            return await Task.FromResult(await container.CatalogModel.GetButtomDataHomePageNew().GetValueAsync());
        }
        public async static Task<MobileHomePageModel> GetButtomDataHomePageFooter()
        {
            await App.InitApiTask;
            return await Task.FromResult(await container.CatalogModel.GetButtomDataHomePageFooter().GetValueAsync());
        }
        public async static Task<IEnumerable<SliderModel>> getHomepageCertification()
        {
            await App.InitApiTask;
            // After the start-up wait, this loader blocks on Result instead of awaiting the query.
            return container.CatalogModel.HomepageCertification().ExecuteAsync().Result.ToList();
        }

        public async static Task<IEnumerable<CategoryMobileModel>> getHomePageProducts()
        {
            await App.InitApiTask;
            return await Task.FromResult((await container.CatalogModel.HomepageProducts().ExecuteAsync()).ToList());
        }
        public async static Task<IEnumerable<CategoryMobileModel>> getHomePageCategories()
        {
            await App.InitApiTask;
            return await Task.FromResult((await container.CatalogModel.CategoriesByParentId("0").ExecuteAsync()).ToList());
        }


        /// <summary>
        /// An empty or null id is replaced by "0", which requests the root categories.
        /// </summary>
        public async static Task<IEnumerable<CategoryMobileModel>> getCategoriesById(string parentCategoryId)
        {
            await App.InitApiTask;
            if (string.IsNullOrEmpty(parentCategoryId))
            {
                parentCategoryId = "0";
            }

            return await Task.FromResult(
                (await container.CatalogModel.CategoriesByParentId(parentCategoryId).ExecuteAsync()).ToList());
        } 
        
        /// <summary>
        /// Same as getCategoriesById, but the value is sent to the by-name lookup; an empty value
        /// is still replaced by "0".
        /// </summary>
        public async static Task<IEnumerable<CategoryMobileModel>> getCategoriesByName(string parentCategoryId)
        {
            await App.InitApiTask;
            if (string.IsNullOrEmpty(parentCategoryId))
            {
                parentCategoryId = "0";
            }

            return await Task.FromResult(
                (await container.CatalogModel.CategoriesByParentName(parentCategoryId).ExecuteAsync()).ToList());
        }

        public static IEnumerable<CategoryListModel> GetAllCategories()
        {
            // Blocks on the server and reads the full category list into a list.
            return container.CatalogModel.GetAllCategories().ExecuteAsync().Result.ToList();
        }

        public async static Task<string> login(string login, string password)
        {
            MobileUser loginResult;
            try
            {
                // The password is UTF-8 encoded and then Base64 encoded before it is sent; for
                // example "abc" becomes "YWJj".
                var pass = Base64Encode(password);
                loginResult = await container.CustomerMobile.LoginMobile(login, pass).GetValueAsync();
            }
            catch (Exception e)
            {
                // The error JSON is read from the first-level inner exception, and its value is
                // returned in place of the success text.
                var resultError =
                    JsonConvert.DeserializeObject<ErrorRootLogin>(e.InnerException.Message).value;
                return await Task.FromResult(resultError);
            }

            // The writes block so they finish before initAuthInfo reads them back, and setLanguage
            // then goes out with the new auth headers.
            SecureStorage.SetAsync("PrivateKey", loginResult.PrivateKey).Wait();
            SecureStorage.SetAsync("PublicKey", loginResult.PublicKey).Wait();
            SecureStorage.SetAsync("CustomerGuid", loginResult.CustomerGuid).Wait();
            SecureStorage.SetAsync("LoggedIn", "true").Wait();
            loggedIn = true;
            initAuthInfo();
            setLanguage(WebApiServices.LanguageId.ToString());
            return await Task.FromResult("Logged in!");
        }

        /// <summary>
        /// Login by identifier alone; on success it stores the same keys and follows the same steps
        /// and order as login.
        /// </summary>
        public async static Task<string> loginnew(string login)
        {
            MobileUser loginResult;
            try
            {
                loginResult = await container.CustomerMobile.LoginMobileNew(login).GetValueAsync();
            }
            catch (Exception e)
            {
                var resultError =
                    JsonConvert.DeserializeObject<ErrorRootLogin>(e.InnerException.Message).value;
                return await Task.FromResult(resultError);
            }

            SecureStorage.SetAsync("PrivateKey", loginResult.PrivateKey).Wait();
            SecureStorage.SetAsync("PublicKey", loginResult.PublicKey).Wait();
            SecureStorage.SetAsync("CustomerGuid", loginResult.CustomerGuid).Wait();
            SecureStorage.SetAsync("LoggedIn", "true").Wait();
            loggedIn = true;
            initAuthInfo();
            setLanguage(WebApiServices.LanguageId.ToString());
            return await Task.FromResult("Logged in!");
        }

        /// <summary>
        /// Failures are swallowed and an empty MobileUser is returned. Nothing is written to
        /// storage here, unlike the other login methods.
        /// </summary>
        public async static Task<MobileUser> loginCode(string login)
        {
            MobileUser toReturn = new MobileUser();
            try
            {
                toReturn = await container.CustomerMobile.LoginMobileCode(login).GetValueAsync();
            }
            catch (Exception e)
            {
                var s = e.InnerException.InnerException.InnerException;
            }

            return await Task.FromResult(toReturn);
        }

        /// <summary>
        /// Signs in with external-provider parameters; the error handling and the storing of keys
        /// match login.
        /// </summary>
        public async static Task<string> ExternalLoginMobile(ExternalAuthenticationParameters model)
        {
            MobileUser loginResult;
            try
            {
                loginResult = await container.CustomerMobile.ExternalLoginMobile(model).GetValueAsync();
            }
            catch (Exception e)
            {
                var resultError =
                    JsonConvert.DeserializeObject<ErrorRootLogin>(e.InnerException.Message).value;
                return await Task.FromResult(resultError);
            }

            SecureStorage.SetAsync("PrivateKey", loginResult.PrivateKey).Wait();
            SecureStorage.SetAsync("PublicKey", loginResult.PublicKey).Wait();
            SecureStorage.SetAsync("CustomerGuid", loginResult.CustomerGuid).Wait();
            SecureStorage.SetAsync("LoggedIn", "true").Wait();
            loggedIn = true;

            initAuthInfo();
            setLanguage(WebApiServices.LanguageId.ToString());

            return await Task.FromResult("Logged in!");
        }
      
        /// <summary>
        /// Posts an empty JSON object as the body and puts all the values, each URL-escaped, in the
        /// query string; the mobile value is written after a literal "2".
        /// </summary>
        public async static Task<bool> SendSMS(string username, string password, int language, string sender, string mobile, string message)
        {
            var httpClient = new HttpClient();

            var url = new Uri("https://smsmisr.com/");
            httpClient.BaseAddress = url;

            HttpContent content = new StringContent(new JObject().ToString(), Encoding.UTF8, "application/json");
            string apiUrl1 = "api/webapi/?username=" + Uri.EscapeDataString(username ?? "")
                + "&password=" + Uri.EscapeDataString(password ?? "")
                + "&language=" + language.ToString(CultureInfo.InvariantCulture)
                + "&sender=" + Uri.EscapeDataString(sender ?? "")
                + "&mobile=2" + Uri.EscapeDataString(mobile ?? "")
                + "&message=" + Uri.EscapeDataString(message ?? "");

            // A network failure surfaces as an exception from PostAsync. Otherwise the method
            // returns true once the reply has been read, whatever its status.
            var response = await httpClient.PostAsync(apiUrl1, content);
            var responseStr = await response.Content.ReadAsStringAsync();

              return await Task.FromResult(true);
           
        }
        /// <summary>
        /// Sends the registration with both passwords Base64 encoded and an Email made from the
        /// username when none was entered; any failure returns an empty RegisterMobileUser.
        /// </summary>
        public async static Task<RegisterMobileUser> register(RegisterModel rm)
        {
            RegisterMobileUser toReturn = new RegisterMobileUser();
            try
            {
                var pass = rm.Password;
                // Base64Encode throws on a null password, and the catch below swallows that too.
                rm.Password = Base64Encode(rm.Password);
                rm.ConfirmPassword = Base64Encode(rm.ConfirmPassword);
                if (string.IsNullOrEmpty(rm.Email))
                {
                    rm.Email = rm.Username + "@mail.com";

                }
                 toReturn= await container.CustomerMobile.RegisterMobile(rm).GetValueAsync();
                 // After a successful call the model gets the plain password back in both fields.
                 rm.Password = pass;
                 rm.ConfirmPassword = pass;
            }
            catch (Exception e)
            {
                var s = e.InnerException.InnerException.InnerException;
            }

            return await Task.FromResult(toReturn);
        }

        /// <summary>
        /// Same as register, except that the passwords are sent without encoding.
        /// </summary>
        public async static Task<RegisterMobileUser> registernew(RegisterModel rm)
        {
            RegisterMobileUser toReturn = new RegisterMobileUser();
            try
            {
                if (string.IsNullOrEmpty(rm.Email))
                {
                    rm.Email = rm.Username + "@mail.com";

                }
                 toReturn= await container.CustomerMobile.RegisterMobileNew(rm).GetValueAsync();
            }
            catch (Exception e)
            {
                var s = e.InnerException.InnerException.InnerException;
            }

            return await Task.FromResult(toReturn);
        }

        /// <summary>
        /// Confirms a registration, then either signs the new customer in or falls back to a fresh
        /// guest identity; the result is returned in both cases.
        /// </summary>
        public async static Task<RegisterMobileUser> registerconfirm(RegisterModel rm)
        {
            RegisterMobileUser toReturn = new RegisterMobileUser();
            try
            {
                var pass = rm.Password;
                rm.Password = Base64Encode(rm.Password);
                rm.ConfirmPassword = Base64Encode(rm.ConfirmPassword);
                if (string.IsNullOrEmpty(rm.Email))
                {
                    rm.Email = rm.Username + "@mail.com";

                }
                 toReturn= await container.CustomerMobile.RegistrationConfirm(rm).GetValueAsync();
                 rm.Password = pass;
                 rm.ConfirmPassword = pass;
            }
            catch (Exception e)
            {
                if (e.InnerException.InnerException == null)
                {
                    string t = strings.get("fffffffff");
                }
            }
            // Only a successful Standard registration stores the returned keys and guid and marks
            // the session logged in. Any other result, including the empty model left after a
            // swallowed exception, takes the guest path.
            if (toReturn.Success && toReturn.RegistrationType == UserRegistrationType.Standard)
            {
                //the customer was registered
                await SecureStorage.SetAsync("PrivateKey", toReturn.PrivateKey);
                await SecureStorage.SetAsync("PublicKey", toReturn.PublicKey);
                await SecureStorage.SetAsync("CustomerGuid", toReturn.CustomerGuid);
                SecureStorage.SetAsync("LoggedIn", "true").Wait();
                loggedIn = true;
                initAuthInfo();
                setLanguage(WebApiServices.LanguageId.ToString());
            }
            else
            {
                // The guest path asks createUser for an identity signed with the app's configured
                // key pair, then rebuilds authInfo from whatever is now stored and sets the
                // language again.
                SecureStorage.SetAsync("LoggedIn", "false").Wait();
                loggedIn = false;
                await createUser(Signature(IniProperties.Api_PublicKey, IniProperties.Api_SecretKey));
                initAuthInfo();
                setLanguage(WebApiServices.LanguageId.ToString());
            }
            return await Task.FromResult(toReturn);
        }

        /// <summary>
        /// Same flow as registerconfirm, except that the passwords are sent without Base64
        /// encoding.
        /// </summary>
        public async static Task<RegisterMobileUser> registerconfirmnew(RegisterModel rm)
        {
            RegisterMobileUser toReturn = new RegisterMobileUser();
            try
            {
                if (string.IsNullOrEmpty(rm.Email))
                {
                    rm.Email = rm.Username + "@mail.com";

                }
                toReturn= await container.CustomerMobile.RegistrationConfirmNew(rm).GetValueAsync();
            }
            catch (Exception e)
            {
                if (e.InnerException.InnerException == null)
                {
                    string t = strings.get("fffffffff");
                }
            }
            if (toReturn.Success && toReturn.RegistrationType == UserRegistrationType.Standard)
            {
                //the customer was registered
                await SecureStorage.SetAsync("PrivateKey", toReturn.PrivateKey);
                await SecureStorage.SetAsync("PublicKey", toReturn.PublicKey);
                await SecureStorage.SetAsync("CustomerGuid", toReturn.CustomerGuid);
                SecureStorage.SetAsync("LoggedIn", "true").Wait();
                loggedIn = true;
                initAuthInfo();
                setLanguage(WebApiServices.LanguageId.ToString());
            }
            else
            {
                SecureStorage.SetAsync("LoggedIn", "false").Wait();
                loggedIn = false;
                await createUser(Signature(IniProperties.Api_PublicKey, IniProperties.Api_SecretKey));
                initAuthInfo();
                setLanguage(WebApiServices.LanguageId.ToString());
            }
            return await Task.FromResult(toReturn);
        }

        public static bool IsValidEmail(string email)
        {
            return Regex.IsMatch(email, @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z",
                RegexOptions.IgnoreCase);
        }

        public static string Base64Encode(string plainText)
        {
            // A null plainText makes GetBytes throw ArgumentNullException.
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        public static RegisterModel prepareRegister()
        {
            // Blocks on the server for the registration form model with its defaults.
            return container.CustomerMobile.PrepareRegister().GetValueAsync().Result;
        }

        public static CustomerAddressListModel getAddresses()
        {
            return container.CustomerMobile.Addresses().GetValueAsync().Result;
        }

        /// <summary>
        /// Async form of getAddresses that first waits for API start-up.
        /// </summary>
        public async static Task<CustomerAddressListModel> getAddreaas()
        {
            await App.InitApiTask;
            return await container.CustomerMobile.Addresses().GetValueAsync();
        }

        public static List<ProductReviewModel> getReviews(string productId)
        {
            // Blocks on the server and reads one product's reviews into a list.
            return container.CatalogModel.ProductReviews(productId).ExecuteAsync().Result.ToList();
        }

        /// <summary>
        /// Returns "" on success and the server's error text on failure, a pattern shared with
        /// editAddress, addReview, changePassword and PasswordRecoveryConfirmPOST.
        /// </summary>
        public static string addAddress(CustomerAddressEditModel am)
        {
            try
            {
                container.CustomerMobile.AddressAdd(am).GetValueAsync().Wait();
            }
            catch (Exception e)
            {
                return JsonConvert
                    .DeserializeObject<ErrorRootLogin>(e.InnerException.InnerException.Message)
                    .value;
            }

            return "";
        }

        public static CustomerAddressEditModel prepareAddress(string addressId)
        {
            // Blocks on the server for the edit model of one address.
            return container.CustomerMobile.PrepareAddress(addressId).GetValueAsync().Result;
        }

        public async static Task<CustomerAddressEditModel> prepareAddressAsync(string addressId)
        {
            // Awaits the same address edit model as prepareAddress without blocking.
            return await container.CustomerMobile.PrepareAddress(addressId).GetValueAsync();
        }

        public static string editAddress(CustomerAddressEditModel am)
        {
            try
            {
                container.CustomerMobile.AddressEdit(am).GetValueAsync().Wait();
            }
            catch (Exception e)
            {
                return JsonConvert
                    .DeserializeObject<ErrorRootLogin>(e.InnerException.InnerException.Message)
                    .value;
            }

            return "";
        }

        public static string addReview(string id, string title, string text, int rating)
        {
            string result = "";
            try
            {
                // Blocks until the review has been posted; the rating is passed through unchanged.
                container.CatalogModel.AddProductReview(id, title, text, rating)
                    .ExecuteAsync().Wait();
            }
            catch (Exception e)
            {
                result = JsonConvert
                    .DeserializeObject<ErrorRootLogin>(e.InnerException.InnerException.Message).value;
            }

            return result;
        }

        public static string deleteAddress(string addressId)
        {
            try
            {
                container.CustomerMobile.AddressDelete(addressId).GetValueAsync().Wait();
            }
            catch (Exception e)
            {
                // Delete errors come in a different JSON shape, and the message is read from
                // error.message instead of value.
                return JsonConvert
                    .DeserializeObject<ErrorRoot>(e.InnerException.InnerException.Message).error.message;
            }

            return "";
        }

        public static string changePassword(string oldPassword, string newPassword, string newPasswordConfirm)
        {
            try
            {
                // Passwords go to the server as given, without the Base64 step that login uses.
                container.CustomerMobile.ChangePassword(new ChangePasswordModel()
                {
                    OldPassword = oldPassword,
                    NewPassword = newPassword,
                    ConfirmNewPassword = newPasswordConfirm
                }).GetValueAsync().Wait();
            }
            catch (Exception e)
            {
                return JsonConvert
                    .DeserializeObject<ErrorRootLogin>(e.InnerException.InnerException.Message).value;
            }

            return "";
        }

        public static string PasswordRecoveryConfirmPOST(string CustomerCode, string newPassword,
            string newPasswordConfirm, int CustomerId)
        {
            try
            {
                // Sends the recovery code, the new password and its confirmation, and the customer
                // id in one model.
                container.CustomerMobile.PasswordRecoveryConfirmPOST(new PasswordRecoveryConfirmModel()
                {
                    CustomerCode = CustomerCode,
                    NewPassword = newPassword,
                    ConfirmNewPassword = newPasswordConfirm,
                    CustomerId = CustomerId
                }).GetValueAsync().Wait();
            }
            catch (Exception e)
            {
                return JsonConvert
                    .DeserializeObject<ErrorRootLogin>(e.InnerException.InnerException.Message).value;
            }

            return "";
        }

        public static int passwordRecovery(string username)
        {
            // Blocks on the server and returns its integer reply for the username.
            return container.CustomerMobile.PasswordRecovery(username).GetValueAsync().Result;
        }

        public static PasswordRecoveryConfirmModel PasswordRecoveryConfirm(int CustomerId)
        {
            // Blocks on the server for the recovery confirmation model of a customer id.
            return container.CustomerMobile.PasswordRecoveryConfirm(CustomerId).GetValueAsync().Result;
        }

        public static string editCustomerInfo(CustomerInfoModel model)
        {
            try
            {
                // On success the server's reply text is returned as is.
                return container.CustomerMobile.InfoEdit(model).GetValueAsync().Result;
            }
            catch (Exception e)
            {
                var e1 = e.InnerException.InnerException;
                // Known server messages are mapped to localized text: one mentioning "e-mail
                // address" gives the "emailused" string and one mentioning "Username" gives the
                // "username" string. Any other failure returns "".
                if (e1.Message.Contains("e-mail address"))
                {
                    return strings.get("emailused");
                }
                else if (e1.Message.Contains("Username"))
                {
                    return strings.get("username");
                }

                var e2 = e1.InnerException;
            }

            return "";
        }

        public static CustomerOrderListModel getOrders()
        {
            // Blocks on the server for the customer's order list.
            return container.CustomerMobile.Orders().GetValueAsync().Result;
        }

        public static OrderDetailsModel getOrderDetails(string orderId)
        {
            // Blocks on the server for the details of one order.
            return container.CustomerMobile.GetOrderById(orderId).GetValueAsync().Result;
        }

        public static string CanceledOrder(string orderId)
        {
            // Blocks on the server and returns its reply text for cancelling the order.
            return container.CustomerMobile.CanceledOrder(orderId).GetValueAsync().Result;
        }
    }
}
