namespace WelveTia.Views
{
    /// <summary>
    /// The product page opened modally for one product id.
    /// </summary>
    public class ItemPage : ProductDetailsPage
    {
        public ItemPage(long productId)
        {
            this.productId = viewModel.productId = productId.ToString();
        }
    }
}
