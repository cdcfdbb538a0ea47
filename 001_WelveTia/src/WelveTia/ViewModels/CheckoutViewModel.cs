/*
 * Drives the checkout screen: it loads the customer's addresses, shipping options, payment
 * methods, applied coupons and order totals from the web API helper, turns them into bindable
 * properties, and then submits the order. Shell navigation fills addressId, ShippingMethodSelected
 * and total through query properties. The commands read these, along with the payment and
 * wallet/reward selections, at the moment they run. LoadAddresses picks the address id that the
 * shipping lookup and both confirm paths later convert to an integer. ExecuteOrderTotals must have
 * filled OrderTotalModel before the manual-payment confirm path reads its total. Every async step
 * swallows its exceptions, so failures only leave properties unchanged.
 */
using Acr.UserDialogs;
using Grand.Plugin.Misc.Mobile.Models;
using Albelio.Web.Models.Checkout;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Command = Xamarin.Forms.Command;

namespace WelveTia.ViewModels
{
	/// <summary>
	/// Shell copies query values with these names into the matching properties when the page is
	/// navigated to.
	/// </summary>
	[QueryProperty(nameof(addressId), nameof(addressId))]
	[QueryProperty(nameof(ShippingMethodSelected), nameof(ShippingMethodSelected))]
	[QueryProperty(nameof(total), nameof(total))]
	public class CheckoutViewModel : BaseViewModel

	{
		public string _addressId;
		public string _total;
		public string _ShippingMethodSelected;
		public string _PaymentMethodSelected;
		public bool _UseWalletSelected;
		public bool _UseRewardPointsSelected;
		public int _ColShippingMethodHeigh;
		public int _ColShippingMethodHeighTomorrow;
		public string _PaymentCheckOutUrl;
		private string _OrderDiscount;
		private string _OrderTotal;
		private string _CouponCode;
		private string _RewardPointsAmount;
		private string _WalletAmount;
		private string _SubTotal;
		private string _Shipping;
		private string _RedeemedRewardPointsAmount;
		private ObservableCollection<ShippingMethodMobModel> _ListShippingMethod;
		private ObservableCollection<ShippingMethodMobModel> _ListShippingMethodTomorrow;
		private ObservableCollection<PaymentMethodModel> _ListPaymentMethodModel;
		private CheckoutPaymentMethodModel _PaymentMethod;
		private DiscountBoxMobModel _DiscountBoxMobModel;
		private bool _HideOldDiscounCode;
		private bool _showWallet;
		private bool _UseWallet;
		private bool _UseRewardPoints;
		private bool _showRewardPoints;
		private bool _showRewardWallet;
		private bool _showdiscount;
		private Albelio.Web.Models.ShoppingCart.OrderTotalsModel _OrderTotalModel;
		private Albelio.Web.Models.Customer.CustomerAddressListModel _CustomerAddressModel;
		private Albelio.Web.Models.Common.AddressModel _EditCustomerAddressModel;


