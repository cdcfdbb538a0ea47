namespace Grand.Plugin.Misc.Mobile.Models
{
    /// <summary>
    /// Class containing extension methods for the data service classes
    /// </summary>
    public static class ExtensionMethods
    {
        #region Common extension methods

                /// <summary>
                /// ByKey method for MobileHomePageModelDeliverySingle
                /// </summary>
                /// <param name="_source">Parent query for getting single instance</param>
                /// <param name="_keys">Dictionary with keys and values, where key is name of the keyproperty and value - value of the keyproperty</param>
                /// <returns>Single instance matching the specified keyPredicate</returns>
                public static global::Grand.Plugin.Misc.Mobile.Models.MobileHomePageModelDeliverySingle ByKey(this global::Microsoft.OData.Client.DataServiceQuery<global::Grand.Plugin.Misc.Mobile.Models.MobileHomePageModelDelivery> _source, global::System.Collections.Generic.IDictionary<global::System.String, global::System.Object> _keys)
                {
                    // Builds a query rooted at the entity set path plus a key segment, so nothing
                    // is sent until the returned single query is executed or enumerated. The
                    // dictionary must name every key property of the entity; the serializer
                    // formats each value by its CLR type using the context's settings.
                    return new global::Grand.Plugin.Misc.Mobile.Models.MobileHomePageModelDeliverySingle(_source.Context, _source.GetKeyPath(global::Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, _keys)));
                }

                /// <summary>
                /// ByKey method for MobileHomePageModelDeliverySingle
                /// </summary>
                /// <param name="_source">Parent query for getting single instance</param>
                /// <param name="id">Property Id value of the key</param>
                /// <returns>Single instance matching the specified keyPredicate</returns>
                public static global::Grand.Plugin.Misc.Mobile.Models.MobileHomePageModelDeliverySingle ByKey(this global::Microsoft.OData.Client.DataServiceQuery<global::Grand.Plugin.Misc.Mobile.Models.MobileHomePageModelDelivery> _source, global::System.Int32 id)
                {
                    // The key name must match the entity's key property exactly, since it becomes
                    // part of the request path. A single-key entity such as this one is addressed
                    // as Id(5) with no name, so an Id of 5 yields a path ending in
                    // MobileHomePageModelDelivery(5) under the source path.
                    global::System.Collections.Generic.IDictionary<global::System.String, global::System.Object> _keys = new global::System.Collections.Generic.Dictionary<global::System.String, global::System.Object>
                    {
                        { "Id", id }
                    };
                    // Reuses the source context so the single query shares its base URI,
                    // credentials and entity tracking with the parent query.
                    return new global::Grand.Plugin.Misc.Mobile.Models.MobileHomePageModelDeliverySingle(_source.Context, _source.GetKeyPath(global::Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, _keys)));
                }

                /// <summary>
                /// ByKey method for MobileHomePageModelSingle
                /// </summary>
                /// <param name="_source">Parent query for getting single instance</param>
                /// <param name="_keys">Dictionary with keys and values, where key is name of the keyproperty and value - value of the keyproperty</param>
                /// <returns>Single instance matching the specified keyPredicate</returns>
                public static global::Grand.Plugin.Misc.Mobile.Models.MobileHomePageModelSingle ByKey(this global::Microsoft.OData.Client.DataServiceQuery<global::Grand.Plugin.Misc.Mobile.Models.MobileHomePageModel> _source, global::System.Collections.Generic.IDictionary<global::System.String, global::System.Object> _keys)
                {
                    // Same construction as the delivery variant: the key string comes from the
                    // context's serializer, and the request is only issued when the single query
                    // runs.
                    return new global::Grand.Plugin.Misc.Mobile.Models.MobileHomePageModelSingle(_source.Context, _source.GetKeyPath(global::Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, _keys)));
                }

                /// <summary>
                /// ByKey method for MobileHomePageModelSingle
                /// </summary>
                /// <param name="_source">Parent query for getting single instance</param>
                /// <param name="id">Property Id value of the key</param>
                /// <returns>Single instance matching the specified keyPredicate</returns>
                public static global::Grand.Plugin.Misc.Mobile.Models.MobileHomePageModelSingle ByKey(this global::Microsoft.OData.Client.DataServiceQuery<global::Grand.Plugin.Misc.Mobile.Models.MobileHomePageModel> _source, global::System.Int32 id)
                {
                    // An int key serializes without quotes, so Id 0 or a negative value still
                    // forms a valid path; whether a record exists is decided by the service, not
                    // here.
                    global::System.Collections.Generic.IDictionary<global::System.String, global::System.Object> _keys = new global::System.Collections.Generic.Dictionary<global::System.String, global::System.Object>
                    {
                        { "Id", id }
                    };
                    // Shares the parent query's context, so results are tracked with the entities
                    // already loaded through it.
                    return new global::Grand.Plugin.Misc.Mobile.Models.MobileHomePageModelSingle(_source.Context, _source.GetKeyPath(global::Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, _keys)));
                }

                /// <summary>
                /// ByKey method for ProductDetailsMobileModelSingle
                /// </summary>
                /// <param name="_source">Parent query for getting single instance</param>
                /// <param name="_keys">Dictionary with keys and values, where key is name of the keyproperty and value - value of the keyproperty</param>
                /// <returns>Single instance matching the specified keyPredicate</returns>
                public static global::Grand.Plugin.Misc.Mobile.Models.ProductDetailsMobileModelSingle ByKey(this global::Microsoft.OData.Client.DataServiceQuery<global::Grand.Plugin.Misc.Mobile.Models.ProductDetailsMobileModel> _source, global::System.Collections.Generic.IDictionary<global::System.String, global::System.Object> _keys)
                {
                    // The caller's dictionary is passed through unchecked; a missing or misspelled
                    // key name is only detected when the serializer or the service rejects it.
                    return new global::Grand.Plugin.Misc.Mobile.Models.ProductDetailsMobileModelSingle(_source.Context, _source.GetKeyPath(global::Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, _keys)));
                }

                /// <summary>
                /// ByKey method for ProductDetailsMobileModelSingle
                /// </summary>
                /// <param name="_source">Parent query for getting single instance</param>
                /// <param name="id">Property Id value of the key</param>
                /// <returns>Single instance matching the specified keyPredicate</returns>
                public static global::Grand.Plugin.Misc.Mobile.Models.ProductDetailsMobileModelSingle ByKey(this global::Microsoft.OData.Client.DataServiceQuery<global::Grand.Plugin.Misc.Mobile.Models.ProductDetailsMobileModel> _source, global::System.Int32 id)
                {
                    // Product details use the same single "Id" key as the home page models, so the
                    // path ends in the number alone, for example ProductDetailsMobileModel(42).
                    global::System.Collections.Generic.IDictionary<global::System.String, global::System.Object> _keys = new global::System.Collections.Generic.Dictionary<global::System.String, global::System.Object>
                    {
                        { "Id", id }
                    };
                    // The single query is composable from the parent path, so further segments or
                    // options can be added before execution.
                    return new global::Grand.Plugin.Misc.Mobile.Models.ProductDetailsMobileModelSingle(_source.Context, _source.GetKeyPath(global::Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, _keys)));
                }
        #endregion
    }
}
