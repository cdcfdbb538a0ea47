namespace Products
{
    /// <summary>
    /// Product functions and actions bound to the CatalogModel set.
    /// </summary>
    public static class ExtensionMethods
    {
        #region Bound Functions
        /// <summary>
        /// Invoke composable function SearchProducts
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <param name="model">Parameter model of Grand.Plugin.Misc.Mobile.Models.SearchModel</param>
        /// <remarks>This is a composable function that returns a collection of Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("SearchProducts")]
        public static Microsoft.OData.Client.DataServiceQuery<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel> SearchProducts(this Microsoft.OData.Client.DataServiceQuery<global::Default.ProductOverviewMobileModel> _source, global::Grand.Plugin.Misc.Mobile.Models.SearchModel model)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return _source.CreateFunctionQuery<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel>("Products.SearchProducts", false, new Microsoft.OData.Client.UriOperationParameter[] {
                    new Microsoft.OData.Client.UriOperationParameter("model", model)
                });
        }
        /// <summary>
        /// Invoke composable function GetProductsWithAppliedDiscount
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <param name="model">Parameter model of Grand.Plugin.Misc.Mobile.Models.SearchModel</param>
        /// <remarks>This is a composable function that returns a collection of Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("GetProductsWithAppliedDiscount")]
        public static Microsoft.OData.Client.DataServiceQuery<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel> GetProductsWithAppliedDiscount(this Microsoft.OData.Client.DataServiceQuery<global::Default.ProductOverviewMobileModel> _source, global::Grand.Plugin.Misc.Mobile.Models.SearchModel model)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return _source.CreateFunctionQuery<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel>("Products.GetProductsWithAppliedDiscount", false, new Microsoft.OData.Client.UriOperationParameter[] {
                    new Microsoft.OData.Client.UriOperationParameter("model", model)
                });
        }
        /// <summary>
        /// Invoke composable function GetProductsBestSeller
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <remarks>This is a composable function that returns a collection of Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("GetProductsBestSeller")]
        public static Microsoft.OData.Client.DataServiceQuery<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel> GetProductsBestSeller(this Microsoft.OData.Client.DataServiceQuery<global::Default.ProductOverviewMobileModel> _source)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return _source.CreateFunctionQuery<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel>("Products.GetProductsBestSeller", false, new Microsoft.OData.Client.UriOperationParameter[] {
                });
        }
        /// <summary>
        /// Invoke composable function GetFilterProducts
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <param name="model">Parameter model of Grand.Plugin.Misc.Mobile.Models.SearchModel</param>
        /// <remarks>This is a composable function that returns a collection of Grand.Plugin.Misc.Mobile.Models.SpecificationAttributeOptionFilterModel</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("GetFilterProducts")]
        public static Microsoft.OData.Client.DataServiceQuery<global::Grand.Plugin.Misc.Mobile.Models.SpecificationAttributeOptionFilterModel> GetFilterProducts(this Microsoft.OData.Client.DataServiceQuery<global::Default.ProductOverviewMobileModel> _source, global::Grand.Plugin.Misc.Mobile.Models.SearchModel model)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return _source.CreateFunctionQuery<global::Grand.Plugin.Misc.Mobile.Models.SpecificationAttributeOptionFilterModel>("Products.GetFilterProducts", false, new Microsoft.OData.Client.UriOperationParameter[] {
                    new Microsoft.OData.Client.UriOperationParameter("model", model)
                });
        }
        /// <summary>
        /// Invoke composable function GetProductById
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <param name="id">Parameter id of Edm.String</param>
        /// <remarks>This is a composable function that returns an instance of Grand.Plugin.Misc.Mobile.Models.ProductDetailsMobileModel as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("GetProductById")]
        public static global::Grand.Plugin.Misc.Mobile.Models.ProductDetailsMobileModelSingle GetProductById(this Microsoft.OData.Client.DataServiceQuery<global::Default.ProductOverviewMobileModel> _source, string id)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return new global::Grand.Plugin.Misc.Mobile.Models.ProductDetailsMobileModelSingle(_source.CreateFunctionQuerySingle<global::Grand.Plugin.Misc.Mobile.Models.ProductDetailsMobileModel>("Products.GetProductById", false, new Microsoft.OData.Client.UriOperationParameter[] {
                    new Microsoft.OData.Client.UriOperationParameter("id", id)
                }));
        }
        /// <summary>
        /// Invoke composable function GetProductByName
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <param name="name">Parameter name of Edm.String</param>
        /// <remarks>This is a composable function that returns an instance of Grand.Plugin.Misc.Mobile.Models.ProductDetailsMobileModel as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("GetProductByName")]
        public static global::Grand.Plugin.Misc.Mobile.Models.ProductDetailsMobileModelSingle GetProductByName(this Microsoft.OData.Client.DataServiceQuery<global::Default.ProductOverviewMobileModel> _source, string name)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return new global::Grand.Plugin.Misc.Mobile.Models.ProductDetailsMobileModelSingle(_source.CreateFunctionQuerySingle<global::Grand.Plugin.Misc.Mobile.Models.ProductDetailsMobileModel>("Products.GetProductByName", false, new Microsoft.OData.Client.UriOperationParameter[] {
                    new Microsoft.OData.Client.UriOperationParameter("name", name)
                }));
        }
        /// <summary>
        /// Invoke composable function GetAllData
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <remarks>This is a composable function that returns a collection of Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("GetAllData")]
        public static Microsoft.OData.Client.DataServiceQuery<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel> GetAllData(this Microsoft.OData.Client.DataServiceQuery<global::Default.ProductOverviewMobileModel> _source)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return _source.CreateFunctionQuery<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel>("Products.GetAllData", false, new Microsoft.OData.Client.UriOperationParameter[] {
                });
        }
        /// <summary>
        /// Invoke composable function CartExclusiveOffers
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <remarks>This is a composable function that returns a collection of Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("CartExclusiveOffers")]
        public static Microsoft.OData.Client.DataServiceQuery<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel> CartExclusiveOffers(this Microsoft.OData.Client.DataServiceQuery<global::Default.ProductOverviewMobileModel> _source)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return _source.CreateFunctionQuery<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel>("Products.CartExclusiveOffers", false, new Microsoft.OData.Client.UriOperationParameter[] {
                });
        }
        /// <summary>
        /// Invoke composable function CartPopularSearchTerm
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <remarks>This is a composable function that returns a collection of Albelio.Web.Areas.Admin.Models.Common.PopularSearchTermModel</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("CartPopularSearchTerm")]
        public static Microsoft.OData.Client.DataServiceQuery<global::Albelio.Web.Areas.Admin.Models.Common.PopularSearchTermModel> CartPopularSearchTerm(this Microsoft.OData.Client.DataServiceQuery<global::Default.ProductOverviewMobileModel> _source)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return _source.CreateFunctionQuery<global::Albelio.Web.Areas.Admin.Models.Common.PopularSearchTermModel>("Products.CartPopularSearchTerm", false, new Microsoft.OData.Client.UriOperationParameter[] {
                });
        }
        /// <summary>
        /// Invoke composable function ProductReviews
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <param name="productId">Parameter productId of Edm.String</param>
        /// <remarks>This is a composable function that returns a collection of Albelio.Web.Models.Catalog.ProductReviewModel</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("ProductReviews")]
        public static Microsoft.OData.Client.DataServiceQuery<global::Albelio.Web.Models.Catalog.ProductReviewModel> ProductReviews(this Microsoft.OData.Client.DataServiceQuery<global::Default.ProductOverviewMobileModel> _source, string productId)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return _source.CreateFunctionQuery<global::Albelio.Web.Models.Catalog.ProductReviewModel>("Products.ProductReviews", false, new Microsoft.OData.Client.UriOperationParameter[] {
                    new Microsoft.OData.Client.UriOperationParameter("productId", productId)
                });
        }
        #endregion
        #region Bound Actions
        /// <summary>
        /// Invoke bound action AddProductReview
        /// </summary>
        /// <param name="_source">Action call source</param>
        /// <param name="id">Parameter id of Edm.String</param>
        /// <param name="title">Parameter title of Edm.String</param>
        /// <param name="text">Parameter text of Edm.String</param>
        /// <param name="rating">Parameter rating of Edm.Int32</param>
        /// <remarks>This is an action that returns no value</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("AddProductReview")]
        public static Microsoft.OData.Client.DataServiceActionQuery AddProductReview(this Microsoft.OData.Client.DataServiceQuery<global::Default.ProductOverviewMobileModel> _source, string id, string title, string text, int rating)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return new Microsoft.OData.Client.DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Products.AddProductReview"),
                    new Microsoft.OData.Client.BodyOperationParameter("id", id),
                    new Microsoft.OData.Client.BodyOperationParameter("title", title),
                    new Microsoft.OData.Client.BodyOperationParameter("text", text),
                    new Microsoft.OData.Client.BodyOperationParameter("rating", rating));
        }
        #endregion
    }
}
