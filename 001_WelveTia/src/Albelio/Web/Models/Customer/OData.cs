namespace Albelio.Web.Models.Customer
{
    #pragma warning disable 1591

    /// <summary>
    /// OriginalName keeps the schema name used on the wire, so renaming this class does not change
    /// the requests it produces.
    /// </summary>
    [global::Microsoft.OData.Client.OriginalNameAttribute(@"GdprConsentModelSingle")]
    public class GdprConsentModelSingle : global::Microsoft.OData.Client.DataServiceQuerySingle<GdprConsentModel>
    {
        public GdprConsentModelSingle(global::Microsoft.OData.Client.DataServiceContext context, string path)
            : base(context, path) {}

        public GdprConsentModelSingle(global::Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable)
            : base(context, path, isComposable) {}

        /// <summary>
        /// Wraps an existing single-entity query, keeping its context and path.
        /// </summary>
        public GdprConsentModelSingle(global::Microsoft.OData.Client.DataServiceQuerySingle<GdprConsentModel> query)
            : base(query) {}
    }
    #pragma warning restore 1591
}
namespace Albelio.Web.Models.Customer
{
    #pragma warning disable 1591

    public static class ExtensionMethods
    {
        /// <summary>
        /// There are no comments for GdprConsentModelSingle in the schema.
        /// </summary>
        /// <param name="_source">The original source of this query (needed to support continuation tokens).</param>
        /// <param name="_keys">The list of property:value pairs corresponding to the key selection code</param>
        public static global::Albelio.Web.Models.Customer.GdprConsentModelSingle ByKey(this global::Microsoft.OData.Client.DataServiceQuery<global::Albelio.Web.Models.Customer.GdprConsentModel> _source, global::System.Collections.Generic.IDictionary<string, object> _keys)
        {
            // The dictionary is turned into the key segment appended to the source query's path,
            // so its entries must name the entity's key properties. The result is bound to the
            // source's context, and nothing is requested until it is executed.
            return new global::Albelio.Web.Models.Customer.GdprConsentModelSingle(_source.Context, _source.GetKeyPath(global::Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, _keys)));
        }

        /// <summary>
        /// There are no comments for Id in the schema.
        /// </summary>
        public static global::Albelio.Web.Models.Customer.GdprConsentModelSingle ByKey(this global::Microsoft.OData.Client.DataServiceQuery<global::Albelio.Web.Models.Customer.GdprConsentModel> _source, int id)
        {
            // The name "Id" must match the key property name declared in the service schema, or
            // the server will not resolve the entity.
            global::System.Collections.Generic.IDictionary<string, object> keys = new global::System.Collections.Generic.Dictionary<string, object>
            {
                { "Id", id }
            };
            return new global::Albelio.Web.Models.Customer.GdprConsentModelSingle(_source.Context, _source.GetKeyPath(global::Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, keys)));
        }
    }
    #pragma warning restore 1591
}
