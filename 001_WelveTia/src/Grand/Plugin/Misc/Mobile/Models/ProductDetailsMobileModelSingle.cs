using System;
using System.CodeDom.Compiler;
using Microsoft.OData.Client;
using Microsoft.OData.Edm;
namespace Grand.Plugin.Misc.Mobile.Models
{
    #region Entities
    [OriginalNameAttribute("ProductDetailsMobileModelSingle")]
    public class ProductDetailsMobileModelSingle : DataServiceQuerySingle<ProductDetailsMobileModel>
    {
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Albelio.Web.Models.Catalog.VendorBriefInfoModelSingle _VendorModel;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private DataServiceQuery<Albelio.Web.Models.Catalog.ProductTagModel> _ProductTags;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private DataServiceQuery<Albelio.Web.Models.Catalog.ManufacturerBriefInfoModel> _ProductManufacturers;

        /// <summary>
        /// Initialize a new ProductDetailsMobileModelSingle object.
        /// </summary>
        public ProductDetailsMobileModelSingle(DataServiceContext context, string path) : 
                base(context, path) {}

        /// <summary>
        /// Initialize a new ProductDetailsMobileModelSingle object.
        /// </summary>
        public ProductDetailsMobileModelSingle(DataServiceContext context, string path, bool isComposable) : 
                base(context, path, isComposable) {}

        /// <summary>
        /// Initialize a new ProductDetailsMobileModelSingle object.
        /// </summary>
        public ProductDetailsMobileModelSingle(DataServiceQuerySingle<ProductDetailsMobileModel> query) : 
                base(query) {}

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("VendorModel")]
        public virtual Albelio.Web.Models.Catalog.VendorBriefInfoModelSingle VendorModel
        {
            get
            {
                if ((this.IsComposable == false))
                {
                    throw new System.NotSupportedException("The previous function is not composable.");
                }
                if ((this._VendorModel == null))
                {
                    this._VendorModel = new Albelio.Web.Models.Catalog.VendorBriefInfoModelSingle(this.Context, GetPath("VendorModel"));
                }
                return this._VendorModel;
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("ProductTags")]
        public virtual DataServiceQuery<Albelio.Web.Models.Catalog.ProductTagModel> ProductTags
        {
            get
            {
                if ((this.IsComposable == false))
                {
                    throw new System.NotSupportedException("The previous function is not composable.");
                }
                if ((this._ProductTags == null))
                {
                    this._ProductTags = this.Context.CreateQuery<Albelio.Web.Models.Catalog.ProductTagModel>(GetPath("ProductTags"));
                }
                return this._ProductTags;
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("ProductManufacturers")]
        public virtual DataServiceQuery<Albelio.Web.Models.Catalog.ManufacturerBriefInfoModel> ProductManufacturers
        {
            get
            {
                if ((this.IsComposable == false))
                {
                    throw new System.NotSupportedException("The previous function is not composable.");
                }
                if ((this._ProductManufacturers == null))
                {
                    this._ProductManufacturers = this.Context.CreateQuery<Albelio.Web.Models.Catalog.ManufacturerBriefInfoModel>(GetPath("ProductManufacturers"));
                }
                return this._ProductManufacturers;
            }
        }
    }
    #endregion
}