		/// <summary>
		/// The setter writes the field directly instead of calling SetProperty, so bound views get
		/// no change notice when the address id changes.
		/// </summary>
		public string addressId
		{
			get => _addressId;
			set
			{

				_addressId = value;
			}
		}
		/// <summary>
		/// Also set without notification; LoadCheckOut converts this string to a decimal, and
		/// several methods reset it to null.
		/// </summary>
		public string total
		{
			get => _total;
			set
			{

				_total = value;
			}
		}
		public string ShippingMethodSelected
		{
			get => _ShippingMethodSelected;
			set => SetProperty(ref _ShippingMethodSelected, value);
		}
		public string PaymentMethodSelected
		{
			get => _PaymentMethodSelected;
			set => SetProperty(ref _PaymentMethodSelected, value);
		}
		public bool UseWalletSelected
		{
			get => _UseWalletSelected;
			set => SetProperty(ref _UseWalletSelected, value);
		}
		public bool UseRewardPointsSelected
		{
			get => _UseRewardPointsSelected;
			set => SetProperty(ref _UseRewardPointsSelected, value);
		}
		/// <summary>
		/// Row height for the list of shipping methods not marked Tomorrow: 50 per entry, or 25
		/// when the list is empty.
		/// </summary>
		public int ColShippingMethodHeigh
		{
			get => _ColShippingMethodHeigh;
			set => SetProperty(ref _ColShippingMethodHeigh, value);
		}
		public int ColShippingMethodHeighTomorrow
		{
			get => _ColShippingMethodHeighTomorrow;
			set => SetProperty(ref _ColShippingMethodHeighTomorrow, value);
		}
		public string PaymentCheckOutUrl
		{
			get => _PaymentCheckOutUrl;
			set => SetProperty(ref _PaymentCheckOutUrl, value);
		}
		public string OrderDiscount
		{
			get => _OrderDiscount;
			set => SetProperty(ref _OrderDiscount, value);
		}
		public string OrderTotal
		{
			get => _OrderTotal;
			set => SetProperty(ref _OrderTotal, value);
		}
		public string CouponCode
		{
			get => _CouponCode;
			set => SetProperty(ref _CouponCode, value);
		}
		public string RewardPointsAmount
		{
			get => _RewardPointsAmount;
			set => SetProperty(ref _RewardPointsAmount, value);
		}
		public string WalletAmount
		{
			get => _WalletAmount;
			set => SetProperty(ref _WalletAmount, value);
		}
		public string SubTotal
		{
			get => _SubTotal;
			set => SetProperty(ref _SubTotal, value);
		}
		public string Shipping
		{
			get => _Shipping;
			set => SetProperty(ref _Shipping, value);
		}
		public string RedeemedRewardPointsAmount
		{
			get => _RedeemedRewardPointsAmount;
			set => SetProperty(ref _RedeemedRewardPointsAmount, value);
		}
		public ObservableCollection<ShippingMethodMobModel> ListShippingMethod
		{
			get => _ListShippingMethod;
			set => SetProperty(ref _ListShippingMethod, value);
		}
		public ObservableCollection<ShippingMethodMobModel> ListShippingMethodTomorrow
		{
			get => _ListShippingMethodTomorrow;
			set => SetProperty(ref _ListShippingMethodTomorrow, value);
		}
		public ObservableCollection<PaymentMethodModel> ListPaymentMethodModel
		{
			get => _ListPaymentMethodModel;
			set => SetProperty(ref _ListPaymentMethodModel, value);
		}
		public CheckoutPaymentMethodModel PaymentMethod
		{
			get => _PaymentMethod;
			set => SetProperty(ref _PaymentMethod, value);
		}
		public DiscountBoxMobModel DiscountBoxMobModel
		{
			get => _DiscountBoxMobModel;
			set => SetProperty(ref _DiscountBoxMobModel, value);
		}
		public bool HideOldDiscounCode
		{
			get => _HideOldDiscounCode;
			set => SetProperty(ref _HideOldDiscounCode, value);
		}
		public bool showWallet
		{
			get => _showWallet;
			set => SetProperty(ref _showWallet, value);
		}
		public bool UseWallet
		{
			get => _UseWallet;
			set => SetProperty(ref _UseWallet, value);
		}
		public bool UseRewardPoints
		{
			get => _UseRewardPoints;
			set => SetProperty(ref _UseRewardPoints, value);
		}
		public bool showRewardPoints
		{
			get => _showRewardPoints;
			set => SetProperty(ref _showRewardPoints, value);
		}
		public bool showRewardWallet
		{
			get => _showRewardWallet;
			set => SetProperty(ref _showRewardWallet, value);
		}
		public bool showdiscount
		{
			get => _showdiscount;
			set => SetProperty(ref _showdiscount, value);
		}
		public Albelio.Web.Models.ShoppingCart.OrderTotalsModel OrderTotalModel
		{
			get => _OrderTotalModel;
			set => SetProperty(ref _OrderTotalModel, value);

		}
		/// <summary>
		/// Each command wraps one method of this class; the async lambdas read the current property
		/// values each time the command runs, not when it was built.
		/// </summary>
		public Command LoadCustomerAddressesCommand { get; set; }
		public Command LoadShippingMethodCommand { get; set; }
		public Command LoadPaymentMethodCommand { get; set; }
		public Command LoadCheckOutCommand { get; set; }
		public Command LoadOrderTotalCommand { get; set; }
		public Command LoadAppliedDiscountCouponCodesCommand { get; set; }
		public Command ApplyCouponCodeCommand { get; set; }
		public Command DeleteCouponCodeCommand { get; set; }
		public Command ConfirmCheckoutCommand { get; set; }
		public Command ConfirmOnlineCheckoutCommand { get; set; }
		public Albelio.Web.Models.Customer.CustomerAddressListModel CustomerAddressModel
		{
			get => _CustomerAddressModel;
			set => SetProperty(ref _CustomerAddressModel, value);
		}
		public Albelio.Web.Models.Common.AddressModel EditCustomerAddressModel
		{
			get => _EditCustomerAddressModel;
			set => SetProperty(ref _EditCustomerAddressModel, value);
		}
		public bool _ShowAddres;
		public bool ShowAddres
		{
			get => _ShowAddres;
			set => SetProperty(ref _ShowAddres, value);
		}
		public bool _ShowNoAddres;
		public bool ShowNoAddres
		{
			get => _ShowNoAddres;
			set => SetProperty(ref _ShowNoAddres, value);
		}
		/// <summary>
		/// The three collections are created once here and only cleared and refilled later, so
		/// views bound to them keep the same instance.
		/// </summary>
		public CheckoutViewModel()
		{
			LoadCustomerAddressesCommand = new Command(() => LoadAddresses());
			EditCustomerAddressModel = new Albelio.Web.Models.Common.AddressModel();
			ListShippingMethod = new ObservableCollection<ShippingMethodMobModel>();
			ListShippingMethodTomorrow = new ObservableCollection<ShippingMethodMobModel>();
			ListPaymentMethodModel = new ObservableCollection<PaymentMethodModel>();
			LoadCheckOutCommand = new Command(async () => await LoadCheckOut(total));
			LoadShippingMethodCommand = new Command(async () => await ExecuteShippingMethod(addressId));
			LoadPaymentMethodCommand = new Command(async () => await ExecutePaymentMethod());
			LoadOrderTotalCommand = new Command(async () => await ExecuteOrderTotals());
			LoadAppliedDiscountCouponCodesCommand = new Command(async () => await ExecuteAppliedDiscountCouponCodes());
			ApplyCouponCodeCommand = new Command(async () => await ExecuteDiscountByCode());
			DeleteCouponCodeCommand = new Command(async () => await ExecuteDeleteDiscount());
			ConfirmOnlineCheckoutCommand = new Command(async () => await ExecuteConfirmOnlineCheckout());
			ConfirmCheckoutCommand = new Command(async () => await ExecuteConfirmCheckout());
		}

