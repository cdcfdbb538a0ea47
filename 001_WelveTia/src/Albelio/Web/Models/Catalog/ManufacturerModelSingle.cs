/*
 * Wraps an OData query that yields one ManufacturerModel as a typed object; each constructor
 * passes its arguments unchanged to DataServiceQuerySingle and adds no logic of its own.
 */
using Microsoft.OData.Client;
namespace Albelio.Web.Models.Catalog
{
    [OriginalNameAttribute("ManufacturerModelSingle")]
    public class ManufacturerModelSingle : DataServiceQuerySingle<ManufacturerModel>
    {
        public ManufacturerModelSingle(DataServiceContext context, string path)
        :
            base(context, path)
        {
        }

        public ManufacturerModelSingle(DataServiceContext context, string path, bool isComposable)
        :
            base(context, path, isComposable)
        {
        }

        /// <summary>
        /// Rewraps an existing single-entity query under this type.
        /// </summary>
        public ManufacturerModelSingle(DataServiceQuerySingle<ManufacturerModel> query)
        :
            base(query)
        {
        }
    }
}
