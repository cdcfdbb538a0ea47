/*
 * Wraps an OData query that yields a single Customer entity; each constructor hands its arguments
 * straight to DataServiceQuerySingle.
 */
using Microsoft.OData.Client;
namespace Customer
{
    [OriginalNameAttribute("CustomerSingle")]
    public class CustomerSingle : DataServiceQuerySingle<global::Customer.Customer>
    {
        public CustomerSingle(DataServiceContext context, string path)
        :
            base(context, path)
        {
        }

        /// <summary>
        /// isComposable marks whether further functions may be composed onto this query.
        /// </summary>
        public CustomerSingle(DataServiceContext context, string path, bool isComposable)
        :
            base(context, path, isComposable)
        {
        }

        public CustomerSingle(DataServiceQuerySingle<global::Customer.Customer> query)
        :
            base(query)
        {
        }
    }
}
