/*
 * Represents an OData query for a single Category entity, passing every constructor argument
 * unchanged to DataServiceQuerySingle, which builds the request from the context and resource
 * path.
 */
namespace Albelio.Core.Domain.Catalog
{
    using Microsoft.OData.Client;
    
    /// <summary>
    /// There are no comments for Albelio.Core.Domain.Catalog.Category in the schema.
    /// </summary>
    [OriginalName("CategorySingle")]
    public class CategorySingle : DataServiceQuerySingle<global::Albelio.Core.Domain.Catalog.Category>
    {
    
        public CategorySingle(DataServiceContext context, string path)
            : 
                base(context, path)
        {
        }
    
        /// <summary>
        /// isComposable sets whether further query segments may be appended to this path.
        /// </summary>
        public CategorySingle(DataServiceContext context, string path, bool isComposable)
            : 
                base(context, path, isComposable)
        {
        }
    
        /// <summary>
        /// Rewraps an existing single-entity query as a CategorySingle.
        /// </summary>
        public CategorySingle(DataServiceQuerySingle<global::Albelio.Core.Domain.Catalog.Category> query)
            : 
                base(query)
        {
        }
    }
}
