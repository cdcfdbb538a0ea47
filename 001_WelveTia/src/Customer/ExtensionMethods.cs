namespace Customer
{
    /// <summary>
    /// There are no comments for Customer.ExtensionMethods in the schema.
    /// </summary>
    public static class ExtensionMethods
    {
        /// <summary>
        /// This is a composable function that returns a single instance of Customer for ByKey
        /// </summary>
        /// <param name="_source">The original Microsoft.OData.Client.DataServiceQuery of Customer for ByKey</param>
        /// <param name="_keys">The Microsoft.OData.Client.IDictionary`2[System.String,System.Object] of parameters to use for function invocation</param>
        /// <returns>New Microsoft.OData.Client.DataServiceQuerySingle of Customer for further composition</returns>
        public static global::Customer.CustomerSingle ByKey(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source, System.Collections.Generic.IDictionary<string, object> _keys)
        {
            // The dictionary keys must name the entity's key properties exactly as the service
            // defines them. GetKeyString turns the values into the key segment appended to the set
            // path, and a key name or value type the service does not expect is rejected when the
            // request is sent, not here.
            return new CustomerSingle(_source.Context, _source.GetKeyPath(Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, _keys)));
        }
        /// <summary>
        /// This is a composable function that returns a single instance of Customer for ByKey
        /// </summary>
        /// <param name="_source">The original Microsoft.OData.Client.DataServiceQuery of Customer for id</param>
        /// <param name="id">Any Edm.Int32</param>
        /// <returns>New Microsoft.OData.Client.DataServiceQuerySingle of Customer for further composition</returns>
        public static global::Customer.CustomerSingle ByKey(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source, int id)
        {
            // "Id" has to match the key property name of Customer in the service model. With a
            // single key, the key segment carries just the value, so id 5 gives a path ending in
            // the set name followed by "(5)".
            System.Collections.Generic.IDictionary<string, object> _keys = new System.Collections.Generic.Dictionary<string, object>
                {
                    { "Id", id }
                };
            // Unlike the bound functions, this keeps the source context and produces a key path
            // that still allows further composition, so bound functions can be called on the
            // addressed customer.
            return new CustomerSingle(_source.Context, _source.GetKeyPath(Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, _keys)));
        }
        #region Bound Functions
        /// <summary>
        /// Invoke composable function GetWorkingLanguage
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <remarks>This is a composable function that returns an instance of Edm.String as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("GetWorkingLanguage")]
        public static Microsoft.OData.Client.DataServiceQuerySingle<string> GetWorkingLanguage(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source)
        {
            // If the guard passes, the name is appended to the source path. Failure surfaces as
            // NotSupportedException at build time, not as an HTTP error.
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            // The false argument marks the returned query as non-composable. Nothing can be
            // appended after this function, and any extension method here called on the result
            // fails at its own IsComposable guard. The function name is qualified with the
            // "Customer." namespace because bound operations must be namespace-qualified in an
            // OData URI, and an empty parameter array produces a call with empty parentheses.
            // Nothing is sent until the query is executed or enumerated.
            return _source.CreateFunctionQuerySingle<string>("Customer.GetWorkingLanguage", false, new Microsoft.OData.Client.UriOperationParameter[] {
                });
        }
        /// <summary>
        /// Invoke composable function GetWorkingCurrency
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <remarks>This is a composable function that returns an instance of Edm.String as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("GetWorkingCurrency")]
        public static Microsoft.OData.Client.DataServiceQuerySingle<string> GetWorkingCurrency(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return _source.CreateFunctionQuerySingle<string>("Customer.GetWorkingCurrency", false, new Microsoft.OData.Client.UriOperationParameter[] {
                });
        }
        /// <summary>
        /// Invoke composable function GetCurrentCustomer
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <remarks>This is a composable function that returns an instance of Customer as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("GetCurrentCustomer")]
        public static global::Customer.CustomerSingle GetCurrentCustomer(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            // The result is wrapped in CustomerSingle so the caller gets the generated
            // single-entity type rather than a bare DataServiceQuerySingle. Because the inner
            // query was created with isComposable set to false, functions chained onto it still
            // fail their guard.
            return new global::Customer.CustomerSingle(_source.CreateFunctionQuerySingle<global::Customer.Customer>("Customer.GetCurrentCustomer", false, new Microsoft.OData.Client.UriOperationParameter[] {
                }));
        }
        /// <summary>
        /// Invoke composable function DeleteCustomer
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <remarks>This is a composable function that returns an instance of Edm.String as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("DeleteCustomer")]
        public static Microsoft.OData.Client.DataServiceQuerySingle<string> DeleteCustomer(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            // This removes the current customer's account, but it is issued as a composable
            // function with a GET-style URI and no parameters. The outcome is reported only
            // through the returned string, so callers must read it to learn whether the deletion
            // happened.
            return _source.CreateFunctionQuerySingle<string>("Customer.DeleteCustomer", false, new Microsoft.OData.Client.UriOperationParameter[] {
                });
        }
        /// <summary>
        /// Invoke composable function GetCookieAuth
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <remarks>This is a composable function that returns an instance of Edm.String as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("GetCookieAuth")]
        public static Microsoft.OData.Client.DataServiceQuerySingle<string> GetCookieAuth(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            // The cookie value comes back as a plain string result. This client does nothing with
            // it here; whatever attaches it to later requests is the caller's responsibility.
            return _source.CreateFunctionQuerySingle<string>("Customer.GetCookieAuth", false, new Microsoft.OData.Client.UriOperationParameter[] {
                });
        }
        /// <summary>
        /// Invoke composable function PrepareRegister
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <remarks>This is a composable function that returns an instance of Albelio.Web.Models.Customer.RegisterModel as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("PrepareRegister")]
        public static Microsoft.OData.Client.DataServiceQuerySingle<global::Albelio.Web.Models.Customer.RegisterModel> PrepareRegister(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            // The server prepares this registration model and returns it as a single object. A
            // missing result surfaces only when the query is executed.
            return _source.CreateFunctionQuerySingle<global::Albelio.Web.Models.Customer.RegisterModel>("Customer.PrepareRegister", false, new Microsoft.OData.Client.UriOperationParameter[] {
                });
        }
        /// <summary>
        /// Invoke bound action RegistrationConfirm
        /// </summary>
        /// <param name="_source">Action call source</param>
        /// <param name="model">Parameter model of Albelio.Web.Models.Customer.RegisterModel</param>
        /// <remarks>This is an action that returns an instance of Grand.Plugin.Misc.Mobile.Models.RegisterMobileUser as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("RegistrationConfirm")]
        public static Microsoft.OData.Client.DataServiceActionQuerySingle<Grand.Plugin.Misc.Mobile.Models.RegisterMobileUser> RegistrationConfirm(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source, global::Albelio.Web.Models.Customer.RegisterModel model)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return new Microsoft.OData.Client.DataServiceActionQuerySingle<Grand.Plugin.Misc.Mobile.Models.RegisterMobileUser>(_source.Context, _source.AppendRequestUri("Customer.RegistrationConfirm"), new Microsoft.OData.Client.BodyOperationParameter[] {
                    new Microsoft.OData.Client.BodyOperationParameter("model", model)
                });
        }
        /// <summary>
        /// Invoke bound action RegistrationConfirmNew
        /// </summary>
        /// <param name="_source">Action call source</param>
        /// <param name="model">Parameter model of Albelio.Web.Models.Customer.RegisterModel</param>
        /// <remarks>This is an action that returns an instance of Grand.Plugin.Misc.Mobile.Models.RegisterMobileUser as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("RegistrationConfirmNew")]
        public static Microsoft.OData.Client.DataServiceActionQuerySingle<Grand.Plugin.Misc.Mobile.Models.RegisterMobileUser> RegistrationConfirmNew(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source, global::Albelio.Web.Models.Customer.RegisterModel model)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return new Microsoft.OData.Client.DataServiceActionQuerySingle<Grand.Plugin.Misc.Mobile.Models.RegisterMobileUser>(_source.Context, _source.AppendRequestUri("Customer.RegistrationConfirmNew"), new Microsoft.OData.Client.BodyOperationParameter[] {
                    new Microsoft.OData.Client.BodyOperationParameter("model", model)
                });
        }
        /// <summary>
        /// Invoke composable function Info
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <remarks>This is a composable function that returns an instance of Albelio.Web.Models.Customer.CustomerInfoModel as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("Info")]
        public static Microsoft.OData.Client.DataServiceQuerySingle<global::Albelio.Web.Models.Customer.CustomerInfoModel> Info(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            // The profile model is returned for the customer identified by the request's
            // authentication, since no id parameter is passed.
            return _source.CreateFunctionQuerySingle<global::Albelio.Web.Models.Customer.CustomerInfoModel>("Customer.Info", false, new Microsoft.OData.Client.UriOperationParameter[] {
                });
        }
        /// <summary>
        /// Invoke composable function InfoDelivery
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <remarks>This is a composable function that returns an instance of Albelio.Web.Models.Customer.CustomerInfoModel as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("InfoDelivery")]
        public static Microsoft.OData.Client.DataServiceQuerySingle<global::Albelio.Web.Models.Customer.CustomerInfoModel> InfoDelivery(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return _source.CreateFunctionQuerySingle<global::Albelio.Web.Models.Customer.CustomerInfoModel>("Customer.InfoDelivery", false, new Microsoft.OData.Client.UriOperationParameter[] {
                });
        }
        /// <summary>
        /// Invoke composable function GetRewardPoints
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <remarks>This is a composable function that returns an instance of Albelio.Web.Models.Order.CustomerRewardPointsModel as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("GetRewardPoints")]
        public static Microsoft.OData.Client.DataServiceQuerySingle<global::Albelio.Web.Models.Order.CustomerRewardPointsModel> GetRewardPoints(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            // There are no parameters, so the reward points shown are those of the customer the
            // server associates with the current request.
            return _source.CreateFunctionQuerySingle<global::Albelio.Web.Models.Order.CustomerRewardPointsModel>("Customer.GetRewardPoints", false, new Microsoft.OData.Client.UriOperationParameter[] {
                });
        }
        /// <summary>
        /// Invoke composable function GetReturnRequests
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <remarks>This is a composable function that returns an instance of Albelio.Web.Models.Order.CustomerReturnRequestsModel as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("GetReturnRequests")]
        public static Microsoft.OData.Client.DataServiceQuerySingle<global::Albelio.Web.Models.Order.CustomerReturnRequestsModel> GetReturnRequests(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return _source.CreateFunctionQuerySingle<global::Albelio.Web.Models.Order.CustomerReturnRequestsModel>("Customer.GetReturnRequests", false, new Microsoft.OData.Client.UriOperationParameter[] {
                });
        }
        /// <summary>
        /// Invoke composable function GetWallet
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <remarks>This is a composable function that returns an instance of Albelio.Web.Models.Order.CustomerWalletModel as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("GetWallet")]
        public static Microsoft.OData.Client.DataServiceQuerySingle<global::Albelio.Web.Models.Order.CustomerWalletModel> GetWallet(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return _source.CreateFunctionQuerySingle<global::Albelio.Web.Models.Order.CustomerWalletModel>("Customer.GetWallet", false, new Microsoft.OData.Client.UriOperationParameter[] {
                });
        }
        /// <summary>
        /// Invoke composable function PrepareAddress
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <param name="addressId">Parameter addressId of Edm.String</param>
        /// <remarks>This is a composable function that returns an instance of Albelio.Web.Models.Customer.CustomerAddressEditModel as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("PrepareAddress")]
        public static Microsoft.OData.Client.DataServiceQuerySingle<global::Albelio.Web.Models.Customer.CustomerAddressEditModel> PrepareAddress(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source, string addressId)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            // addressId is declared as Edm.String, so it is written into the URI as a quoted
            // literal, for example '12', not 12. A numeric value formatted as text is required,
            // and the parameter name must stay "addressId" to bind on the server.
            return _source.CreateFunctionQuerySingle<global::Albelio.Web.Models.Customer.CustomerAddressEditModel>("Customer.PrepareAddress", false, new Microsoft.OData.Client.UriOperationParameter[] {
                    new Microsoft.OData.Client.UriOperationParameter("addressId", addressId)
                });
        }
        /// <summary>
        /// Invoke composable function GetStatesByCountryId
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <param name="countryId">Parameter countryId of Edm.String</param>
        /// <remarks>This is a composable function that returns an instance of a collection of Albelio.Web.Models.Directory.StateProvinceModel</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("GetStatesByCountryId")]
        public static Microsoft.OData.Client.DataServiceQuery<global::Albelio.Web.Models.Directory.StateProvinceModel> GetStatesByCountryId(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source, string countryId)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            // This is the only function here built with CreateFunctionQuery instead of
            // CreateFunctionQuerySingle, so it yields a collection query. An unknown country comes
            // back as an empty sequence rather than null. countryId is sent as a quoted string
            // literal.
            return _source.CreateFunctionQuery<global::Albelio.Web.Models.Directory.StateProvinceModel>("Customer.GetStatesByCountryId", false, new Microsoft.OData.Client.UriOperationParameter[] {
                    new Microsoft.OData.Client.UriOperationParameter("countryId", countryId)
                });
        }
        /// <summary>
        /// Invoke composable function Addresses
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <remarks>This is a composable function that returns an instance of Albelio.Web.Models.Customer.CustomerAddressListModel as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("Addresses")]
        public static Microsoft.OData.Client.DataServiceQuerySingle<global::Albelio.Web.Models.Customer.CustomerAddressListModel> Addresses(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            // The whole address list comes back as one model object rather than a collection
            // query, so it cannot be paged or filtered through OData options.
            return _source.CreateFunctionQuerySingle<global::Albelio.Web.Models.Customer.CustomerAddressListModel>("Customer.Addresses", false, new Microsoft.OData.Client.UriOperationParameter[] {
                });
        }
        /// <summary>
        /// Invoke composable function Orders
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <remarks>This is a composable function that returns an instance of Albelio.Web.Models.Order.CustomerOrderListModel as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("Orders")]
        public static Microsoft.OData.Client.DataServiceQuerySingle<global::Albelio.Web.Models.Order.CustomerOrderListModel> Orders(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return _source.CreateFunctionQuerySingle<global::Albelio.Web.Models.Order.CustomerOrderListModel>("Customer.Orders", false, new Microsoft.OData.Client.UriOperationParameter[] {
                });
        }
        /// <summary>
        /// Invoke composable function GetOrderById
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <param name="orderid">Parameter orderid of Edm.String</param>
        /// <remarks>This is a composable function that returns an instance of Albelio.Web.Models.Order.OrderDetailsModel as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("GetOrderById")]
        public static Microsoft.OData.Client.DataServiceQuerySingle<global::Albelio.Web.Models.Order.OrderDetailsModel> GetOrderById(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source, string orderid)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            // The server's parameter name is lowercase "orderid", and OData parameter binding is
            // case-sensitive, so renaming this to orderId would break the call. The id travels as
            // a quoted string in the URI.
            return _source.CreateFunctionQuerySingle<global::Albelio.Web.Models.Order.OrderDetailsModel>("Customer.GetOrderById", false, new Microsoft.OData.Client.UriOperationParameter[] {
                    new Microsoft.OData.Client.UriOperationParameter("orderid", orderid)
                });
        }
        /// <summary>
        /// Invoke composable function GetOrderByIdDelivery
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <param name="orderid">Parameter orderid of Edm.String</param>
        /// <remarks>This is a composable function that returns an instance of Albelio.Web.Models.Order.OrderDetailsModel as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("GetOrderByIdDelivery")]
        public static Microsoft.OData.Client.DataServiceQuerySingle<global::Albelio.Web.Models.Order.OrderDetailsModel> GetOrderByIdDelivery(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source, string orderid)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            // This has the same shape as GetOrderById but targets the delivery variant on the
            // server. Both take the order id as a string named "orderid".
            return _source.CreateFunctionQuerySingle<global::Albelio.Web.Models.Order.OrderDetailsModel>("Customer.GetOrderByIdDelivery", false, new Microsoft.OData.Client.UriOperationParameter[] {
                    new Microsoft.OData.Client.UriOperationParameter("orderid", orderid)
                });
        }
        /// <summary>
        /// Invoke composable function CanceledOrder
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <param name="orderid">Parameter orderid of Edm.String</param>
        /// <remarks>This is a composable function that returns an instance of Edm.String as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("CanceledOrder")]
        public static Microsoft.OData.Client.DataServiceQuerySingle<string> CanceledOrder(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source, string orderid)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            // This changes server state even though it is invoked as a function through the URI.
            // Repeating the query sends the request again, so callers should not retry it blindly.
            // The returned string carries the result.
            return _source.CreateFunctionQuerySingle<string>("Customer.CanceledOrder", false, new Microsoft.OData.Client.UriOperationParameter[] {
                    new Microsoft.OData.Client.UriOperationParameter("orderid", orderid)
                });
        }
        /// <summary>
        /// Invoke composable function CanceledOrderDelivery
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <param name="shipmentId">Parameter shipmentId of Edm.String</param>
        /// <remarks>This is a composable function that returns an instance of Edm.String as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("CanceledOrderDelivery")]
        public static Microsoft.OData.Client.DataServiceQuerySingle<string> CanceledOrderDelivery(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source, string shipmentId)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            // The key here is a shipment id, not an order id, unlike CanceledOrder. Passing an
            // order id would address a different record. The parameter name must be "shipmentId".
            return _source.CreateFunctionQuerySingle<string>("Customer.CanceledOrderDelivery", false, new Microsoft.OData.Client.UriOperationParameter[] {
                    new Microsoft.OData.Client.UriOperationParameter("shipmentId", shipmentId)
                });
        }
        /// <summary>
        /// Invoke composable function SetAsShipped
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <param name="shipmentId">Parameter shipmentId of Edm.String</param>
        /// <remarks>This is a composable function that returns an instance of Edm.String as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("SetAsShipped")]
        public static Microsoft.OData.Client.DataServiceQuerySingle<string> SetAsShipped(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source, string shipmentId)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            // This is a state change by shipment id, issued as a function through the URI. Each
            // execution sends a new request and the string result reports the outcome.
            return _source.CreateFunctionQuerySingle<string>("Customer.SetAsShipped", false, new Microsoft.OData.Client.UriOperationParameter[] {
                    new Microsoft.OData.Client.UriOperationParameter("shipmentId", shipmentId)
                });
        }
        /// <summary>
        /// Invoke composable function SetAsDeliveredandComplete
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <param name="shipmentId">Parameter shipmentId of Edm.String</param>
        /// <remarks>This is a composable function that returns an instance of Edm.String as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("SetAsDeliveredandComplete")]
        public static Microsoft.OData.Client.DataServiceQuerySingle<string> SetAsDeliveredandComplete(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source, string shipmentId)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            // This also identifies the record by shipment id. Marking the shipment delivered and
            // complete happens on the server when the query executes, not when it is built.
            return _source.CreateFunctionQuerySingle<string>("Customer.SetAsDeliveredandComplete", false, new Microsoft.OData.Client.UriOperationParameter[] {
                    new Microsoft.OData.Client.UriOperationParameter("shipmentId", shipmentId)
                });
        }
        /// <summary>
        /// Invoke composable function PasswordRecoveryConfirm
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <param name="CustomerId">Parameter CustomerId of Edm.Int32</param>
        /// <remarks>This is a composable function that returns an instance of Albelio.Web.Models.Customer.PasswordRecoveryConfirmModel as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("PasswordRecoveryConfirm")]
        public static Microsoft.OData.Client.DataServiceQuerySingle<global::Albelio.Web.Models.Customer.PasswordRecoveryConfirmModel> PasswordRecoveryConfirm(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source, int CustomerId)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            // CustomerId is Edm.Int32, so it goes into the URI unquoted, for example 7, unlike the
            // string ids used by the other functions. The capitalized parameter name must match
            // the server's exactly.
            return _source.CreateFunctionQuerySingle<global::Albelio.Web.Models.Customer.PasswordRecoveryConfirmModel>("Customer.PasswordRecoveryConfirm", false, new Microsoft.OData.Client.UriOperationParameter[] {
                    new Microsoft.OData.Client.UriOperationParameter("CustomerId", CustomerId)
                });
        }
        #endregion
        #region Bound Actions
        /// <summary>
        /// Invoke bound action LoginMobile
        /// </summary>
        /// <param name="_source">Action call source</param>
        /// <param name="login">Parameter login of Edm.String</param>
        /// <param name="password">Parameter password of Edm.String</param>
        /// <remarks>This is an action that returns an instance of Grand.Plugin.Misc.Mobile.Models.MobileUser as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("LoginMobile")]
        public static Microsoft.OData.Client.DataServiceActionQuerySingle<Grand.Plugin.Misc.Mobile.Models.MobileUser> LoginMobile(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source, string login, string password)
        {
            // Every bound operation here checks IsComposable before building its request. A query
            // built by one of the functions below is created with isComposable set to false, so
            // chaining a second operation onto that result always throws here, before any request
            // is made. Start each call from the entity set query instead.
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            // Actions are invoked with POST, and BodyOperationParameter values go in the JSON
            // request body, not the URI, so the login and password stay out of the request address
            // and any logs of it. The names "login" and "password" must match the server's action
            // parameters exactly or the binding fails on the server.
            return new Microsoft.OData.Client.DataServiceActionQuerySingle<Grand.Plugin.Misc.Mobile.Models.MobileUser>(_source.Context, _source.AppendRequestUri("Customer.LoginMobile"), new Microsoft.OData.Client.BodyOperationParameter[] {
                    new Microsoft.OData.Client.BodyOperationParameter("login", login),
                    new Microsoft.OData.Client.BodyOperationParameter("password", password)
                });
        }
        /// <summary>
        /// Invoke bound action LoginMobileCode
        /// </summary>
        /// <param name="_source">Action call source</param>
        /// <param name="code">Parameter code of Edm.String</param>
        /// <remarks>This is an action that returns an instance of Grand.Plugin.Misc.Mobile.Models.MobileUser as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("LoginMobileCode")]
        public static Microsoft.OData.Client.DataServiceActionQuerySingle<Grand.Plugin.Misc.Mobile.Models.MobileUser> LoginMobileCode(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source, string code)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            // The code alone is sent in the request body. Reusing this query object executes the
            // action again.
            return new Microsoft.OData.Client.DataServiceActionQuerySingle<Grand.Plugin.Misc.Mobile.Models.MobileUser>(_source.Context, _source.AppendRequestUri("Customer.LoginMobileCode"), new Microsoft.OData.Client.BodyOperationParameter[] {
                    new Microsoft.OData.Client.BodyOperationParameter("code", code)
                });
        }
        /// <summary>
        /// Invoke bound action LoginMobileNew
        /// </summary>
        /// <param name="_source">Action call source</param>
        /// <param name="login">Parameter login of Edm.String</param>
        /// <remarks>This is an action that returns an instance of Grand.Plugin.Misc.Mobile.Models.MobileUser as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("LoginMobileNew")]
        public static Microsoft.OData.Client.DataServiceActionQuerySingle<Grand.Plugin.Misc.Mobile.Models.MobileUser> LoginMobileNew(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source, string login)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            // Only the login is posted, with no password. The returned MobileUser is whatever the
            // server issues for that step.
            return new Microsoft.OData.Client.DataServiceActionQuerySingle<Grand.Plugin.Misc.Mobile.Models.MobileUser>(_source.Context, _source.AppendRequestUri("Customer.LoginMobileNew"), new Microsoft.OData.Client.BodyOperationParameter[] {
                    new Microsoft.OData.Client.BodyOperationParameter("login", login)
                });
        }
        /// <summary>
        /// Invoke bound action LoginMobileDeliveryBoy
        /// </summary>
        /// <param name="_source">Action call source</param>
        /// <param name="login">Parameter login of Edm.String</param>
        /// <param name="password">Parameter password of Edm.String</param>
        /// <remarks>This is an action that returns an instance of Grand.Plugin.Misc.Mobile.Models.MobileUser as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("LoginMobileDeliveryBoy")]
        public static Microsoft.OData.Client.DataServiceActionQuerySingle<Grand.Plugin.Misc.Mobile.Models.MobileUser> LoginMobileDeliveryBoy(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source, string login, string password)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            // This uses the same body layout as LoginMobile but calls the separate delivery staff
            // action, so the server can apply its own rules to those accounts.
            return new Microsoft.OData.Client.DataServiceActionQuerySingle<Grand.Plugin.Misc.Mobile.Models.MobileUser>(_source.Context, _source.AppendRequestUri("Customer.LoginMobileDeliveryBoy"), new Microsoft.OData.Client.BodyOperationParameter[] {
                    new Microsoft.OData.Client.BodyOperationParameter("login", login),
                    new Microsoft.OData.Client.BodyOperationParameter("password", password)
                });
        }
        /// <summary>
        /// Invoke bound action PasswordRecovery
        /// </summary>
        /// <param name="_source">Action call source</param>
        /// <param name="username">Parameter username of Edm.String</param>
        /// <remarks>This is an action that returns an instance of Edm.Int32 as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("PasswordRecovery")]
        public static Microsoft.OData.Client.DataServiceActionQuerySingle<int> PasswordRecovery(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source, string username)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            // The action returns an Edm.Int32, read into an int. Its meaning is defined by the
            // server, and the PasswordRecoveryConfirm function takes an int customer id as its
            // argument.
            return new Microsoft.OData.Client.DataServiceActionQuerySingle<int>(_source.Context, _source.AppendRequestUri("Customer.PasswordRecovery"), new Microsoft.OData.Client.BodyOperationParameter[] {
                    new Microsoft.OData.Client.BodyOperationParameter("username", username)
                });
        }
        /// <summary>
        /// Invoke bound action PasswordRecoveryConfirmPOST
        /// </summary>
        /// <param name="_source">Action call source</param>
        /// <param name="confirm">Parameter confirm of Albelio.Web.Models.Customer.PasswordRecoveryConfirmModel</param>
        /// <remarks>This is an action that returns an instance of Edm.String as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("PasswordRecoveryConfirmPOST")]
        public static Microsoft.OData.Client.DataServiceActionQuerySingle<string> PasswordRecoveryConfirmPOST(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source, global::Albelio.Web.Models.Customer.PasswordRecoveryConfirmModel confirm)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return new Microsoft.OData.Client.DataServiceActionQuerySingle<string>(_source.Context, _source.AppendRequestUri("Customer.PasswordRecoveryConfirmPOST"), new Microsoft.OData.Client.BodyOperationParameter[] {
                    new Microsoft.OData.Client.BodyOperationParameter("confirm", confirm)
                });
        }
        /// <summary>
        /// Invoke bound action RegisterMobile
        /// </summary>
        /// <param name="_source">Action call source</param>
        /// <param name="model">Parameter model of Albelio.Web.Models.Customer.RegisterModel</param>
        /// <remarks>This is an action that returns an instance of Grand.Plugin.Misc.Mobile.Models.RegisterMobileUser as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("RegisterMobile")]
        public static Microsoft.OData.Client.DataServiceActionQuerySingle<Grand.Plugin.Misc.Mobile.Models.RegisterMobileUser> RegisterMobile(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source, global::Albelio.Web.Models.Customer.RegisterModel model)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return new Microsoft.OData.Client.DataServiceActionQuerySingle<Grand.Plugin.Misc.Mobile.Models.RegisterMobileUser>(_source.Context, _source.AppendRequestUri("Customer.RegisterMobile"), new Microsoft.OData.Client.BodyOperationParameter[] {
                    new Microsoft.OData.Client.BodyOperationParameter("model", model)
                });
        }
        /// <summary>
        /// Invoke bound action RegisterMobileNew
        /// </summary>
        /// <param name="_source">Action call source</param>
        /// <param name="model">Parameter model of Albelio.Web.Models.Customer.RegisterModel</param>
        /// <remarks>This is an action that returns an instance of Grand.Plugin.Misc.Mobile.Models.RegisterMobileUser as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("RegisterMobileNew")]
        public static Microsoft.OData.Client.DataServiceActionQuerySingle<Grand.Plugin.Misc.Mobile.Models.RegisterMobileUser> RegisterMobileNew(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source, global::Albelio.Web.Models.Customer.RegisterModel model)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return new Microsoft.OData.Client.DataServiceActionQuerySingle<Grand.Plugin.Misc.Mobile.Models.RegisterMobileUser>(_source.Context, _source.AppendRequestUri("Customer.RegisterMobileNew"), new Microsoft.OData.Client.BodyOperationParameter[] {
                    new Microsoft.OData.Client.BodyOperationParameter("model", model)
                });
        }
        /// <summary>
        /// Invoke bound action ExternalLoginMobile
        /// </summary>
        /// <param name="_source">Action call source</param>
        /// <param name="parameters">Parameter parameters of Albelio.Services.Authentication.External.ExternalAuthenticationParameters</param>
        /// <remarks>This is an action that returns an instance of Grand.Plugin.Misc.Mobile.Models.MobileUser as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("ExternalLoginMobile")]
        public static Microsoft.OData.Client.DataServiceActionQuerySingle<Grand.Plugin.Misc.Mobile.Models.MobileUser> ExternalLoginMobile(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source, global::Albelio.Services.Authentication.External.ExternalAuthenticationParameters parameters)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return new Microsoft.OData.Client.DataServiceActionQuerySingle<Grand.Plugin.Misc.Mobile.Models.MobileUser>(_source.Context, _source.AppendRequestUri("Customer.ExternalLoginMobile"), new Microsoft.OData.Client.BodyOperationParameter[] {
                    new Microsoft.OData.Client.BodyOperationParameter("parameters", parameters)
                });
        }
        /// <summary>
        /// Invoke bound action AddressAdd
        /// </summary>
        /// <param name="_source">Action call source</param>
        /// <param name="model">Parameter model of Albelio.Web.Models.Customer.CustomerAddressEditModel</param>
        /// <remarks>This is an action that returns an instance of Edm.String as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("AddressAdd")]
        public static Microsoft.OData.Client.DataServiceActionQuerySingle<string> AddressAdd(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source, global::Albelio.Web.Models.Customer.CustomerAddressEditModel model)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            // The client takes any class with an Id property for an entity and leaves an entity
            // nested in an action body out, so the address itself is the parameter.
            return new Microsoft.OData.Client.DataServiceActionQuerySingle<string>(_source.Context, _source.AppendRequestUri("Customer.AddressAdd"), new Microsoft.OData.Client.BodyOperationParameter[] {
                    new Microsoft.OData.Client.BodyOperationParameter("address", model.Address)
                });
        }
        /// <summary>
        /// Invoke bound action AddressEdit
        /// </summary>
        /// <param name="_source">Action call source</param>
        /// <param name="model">Parameter model of Albelio.Web.Models.Customer.CustomerAddressEditModel</param>
        /// <remarks>This is an action that returns an instance of Edm.String as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("AddressEdit")]
        public static Microsoft.OData.Client.DataServiceActionQuerySingle<string> AddressEdit(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source, global::Albelio.Web.Models.Customer.CustomerAddressEditModel model)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            // The client takes any class with an Id property for an entity and leaves an entity
            // nested in an action body out, so the address itself is the parameter.
            return new Microsoft.OData.Client.DataServiceActionQuerySingle<string>(_source.Context, _source.AppendRequestUri("Customer.AddressEdit"), new Microsoft.OData.Client.BodyOperationParameter[] {
                    new Microsoft.OData.Client.BodyOperationParameter("address", model.Address)
                });
        }
        /// <summary>
        /// Invoke bound action AddressDelete
        /// </summary>
        /// <param name="_source">Action call source</param>
        /// <param name="addressId">Parameter addressId of Edm.String</param>
        /// <remarks>This is an action that returns an instance of Edm.String as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("AddressDelete")]
        public static Microsoft.OData.Client.DataServiceActionQuerySingle<string> AddressDelete(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source, string addressId)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return new Microsoft.OData.Client.DataServiceActionQuerySingle<string>(_source.Context, _source.AppendRequestUri("Customer.AddressDelete"), new Microsoft.OData.Client.BodyOperationParameter[] {
                    new Microsoft.OData.Client.BodyOperationParameter("addressId", addressId)
                });
        }
        /// <summary>
        /// Invoke bound action ChangePassword
        /// </summary>
        /// <param name="_source">Action call source</param>
        /// <param name="model">Parameter model of Albelio.Web.Models.Customer.ChangePasswordModel</param>
        /// <remarks>This is an action that returns an instance of Edm.String as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("ChangePassword")]
        public static Microsoft.OData.Client.DataServiceActionQuerySingle<string> ChangePassword(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source, global::Albelio.Web.Models.Customer.ChangePasswordModel model)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return new Microsoft.OData.Client.DataServiceActionQuerySingle<string>(_source.Context, _source.AppendRequestUri("Customer.ChangePassword"), new Microsoft.OData.Client.BodyOperationParameter[] {
                    new Microsoft.OData.Client.BodyOperationParameter("model", model)
                });
        }
        /// <summary>
        /// Invoke bound action InfoEdit
        /// </summary>
        /// <param name="_source">Action call source</param>
        /// <param name="model">Parameter model of Albelio.Web.Models.Customer.CustomerInfoModel</param>
        /// <remarks>This is an action that returns an instance of Edm.String as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("InfoEdit")]
        public static Microsoft.OData.Client.DataServiceActionQuerySingle<string> InfoEdit(this Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _source, global::Albelio.Web.Models.Customer.CustomerInfoModel model)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return new Microsoft.OData.Client.DataServiceActionQuerySingle<string>(_source.Context, _source.AppendRequestUri("Customer.InfoEdit"), new Microsoft.OData.Client.BodyOperationParameter[] {
                    new Microsoft.OData.Client.BodyOperationParameter("model", model)
                });
        }
        #endregion
    }
}