		/// <summary>
		/// Fire-and-forget: work runs on a thread-pool task and the method returns before the
		/// addresses arrive, so callers cannot await the result.
		/// </summary>
		public void LoadAddresses()
		{

			Task.Run(() =>
			{
				try
				{
					CustomerAddressModel = WelveTia.Helper.WebApiServices.getAddresses();
					// Exactly one of ShowNoAddres and ShowAddres is true after this step,
					// depending on whether the address list is empty.
					if (CustomerAddressModel.Addresses.Count == 0)
					{
						ShowNoAddres = true;
						ShowAddres = false;

					}
					else
					{
						ShowNoAddres = false;
						ShowAddres = true;
					}
					// With no incoming id, the default-flagged address wins, else the first one;
					// with an id, only an exact numeric match is used.
					if (addressId == null)
					{
						EditCustomerAddressModel = CustomerAddressModel.Addresses.Where(g => g.IsDefault == true).FirstOrDefault();
						if (EditCustomerAddressModel == null)
						{
							EditCustomerAddressModel = CustomerAddressModel.Addresses.FirstOrDefault();
						}

					}
					else
					{
						EditCustomerAddressModel = CustomerAddressModel.Addresses.Where(g => g.Id == Convert.ToInt32(addressId)).FirstOrDefault();
					}
					// Writes the chosen id back so later shipping and confirm calls use it. If no
					// address matched, or the list is empty, reading Id throws and the empty catch
					// leaves addressId as it was.
					addressId = EditCustomerAddressModel.Id.ToString();
				}
				catch (Exception eee)
				{


				}

			});
		}

