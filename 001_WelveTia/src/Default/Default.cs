namespace Default {
    /// <summary>
    /// There are no comments for Default.PictureSingle in the schema.
    /// </summary>
    [global::Microsoft.OData.Client.OriginalNameAttribute("PictureSingle")]
    public class PictureSingle : global::Microsoft.OData.Client.DataServiceQuerySingle<Picture> {
        /// <summary>
        /// Initialize a new PictureSingle object.
        /// </summary>
        public PictureSingle(global::Microsoft.OData.Client.DataServiceContext context, string path) : 
                base(context, path) {
        }
        /// <summary>
        /// Initialize a new PictureSingle object.
        /// </summary>
        public PictureSingle(global::Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable) : 
                base(context, path, isComposable) {
        }
        /// <summary>
        /// Initialize a new PictureSingle object.
        /// </summary>
        public PictureSingle(global::Microsoft.OData.Client.DataServiceQuerySingle<Picture> query) : 
                base(query) {
        }
    }
    /// <summary>
    /// There are no comments for Default.CommonModelSingle in the schema.
    /// </summary>
    [global::Microsoft.OData.Client.OriginalNameAttribute("CommonModelSingle")]
    public class CommonModelSingle : global::Microsoft.OData.Client.DataServiceQuerySingle<CommonModel> {
        /// <summary>
        /// Initialize a new CommonModelSingle object.
        /// </summary>
        public CommonModelSingle(global::Microsoft.OData.Client.DataServiceContext context, string path) : 
                base(context, path) {
        }
        /// <summary>
        /// Initialize a new CommonModelSingle object.
        /// </summary>
        public CommonModelSingle(global::Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable) : 
                base(context, path, isComposable) {
        }
        /// <summary>
        /// Initialize a new CommonModelSingle object.
        /// </summary>
        public CommonModelSingle(global::Microsoft.OData.Client.DataServiceQuerySingle<CommonModel> query) : 
                base(query) {
        }
    }
    /// <summary>
    /// There are no comments for Default.ShoppingCartMobileModelSingle in the schema.
    /// </summary>
    [global::Microsoft.OData.Client.OriginalNameAttribute("ShoppingCartMobileModelSingle")]
    public class ShoppingCartMobileModelSingle : global::Microsoft.OData.Client.DataServiceQuerySingle<ShoppingCartMobileModel> {
        /// <summary>
        /// Initialize a new ShoppingCartMobileModelSingle object.
        /// </summary>
        public ShoppingCartMobileModelSingle(global::Microsoft.OData.Client.DataServiceContext context, string path) : 
                base(context, path) {
        }
        /// <summary>
        /// Initialize a new ShoppingCartMobileModelSingle object.
        /// </summary>
        public ShoppingCartMobileModelSingle(global::Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable) : 
                base(context, path, isComposable) {
        }
        /// <summary>
        /// Initialize a new ShoppingCartMobileModelSingle object.
        /// </summary>
        public ShoppingCartMobileModelSingle(global::Microsoft.OData.Client.DataServiceQuerySingle<ShoppingCartMobileModel> query) : 
                base(query) {
        }
    }
}
