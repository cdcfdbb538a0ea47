/*
 * Adds the ShoppingCart service's operations as extension methods on
 * DataServiceQuery<ShoppingCartMobileModel>. Every method first throws NotSupportedException when
 * the source is not composable, then builds a deferred request. Functions use CreateFunctionQuery
 * for a set or CreateFunctionQuerySingle for one value, with any arguments sent as named URI
 * parameters. Actions (AddProductToCart, CheckoutMobile, OrderErrorMobile) construct a
 * DataServiceActionQuerySingle on the source's Context, with their model argument placed in the
 * request body. No request is sent until the caller executes the returned query, and the methods
 * share no state beyond that Context.
 */
namespace ShoppingCart
{
    using global::System;
    using global::System.Linq;
    using global::System.Collections.Generic;
    using global::System.Collections.ObjectModel;

    /// <summary>
    /// Static so each method can be an extension on
    /// DataServiceQuery&lt;ShoppingCartMobileModel&gt;; the OriginalName attribute on each one
    /// records the service's operation name.
    /// </summary>
    public static class ExtensionMethods
    {
        
        #region Functions
        
        /// <summary>
        /// Function GetShoppingCartItems for namespace ShoppingCart.
        /// </summary>
        /// <param name="_source">Source of the query.</param>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetShoppingCartItems")]
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<global::Albelio.Web.Models.ShoppingCart.ShoppingCartModel> GetShoppingCartItems(this global::Microsoft.OData.Client.DataServiceQuery<global::Default.ShoppingCartMobileModel> _source)
        {
            if (!_source.IsComposable)
            {
                // Failing here means no segment is appended, so the source query is never extended
                // into a request the service would reject.
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // The cart is read as one ShoppingCartModel, not a collection. The false argument
            // marks the returned query as non-composable, so it cannot serve as the source for
            // another method in this class.
            return _source.CreateFunctionQuerySingle<global::Albelio.Web.Models.ShoppingCart.ShoppingCartModel>("ShoppingCart.GetShoppingCartItems", false);
        }
        
        /// <summary>
        /// Function GetWishlistItems for namespace ShoppingCart.
        /// </summary>
        /// <param name="_source">Source of the query.</param>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetWishlistItems")]
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<global::Albelio.Web.Models.ShoppingCart.WishlistModel> GetWishlistItems(this global::Microsoft.OData.Client.DataServiceQuery<global::Default.ShoppingCartMobileModel> _source)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Same shape as GetShoppingCartItems but typed as one WishlistModel.
            return _source.CreateFunctionQuerySingle<global::Albelio.Web.Models.ShoppingCart.WishlistModel>("ShoppingCart.GetWishlistItems", false);
        }
        
        /// <summary>
        /// Function OrderTotals for namespace ShoppingCart.
        /// </summary>
        /// <param name="_source">Source of the query.</param>
        [global::Microsoft.OData.Client.OriginalNameAttribute("OrderTotals")]
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<global::Albelio.Web.Models.ShoppingCart.OrderTotalsModel> OrderTotals(this global::Microsoft.OData.Client.DataServiceQuery<global::Default.ShoppingCartMobileModel> _source)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Requests totals with no arguments; ReCalOrderTotals returns the same model type but
            // lets the caller supply the options that feed the calculation.
            return _source.CreateFunctionQuerySingle<global::Albelio.Web.Models.ShoppingCart.OrderTotalsModel>("ShoppingCart.OrderTotals", false);
        }
        