		/// <summary>
		/// Asks the server for a payment page URL for the given amount and exposes it as
		/// PaymentCheckOutUrl; any failure leaves the old URL in place.
		/// </summary>
		async Task LoadCheckOut(string total)
		{
			try
			{
		 // Convert.ToDecimal turns a null string into 0, and parsing follows the current culture,
		 // so the text in total must match its number format.
		 PaymentCheckOutUrl = await WelveTia.Helper.WebApiServices.PaymentUrl(Convert.ToDecimal(total));
			}
			catch (Exception ex)
			{
			}
		}
	/// <summary>
	/// Fetches the shipping options for an address and splits them into two lists: names containing
	/// Tomorrow and all others. Each item gets enable, colour and strike-through flags, and each
	/// list gets a row height.
	/// </summary>
	async Task ExecuteShippingMethod(string address)
		{

			IsBusy = true;

			try
			{
				var lst = await WelveTia.Helper.WebApiServices.GetShippingMethod(address);
				// Clearing first keeps a repeated load from duplicating entries.
				ListShippingMethod.Clear();
				ListShippingMethodTomorrow.Clear();
				// Items here never contain Tomorrow, so the outer test is always true and the
				// time-window check depends only on a hyphen in the name.
				foreach (var item in lst.Where(s => !s.Name.Contains("Tomorrow")))
				{
					if (!item.Name.Contains("Tomorrow"))
					{
						string ss = "";

						if (item.Name.Contains("-") && !item.Name.Contains("Tomorrow"))
						{
							// Takes the text before the first hyphen and drops its last character.
							// For example, "Today 10:00 AM - 12:00 PM" becomes "10:00 AM - 12:00
							// PM", then "10:00 AM ", then "10:00 AM".
							ss = item.Name.Replace("Tomorrow ", "").Replace("Today ", "").Split('-')[0].Remove(item.Name.Replace("Tomorrow ", "").Replace("Today ", "").Split('-')[0].Length - 1, 1);
							item.Name = item.Name.Replace("Tomorrow ", "").Replace("Today ", "");
							// A slot is closed once its start time is at least 60 minutes in the
							// past. A 10:00 AM start is disabled from 11:00 onward. If the start
							// text does not parse, the exception stops the loop and leaves the
							// list partly filled and the heights unset.
							DateTime dateTime = DateTime.Now.AddMinutes(-60);
							var now = Convert.ToDateTime(ss);
							if (dateTime >= now)
							{
								// A closed slot gets the white colour, IsEnable false and IsLine
								// true; an open slot gets "#FBFBFB", IsEnable true and IsLine
								// false.
								item.Color = "#ffffff";
								item.IsEnable = false;
								item.IsLine = true;
							}
							else
							{
								item.IsEnable = true;
								item.Color = "#FBFBFB";
								item.IsLine = false;
							}

						}
						else
						{
							item.IsEnable = true;
							item.Color = "#FBFBFB";
							item.IsLine = false;
						}

					}
					else
					{
						item.IsEnable = true;
						item.Color = "#FBFBFB";
						item.IsLine = false;
					}
					ListShippingMethod.Add(item);
				}
				// For example, three open or closed methods give 150; none gives the minimum of
				// 25.
				ColShippingMethodHeigh = ListShippingMethod.Count * 50;
				if (ColShippingMethodHeigh == 0)
				{
					ColShippingMethodHeigh = 25;
				}

				// Second pass over the same server list, taking only names that contain Tomorrow.
				foreach (var item in lst.Where(s => s.Name.Contains("Tomorrow")))
				{

					// Stripping "Tomorrow " changes the displayed name that the list shows.
					item.Name = item.Name.Replace("Tomorrow ", "").Replace("Today ", "");

					// After that strip, every path through this block ends with the item enabled,
					// coloured "#FBFBFB" and IsLine false.
					if (item.Name.Contains("Tomorrow"))
					{
						string ss = "";

						if (item.Name.Contains("-") && !item.Name.Contains("Tomorrow"))
						{
							ss = item.Name.Replace("Tomorrow ", "").Replace("Today ", "").Split('-')[0].Remove(item.Name.Replace("Tomorrow ", "").Replace("Today ", "").Split('-')[0].Length - 1, 1);
							item.Name = item.Name.Replace("Tomorrow ", "").Replace("Today ", "");


							DateTime dateTime = DateTime.Now.AddMinutes(30);
							var now = Convert.ToDateTime(ss);
							if (dateTime >= now)
							{
								item.Color = "#ffffff";
								item.IsEnable = false;
								item.IsLine = true;
							}
							else
							{
								item.IsEnable = true;
								item.Color = "#FBFBFB";
								item.IsLine = false;
							}

						}
						else
						{
							item.IsEnable = true;
							item.Color = "#FBFBFB";
							item.IsLine = false;
						}

					}
					else
					{
						item.IsEnable = true;
						item.Color = "#FBFBFB";
						item.IsLine = false;
					}
					ListShippingMethodTomorrow.Add(item);
				}
				ColShippingMethodHeighTomorrow = ListShippingMethodTomorrow.Count * 50;

				if (ColShippingMethodHeighTomorrow == 0)
				{
					ColShippingMethodHeighTomorrow = 25;
				}

			}

			catch (Exception ex)

			{

			}

			finally

			{

				IsBusy = false;

			}

		}
		/// <summary>
		/// Loads the payment methods into ListPaymentMethodModel and sets the wallet and
		/// reward-point amounts and flags from the same server response.
		/// </summary>
		async Task ExecutePaymentMethod()
		{


			IsBusy = true;

			try

			{
				PaymentMethod = await WelveTia.Helper.WebApiServices.GetPaymentMethod();


				// The response's method list is copied into the existing collection instead of
				// replacing it, so bindings stay attached.
				ListPaymentMethodModel.Clear();

				foreach (var item in PaymentMethod.PaymentMethods)
				{
					ListPaymentMethodModel.Add(item);
				}

				//wallet
				if (string.IsNullOrEmpty(PaymentMethod.WalletAmount))
				{
					showWallet = false;
				}
				else
				{
					WalletAmount = PaymentMethod.WalletAmount;
					// For language 2, "LE" is removed and the Arabic-script currency label is
					// appended. For example, "50.00 LE" becomes "50.00 " followed by the label.
					if (WelveTia.Helper.WebApiServices.LanguageId == 2)
					{

						WalletAmount = PaymentMethod.WalletAmount.Replace("LE", "");
						WalletAmount = WalletAmount + "ج.م";
					}
					showWallet = true;
				}
				// UseWallet and UseRewardPoints come straight from the server, even when the
				// matching amount is empty.
				UseWallet = PaymentMethod.UseWallet;


				//reward point

				if ((!string.IsNullOrEmpty(PaymentMethod.RewardPointsAmount)))
				{
					RewardPointsAmount = PaymentMethod.RewardPointsAmount;

					if (WelveTia.Helper.WebApiServices.LanguageId == 2)
					{
						RewardPointsAmount = PaymentMethod.RewardPointsAmount.Replace("LE", "");
						RewardPointsAmount = RewardPointsAmount + "ج.م";
					}

				}
				// There is no visibility flag for reward points here; showRewardPoints is set by
				// ExecuteOrderTotals from the redeemed points count.
				UseRewardPoints = PaymentMethod.UseRewardPoints;




			}
			catch (Exception ex)
			{
			}
			finally
			{
				IsBusy = false;
			}
		}

