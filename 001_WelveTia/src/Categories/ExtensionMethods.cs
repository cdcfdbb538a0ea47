namespace Categories
{
    /// <summary>
    /// Category and home page functions bound to the CatalogModel set.
    /// </summary>
    public static class ExtensionMethods
    {
        #region Bound Functions
        /// <summary>
        /// Invoke composable function CategoriesByParentId
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <param name="parentCategoryId">Parameter parentCategoryId of Edm.String</param>
        /// <remarks>This is a composable function that returns a collection of Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("CategoriesByParentId")]
        public static Microsoft.OData.Client.DataServiceQuery<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel> CategoriesByParentId(this Microsoft.OData.Client.DataServiceQuery<global::Default.ProductOverviewMobileModel> _source, string parentCategoryId)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return _source.CreateFunctionQuery<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel>("Categories.CategoriesByParentId", false, new Microsoft.OData.Client.UriOperationParameter[] {
                    new Microsoft.OData.Client.UriOperationParameter("parentCategoryId", parentCategoryId)
                });
        }
        /// <summary>
        /// Invoke composable function CategoriesByParentName
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <param name="parentCategoryName">Parameter parentCategoryName of Edm.String</param>
        /// <remarks>This is a composable function that returns a collection of Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("CategoriesByParentName")]
        public static Microsoft.OData.Client.DataServiceQuery<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel> CategoriesByParentName(this Microsoft.OData.Client.DataServiceQuery<global::Default.ProductOverviewMobileModel> _source, string parentCategoryName)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return _source.CreateFunctionQuery<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel>("Categories.CategoriesByParentName", false, new Microsoft.OData.Client.UriOperationParameter[] {
                    new Microsoft.OData.Client.UriOperationParameter("parentCategoryName", parentCategoryName)
                });
        }
        /// <summary>
        /// Invoke composable function GetAllCategories
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <remarks>This is a composable function that returns a collection of Grand.Plugin.Misc.Mobile.Models.CategoryListModel</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("GetAllCategories")]
        public static Microsoft.OData.Client.DataServiceQuery<global::Grand.Plugin.Misc.Mobile.Models.CategoryListModel> GetAllCategories(this Microsoft.OData.Client.DataServiceQuery<global::Default.ProductOverviewMobileModel> _source)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return _source.CreateFunctionQuery<global::Grand.Plugin.Misc.Mobile.Models.CategoryListModel>("Categories.GetAllCategories", false, new Microsoft.OData.Client.UriOperationParameter[] {
                });
        }
        /// <summary>
        /// Invoke composable function GetAllDataHomePage
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <remarks>This is a composable function that returns an instance of Grand.Plugin.Misc.Mobile.Models.MobileHomePageModel as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("GetAllDataHomePage")]
        public static global::Grand.Plugin.Misc.Mobile.Models.MobileHomePageModelSingle GetAllDataHomePage(this Microsoft.OData.Client.DataServiceQuery<global::Default.ProductOverviewMobileModel> _source)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return new global::Grand.Plugin.Misc.Mobile.Models.MobileHomePageModelSingle(_source.CreateFunctionQuerySingle<global::Grand.Plugin.Misc.Mobile.Models.MobileHomePageModel>("Categories.GetAllDataHomePage", false, new Microsoft.OData.Client.UriOperationParameter[] {
                }));
        }
        /// <summary>
        /// Invoke composable function GetTopDataHomePageNew
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <remarks>This is a composable function that returns an instance of Grand.Plugin.Misc.Mobile.Models.MobileHomePageModel as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("GetTopDataHomePageNew")]
        public static global::Grand.Plugin.Misc.Mobile.Models.MobileHomePageModelSingle GetTopDataHomePageNew(this Microsoft.OData.Client.DataServiceQuery<global::Default.ProductOverviewMobileModel> _source)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return new global::Grand.Plugin.Misc.Mobile.Models.MobileHomePageModelSingle(_source.CreateFunctionQuerySingle<global::Grand.Plugin.Misc.Mobile.Models.MobileHomePageModel>("Categories.GetTopDataHomePageNew", false, new Microsoft.OData.Client.UriOperationParameter[] {
                }));
        }
        /// <summary>
        /// Invoke composable function GetButtomDataHomePageNew
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <remarks>This is a composable function that returns an instance of Grand.Plugin.Misc.Mobile.Models.MobileHomePageModel as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("GetButtomDataHomePageNew")]
        public static global::Grand.Plugin.Misc.Mobile.Models.MobileHomePageModelSingle GetButtomDataHomePageNew(this Microsoft.OData.Client.DataServiceQuery<global::Default.ProductOverviewMobileModel> _source)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return new global::Grand.Plugin.Misc.Mobile.Models.MobileHomePageModelSingle(_source.CreateFunctionQuerySingle<global::Grand.Plugin.Misc.Mobile.Models.MobileHomePageModel>("Categories.GetButtomDataHomePageNew", false, new Microsoft.OData.Client.UriOperationParameter[] {
                }));
        }
        /// <summary>
        /// Invoke composable function GetButtomDataHomePageFooter
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <remarks>This is a composable function that returns an instance of Grand.Plugin.Misc.Mobile.Models.MobileHomePageModel as single</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("GetButtomDataHomePageFooter")]
        public static global::Grand.Plugin.Misc.Mobile.Models.MobileHomePageModelSingle GetButtomDataHomePageFooter(this Microsoft.OData.Client.DataServiceQuery<global::Default.ProductOverviewMobileModel> _source)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return new global::Grand.Plugin.Misc.Mobile.Models.MobileHomePageModelSingle(_source.CreateFunctionQuerySingle<global::Grand.Plugin.Misc.Mobile.Models.MobileHomePageModel>("Categories.GetButtomDataHomePageFooter", false, new Microsoft.OData.Client.UriOperationParameter[] {
                }));
        }
        /// <summary>
        /// Invoke composable function HomepageSlider
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <remarks>This is a composable function that returns a collection of Albelio.Web.Models.Sliders.SliderModel</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("HomepageSlider")]
        public static Microsoft.OData.Client.DataServiceQuery<global::Albelio.Web.Models.Sliders.SliderModel> HomepageSlider(this Microsoft.OData.Client.DataServiceQuery<global::Default.ProductOverviewMobileModel> _source)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return _source.CreateFunctionQuery<global::Albelio.Web.Models.Sliders.SliderModel>("Categories.HomepageSlider", false, new Microsoft.OData.Client.UriOperationParameter[] {
                });
        }
        /// <summary>
        /// Invoke composable function HomepageCertification
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <remarks>This is a composable function that returns a collection of Albelio.Web.Models.Sliders.SliderModel</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("HomepageCertification")]
        public static Microsoft.OData.Client.DataServiceQuery<global::Albelio.Web.Models.Sliders.SliderModel> HomepageCertification(this Microsoft.OData.Client.DataServiceQuery<global::Default.ProductOverviewMobileModel> _source)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return _source.CreateFunctionQuery<global::Albelio.Web.Models.Sliders.SliderModel>("Categories.HomepageCertification", false, new Microsoft.OData.Client.UriOperationParameter[] {
                });
        }
        /// <summary>
        /// Invoke composable function HomepageManufacturerAll
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <remarks>This is a composable function that returns a collection of Grand.Plugin.Misc.Mobile.Models.ManufacturerMobileModel</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("HomepageManufacturerAll")]
        public static Microsoft.OData.Client.DataServiceQuery<global::Grand.Plugin.Misc.Mobile.Models.ManufacturerMobileModel> HomepageManufacturerAll(this Microsoft.OData.Client.DataServiceQuery<global::Default.ProductOverviewMobileModel> _source)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return _source.CreateFunctionQuery<global::Grand.Plugin.Misc.Mobile.Models.ManufacturerMobileModel>("Categories.HomepageManufacturerAll", false, new Microsoft.OData.Client.UriOperationParameter[] {
                });
        }
        /// <summary>
        /// Invoke composable function HomepageTopProducts
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <remarks>This is a composable function that returns a collection of Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("HomepageTopProducts")]
        public static Microsoft.OData.Client.DataServiceQuery<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel> HomepageTopProducts(this Microsoft.OData.Client.DataServiceQuery<global::Default.ProductOverviewMobileModel> _source)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return _source.CreateFunctionQuery<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel>("Categories.HomepageTopProducts", false, new Microsoft.OData.Client.UriOperationParameter[] {
                });
        }
        /// <summary>
        /// Invoke composable function HomepageProducts
        /// </summary>
        /// <param name="_source">Function call source</param>
        /// <remarks>This is a composable function that returns a collection of Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel</remarks>
        [Microsoft.OData.Client.OriginalNameAttribute("HomepageProducts")]
        public static Microsoft.OData.Client.DataServiceQuery<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel> HomepageProducts(this Microsoft.OData.Client.DataServiceQuery<global::Default.ProductOverviewMobileModel> _source)
        {
            if (!_source.IsComposable)
                throw new System.NotSupportedException("The previous function is not composable.");
            return _source.CreateFunctionQuery<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel>("Categories.HomepageProducts", false, new Microsoft.OData.Client.UriOperationParameter[] {
                });
        }
        #endregion
    }
}
