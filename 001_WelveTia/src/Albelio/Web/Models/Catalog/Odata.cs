namespace Albelio.Web.Models.Catalog
{
    using System.ComponentModel.DataAnnotations;
    using System.Xml.Serialization;
    using Microsoft.OData.Client;
    
    /// <summary>
    /// There are no comments for VendorBriefInfoModelSingle in the schema.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    [OriginalNameAttribute("VendorBriefInfoModelSingle")]
    public class VendorBriefInfoModelSingle : DataServiceQuerySingle<VendorBriefInfoModel>
    {
        /// <summary>
        /// Initialize a new VendorBriefInfoModelSingle object.
        /// </summary>
        public VendorBriefInfoModelSingle(DataServiceContext context, string path)
        :
            base(context, path)
        {
        }
        /// <summary>
        /// Initialize a new VendorBriefInfoModelSingle object.
        /// </summary>
        public VendorBriefInfoModelSingle(DataServiceContext context, string path, bool isComposable)
        :
            base(context, path, isComposable)
        {
        }
        /// <summary>
        /// Initialize a new VendorBriefInfoModelSingle object.
        /// </summary>
        public VendorBriefInfoModelSingle(DataServiceQuerySingle<VendorBriefInfoModel> query)
        :
            base(query)
        {
        }
    }
    /// <summary>
    /// There are no comments for ProductTagModelSingle in the schema.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    [OriginalNameAttribute("ProductTagModelSingle")]
    public class ProductTagModelSingle : DataServiceQuerySingle<ProductTagModel>
    {
        /// <summary>
        /// Initialize a new ProductTagModelSingle object.
        /// </summary>
        public ProductTagModelSingle(DataServiceContext context, string path)
        :
            base(context, path)
        {
        }
        /// <summary>
        /// Initialize a new ProductTagModelSingle object.
        /// </summary>
        public ProductTagModelSingle(DataServiceContext context, string path, bool isComposable)
        :
            base(context, path, isComposable)
        {
        }
        /// <summary>
        /// Initialize a new ProductTagModelSingle object.
        /// </summary>
        public ProductTagModelSingle(DataServiceQuerySingle<ProductTagModel> query)
        :
            base(query)
        {
        }
    }
    /// <summary>
    /// There are no comments for ManufacturerBriefInfoModelSingle in the schema.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    [OriginalNameAttribute("ManufacturerBriefInfoModelSingle")]
    public class ManufacturerBriefInfoModelSingle : DataServiceQuerySingle<ManufacturerBriefInfoModel>
    {
        /// <summary>
        /// Initialize a new ManufacturerBriefInfoModelSingle object.
        /// </summary>
        public ManufacturerBriefInfoModelSingle(DataServiceContext context, string path)
        :
            base(context, path)
        {
        }
        /// <summary>
        /// Initialize a new ManufacturerBriefInfoModelSingle object.
        /// </summary>
        public ManufacturerBriefInfoModelSingle(DataServiceContext context, string path, bool isComposable)
        :
            base(context, path, isComposable)
        {
        }
        /// <summary>
        /// Initialize a new ManufacturerBriefInfoModelSingle object.
        /// </summary>
        public ManufacturerBriefInfoModelSingle(DataServiceQuerySingle<ManufacturerBriefInfoModel> query)
        :
            base(query)
        {
        }
    }
}