		/// <summary>
		/// Only the first applied coupon is kept in DiscountBoxMobModel. ExecuteDeleteDiscount
		/// later removes that coupon by its Id.
		/// </summary>
		async Task ExecuteAppliedDiscountCouponCodes()
		{


			IsBusy = true;

			try

			{
				var lstDis = await WelveTia.Helper.WebApiServices.GetAppliedDiscountCouponCodes();

				if (lstDis.Any())
				{
					// If the list is empty, DiscountBoxMobModel keeps its previous value; only
					// HideOldDiscounCode changes.
					DiscountBoxMobModel = lstDis.FirstOrDefault();
					HideOldDiscounCode = true;
				}
				else
				{
					HideOldDiscounCode = false;
				}

			}

			catch (Exception ex)

			{

			}

			finally

			{

				IsBusy = false;

			}

		}

		/// <summary>
		/// Requests totals for the current reward, wallet, payment and shipping selections, then
		/// formats each amount string by language. Language 1 turns "LE" into "L.E"; language 2
		/// moves the Arabic-script label in front.
		/// </summary>
		async Task ExecuteOrderTotals()
		{
			IsBusy = true;

			try
			{
				// Clears total before the request, so a stale amount is not reused by
				// LoadCheckOut.
				total = null;
				OrderTotalModel = await WelveTia.Helper.WebApiServices.getAsyncOrderTotals(UseRewardPointsSelected, UseWalletSelected, PaymentMethodSelected, ShippingMethodSelected);
				if (!string.IsNullOrEmpty(OrderTotalModel.SubTotal))
				{
					SubTotal = OrderTotalModel.SubTotal;
					if (WelveTia.Helper.WebApiServices.LanguageId == 2)
					{
						SubTotal = OrderTotalModel.SubTotal.Replace("LE", "");
						SubTotal = "ج.م " + SubTotal;
					}
					// A language other than 1 or 2 keeps the server text unchanged for SubTotal,
					// Shipping and the discount.
					if (WelveTia.Helper.WebApiServices.LanguageId == 1)
					{
						SubTotal = OrderTotalModel.SubTotal.Replace("LE", "L.E");
					}
				}
				if (!string.IsNullOrEmpty(OrderTotalModel.RedeemedRewardPointsAmount))
				{
					RedeemedRewardPointsAmount = OrderTotalModel.RedeemedRewardPointsAmount;
					if (WelveTia.Helper.WebApiServices.LanguageId == 2)
					{
						RedeemedRewardPointsAmount = OrderTotalModel.RedeemedRewardPointsAmount.Replace("LE", "");
						RedeemedRewardPointsAmount = RedeemedRewardPointsAmount + "ج.م";
					}
				}
				if (!string.IsNullOrEmpty(OrderTotalModel.Shipping))
				{
					Shipping = OrderTotalModel.Shipping;
					if (WelveTia.Helper.WebApiServices.LanguageId == 2)
					{
						Shipping = OrderTotalModel.Shipping.Replace("LE", "");
						Shipping = "ج.م " + Shipping;
					}
					if (WelveTia.Helper.WebApiServices.LanguageId == 1)
					{
						Shipping = OrderTotalModel.Shipping.Replace("LE", "L.E");
					}
				}
				if (!string.IsNullOrEmpty(OrderTotalModel.OrderTotalDiscount) || !string.IsNullOrEmpty(OrderTotalModel.SubTotalDiscount))
				{
					// The order-level discount takes priority over the subtotal discount when both
					// are present.
					OrderDiscount = !string.IsNullOrEmpty(OrderTotalModel.OrderTotalDiscount) ? OrderTotalModel.OrderTotalDiscount : OrderTotalModel.SubTotalDiscount;
					if (!string.IsNullOrEmpty(OrderTotalModel.OrderTotalDiscount))
					{
						if (WelveTia.Helper.WebApiServices.LanguageId == 2)
						{
							OrderDiscount = OrderTotalModel.OrderTotalDiscount.Replace("LE", "");
							OrderDiscount = "ج.م " + OrderDiscount;
						}
						if (WelveTia.Helper.WebApiServices.LanguageId == 1)
						{
							OrderDiscount = OrderTotalModel.OrderTotalDiscount.Replace("LE", "L.E");
						}
					}
					else
					{
						if (WelveTia.Helper.WebApiServices.LanguageId == 2)
						{
							OrderDiscount = OrderTotalModel.SubTotalDiscount.Replace("LE", "");
							OrderDiscount = "ج.م " + OrderDiscount;
						}
						if (WelveTia.Helper.WebApiServices.LanguageId == 1)
						{
							OrderDiscount = OrderTotalModel.SubTotalDiscount.Replace("LE", "L.E");
						}
					}
					showdiscount = true;

				}
				else
				{
					showdiscount = false;
					OrderDiscount = null;
				}

				// showRewardPoints follows the redeemed point count, while showRewardWallet
				// follows whether a redeemed wallet text was returned.
				if (OrderTotalModel.RedeemedRewardPoints > 0)
				{
					showRewardPoints = true;

				}
				else
				{
					showRewardPoints = false;
				}
				if (!string.IsNullOrEmpty(OrderTotalModel.RedeemedWalletAmount))
				{
					showRewardWallet = true;

				}
				else
				{
					showRewardWallet = false;
				}
				// For OrderTotal, every language other than 1 gets the Arabic-script label.
				if (!string.IsNullOrEmpty(OrderTotalModel.OrderTotal))
				{
					if (WelveTia.Helper.WebApiServices.LanguageId == 1)
					{
						OrderTotal = OrderTotalModel.OrderTotal.Replace("LE", "L.E");
					}
					else
					{
						OrderTotal = OrderTotalModel.OrderTotal.Replace("LE", "");
						OrderTotal = "ج.م " + OrderTotal;
					}
				}
				else
                {
					// With no OrderTotal text, the total is rebuilt from the numeric values, and
					// the currency is the second space-separated word of the discount. For
					// example, SubTotalVal 100, discount value 5 and text "5.00 LE" give "95 LE",
					// with no language formatting. A discount text without a space throws, and the
					// catch leaves OrderTotal unchanged.
					if (!string.IsNullOrEmpty(OrderTotalModel.OrderTotalDiscount))
					{
						string Currency = OrderTotalModel.OrderTotalDiscount.Split(' ')[1];

						OrderTotal = (OrderTotalModel.SubTotalVal-OrderTotalModel.OrderTotalDiscountVal).ToString() +" "+ Currency;
					}
                    else
                    {
						// Without any discount, the subtotal text is shown as the total, formatted
						// like the other amounts.
						if (WelveTia.Helper.WebApiServices.LanguageId == 1)
						{
							OrderTotal = OrderTotalModel.SubTotal.Replace("LE", "L.E");
						}
						else
						{
							OrderTotal = OrderTotalModel.SubTotal.Replace("LE", "");
							OrderTotal = "ج.م " + OrderTotal;
						}
					}
					
                }

			}

			catch (Exception ex)

			{

			}

			finally

			{

				IsBusy = false;

			}
		}

