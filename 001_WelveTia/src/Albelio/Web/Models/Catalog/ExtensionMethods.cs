namespace Albelio.Web.Models.Catalog
{
    /// <summary>
    /// Class containing extension methods for the catalog models
    /// </summary>
    public static class ExtensionMethods
    {
        #region Extensions that set the key and let you define other operations on the model object
        /// <summary>
        /// Given an existing DataServiceQuery&lt;ManufacturerModel&gt; get an individual entity using its key value.
        /// </summary>
        /// <param name="_source">Data service query of ManufacturerModel object.</param>
        /// <param name="_keys">The values of the key for the entity.</param>
        /// <returns>A DataServiceQuerySingle&lt;ManufacturerModel&gt; representing the item from the set with the specified keys.</returns>
        public static Albelio.Web.Models.Catalog.ManufacturerModelSingle ByKey(this Microsoft.OData.Client.DataServiceQuery<Albelio.Web.Models.Catalog.ManufacturerModel> _source, System.Collections.Generic.IDictionary<string, object> _keys)
        {
            // The caller's dictionary supplies every key property by name, which suits composite
            // keys. With several entries the key is written as name=value pairs, for example
            // (A=1,B=2). The key string is built against the query's own context, so values use
            // that context's formatting. The result is appended to the source query's path, so any
            // path the source already carries stays in front of the key.
            return new Albelio.Web.Models.Catalog.ManufacturerModelSingle(_source.Context, _source.GetKeyPath(Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, _keys)));
        }
        /// <summary>
        /// Given an existing DataServiceQuery&lt;ManufacturerModel&gt; get an individual entity using its key value.
        /// </summary>
        /// <param name="_source">Data service query of ManufacturerModel object.</param>
        /// <param name="id">The value of the key for the entity.</param>
        /// <returns>A DataServiceQuerySingle&lt;ManufacturerModel&gt; representing the item from the set with the specified key.</returns>
        public static Albelio.Web.Models.Catalog.ManufacturerModelSingle ByKey(this Microsoft.OData.Client.DataServiceQuery<Albelio.Web.Models.Catalog.ManufacturerModel> _source, int id)
        {
            System.Collections.Generic.IDictionary<string, object> keys = new System.Collections.Generic.Dictionary<string, object>();
            // "Id" must match the key property name that the service metadata declares for
            // ManufacturerModel. Any other name produces a key path the service will not resolve.
            // The dictionary is always new, so Add cannot hit a duplicate key. The id is not
            // range-checked, so zero or a negative value still builds a path, and any failure
            // surfaces only when the query runs.
            keys.Add("Id", id);
            // The int overload wraps the id in a one-entry dictionary so it can share the same key
            // serializer as the dictionary overload. With a single entry, the key is written as a
            // bare value. For example, id 5 turns the query's URI into one ending in "(5)" rather
            // than "(Id=5)". Nothing is sent to the service here: the returned single-entity query
            // runs only when it is executed or enumerated.
            return new Albelio.Web.Models.Catalog.ManufacturerModelSingle(_source.Context, _source.GetKeyPath(Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, keys)));
        }
        /// <summary>
        /// Given an existing DataServiceQuery&lt;ProductReviewReviewTypeMappingModel&gt; get an individual entity using its key value.
        /// </summary>
        /// <param name="_source">Data service query of ProductReviewReviewTypeMappingModel object.</param>
        /// <param name="_keys">The values of the key for the entity.</param>
        /// <returns>A DataServiceQuerySingle&lt;ProductReviewReviewTypeMappingModel&gt; representing the item from the set with the specified keys.</returns>
        public static Albelio.Web.Models.Catalog.ProductReviewReviewTypeMappingModelSingle ByKey(this Microsoft.OData.Client.DataServiceQuery<Albelio.Web.Models.Catalog.ProductReviewReviewTypeMappingModel> _source, System.Collections.Generic.IDictionary<string, object> _keys)
        {
            // Same key-path construction as the ManufacturerModel overload. The dictionary must
            // name the mapping's key properties as the service declares them.
            return new Albelio.Web.Models.Catalog.ProductReviewReviewTypeMappingModelSingle(_source.Context, _source.GetKeyPath(Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, _keys)));
        }
        /// <summary>
        /// Given an existing DataServiceQuery&lt;ProductReviewReviewTypeMappingModel&gt; get an individual entity using its key value.
        /// </summary>
        /// <param name="_source">Data service query of ProductReviewReviewTypeMappingModel object.</param>
        /// <param name="id">The value of the key for the entity.</param>
        /// <returns>A DataServiceQuerySingle&lt;ProductReviewReviewTypeMappingModel&gt; representing the item from the set with the specified key.</returns>
        public static Albelio.Web.Models.Catalog.ProductReviewReviewTypeMappingModelSingle ByKey(this Microsoft.OData.Client.DataServiceQuery<Albelio.Web.Models.Catalog.ProductReviewReviewTypeMappingModel> _source, int id)
        {
            // The id is again wrapped in a one-entry dictionary so the shared serializer writes it
            // as a bare key value.
            System.Collections.Generic.IDictionary<string, object> keys = new System.Collections.Generic.Dictionary<string, object>();
            // The key name must match the declared key property of
            // ProductReviewReviewTypeMappingModel, or the built path will not address an entity.
            keys.Add("Id", id);
            return new Albelio.Web.Models.Catalog.ProductReviewReviewTypeMappingModelSingle(_source.Context, _source.GetKeyPath(Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, keys)));
        }
        /// <summary>
        /// Given an existing DataServiceQuery&lt;VendorBriefInfoModel&gt; get an individual entity using its key value.
        /// </summary>
        /// <param name="_source">Data service query of VendorBriefInfoModel object.</param>
        /// <param name="_keys">The values of the key for the entity.</param>
        /// <returns>A DataServiceQuerySingle&lt;VendorBriefInfoModel&gt; representing the item from the set with the specified keys.</returns>
        public static Albelio.Web.Models.Catalog.VendorBriefInfoModelSingle ByKey(this Microsoft.OData.Client.DataServiceQuery<Albelio.Web.Models.Catalog.VendorBriefInfoModel> _source, System.Collections.Generic.IDictionary<string, object> _keys)
        {
            // The dictionary keys must be VendorBriefInfoModel's key property names. The result is
            // built on the same context as the source query.
            return new Albelio.Web.Models.Catalog.VendorBriefInfoModelSingle(_source.Context, _source.GetKeyPath(Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, _keys)));
        }
        /// <summary>
        /// Given an existing DataServiceQuery&lt;VendorBriefInfoModel&gt; get an individual entity using its key value.
        /// </summary>
        /// <param name="_source">Data service query of VendorBriefInfoModel object.</param>
        /// <param name="id">The value of the key for the entity.</param>
        /// <returns>A DataServiceQuerySingle&lt;VendorBriefInfoModel&gt; representing the item from the set with the specified key.</returns>
        public static Albelio.Web.Models.Catalog.VendorBriefInfoModelSingle ByKey(this Microsoft.OData.Client.DataServiceQuery<Albelio.Web.Models.Catalog.VendorBriefInfoModel> _source, int id)
        {
            System.Collections.Generic.IDictionary<string, object> keys = new System.Collections.Generic.Dictionary<string, object>();
            // "Id" must match the vendor model's declared key property. The value is written
            // unquoted because it is an int.
            keys.Add("Id", id);
            return new Albelio.Web.Models.Catalog.VendorBriefInfoModelSingle(_source.Context, _source.GetKeyPath(Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, keys)));
        }
        /// <summary>
        /// Given an existing DataServiceQuery&lt;ProductTagModel&gt; get an individual entity using its key value.
        /// </summary>
        /// <param name="_source">Data service query of ProductTagModel object.</param>
        /// <param name="_keys">The values of the key for the entity.</param>
        /// <returns>A DataServiceQuerySingle&lt;ProductTagModel&gt; representing the item from the set with the specified keys.</returns>
        public static Albelio.Web.Models.Catalog.ProductTagModelSingle ByKey(this Microsoft.OData.Client.DataServiceQuery<Albelio.Web.Models.Catalog.ProductTagModel> _source, System.Collections.Generic.IDictionary<string, object> _keys)
        {
            // Composite or named keys go through the same serializer as the int overload below.
            return new Albelio.Web.Models.Catalog.ProductTagModelSingle(_source.Context, _source.GetKeyPath(Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, _keys)));
        }
        /// <summary>
        /// Given an existing DataServiceQuery&lt;ProductTagModel&gt; get an individual entity using its key value.
        /// </summary>
        /// <param name="_source">Data service query of ProductTagModel object.</param>
        /// <param name="id">The value of the key for the entity.</param>
        /// <returns>A DataServiceQuerySingle&lt;ProductTagModel&gt; representing the item from the set with the specified key.</returns>
        public static Albelio.Web.Models.Catalog.ProductTagModelSingle ByKey(this Microsoft.OData.Client.DataServiceQuery<Albelio.Web.Models.Catalog.ProductTagModel> _source, int id)
        {
            System.Collections.Generic.IDictionary<string, object> keys = new System.Collections.Generic.Dictionary<string, object>();
            // "Id" must match the ProductTagModel key property in the service metadata.
            keys.Add("Id", id);
            return new Albelio.Web.Models.Catalog.ProductTagModelSingle(_source.Context, _source.GetKeyPath(Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, keys)));
        }
        /// <summary>
        /// Given an existing DataServiceQuery&lt;ManufacturerBriefInfoModel&gt; get an individual entity using its key value.
        /// </summary>
        /// <param name="_source">Data service query of ManufacturerBriefInfoModel object.</param>
        /// <param name="_keys">The values of the key for the entity.</param>
        /// <returns>A DataServiceQuerySingle&lt;ManufacturerBriefInfoModel&gt; representing the item from the set with the specified keys.</returns>
        public static Albelio.Web.Models.Catalog.ManufacturerBriefInfoModelSingle ByKey(this Microsoft.OData.Client.DataServiceQuery<Albelio.Web.Models.Catalog.ManufacturerBriefInfoModel> _source, System.Collections.Generic.IDictionary<string, object> _keys)
        {
            // Same pattern as the other dictionary overloads. The returned object only describes
            // the request until it is executed.
            return new Albelio.Web.Models.Catalog.ManufacturerBriefInfoModelSingle(_source.Context, _source.GetKeyPath(Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, _keys)));
        }
        /// <summary>
        /// Given an existing DataServiceQuery&lt;ManufacturerBriefInfoModel&gt; get an individual entity using its key value.
        /// </summary>
        /// <param name="_source">Data service query of ManufacturerBriefInfoModel object.</param>
        /// <param name="id">The value of the key for the entity.</param>
        /// <returns>A DataServiceQuerySingle&lt;ManufacturerBriefInfoModel&gt; representing the item from the set with the specified key.</returns>
        public static Albelio.Web.Models.Catalog.ManufacturerBriefInfoModelSingle ByKey(this Microsoft.OData.Client.DataServiceQuery<Albelio.Web.Models.Catalog.ManufacturerBriefInfoModel> _source, int id)
        {
            System.Collections.Generic.IDictionary<string, object> keys = new System.Collections.Generic.Dictionary<string, object>();
            // "Id" must match the key property of ManufacturerBriefInfoModel. A mismatched name
            // fails only when the request runs.
            keys.Add("Id", id);
            return new Albelio.Web.Models.Catalog.ManufacturerBriefInfoModelSingle(_source.Context, _source.GetKeyPath(Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, keys)));
        }
        #endregion Extensions that set the key and let you define other operations on the model object
    }
}
