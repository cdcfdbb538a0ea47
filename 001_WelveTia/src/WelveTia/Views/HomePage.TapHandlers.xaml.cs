/*
 * Handles taps on the home page. Five of the handlers share one add-to-cart flow: each reads a
 * product id from the tapped Frame's ClassId and sets viewModel.IsBusy. On a background thread it
 * then fetches the product and sends a one-unit cart request with no attributes. A -1 result shows
 * an alert; any other result raises OnDoingAddToCart and shows a toast. Busy is then cleared and
 * order totals refreshed. The other handlers use the page's own IsBusy flag, which is separate
 * from viewModel.IsBusy, to ignore taps while a popup, page or URI is being opened, and reset it
 * in finally.
 */
using Grand.Plugin.Misc.Mobile.Models;
using Messier16.Forms.Controls;
using Albelio.Core.Domain.Catalog;
using Albelio.Web.Models.Catalog;
using Rg.Plugins.Popup.Extensions;
using Shorthand.Geodesy;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Forms.Xaml;
using WelveTia.Helper;
using WelveTia.ViewModels;
using Albelio.Core.Domain.Orders;


namespace WelveTia.Views {
	public partial class HomePage : ContentPage {
		/// <summary>
		/// Adds one unit of the tapped product to the cart; the Frame's ClassId must hold the
		/// product id. The blocking .Result calls run inside Task.Run, so the UI thread stays free
		/// while the requests are made.
		/// </summary>
		private void TapGestureRecognizer_Tapped_addtocart(object sender, EventArgs e) {
			// The cast and the ClassId read happen on the UI thread, before the try block, so this
			// handler must only be attached to Frame elements.
			var SenderIcon = (Frame)sender;
			var idHoleder = SenderIcon.ClassId;
			// Set before the task starts so the busy state shows at once, not after the product
			// fetch returns.
			viewModel.IsBusy = true;
			Task.Run(() => {
				try {
					// Fetching the product sits inside the try block, so an exception from it
					// is handled by the catch below.
					var Product = WebApiServices.getProductById(idHoleder).Result;
					// The cart request takes the quantity as a string, and a tile tap always adds
					// exactly one unit.
					var quantity = "1";
					ProductDetailsMobileModel item = new ProductDetailsMobileModel();
					// A product Id that Convert.ToInt32 cannot parse throws here, and the catch
					// below then clears the busy state without adding anything.
					item.Id = Convert.ToInt32(Product.Id);
					// Only the id and an empty gift card model are filled in; every other field of
					// the item keeps its default.
					item.GiftCard = new GiftCardModel();
					// The empty attribute list, empty strings and nulls mean no attribute
					// selections or extra values go with the request.
					var TaskResult = WebApiServices.addToCart((int)ShoppingCartType.ShoppingCart, item, quantity, new List<Tuple<List<Tuple<View, string>>, AttributeControlType, string>>(), "", "", "", "", "", null, null);
					// Item2 of -1 marks a rejected request, and Item1 then holds the messages
					// separated by commas; for example "a,b" is shown as "a" and "b" on separate
					// lines.
					if (TaskResult.Item2 == -1) {
						Device.BeginInvokeOnMainThread(() => Shell.Current.DisplayAlert("", strings.get("pleasecorrectfollowingmistakes") + ":\n" + TaskResult.Item1.Replace(',', '\n'), "", strings.get("ok")));
					} else {
						// The null-conditional call skips the event when nothing is subscribed;
						// the callback passed with it does nothing.
						OnDoingAddToCart?.Invoke(Mapper.MapToEventLoggClassDto(Product), args1 => {
						});
						// The toast touches the UI, so it is posted to the main thread rather than
						// shown from the worker thread.
						Device.BeginInvokeOnMainThread(async () => {

							Toast.ShowInfo(Product.Name + " " + strings.get("producthasbeenaddedtocart"));

						});
					}
					// Reached after both the rejected and the successful branch, so totals are
					// refreshed even when nothing was added.
					viewModel.IsBusy = false;
					viewModel.ExecuteOrderTotals();
				} catch (Exception) {
					// On any exception the busy state is cleared and a loading dialog is hidden,
					// but no message is shown and order totals are not refreshed.
					viewModel.IsBusy = false;
					Acr.UserDialogs.UserDialogs.Instance.HideLoading();
				}

			});
		}
		/// <summary>
		/// Same add-to-cart flow as the handler above, bound to the bestseller tiles.
		/// </summary>
		private void TapGestureRecognizer_Tapped_addtocartBestseller(object sender, EventArgs e) {
			var SenderIcon = (Frame)sender;
			var idHoleder = SenderIcon.ClassId;
			viewModel.IsBusy = true;
			Task.Run(() => {
				try {
					var Product = WebApiServices.getProductById(idHoleder).Result;
					var quantity = "1";
					ProductDetailsMobileModel item = new ProductDetailsMobileModel();
					item.Id = Convert.ToInt32(Product.Id);
					item.GiftCard = new GiftCardModel();
					var TaskResult = WebApiServices.addToCart((int)ShoppingCartType.ShoppingCart, item, quantity, new List<Tuple<List<Tuple<View, string>>, AttributeControlType, string>>(), "", "", "", "", "", null, null);
					if (TaskResult.Item2 == -1) {
						Device.BeginInvokeOnMainThread(() => Shell.Current.DisplayAlert("", strings.get("pleasecorrectfollowingmistakes") + ":\n" + TaskResult.Item1.Replace(',', '\n'), "", strings.get("ok")));
					} else {
						OnDoingAddToCart?.Invoke(Mapper.MapToEventLoggClassDto(Product), args1 => {
						});
						Device.BeginInvokeOnMainThread(async () => {

							Toast.ShowInfo(Product.Name + " " + strings.get("producthasbeenaddedtocart"));

						});
					}
					viewModel.IsBusy = false;
					viewModel.ExecuteOrderTotals();
				} catch (Exception) {
					viewModel.IsBusy = false;
					Acr.UserDialogs.UserDialogs.Instance.HideLoading();
				}

			});
		}
		/// <summary>
		/// Same add-to-cart flow, bound to the new-arrival tiles.
		/// </summary>
		private void TapGestureRecognizer_Tapped_addtocartNewArrival(object sender, EventArgs e) {
			var SenderIcon = (Frame)sender;
			var idHoleder = SenderIcon.ClassId;
			viewModel.IsBusy = true;
			Task.Run(() => {
				try {
					var Product = WebApiServices.getProductById(idHoleder).Result;
					var quantity = "1";
					ProductDetailsMobileModel item = new ProductDetailsMobileModel();
					item.Id = Convert.ToInt32(Product.Id);
					item.GiftCard = new GiftCardModel();
					var TaskResult = WebApiServices.addToCart((int)ShoppingCartType.ShoppingCart, item, quantity, new List<Tuple<List<Tuple<View, string>>, AttributeControlType, string>>(), "", "", "", "", "", null, null);
					if (TaskResult.Item2 == -1) {
						Device.BeginInvokeOnMainThread(() => Shell.Current.DisplayAlert("", strings.get("pleasecorrectfollowingmistakes") + ":\n" + TaskResult.Item1.Replace(',', '\n'), "", strings.get("ok")));
					} else {
						OnDoingAddToCart?.Invoke(Mapper.MapToEventLoggClassDto(Product), args1 => {
						});
						Device.BeginInvokeOnMainThread(async () => {

							Toast.ShowInfo(Product.Name + " " + strings.get("producthasbeenaddedtocart"));

						});
					}
					viewModel.IsBusy = false;
					viewModel.ExecuteOrderTotals();
				} catch (Exception) {
					viewModel.IsBusy = false;
					Acr.UserDialogs.UserDialogs.Instance.HideLoading();
				}

			});
		}
		/// <summary>
		/// Same add-to-cart flow as the handlers above.
		/// </summary>
		private void TapGestureRecognizer_Tapped_3(object sender, EventArgs e) {
			var SenderIcon = (Frame)sender;
			var idHoleder = SenderIcon.ClassId;
			viewModel.IsBusy = true;
			Task.Run(() => {
				try {
					var Product = WebApiServices.getProductById(idHoleder).Result;
					var quantity = "1";
					ProductDetailsMobileModel item = new ProductDetailsMobileModel();
					item.Id = Convert.ToInt32(Product.Id);
					item.GiftCard = new GiftCardModel();
					var TaskResult = WebApiServices.addToCart((int)ShoppingCartType.ShoppingCart, item, quantity, new List<Tuple<List<Tuple<View, string>>, AttributeControlType, string>>(), "", "", "", "", "", null, null);
					if (TaskResult.Item2 == -1) {
						Device.BeginInvokeOnMainThread(() => Shell.Current.DisplayAlert("", strings.get("pleasecorrectfollowingmistakes") + ":\n" + TaskResult.Item1.Replace(',', '\n'), "", strings.get("ok")));
					} else {
						OnDoingAddToCart?.Invoke(Mapper.MapToEventLoggClassDto(Product), args1 => {
						});
						Device.BeginInvokeOnMainThread(async () => {

							Toast.ShowInfo(Product.Name + " " + strings.get("producthasbeenaddedtocart"));

						});
					}
					viewModel.IsBusy = false;
					viewModel.ExecuteOrderTotals();
				} catch (Exception) {
					viewModel.IsBusy = false;
					Acr.UserDialogs.UserDialogs.Instance.HideLoading();
				}

			});
		}
		/// <summary>
		/// Same add-to-cart flow as the handlers above.
		/// </summary>
		private void TapGestureRecognizer_Tapped_4(object sender, EventArgs e) {
			var SenderIcon = (Frame)sender;
			var idHoleder = SenderIcon.ClassId;
			viewModel.IsBusy = true;
			Task.Run(() => {
				try {
					var Product = WebApiServices.getProductById(idHoleder).Result;
					var quantity = "1";
					ProductDetailsMobileModel item = new ProductDetailsMobileModel();
					item.Id = Convert.ToInt32(Product.Id);
					item.GiftCard = new GiftCardModel();
					var TaskResult = WebApiServices.addToCart((int)ShoppingCartType.ShoppingCart, item, quantity, new List<Tuple<List<Tuple<View, string>>, AttributeControlType, string>>(), "", "", "", "", "", null, null);
					if (TaskResult.Item2 == -1) {
						Device.BeginInvokeOnMainThread(() => Shell.Current.DisplayAlert("", strings.get("pleasecorrectfollowingmistakes") + ":\n" + TaskResult.Item1.Replace(',', '\n'), "", strings.get("ok")));
					} else {
						OnDoingAddToCart?.Invoke(Mapper.MapToEventLoggClassDto(Product), args1 => {
						});
						Device.BeginInvokeOnMainThread(async () => {

							Toast.ShowInfo(Product.Name + " " + strings.get("producthasbeenaddedtocart"));

						});
					}
					viewModel.IsBusy = false;
					viewModel.ExecuteOrderTotals();
				} catch (Exception) {
					viewModel.IsBusy = false;
					Acr.UserDialogs.UserDialogs.Instance.HideLoading();
				}

			});
		}
		/// <summary>
		/// Opens the categories popup; the IsBusy check drops a second tap while the first push is
		/// still awaited.
		/// </summary>
		private async void TapGestureRecognizer_Tapped_5(object sender, EventArgs e) {
			if (IsBusy)
				return;
			IsBusy = true;
			try {
				// The popup is pushed with animation turned off.
				await Shell.Current.Navigation.PushPopupAsync(new CategoriesPopUp(), false);
			} catch (Exception) {

			} finally {
				// Runs whether the push succeeds or throws, so a failed push cannot leave the page
				// stuck as busy.
				IsBusy = false;
			}
		}
		/// <summary>
		/// Opens the address page, guarded against repeat taps in the same way as the handler
		/// above.
		/// </summary>
		private async void TapGestureRecognizer_Tapped_11(object sender, EventArgs e) {
			if (IsBusy)
				return;
			IsBusy = true;
			try {
				// The page is built with null, false and zero arguments for every constructor
				// parameter.
				await Navigation.PushAsync(new AddEditAddressPage(null, false, null, null, null, 0));
			} catch (Exception) {

			} finally {
				IsBusy = false;
			}
		}
		/// <summary>
		/// Opens the address popup with the argument 2, guarded against repeat taps.
		/// </summary>
		private async void TapGestureRecognizer_Tapped_21(object sender, EventArgs e) {
			if (IsBusy)
				return;
			IsBusy = true;
			try {
				await Shell.Current.Navigation.PushPopupAsync(new MyAddressPopupPage(2));
			} catch (Exception) {

			} finally {
				IsBusy = false;
			}
		}
		/// <summary>
		/// Opens an external URI through the platform; any exception is swallowed and IsBusy is
		/// reset in finally.
		/// </summary>
		private void MenuItem_chat(object sender, EventArgs e) {
			if (IsBusy)
				return;
			IsBusy = true;
			try {
				Device.OpenUri(new Uri(@"https://api.whatsapp.com/send/?phone=200000000000&text&app_absent=0"));
			}
			catch (Exception) {
			}
			finally {
				IsBusy = false;
			}
		}

	}
}
