namespace Grand.Plugin.Misc.Mobile.Models {
    
    
    /// <summary>
    /// There are no comments for MobileHomePageModelDeliverySingle in the schema.
    /// </summary>
    [global::Microsoft.OData.Client.OriginalNameAttribute("MobileHomePageModelDeliverySingle")]
    public class MobileHomePageModelDeliverySingle : global::Microsoft.OData.Client.DataServiceQuerySingle<global::Grand.Plugin.Misc.Mobile.Models.MobileHomePageModelDelivery> {
        
        /// <summary>
        /// Initialize a new MobileHomePageModelDeliverySingle object.
        /// </summary>
        public MobileHomePageModelDeliverySingle(global::Microsoft.OData.Client.DataServiceContext context, string path) : 
                base(context, path) {
        }
        
        /// <summary>
        /// Initialize a new MobileHomePageModelDeliverySingle object.
        /// </summary>
        public MobileHomePageModelDeliverySingle(global::Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable) : 
                base(context, path, isComposable) {
        }
        
        /// <summary>
        /// Initialize a new MobileHomePageModelDeliverySingle object.
        /// </summary>
        public MobileHomePageModelDeliverySingle(global::Microsoft.OData.Client.DataServiceQuerySingle<global::Grand.Plugin.Misc.Mobile.Models.MobileHomePageModelDelivery> query) : 
                base(query) {
        }
    }
}
