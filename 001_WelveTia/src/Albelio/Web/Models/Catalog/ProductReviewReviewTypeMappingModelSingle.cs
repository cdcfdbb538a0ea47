/*
 * Wraps an OData query that yields one ProductReviewReviewTypeMappingModel, an entity keyed by Id,
 * as a typed object; each constructor passes its arguments unchanged to DataServiceQuerySingle.
 */
using Microsoft.OData.Client;
namespace Albelio.Web.Models.Catalog
{
    [OriginalNameAttribute("ProductReviewReviewTypeMappingModelSingle")]
    public class ProductReviewReviewTypeMappingModelSingle : DataServiceQuerySingle<ProductReviewReviewTypeMappingModel>
    {
        public ProductReviewReviewTypeMappingModelSingle(DataServiceContext context, string path)
        :
            base(context, path)
        {
        }

        /// <summary>
        /// isComposable is handed to the base as given.
        /// </summary>
        public ProductReviewReviewTypeMappingModelSingle(DataServiceContext context, string path, bool isComposable)
        :
            base(context, path, isComposable)
        {
        }

        /// <summary>
        /// Rewraps an existing single-entity query of the same element type under this class.
        /// </summary>
        public ProductReviewReviewTypeMappingModelSingle(DataServiceQuerySingle<ProductReviewReviewTypeMappingModel> query)
        :
            base(query)
        {
        }
    }
}
