namespace Grand.Plugin.Misc.Mobile.Models {
    
    
    /// <summary>
    /// There are no comments for MobileHomePageModelSingle in the schema.
    /// </summary>
    [global::Microsoft.OData.Client.OriginalNameAttribute("MobileHomePageModelSingle")]
    public class MobileHomePageModelSingle : global::Microsoft.OData.Client.DataServiceQuerySingle<global::Grand.Plugin.Misc.Mobile.Models.MobileHomePageModel> {
        
        /// <summary>
        /// Initialize a new MobileHomePageModelSingle object.
        /// </summary>
        public MobileHomePageModelSingle(global::Microsoft.OData.Client.DataServiceContext context, string path) : 
                base(context, path) {
        }
        
        /// <summary>
        /// Initialize a new MobileHomePageModelSingle object.
        /// </summary>
        public MobileHomePageModelSingle(global::Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable) : 
                base(context, path, isComposable) {
        }
        
        /// <summary>
        /// Initialize a new MobileHomePageModelSingle object.
        /// </summary>
        public MobileHomePageModelSingle(global::Microsoft.OData.Client.DataServiceQuerySingle<global::Grand.Plugin.Misc.Mobile.Models.MobileHomePageModel> query) : 
                base(query) {
        }
    }
}