        /// <summary>
        /// Function ReCalOrderTotals for namespace ShoppingCart.
        /// </summary>
        /// <param name="_source">Source of the query.</param>
        [global::Microsoft.OData.Client.OriginalNameAttribute("ReCalOrderTotals")]
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<global::Albelio.Web.Models.ShoppingCart.OrderTotalsModel> ReCalOrderTotals(this global::Microsoft.OData.Client.DataServiceQuery<global::Default.ShoppingCartMobileModel> _source, global::System.Boolean UseRewardPoints, global::System.Boolean UseWalletSelected, global::System.String paymentmethod, global::System.String shippingMethod)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Each argument becomes a named URI parameter. The name strings keep their mixed
            // casing ("UseRewardPoints", "paymentmethod", "shippingMethod") and must match the
            // service's parameter names exactly as written. The two Booleans are sent as true or
            // false literals and the two strings as quoted values. For example, true, false, "a",
            // "b" sends UseRewardPoints true, UseWalletSelected false, paymentmethod "a" and
            // shippingMethod "b".
            return _source.CreateFunctionQuerySingle<global::Albelio.Web.Models.ShoppingCart.OrderTotalsModel>("ShoppingCart.ReCalOrderTotals", false, new global::Microsoft.OData.Client.UriOperationParameter("UseRewardPoints", UseRewardPoints), new global::Microsoft.OData.Client.UriOperationParameter("UseWalletSelected", UseWalletSelected), new global::Microsoft.OData.Client.UriOperationParameter("paymentmethod", paymentmethod), new global::Microsoft.OData.Client.UriOperationParameter("shippingMethod", shippingMethod));
        }
        
        /// <summary>
        /// Function GetPaymentUrl for namespace ShoppingCart.
        /// </summary>
        /// <param name="_source">Source of the query.</param>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetPaymentUrl")]
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<string> GetPaymentUrl(this global::Microsoft.OData.Client.DataServiceQuery<global::Default.ShoppingCartMobileModel> _source, global::System.Decimal amount)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // amount is a Decimal sent as a URI parameter; the response is a single string.
            return _source.CreateFunctionQuerySingle<string>("ShoppingCart.GetPaymentUrl", false, new global::Microsoft.OData.Client.UriOperationParameter("amount", amount));
        }

        /// <summary>
        /// Function RemoveProductfromCart for namespace ShoppingCart.
        /// </summary>
        /// <param name="_source">Source of the query.</param>
        [global::Microsoft.OData.Client.OriginalNameAttribute("RemoveProductfromCart")]
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<string> RemoveProductfromCart(this global::Microsoft.OData.Client.DataServiceQuery<global::Default.ShoppingCartMobileModel> _source, global::System.String id)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Removes by the string id passed as URI parameter "id", and reads back one string.
            return _source.CreateFunctionQuerySingle<string>("ShoppingCart.RemoveProductfromCart", false, new global::Microsoft.OData.Client.UriOperationParameter("id", id));
        }
        
        /// <summary>
        /// Function MoveFromWishlistToShoppingCart for namespace ShoppingCart.
        /// </summary>
        /// <param name="_source">Source of the query.</param>
        [global::Microsoft.OData.Client.OriginalNameAttribute("MoveFromWishlistToShoppingCart")]
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<string> MoveFromWishlistToShoppingCart(this global::Microsoft.OData.Client.DataServiceQuery<global::Default.ShoppingCartMobileModel> _source, global::System.String id)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Same parameter shape as RemoveProductfromCart: id is passed in the URI and one
            // string comes back.
            return _source.CreateFunctionQuerySingle<string>("ShoppingCart.MoveFromWishlistToShoppingCart", false, new global::Microsoft.OData.Client.UriOperationParameter("id", id));
        }

        /// <summary>
        /// Function UpdateCart for namespace ShoppingCart.
        /// </summary>
        /// <param name="_source">Source of the query.</param>
        [global::Microsoft.OData.Client.OriginalNameAttribute("UpdateCart")]
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<string> UpdateCart(this global::Microsoft.OData.Client.DataServiceQuery<global::Default.ShoppingCartMobileModel> _source, global::System.String id, global::System.Int32 quantity)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // id and quantity are both URI parameters, with quantity sent as an Int32; the result
            // is one string.
            return _source.CreateFunctionQuerySingle<string>("ShoppingCart.UpdateCart", false, new global::Microsoft.OData.Client.UriOperationParameter("id", id), new global::Microsoft.OData.Client.UriOperationParameter("quantity", quantity));
        }
        
        /// <summary>
        /// Function GetDiscountByCode for namespace ShoppingCart.
        /// </summary>
        /// <param name="_source">Source of the query.</param>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetDiscountByCode")]
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<global::Grand.Plugin.Misc.Mobile.Models.DiscountMobModel> GetDiscountByCode(this global::Microsoft.OData.Client.DataServiceQuery<global::Default.ShoppingCartMobileModel> _source, global::System.String id)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // The parameter is named "id" on the service even though the result type is a discount
            // model looked up by code; one DiscountMobModel is read back.
            return _source.CreateFunctionQuerySingle<global::Grand.Plugin.Misc.Mobile.Models.DiscountMobModel>("ShoppingCart.GetDiscountByCode", false, new global::Microsoft.OData.Client.UriOperationParameter("id", id));
        }
        
        /// <summary>
        /// Function RemoveDiscountCoupon for namespace ShoppingCart.
        /// </summary>
        /// <param name="_source">Source of the query.</param>
        [global::Microsoft.OData.Client.OriginalNameAttribute("RemoveDiscountCoupon")]
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<string> RemoveDiscountCoupon(this global::Microsoft.OData.Client.DataServiceQuery<global::Default.ShoppingCartMobileModel> _source, string id)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Passes id in the URI and reads one string, like the other id-based cart operations.
            return _source.CreateFunctionQuerySingle<string>("ShoppingCart.RemoveDiscountCoupon", false, new global::Microsoft.OData.Client.UriOperationParameter("id", id));
        }
        
        /// <summary>
        /// Function GetPaymentMethod for namespace ShoppingCart.
        /// </summary>
        /// <param name="_source">Source of the query.</param>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetPaymentMethod")]
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<global::Albelio.Web.Models.Checkout.CheckoutPaymentMethodModel> GetPaymentMethod(this global::Microsoft.OData.Client.DataServiceQuery<global::Default.ShoppingCartMobileModel> _source)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // No parameters; the response is read as one CheckoutPaymentMethodModel.
            return _source.CreateFunctionQuerySingle<global::Albelio.Web.Models.Checkout.CheckoutPaymentMethodModel>("ShoppingCart.GetPaymentMethod", false);
        }
        
        /// <summary>
        /// Function GetAppliedDiscountCouponCodes for namespace ShoppingCart.
        /// </summary>
        /// <param name="_source">Source of the query.</param>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetAppliedDiscountCouponCodes")]
        public static global::Microsoft.OData.Client.DataServiceQuery<global::Grand.Plugin.Misc.Mobile.Models.DiscountBoxMobModel> GetAppliedDiscountCouponCodes(this global::Microsoft.OData.Client.DataServiceQuery<global::Default.ShoppingCartMobileModel> _source)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Unlike most methods here, this builds a collection query, so the response is a set
            // of DiscountBoxMobModel that the caller enumerates.
            return _source.CreateFunctionQuery<global::Grand.Plugin.Misc.Mobile.Models.DiscountBoxMobModel>("ShoppingCart.GetAppliedDiscountCouponCodes", false);
        }

        /// <summary>
        /// Function AnonymousCheckoutAllowed for namespace ShoppingCart.
        /// </summary>
        /// <param name="_source">Source of the query.</param>
        [global::Microsoft.OData.Client.OriginalNameAttribute("AnonymousCheckoutAllowed")]
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<global::System.Boolean> AnonymousCheckoutAllowed(this global::Microsoft.OData.Client.DataServiceQuery<global::Default.ShoppingCartMobileModel> _source)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Reads one Boolean, retrieved with GetValue or GetValueAsync on the returned query.
            return _source.CreateFunctionQuerySingle<bool>("ShoppingCart.AnonymousCheckoutAllowed", false);
        }
        
        /// <summary>
        /// Function GetShippingMethod for namespace ShoppingCart.
        /// </summary>
        /// <param name="_source">Source of the query.</param>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetShippingMethod")]
        public static global::Microsoft.OData.Client.DataServiceQuery<global::Grand.Plugin.Misc.Mobile.Models.ShippingMethodMobModel> GetShippingMethod(this global::Microsoft.OData.Client.DataServiceQuery<global::Default.ShoppingCartMobileModel> _source, string id)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // A collection query of ShippingMethodMobModel filtered by the id URI parameter;
            // enumerating it sends the request.
            return _source.CreateFunctionQuery<global::Grand.Plugin.Misc.Mobile.Models.ShippingMethodMobModel>("ShoppingCart.GetShippingMethod", false, new global::Microsoft.OData.Client.UriOperationParameter("id", id));
        }

        /// <summary>
        /// Action AddProductToCart for namespace ShoppingCart.
        /// </summary>
        /// <param name="_source">Source of the action.</param>
        [global::Microsoft.OData.Client.OriginalNameAttribute("AddProductToCart")]
        public static global::Microsoft.OData.Client.DataServiceActionQuerySingle<string> AddProductToCart(this global::Microsoft.OData.Client.DataServiceQuery<global::Default.ShoppingCartMobileModel> _source, global::Grand.Plugin.Misc.Mobile.Models.AddProductToCartModel cart)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Action: appends "ShoppingCart.AddProductToCart" as a path segment after the source
            // URI and sends cart in the request body under the name "cart". The response is typed
            // as one string.
            return new global::Microsoft.OData.Client.DataServiceActionQuerySingle<string>(_source.Context, _source.AppendRequestUri("ShoppingCart.AddProductToCart"), new global::Microsoft.OData.Client.BodyOperationParameter("cart", cart));
        }
        
        /// <summary>
        /// Action CheckoutMobile for namespace ShoppingCart.
        /// </summary>
        /// <param name="_source">Source of the action.</param>
        [global::Microsoft.OData.Client.OriginalNameAttribute("CheckoutMobile")]
        public static global::Microsoft.OData.Client.DataServiceActionQuerySingle<global::Grand.Plugin.Misc.Mobile.Models.CheckoutMobModel> CheckoutMobile(this global::Microsoft.OData.Client.DataServiceQuery<global::Default.ShoppingCartMobileModel> _source, global::Grand.Plugin.Misc.Mobile.Models.CheckoutMobModel checkout)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Sends the CheckoutMobModel in the body under "checkout" and expects one
            // CheckoutMobModel back, so the same model type goes in and comes out.
            return new global::Microsoft.OData.Client.DataServiceActionQuerySingle<global::Grand.Plugin.Misc.Mobile.Models.CheckoutMobModel>(_source.Context, _source.AppendRequestUri("ShoppingCart.CheckoutMobile"), new global::Microsoft.OData.Client.BodyOperationParameter("checkout", checkout));
        }
        
        /// <summary>
        /// Action OrderErrorMobile for namespace ShoppingCart.
        /// </summary>
        /// <param name="_source">Source of the action.</param>
        [global::Microsoft.OData.Client.OriginalNameAttribute("OrderErrorMobile")]
        public static global::Microsoft.OData.Client.DataServiceActionQuerySingle<global::Grand.Plugin.Misc.Mobile.Models.CheckoutMobModel> OrderErrorMobile(this global::Microsoft.OData.Client.DataServiceQuery<global::Default.ShoppingCartMobileModel> _source, global::Grand.Plugin.Misc.Mobile.Models.CheckoutMobModel checkout)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Same request and response shape as CheckoutMobile, differing only in the appended
            // operation name "ShoppingCart.OrderErrorMobile".
            return new global::Microsoft.OData.Client.DataServiceActionQuerySingle<global::Grand.Plugin.Misc.Mobile.Models.CheckoutMobModel>(_source.Context, _source.AppendRequestUri("ShoppingCart.OrderErrorMobile"), new global::Microsoft.OData.Client.BodyOperationParameter("checkout", checkout));
        }
        #endregion
    }
}