		/// <summary>
		/// Applies CouponCode on the server. A non-empty Errors string is shown as a toast and
		/// stops here; otherwise the coupon box and totals are reloaded.
		/// </summary>
		async Task ExecuteDiscountByCode()
		{

			IsBusy = true;
			try

			{
				var DiscountByCode = await WelveTia.Helper.WebApiServices.GetDiscountByCode(CouponCode);
				if (!string.IsNullOrEmpty(DiscountByCode.Errors))
				{
					WelveTia.Helper.Toast.ShowError(DiscountByCode.Errors);
					return;
				}
				// Order matters: coupons are refreshed first so DiscountBoxMobModel holds the new
				// coupon, then the totals pick up the discount.
				await ExecuteAppliedDiscountCouponCodes();
				await ExecuteOrderTotals();

			}
			catch (Exception ex)
			{

			}
			finally
			{

				IsBusy = false;
			}
		}

		/// <summary>
		/// Removes the coupon held in DiscountBoxMobModel; the server returns an error text, which
		/// is empty on success.
		/// </summary>
		async Task ExecuteDeleteDiscount()
		{


			IsBusy = true;
			try

			{
				// Needs DiscountBoxMobModel from an earlier ExecuteAppliedDiscountCouponCodes; if
				// it is null, the exception is swallowed and nothing is removed.
				var DiscountByCode = await WelveTia.Helper.WebApiServices.RemoveDiscountCoupon(DiscountBoxMobModel.Id);
				if (!string.IsNullOrEmpty(DiscountByCode))
				{
					WelveTia.Helper.Toast.ShowError(DiscountByCode);
					return;
				}
				await ExecuteAppliedDiscountCouponCodes();
				await ExecuteOrderTotals();

			}
			catch (Exception ex)
			{

			}
			finally
			{

				IsBusy = false;
			}
		}
		/// <summary>
		/// Places the order directly with the selected shipping method, payment method and address,
		/// without the manual-payment branch of ExecuteConfirmCheckout.
		/// </summary>
		async Task ExecuteConfirmOnlineCheckout()
		{
			try
			{
				// The loading dialog is hidden in the finally block, so the early returns below
				// on missing selections and on server errors also close it.
				UserDialogs.Instance.ShowLoading();
				CheckoutMobModel checkoutMob = new CheckoutMobModel();

				if (string.IsNullOrEmpty(ShippingMethodSelected))
				{
					WelveTia.Helper.Toast.ShowError(WelveTia.Helper.strings.get("pleaseselectshippingoption"));
					return;
				}
				if (string.IsNullOrEmpty(PaymentMethodSelected))
				{
					WelveTia.Helper.Toast.ShowError(WelveTia.Helper.strings.get("pleaseselectpaymentmethod"));
					return;
				}
				total = null;
				checkoutMob.Paymentmethod = PaymentMethodSelected;
				// Any platform other than iOS is reported as Android.
				if (Device.RuntimePlatform != "iOS")
				{
					checkoutMob.WhereFromOrder = (int)Views.WhereFromOrder.Android;
				}
				else
				{
					checkoutMob.WhereFromOrder = (int)Views.WhereFromOrder.Apple;
				}

				checkoutMob.ShippingMethod = ShippingMethodSelected;
				// addressId must already hold a numeric id, set by LoadAddresses or by the query
				// property; otherwise Convert throws and the catch swallows it.
				checkoutMob.ShippingAddressId = Convert.ToInt32(addressId);
				var result = await WelveTia.Helper.WebApiServices.ConfirmOrderMobile(checkoutMob);
				if (!string.IsNullOrEmpty(result.Errors))
				{
					WelveTia.Helper.Toast.ShowError(result.Errors);
					return;
				}

				// On success, the loading dialog is closed before the toast with the order number
				// appears; finally closes it again.
				UserDialogs.Instance.HideLoading();
				WelveTia.Helper.Toast.ShowSuccess(WelveTia.Helper.strings.get("ordercompletedWithOrder") + result.OrderId.ToString());
				// The helper flags are updated and MainPage is replaced with a new AppShell, which
				// leaves the checkout pages behind.
				WelveTia.Helper.WebApiServices.IsOrderConmpeted = true;
				WelveTia.Helper.IniProperties.TimerOfferIsRun = false;
				WelveTia.Helper.IniProperties.TimerIsRun = false;
				Application.Current.MainPage = new AppShell();



			}
			catch (Exception ex)
			{


			}
			finally
			{
				UserDialogs.Instance.HideLoading();
			}
		}
		/// <summary>
		/// Validates both selections, then splits on the payment system name. Manual payment goes
		/// through OrderErrorMobile and then to the payment page; any other method is confirmed at
		/// once, like ExecuteConfirmOnlineCheckout.
		/// </summary>
		async Task ExecuteConfirmCheckout()
		{
			try
			{
				UserDialogs.Instance.ShowLoading();
				CheckoutMobModel checkoutMob = new CheckoutMobModel();
				if (string.IsNullOrEmpty(ShippingMethodSelected))
				{
					WelveTia.Helper.Toast.ShowError(WelveTia.Helper.strings.get("pleaseselectshippingoption"));
					return;
				}
				if (string.IsNullOrEmpty(PaymentMethodSelected))
				{
					WelveTia.Helper.Toast.ShowError(WelveTia.Helper.strings.get("pleaseselectpaymentmethod"));
					return;
				}
				// Exact, case-sensitive match against the selected payment method's system name.
				if (PaymentMethodSelected == "Payments.Manual")
				{
					checkoutMob.Paymentmethod = PaymentMethodSelected;
					checkoutMob.ShippingMethod = ShippingMethodSelected;
					checkoutMob.ShippingAddressId = Convert.ToInt32(addressId);
					var result = await WelveTia.Helper.WebApiServices.OrderErrorMobile(checkoutMob);
					if (!string.IsNullOrEmpty(result.Errors))
					{
						WelveTia.Helper.Toast.ShowError(result.Errors);
					}
					else
                    {
						// Reads OrderTotalModel, so ExecuteOrderTotals must have succeeded first;
						// then it navigates to the CheckOutPage route with the total as a query
						// value. The server errors above are shown, but loading still closes and
						// no navigation happens.
						total = OrderTotalModel.OrderTotalVal.ToString();
					 await Shell.Current.GoToAsync("CheckOutPage?total="+ OrderTotalModel.OrderTotalVal.ToString());
					}
					UserDialogs.Instance.HideLoading();
					
				}
				else
				{
					// Same sequence as ExecuteConfirmOnlineCheckout: platform tag, numeric address
					// id, ConfirmOrderMobile, and an error toast or success and app reset.
					total = null;
					checkoutMob.Paymentmethod = PaymentMethodSelected;
					if (Device.RuntimePlatform != "iOS")
					{
						checkoutMob.WhereFromOrder = (int)Views.WhereFromOrder.Android;
					}
					else
					{
						checkoutMob.WhereFromOrder = (int)Views.WhereFromOrder.Apple;
					}

					checkoutMob.ShippingMethod = ShippingMethodSelected;
					checkoutMob.ShippingAddressId = Convert.ToInt32(addressId);
					var result = await WelveTia.Helper.WebApiServices.ConfirmOrderMobile(checkoutMob);
					if (!string.IsNullOrEmpty(result.Errors))
					{
						WelveTia.Helper.Toast.ShowError(result.Errors);
						return;
					}

					UserDialogs.Instance.HideLoading();
					WelveTia.Helper.Toast.ShowSuccess(WelveTia.Helper.strings.get("ordercompletedWithOrder") + result.OrderId.ToString());
					WelveTia.Helper.WebApiServices.IsOrderConmpeted = true;
					WelveTia.Helper.IniProperties.TimerOfferIsRun = false;
					WelveTia.Helper.IniProperties.TimerIsRun = false;
					Application.Current.MainPage = new AppShell();
				}



			}
			catch (Exception ex)
			{


			}
			finally
			{
				UserDialogs.Instance.HideLoading();
			}
		}


	}

}
