/*
 * Backs the account, address, checkout and help screens by exposing bindable properties and
 * commands that call WebApiServices. Most commands follow one pattern: set IsBusy, run a blocking
 * WebApiServices call on a background Task, store the result in a property whose setter raises
 * change notification, and swallow any exception so the property keeps its previous value. Several
 * of the loaders first return early when IsBusy is already set, so at most one of them starts at a
 * time. Work that touches the UI, such as navigation, permission prompts and replacing the main
 * page, is marshalled back through Device.BeginInvokeOnMainThread or
 * Device.InvokeOnMainThreadAsync. Address editing relies on CurrentAddress, which is created empty
 * in the constructor and read by both the address and state loaders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Grand.Plugin.Misc.Mobile.Models;
using Albelio.Web.Models.Checkout;
using Albelio.Web.Models.Common;
using Albelio.Web.Models.Customer;
using Albelio.Web.Models.Directory;
using WelveTia.Helper;
using WelveTia.Models;
using Xamarin.Essentials;
using Xamarin.Forms;
using Permissions = Xamarin.Essentials.Permissions;
using Acr.UserDialogs;

namespace WelveTia.ViewModels
{
    public class AccountViewModel : BaseViewModel
    {
        #region Private Backing Fields

        string _Lat;
        string _Long;

        /// <summary>
        /// Set only by GetLocationAsync, from the device position formatted with double.ToString;
        /// it stays null until a location has been obtained.
        /// </summary>
        public string Latitude
        {
            get => _Lat;
            set => SetProperty(ref _Lat, value);
        }
        public string Longitude
        {
            get => _Long;
            set => SetProperty(ref _Long, value);
        }

        string _TextLoginLogout;
        public string TextLoginLogout
        {
            get => _TextLoginLogout;
            set => SetProperty(ref _TextLoginLogout, value);
        }
        string _IconLoginLogout;
        public string IconLoginLogout
        {
            get => _IconLoginLogout;
            set => SetProperty(ref _IconLoginLogout, value);
        }
        bool _HideLogin;
        public bool HideLogin
        {
            get => _HideLogin;
            set => SetProperty(ref _HideLogin, value);
        }
        AddressModel _CurrentAddress;
        public AddressModel CurrentAddress {
            get => _CurrentAddress;
            set => SetProperty(ref _CurrentAddress, value);
        }
        bool _ShowUserInfo;
        public bool ShowUserInfo
        {
            get => _ShowUserInfo;
            set => SetProperty(ref _ShowUserInfo, value);
        }
        string _CheckOutUrl;
        public string CheckOutUrl
        {
            get => _CheckOutUrl;
            set => SetProperty(ref _CheckOutUrl, value);
        }

        List<ShippingMethodMobModel> _ListShippingMethod;
        public List<ShippingMethodMobModel> ListShippingMethod
        {
            get => _ListShippingMethod;
            set => SetProperty(ref _ListShippingMethod, value);
        }
        CheckoutPaymentMethodModel _PaymentMethod;
        public CheckoutPaymentMethodModel PaymentMethod
        {
            get => _PaymentMethod;
            set => SetProperty(ref _PaymentMethod, value);
        }

        string _FaqBody;
        public string FaqBody
        {
            get => _FaqBody;
            set => SetProperty(ref _FaqBody, value);
        }
        string _PrivacyPolicyBody;
        public string PrivacyPolicyBody
        {
            get => _PrivacyPolicyBody;
            set => SetProperty(ref _PrivacyPolicyBody, value);
        }
        string _ContactUsBody;
        public string ContactUsBody
        {
            get => _ContactUsBody;
            set => SetProperty(ref _ContactUsBody, value);
        }
        /// <summary>
        /// Passed to both password recovery calls, so it must be set before the forgot-password or
        /// change-password commands run.
        /// </summary>
        public int _CustomerId;
        public int CustomerId
        {
            get => _CustomerId;
            
            set => SetProperty(ref _CustomerId, value);
        }
        public string _NewPassword;
        public string NewPassword
        {
            get => _NewPassword;

            set => SetProperty(ref _NewPassword, value);
        }
        public string _ConfirmNewPassword;
        public string ConfirmNewPassword
        {
            get => _ConfirmNewPassword;

            set => SetProperty(ref _ConfirmNewPassword, value);
        }
        /// <summary>
        /// The recovery code the user enters; ChangePassword sends it with the new password and
        /// rejects an empty value.
        /// </summary>
        public string _CustomerCode;
        public string CustomerCode
        {
            get => _CustomerCode;

            set => SetProperty(ref _CustomerCode, value);
        }
        public Command DeleteCustomerCommand { get; set; }
        public Command ChangePasswordCommand { get; set; }
        public Command LoadRegisterModelCommand { get; set; }
        public Command LoadCustomerAddressesCommand { get; set; }
        public Command LoadPrepareAddressCommand { get; set; }
        public Command LoadStateListCommand { get; set; }
        public Command LoadCheckOutCommand { get; set; }
        public Command LoadFaqCommand { get; set; }
        public Command LoadPrivacyPolicyCommand { get; set; }
        public Command LoadContactUsCommand { get; set; }
        public Command RefreshItemsForgotpasswordCommand { get; set; }
        public Command LoadCustomerInfoCommand { get; set; }
       
        
        CustomerAddressEditModel _EditCustomerAddressModel;
        public CustomerAddressEditModel EditCustomerAddressModel {
            get => _EditCustomerAddressModel;
            set => SetProperty(ref _EditCustomerAddressModel, value);
        }

        RegisterModel _RegisterViewModel;
        public RegisterModel RegisterViewModel {
            get => _RegisterViewModel;
            set => SetProperty(ref _RegisterViewModel, value);
        }
        ChangePasswordModel _ChangePasswordViewModel;
        public ChangePasswordModel ChangePasswordViewModel
        {
            get => _ChangePasswordViewModel;
            set => SetProperty(ref _ChangePasswordViewModel, value);
        }
        PasswordRecoveryConfirmModel _PasswordRecoveryConfirmModel;
        public PasswordRecoveryConfirmModel PasswordRecoveryConfirmModel
        {
            get => _PasswordRecoveryConfirmModel;
            set => SetProperty(ref _PasswordRecoveryConfirmModel, value);
        }
        CustomerAddressListModel _CustomerAddressModel;
        public CustomerAddressListModel CustomerAddressModel {
            get => _CustomerAddressModel;
            set => SetProperty(ref _CustomerAddressModel, value);
        }
        CustomerInfoModel _CurrentCustomerInfo;
        public CustomerInfoModel CurrentCustomerInfo
        {
            get => _CurrentCustomerInfo;
            set => SetProperty(ref _CurrentCustomerInfo, value);
        }

        string _FullName;
        public string FullName {
            get => _FullName;
            set => SetProperty(ref _FullName, value);
        }

        string _DateOfBirth;
        public string DateOfBirth {
            get => _DateOfBirth;
            set => SetProperty(ref _DateOfBirth, value);
        }

        /// <summary>
        /// Typed as object so it can hold whichever AvailableCountries entry LoadPrepareAddress
        /// finds; it is null when no entry matches.
        /// </summary>
        object _SelectedCountry;
        public object SelectedCountry {
            get => _SelectedCountry;
            set => SetProperty(ref _SelectedCountry, value);
        }

        object _SelectedState;
        public object SelectedState {
            get => _SelectedState;
            set => SetProperty(ref _SelectedState, value);
        }

        /// <summary>
        /// Starts as an empty list from the constructor, so bindings and the Any check in
        /// LoadStateList never see null before the first load.
        /// </summary>
        List<StateProvinceModel> _StateList;
        public List<StateProvinceModel> StateList
        {
            get => _StateList;
            set => SetProperty(ref _StateList, value);
        }
        public string _messageusername;
        public string messageusername
        {
            get => _messageusername;
            set => SetProperty(ref _messageusername, value);
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Reads WebApiServices.loggedIn once at construction, so HideLogin and ShowUserInfo are
        /// always opposites here and are not refreshed by later logins or logouts in this class.
        /// </summary>
        public AccountViewModel()
        {
            HideLogin =!WebApiServices.loggedIn;
            ShowUserInfo = WebApiServices.loggedIn;
            // CurrentAddress must exist before LoadPrepareAddress and LoadStateList run, because
            // both read its Id, CountryId and StateProvinceId.
            CurrentAddress = new AddressModel();
            StateList = new List<StateProvinceModel>();
            // Each command only wraps a method below; the commands have no CanExecute, so busy
            // checks happen inside the methods themselves.
            LoadRegisterModelCommand = new Command(() => LoadPrepareRegister());
            LoadCheckOutCommand = new Command(() => LoadCheckOut());
            LoadFaqCommand = new Command(() => LoadFaq());
            LoadPrivacyPolicyCommand = new Command(() => LoadPrivacyPolicy());
            LoadContactUsCommand = new Command(() => LoadContactUs());
            LoadCustomerAddressesCommand = new Command(() => LoadAddresses());
            LoadPrepareAddressCommand = new Command(() => LoadPrepareAddress());
            LoadStateListCommand = new Command(() => LoadStateList());
            LoadCustomerInfoCommand = new Command(() =>LoadCustomerInfo());
            RefreshItemsForgotpasswordCommand = new Command(() => ExecuteForgotpasswordCommand());
            ChangePasswordCommand = new Command(() => ChangePassword());
            DeleteCustomerCommand = new Command(() => DeleteCustomer());
        }

        #endregion

        #region Methods
        /// <summary>
        /// Asks the server to delete the account, then resets the session to a new anonymous user
        /// and rebuilds the shell.
        /// </summary>
        private void DeleteCustomer()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            Task.Run(() =>
            {
                try
                {
                    // A non-empty result is taken as success and starts the sign-out; an empty or
                    // null result leaves the session as it was.
                    if (!string.IsNullOrEmpty(WebApiServices.DeleteCustomer()))
                    {
                        Acr.UserDialogs.UserDialogs.Instance.ShowLoading();
                        // The sign-out runs on a separate task so the loading dialog stays up
                        // until the rebuilt shell is shown or an exception hides it.
                        Task.Run(async () =>
                        {
                            try
                            {
                            // Overwrites the stored key, GUID and XD entries and stores "false"
                            // for LoggedIn, so the secure-storage values no longer describe the
                            // deleted customer.
                            await SecureStorage.SetAsync("PrivateKey", "");
                            await SecureStorage.SetAsync("PublicKey", "");
                            await SecureStorage.SetAsync("CustomerGuid", "");
                            await SecureStorage.SetAsync("XD", "");
                            await SecureStorage.SetAsync("LoggedIn", "false");

                            WebApiServices.loggedIn = false;


                            // Creates a new API user signed with the app's public and secret keys,
                            // then re-initialises the auth state and restores the current
                            // LanguageId before any new request.
                            await WebApiServices.createUser(WebApiServices.Signature(IniProperties.Api_PublicKey, IniProperties.Api_SecretKey));
                            WebApiServices.initAuthInfo();
                            WebApiServices.setLanguage(WebApiServices.LanguageId.ToString());

                            // Clears both timer flags on IniProperties for the fresh session.
                            IniProperties.TimerOfferIsRun = false;
                            IniProperties.TimerIsRun = false;
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                                // Replacing MainPage with a new AppShell discards the old
                                // navigation stack, so no page built for the deleted customer
                                // stays reachable.
                                Application.Current.MainPage = new AppShell();
                            });
                            }
                            catch (Exception)
                            {
                                Device.BeginInvokeOnMainThread(() => Acr.UserDialogs.UserDialogs.Instance.HideLoading());
                            }
                        });


                    }
                    // IsBusy is cleared here while the inner sign-out task may still be running,
                    // so the finally block clears it a second time.
                    IsBusy = false;

                }
                catch (Exception)
                {
                }
                finally
                {
                    IsBusy = false;
                }
            });
        }

        /// <summary>
        /// Validates the recovery code and both password fields on the calling thread before any
        /// network work; the first failing check shows its toast and stops.
        /// </summary>
        public void ChangePassword()
        {
            if (string.IsNullOrEmpty(this.CustomerCode))
            {
                Toast.ShowError(strings.get("EnterCustomerCode"));
                return;
            }
            if (string.IsNullOrEmpty(this.NewPassword))
            {
                Toast.ShowError(strings.get("EnterNewPassword"));
                return;
            }
            if (string.IsNullOrEmpty(this.ConfirmNewPassword))
            {
                Toast.ShowError(strings.get("EnterConfirmNewPassword"));
                return;
            }
            // Length is checked before the match test, so "abc12" typed in both fields fails with
            // PasswordLength, and "abcdef" against "abcdeg" fails with passwordnotmactch.
            if (NewPassword.Length < 6)
            {
                Toast.ShowError(strings.get("PasswordLength"));
                return;
            }

            if (NewPassword != ConfirmNewPassword)
            {
                Toast.ShowError(strings.get("passwordnotmactch"));
                return;
            }
            Acr.UserDialogs.UserDialogs.Instance.ShowLoading();
            IsBusy = true;
            Task.Run(() =>
            {
                try
                {
                    // Here a non-empty server reply means the code was rejected, the opposite of
                    // how DeleteCustomer reads its result; empty or null counts as success.
                    if (!string.IsNullOrEmpty(WebApiServices.PasswordRecoveryConfirmPOST(CustomerCode, NewPassword, ConfirmNewPassword,CustomerId)))
                    {
                        Toast.ShowError(strings.get("Pleaseenterthecorrectcode"));
                    }
                    else
                    {
                        // Navigation must happen on the main thread; the success toast is shown
                        // only after GoToAsync to LoginPage completes.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Shell.Current.GoToAsync("LoginPage");
                            Toast.ShowSuccess(strings.get("passwordchangesuccess"));
                        });
                    }

                }
                catch (Exception)
                {
                    Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                }
                finally
                {
                    // Hides the loading dialog shown before Task.Run in every outcome, so an
                    // exception may hide it twice.
                    Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                    IsBusy = false;
                }
            });
        }
        /// <summary>
        /// Loads the recovery model for CustomerId; on failure PasswordRecoveryConfirmModel keeps
        /// its previous value.
        /// </summary>
        void ExecuteForgotpasswordCommand()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            Task.Run(() =>
            {
                try
                {
                    PasswordRecoveryConfirmModel = WebApiServices.PasswordRecoveryConfirm(CustomerId);
                }
                catch (Exception)
                {
                }
                finally
                {
                    IsBusy = false;
                }
            });
        }
        /// <summary>
        /// Fetches the registration form model; any exception leaves RegisterViewModel as it was.
        /// </summary>
        void LoadPrepareRegister()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            Task.Run(() =>
            {
                try
                {
                    RegisterViewModel = WebApiServices.prepareRegister();
                }
                catch (Exception)
                {
                }
                finally
                {
                    IsBusy = false;
                }
            });
        }
        /// <summary>
        /// Runs on the caller's context rather than Task.Run, and does not check IsBusy first, so
        /// it can overlap other loads and will clear IsBusy when it finishes.
        /// </summary>
        async void LoadCustomerInfo()
        {
            
            IsBusy = true;
            try
            {
                await WebApiServices.getCustomerInfo();
                // Joins first and last name with one space, so "Ann" and "Lee" give "Ann Lee"; a
                // null name part becomes an empty string in the concatenation.
                FullName = WebApiServices.currentCustomerInfo.FirstName +" "+ WebApiServices.currentCustomerInfo.LastName ;
                CurrentCustomerInfo = WebApiServices.currentCustomerInfo;
                DateOfBirth = CurrentCustomerInfo.DateOfBirth.ToString();
                // Copies the customer's phone into the address form, so EditCustomerAddressModel
                // has to be loaded first; otherwise this line throws and the catch swallows it
                // after the earlier fields are already set.
                EditCustomerAddressModel.Address.PhoneNumber = WebApiServices.currentCustomerInfo.Phone;
            }
            catch (Exception)
            {
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Builds the web checkout address after trying to refresh the device location.
        /// </summary>
        void LoadCheckOut()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            Task.Run(async() =>
            {
                try
                {
                    await GetLocationAsync();
                    string guid = WebApiServices.getCookie();
                    // The session cookie is passed as the guid query value, so a guid "abc" yields
                    // Api_URL followed by "MobileLogin/Token?guid=abc".
                    CheckOutUrl = IniProperties.Api_URL + "MobileLogin/Token?guid=" + guid;
                }
                catch (Exception)
                {
                }
                finally
                {
                    IsBusy = false;
                }
            });
        }
        /// <summary>
        /// Public and awaitable, unlike the commands, so a caller can wait for the list; the
        /// sequence is copied into a List and kept unchanged if the call throws.
        /// </summary>
        public async Task ExecuteShippingMethod(string address)
        {
            try
            {
                ListShippingMethod = (await WebApiServices.GetShippingMethod(address)).ToList();

            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Stores the checkout payment method model; a failed call leaves PaymentMethod unchanged.
        /// </summary>
        public async Task ExecutePaymentMethod()
        {
            try
            {
                PaymentMethod = await WebApiServices.GetPaymentMethod();

            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Loads the topic with system name "FaqMobile" into FaqBody; the Contact Us and privacy
        /// loaders below follow the same steps with their own topic names.
        /// </summary>
        void LoadFaq()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            Task.Run(() =>
            {
                try
                {
                    string body = WebApiServices.getTopic("FaqMobile");
                    this.FaqBody = body;
                }
                catch (Exception)
                {
                }
                finally
                {
                    IsBusy = false;
                }
            });
        }
        void LoadContactUs()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            Task.Run(() =>
            {
                try
                {
                    // The Contact Us screen shows the "AboutUsMobile" topic, not a separately
                    // named contact topic.
                    string body = WebApiServices.getTopic("AboutUsMobile");
                    this.ContactUsBody = body;
                }
                catch (Exception)
                {
                }
                finally
                {
                    IsBusy = false;
                }
            });
        }
        void LoadPrivacyPolicy()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            Task.Run(() =>
            {
                try
                {
                    string body = WebApiServices.getTopic("PrivacyPolicyMobile");
                    this.PrivacyPolicyBody = body;
                }
                catch (Exception)
                {
                }
                finally
                {
                    IsBusy = false;
                }
            });
        }


        /// <summary>
        /// Does not check IsBusy first, so it starts even while another load is running, and its
        /// finally clears IsBusy for both.
        /// </summary>
        void LoadAddresses()
        {
            IsBusy = true;
            Task.Run(() =>
            {
                try
                {
                    CustomerAddressModel = WebApiServices.getAddresses();
                }
                catch (Exception)
                {
                }
                finally
                {
                    IsBusy = false;
                }
            });
        }

        void LoadPrepareAddress()
        {
            IsBusy = true;
            Task.Run(() =>
            {
                try
                {
                    // An Id of 0 means a new address, so null is sent instead of "0"; any other Id
                    // asks the server to prepare that existing address for editing.
                    EditCustomerAddressModel = WebApiServices.prepareAddress(CurrentAddress.Id != 0 ? CurrentAddress.Id.ToString() : null);
                    // Picks the country entry whose Value is the string "65"; FirstOrDefault gives
                    // null when no entry matches.
                    SelectedCountry = EditCustomerAddressModel.Address.AvailableCountries.Where(g=>g.Value==65.ToString()).FirstOrDefault();
                }
                catch (Exception)
                {
                }
                finally
                {
                    IsBusy = false;
                }
            });
        }

        /// <summary>
        /// Loads the states for CurrentAddress.CountryId and makes sure a state is selected when
        /// the country has any.
        /// </summary>
        void LoadStateList()
        {
            IsBusy = true;
            Task.Run(() =>
            {
                try
                {
                    StateList = WebApiServices.GetStatesByCountryId(CurrentAddress.CountryId.ToString());

                    // A state id already on the address is kept, and SelectedState is null if that
                    // id is missing from the new list.
                    if (CurrentAddress.StateProvinceId.HasValue)
                        SelectedState = StateList.Where(g => g.Id == CurrentAddress.StateProvinceId).FirstOrDefault();
                    else if (StateList.Any())
                    {
                        // With no state set, the first state is chosen and written back to the
                        // address: states with Ids 3 and 7 give StateProvinceId 3 and select that
                        // entry. An empty list leaves both values untouched.
                        CurrentAddress.StateProvinceId = StateList.FirstOrDefault().Id;
                        SelectedState = StateList.Where(g => g.Id == CurrentAddress.StateProvinceId).FirstOrDefault();
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    IsBusy = false;
                }
            });
        }

        /// <summary>
        /// Asks for location permission and reads the position on the main thread, since permission
        /// prompts need the UI thread.
        /// </summary>
        public async Task GetLocationAsync()
        {
            Device.InvokeOnMainThreadAsync(async () =>
            {
                var status = await CheckAndRequestPermissionAsync(new Permissions.LocationWhenInUse());
                // When permission is refused the method returns without touching Latitude or
                // Longitude, so any earlier values stay in place.
                if (status != PermissionStatus.Granted)
                {
                    return;
                }

                var location = await Geolocation.GetLocationAsync();

                // Geolocation can return null, and the coordinates are only written when a fix was
                // obtained.
                if (location != null)
                {
                    Latitude = location.Latitude.ToString();
                    Longitude = location.Longitude.ToString();
                }
            });
        }
        /// <summary>
        /// Checks the current status and prompts only when it is not Granted, returning whatever
        /// the prompt yields, which may still be Denied.
        /// </summary>
        public async Task<PermissionStatus> CheckAndRequestPermissionAsync<T>(T permission)
           where T : Permissions.BasePermission
        {
            var status = await permission.CheckStatusAsync();
            if (status != PermissionStatus.Granted)
            {
                status = await permission.RequestAsync();
            }
            return status;
        }
        #endregion
    }
}
