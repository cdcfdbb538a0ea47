/*
 * Drives a mobile-number registration flow against the web API and then completes the customer's
 * profile. OnRegisterMobileClicked posts RegisterModel through registernew and, on success, opens
 * RegistrationConfirmPage with the returned RegisterMobileUser. OnRegisterConfirmClicked copies
 * the email, username and old code from RegisterMobileUser into RegisterModel and posts them with
 * the typed new code; a successful standard confirmation navigates to RegisterPage.
 * LoadCustomerInfo and LoadCustomerRegisterInfo fill CurrentCustomerInfo from the server, and
 * OnRegisterClicked validates names and email, writes the birth date and saves it. The
 * RegisterMobileUser backing field is static, so every instance of this view model shares one
 * value.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

using Albelio.Web.Models.Customer;


using WelveTia.Views;
using WelveTia.Helper;
using Grand.Plugin.Misc.Mobile.Models;

namespace WelveTia.ViewModels
{
    public class RegisterViewModel : BaseViewModel
    {
        #region [ Definitions ]
        /// <summary>
        /// Backing field for RegisterModel, the object that registernew and registerconfirmnew
        /// receive.
        /// </summary>
        RegisterModel registerModel;
        public string _UserName;
        public string _messageusername;
        /// <summary>
        /// Only its Day, Month and Year reach CurrentCustomerInfo; if the form never sets it, the
        /// DateTime default of 1 January year 1 is sent.
        /// </summary>
        public DateTime _DateOfBirthYear;
        /// <summary>
        /// Bound flags raised by OnRegisterClicked when a name is empty; first name is checked
        /// first, so one attempt raises at most one of them.
        /// </summary>
        public bool _MessageLastName;
        public bool _MessageFirstName;
        /// <summary>
        /// Static, so it is shared by all instances; each constructor call replaces it, which also
        /// changes what earlier instances see.
        /// </summary>
        public static RegisterMobileUser _registerModelUser;
        CustomerInfoModel _CurrentCustomerInfo;
        #endregion

        #region [ Constructor ]
        /// <summary>
        /// Creates the commands and fresh models, then copies fields from the just-created
        /// RegisterMobileUser into RegisterModel.
        /// </summary>
        public RegisterViewModel()
        {
            LoadCustomerInfoCommand = new Command(() => LoadCustomerInfo());
            LoadCustomerInfoRegisterCommand = new Command(() => LoadCustomerRegisterInfo());
            CurrentCustomerInfo = new CustomerInfoModel();
            RegisterModel = new RegisterModel();
            RegisterMobileUser = new RegisterMobileUser();

            // These copies run after RegisterMobileUser is replaced, so they take the defaults of
            // a new RegisterMobileUser, not any earlier value.
            RegisterModel.FirstName = RegisterMobileUser.FirstName;
            RegisterModel.LastName = RegisterMobileUser.LastName;
            RegisterModel.Email = RegisterMobileUser.Email;
            RegisterModel.Username = RegisterMobileUser.Username;
            RegisterModel.Password = RegisterMobileUser.Password;

            RegisterModel.ConfirmPassword = RegisterMobileUser.ConfirmPassword;
            RegisterModel.OldConfirmCode = RegisterMobileUser.OldConfirmCode;

            RegisterCommand = new Command(async () => await OnRegisterClicked());
            RegisterMobileCommand = new Command(async () => await OnRegisterMobileClicked());
            RegistrationConfirmCommand = new Command(async () => await OnRegisterConfirmClicked());
            LoginCodeCommand1 = new Command(async () => await OnLoginCodeClicked1());
        }
        #endregion

        #region [ Commands ]
        public Command LoginCodeCommand1 { get; set; }
        public Command LoadCustomerInfoCommand { get; set; }
        public Command LoadCustomerInfoRegisterCommand { get; set; }
        public Command RegisterCommand { get; }
        public Command RegisterMobileCommand { get; }
        public Command RegistrationConfirmCommand { get; }

        #endregion

        #region [ Properties ]
        public RegisterModel RegisterModel
        {
            get => registerModel;
            set => SetProperty(ref registerModel, value);
        }
        public string UserName { get => _UserName; set => SetProperty(ref _UserName, value); }

        public string messageusername { get => _messageusername; set => SetProperty(ref _messageusername, value); }
        public DateTime DateOfBirthYear { get => _DateOfBirthYear; set => SetProperty(ref _DateOfBirthYear, value); }
        public bool MessageLastName { get => _MessageLastName; set => SetProperty(ref _MessageLastName, value); }
        public bool MessageFirstName { get => _MessageFirstName; set => SetProperty(ref _MessageFirstName, value); }
        /// <summary>
        /// Reads and writes the static _registerModelUser, so a value set through one instance is
        /// visible through every other.
        /// </summary>
        public RegisterMobileUser RegisterMobileUser
        {
            get => _registerModelUser;
            set => SetProperty(ref _registerModelUser, value);
        }
        public CustomerInfoModel CurrentCustomerInfo { get => _CurrentCustomerInfo; set => SetProperty(ref _CurrentCustomerInfo, value); }
        #endregion

        #region [ Methods ]
        /// <summary>
        /// Accepts UserName only if it is non-empty, exactly 11 characters and starts with "01"
        /// ("01234567890" passes, "1234567890" fails on length), then asks loginCode; if that fails
        /// it falls back to registernew with only the username. A successful login code shows
        /// nothing and does not navigate.
        /// </summary>
        private async Task OnLoginCodeClicked1()
        {
            try
            {

                if (string.IsNullOrEmpty(UserName))
                {
                    Toast.ShowError(strings.get("EnterUserName"));
                    return;
                }
                if (UserName.Length != 11 || UserName.StartsWith("01") == false)
                {
                    Toast.ShowError(strings.get("phoneNumberformat"));
                    return;
                }

                // The loading dialog opens only after validation; the finally block hides it on
                // every exit, including the early returns where it was never shown.
                Acr.UserDialogs.UserDialogs.Instance.ShowLoading();
                var retResult = await WebApiServices.loginCode(UserName);
                if (!retResult.Success)
                {
                    // This local shadows the field, so the bound RegisterModel is left unchanged
                    // by the fallback registration.
                    RegisterModel registerModel = new RegisterModel();
                    registerModel.Username = UserName;
                    var retregisterresult = await WebApiServices.registernew(registerModel);

                    if (!retregisterresult.Success)
                    {
                        string ss = "";
                        // Each error is followed by "\n" and Substring drops the last one: errors
                        // "a" and "b" give "a\nb". An empty Errors list makes Substring(0, -1)
                        // throw, and the catch below shows that exception's message instead.
                        foreach (var error in retregisterresult.Errors)
                        {
                            ss += error + "\n";
                        }
                        Toast.ShowError(strings.get(" ") + ":\n" + ss.Substring(0, ss.Length - 1));
                    }
                }

            }
            catch (Exception ex)
            {
                // The dialog is hidden here and again in finally.
                Toast.ShowError(ex.Message);
                Acr.UserDialogs.UserDialogs.Instance.HideLoading();
            }
            finally
            {
                Acr.UserDialogs.UserDialogs.Instance.HideLoading();
            }
        }
        /// <summary>
        /// async void, so callers cannot await it; a call made while IsBusy is set is dropped, not
        /// queued, and load failures leave CurrentCustomerInfo as it was.
        /// </summary>
        async void LoadCustomerInfo()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                CurrentCustomerInfo = await WebApiServices.getCustomerInfo1();


            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Same load as LoadCustomerInfo but blanks Email afterwards; OnRegisterClicked then
        /// fetches the email from the server again if the field is still empty on submit.
        /// </summary>
        async void LoadCustomerRegisterInfo()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {

                CurrentCustomerInfo = await WebApiServices.getCustomerInfo1();
                CurrentCustomerInfo.Email = string.Empty;

            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Validates the profile form, fills in the email and birth date, saves with
        /// editCustomerInfo and navigates on success.
        /// </summary>
        async Task OnRegisterClicked()
        {
            try
            {


                // Each check returns as soon as it fails, so the last-name flag is not updated
                // while the first name is missing.
                if (string.IsNullOrEmpty(CurrentCustomerInfo.FirstName))
                {
                    MessageFirstName = true;
                    return;
                }
                MessageFirstName = false;
                if (string.IsNullOrEmpty(CurrentCustomerInfo.LastName))
                {
                    MessageLastName = true;
                    return;
                }
                MessageLastName = false;

                // Only the email is taken from the server copy; names entered on the form are
                // kept.
                if (string.IsNullOrEmpty(CurrentCustomerInfo.Email))
                {
                    var serverCustomerInfo = await WebApiServices.getCustomerInfo1();
                    CurrentCustomerInfo.Email = serverCustomerInfo.Email;
                }

                // An empty email is allowed; only a non-empty one has to pass IsValidEmail.
                if (!string.IsNullOrEmpty(CurrentCustomerInfo.Email) && WebApiServices.IsValidEmail(CurrentCustomerInfo.Email) == false)
                {
                    Toast.ShowError(strings.get("EmailNotValid"));
                    return;
                }


                CurrentCustomerInfo.DateOfBirthDay = DateOfBirthYear.Day;
                CurrentCustomerInfo.DateOfBirthMonth = DateOfBirthYear.Month;
                CurrentCustomerInfo.DateOfBirthYear = DateOfBirthYear.Year;
                // A synchronous call; an empty string means success, and any other text is shown
                // as the error.
                string ret = WebApiServices.editCustomerInfo(CurrentCustomerInfo);
                if (ret != "")
                {
                    Toast.ShowError(ret);
                }
                else
                {
                    // On iOS the app goes back to the parent route unless that parent is the home
                    // page; other platforms always push a MapPage.
                    if (Device.RuntimePlatform == Device.iOS)
                    {
                        // Dropping the last segment gives the parent route:
                        // "//HomePage/RegisterPage" becomes "//HomePage", which matches the home
                        // check and leads to MapPage.
                        string Url = Shell.Current.CurrentState.Location.OriginalString;
                        int iPos = Url.LastIndexOf("/");
                        Url = Url.Substring(0, iPos);
                        if (Url != "//HomePage" && Url != "///HomePage")

                        {
                            // The task is discarded, so navigation errors are not caught by this
                            // method.
                            _ = Shell.Current.GoToAsync(Url);
                        }
                        else
                        {
                            _ = Shell.Current.Navigation.PushAsync(new MapPage(null, (int)ParentTypes.Register));

                        }


                    }
                    else
                    {
                        _ = Shell.Current.Navigation.PushAsync(new MapPage(null, (int)ParentTypes.Register));

                    }

                }

                // Reached only when no validation check returned early and nothing threw.
                IsBusy = false;
            }
            catch (Exception ex)
            {
                Toast.ShowError(ex.Message);
                Acr.UserDialogs.UserDialogs.Instance.HideLoading();
            }
            finally
            {
                Acr.UserDialogs.UserDialogs.Instance.HideLoading();
            }
        }

        /// <summary>
        /// Checks the mobile number with the same 11-character "01" rule, registers it and opens
        /// the confirmation page with the server's answer.
        /// </summary>
        async Task OnRegisterMobileClicked()
        {
            try
            {

                if (string.IsNullOrEmpty(RegisterModel.Username))
                {
                    Toast.ShowError(strings.get("EnterMobile"));
                    return;
                }
                if (RegisterModel.Username.Length != 11 || RegisterModel.Username.StartsWith("01") == false)
                {
                    Toast.ShowError(strings.get("phoneNumberformat"));
                    return;
                }

                Acr.UserDialogs.UserDialogs.Instance.ShowLoading();
                // RegisterModel is posted as bound, including the fields the constructor copied
                // from RegisterMobileUser.
                RegisterMobileUser registerMobileUser = await WebApiServices.registernew(RegisterModel);
                if (!registerMobileUser.Success)
                {
                    string ss = "";
                    foreach (var error in registerMobileUser.Errors)
                    {
                        ss += error + "\n";
                    }
                    Toast.ShowError(strings.get(" ") + ":\n" + ss.Substring(0, ss.Length - 1));

                }
                else
                {
                    // Awaited inside the try, so a navigation failure is shown as a toast.
                    await Shell.Current.Navigation.PushAsync(new RegistrationConfirmPage(registerMobileUser));
                }
            }
            catch (Exception ex)
            {
                Toast.ShowError(ex.Message);
                Acr.UserDialogs.UserDialogs.Instance.HideLoading();
            }
            finally
            {
                Acr.UserDialogs.UserDialogs.Instance.HideLoading();
            }
        }
        /// <summary>
        /// Merges the shared RegisterMobileUser into RegisterModel, validates it and confirms the
        /// typed code with registerconfirmnew.
        /// </summary>
        async Task OnRegisterConfirmClicked()
        {
            try
            {
                // These overwrite the bound values with the shared object's; NewConfirmCode keeps
                // what the user typed.
                RegisterModel.Email = RegisterMobileUser.Email;
                RegisterModel.Username = RegisterMobileUser.Username;
                RegisterModel.OldConfirmCode = RegisterMobileUser.OldConfirmCode;

                // No empty check comes first here, so a null username throws and the catch shows
                // the exception message.
                if (RegisterModel.Username.Length != 11 || RegisterModel.Username.StartsWith("01") == false)
                {
                    Toast.ShowError(strings.get("phoneNumberformat"));
                    return;
                }
                if (!string.IsNullOrEmpty(RegisterModel.Email) && WebApiServices.IsValidEmail(RegisterModel.Email) == false)
                {
                    Toast.ShowError(strings.get("EmailNotValid"));
                    return;
                }
                if (string.IsNullOrEmpty(RegisterModel.NewConfirmCode))
                {
                    Toast.ShowError(strings.get("EnterCode"));
                    return;
                }
                Acr.UserDialogs.UserDialogs.Instance.ShowLoading();

                RegisterMobileUser registerMobileUser = await WebApiServices.registerconfirmnew(RegisterModel);
                // Success alone is not enough: a successful response with a registration type
                // other than Standard is reported as an incorrect code.
                if (registerMobileUser.Success && registerMobileUser.RegistrationType == Albelio.Core.Domain.Customers.UserRegistrationType.Standard)
                {
                    IniProperties.TimerOfferIsRun = false;
                    IniProperties.TimerIsRun = false;
                    // Relative route by page name, pushed after both IniProperties timer flags are
                    // cleared.
                    await Shell.Current.GoToAsync($"{nameof(RegisterPage)}");

                }


                else
                {
                    // Clearing NewConfirmCode makes the user type the code again; the toast shows
                    // a fixed localized message.
                    RegisterModel.NewConfirmCode = string.Empty;
                    string ss = "";
                    foreach (var error in registerMobileUser.Errors)
                    {
                        ss += error + "\n";
                    }
                    Toast.ShowError(strings.get("Thecodeisincorrect"));
                }
            }
            catch (Exception ex)
            {
                Toast.ShowError(ex.Message);
                Acr.UserDialogs.UserDialogs.Instance.HideLoading();
            }
            finally
            {
                Acr.UserDialogs.UserDialogs.Instance.HideLoading();
            }
        }
        #endregion
    }
}
