/*
 * Adds the shown product to the shopping cart from the details page. Products with attributes,
 * gift card data or rental terms open a popup to collect those values. Other products are sent
 * straight to the web API with the entered quantity. On success, the matching entry in the
 * categories page list switches from its add button to a quantity display, an event is raised, a
 * notice is shown, and totals and details are reloaded.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using WelveTia.Models;
using System.Linq;
using Xamarin.Forms.Xaml;
using WelveTia.Helper;
using Albelio.Core.Domain.Catalog;
using Grand.Plugin.Misc.Mobile.Models;
using Acr.UserDialogs;
using System.IO.Compression;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;
using Rg.Plugins.Popup.Extensions;
using Albelio.Core.Domain.Orders;

namespace WelveTia.Views
{
    public partial class ProductDetailsPage : ContentPage
    {

        async Task DoAddToCart()
        {
            try
            {
                // Any attribute, gift card or rental flag means the request needs extra values, so
                // the popup gathers them instead of this method sending an empty attribute list.
                if (viewModel.ProductDetailsModel.ProductAttributes.Count > 0 || (viewModel.ProductDetailsModel.GiftCard.IsGiftCard) || (viewModel.ProductDetailsModel.IsRental))
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Shell.Current.Navigation.PushPopupAsync(new ProductAttributesPopupPage((int)ShoppingCartType.ShoppingCart, viewModel.ProductDetailsModel));
                    });
                }
                else
                {
                    var quantity = viewModel.ProductDetailsModel.AddToCart.EnteredQuantity.ToString();
                    // Only the cart type and quantity carry data here; the attribute controls are
                    // an empty list and the remaining text fields are empty.
                    var response = WebApiServices.addToCart((int)ShoppingCartType.ShoppingCart, viewModel.ProductDetailsModel, quantity, new List<System.Tuple<List<System.Tuple<View, string>>, AttributeControlType, string>>(), "", "", "", "", "", null, null);
                    // An Item2 of -1 marks failure, and Item1 then holds comma-separated messages,
                    // which are shown one per line.
                    if (response.Item2 == -1)
                    {

                        Toast.ShowError(strings.get("") + ":\n" + response.Item1.Replace(',', '\n'));
                    }
                    else
                    {
                        // The categories page model is static and may not be loaded yet, so both
                        // it and its list are checked before the product is matched by its Id as a
                        // string.
                        if (CategoriesPage.viewModel != null && CategoriesPage.viewModel.ProductsList != null)
                        {
                            CategoryMobileAppModel item = CategoriesPage.viewModel.ProductsList.Where(
                                                   g => g.Id == viewModel.ProductDetailsModel.Id.ToString())
                                                   .FirstOrDefault();

                            if (item != null)
                            {
                                // The quantity goes through a round trip, so an entered 3 becomes
                                // "3" and then 3 again.
                                item.QuantityCart = Convert.ToInt32(quantity);
                                // On success, Item1 holds the cart item id; a non-numeric value
                                // would throw here and end in the catch.
                                item.CartItemId = Convert.ToInt32(response.Item1);
                                item.Show_AddToCart = false;
                                item.ShowQuantity = true;
                            }
                        }

                        OnDoingAddToCart?.Invoke(Mapper.MapToEventLoggClassDto(viewModel.ProductDetailsModel), args1 => { });
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            Toast.ShowInfo(viewModel.ProductDetailsModel.Name + " " + strings.get("producthasbeenaddedtocart"));
                        });

                        // Cart totals and product details are refreshed so the page reflects the
                        // added item.
                        viewModel.ExecuteOrderTotals();
                        viewModel.LoadProductDetailsCommand.Execute(true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed here, and the loading indicator is hidden both here and
                // in finally.
                UserDialogs.Instance.HideLoading();
            }
            finally
            {
                UserDialogs.Instance.HideLoading();
            }
        }
    }
}
