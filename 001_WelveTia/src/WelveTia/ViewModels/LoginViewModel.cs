using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;

using Albelio.Web.Models.Customer;

using WelveTia.Views;
using WelveTia.Helper;
using WelveTia.Models;
using Grand.Plugin.Misc.Mobile.Models;

namespace WelveTia.ViewModels
{
    /// <summary>
    /// View model for logging in by phone: request a texted code for a mobile number (a number
    /// the server does not know is registered instead), then log in with the number and code.
    /// </summary>
    public class LoginViewModel : BaseViewModel
    {
        #region [ Definitions ]
        public string _UserName;
        public string _messageusername;
        public string _Code;
        MobileUser _UserModelUser;
        #endregion

        #region [ Constructor ]
        public LoginViewModel()
        {
            LoginCodeCommand = new Command(async () => await OnLoginCodeClicked(true));
            LoginCodeCommand1 = new Command(async () => await OnLoginCodeClicked(false));
            LoginCommand = new Command(async () => await OnLoginClicked());
        }
        #endregion

        #region [ Commands ]
        public Command LoginCodeCommand { get; }
        public Command LoginCodeCommand1 { get; }
        public Command LoginCommand { get; }
        #endregion

        #region [ Properties ]
        public string UserName { get => _UserName; set => SetProperty(ref _UserName, value); }
        public string messageusername { get => _messageusername; set => SetProperty(ref _messageusername, value); }
        public string Code { get => _Code; set => SetProperty(ref _Code, value); }
        public MobileUser UserModelUser { get => _UserModelUser; set => SetProperty(ref _UserModelUser, value); }
        /// <summary>
        /// Networks offered for external sign-in. The code names none, so the list is empty.
        /// </summary>
        public ObservableCollection<AuthNetwork> AuthenticationNetworks { get; } = new ObservableCollection<AuthNetwork>();
        #endregion

        #region [ Methods ]
        /// <summary>
        /// Asks the server to text a login code. From LoginPage the confirm page opens next; from
        /// LoginConfirmPage (resend) it stays where it is.
        /// </summary>
        private async Task OnLoginCodeClicked(bool openConfirmPage)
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

                Acr.UserDialogs.UserDialogs.Instance.ShowLoading();
                var retResult = await WebApiServices.loginCode(UserName);
                if (retResult.Success)
                {
                    if (openConfirmPage)
                        await Shell.Current.Navigation.PushAsync(new LoginConfirmPage(retResult));
                    return;
                }

                // A number the server does not know is registered as a new account with only the
                // username set, and its code is confirmed on the registration page.
                RegisterModel registerModel = new RegisterModel();
                registerModel.Username = UserName;
                var retregisterresult = await WebApiServices.registernew(registerModel);
                if (!retregisterresult.Success)
                {
                    string ss = "";
                    foreach (var error in retregisterresult.Errors)
                    {
                        ss += error + "\n";
                    }
                    Toast.ShowError(strings.get(" ") + ":\n" + ss.Substring(0, ss.Length - 1));
                }
                else if (openConfirmPage)
                {
                    await Shell.Current.Navigation.PushAsync(new RegistrationConfirmPage(retregisterresult));
                }
            }
            catch (Exception ex)
            {
                Toast.ShowError(ex.Message);
            }
            finally
            {
                Acr.UserDialogs.UserDialogs.Instance.HideLoading();
            }
        }

        /// <summary>
        /// Logs in with the phone number and the typed code. On success the shell is built again
        /// for the logged-in customer; on failure the code is cleared so it can be typed again.
        /// </summary>
        private async Task OnLoginClicked()
        {
            try
            {
                if (string.IsNullOrEmpty(Code))
                {
                    Toast.ShowError(strings.get("EnterCode"));
                    return;
                }

                Acr.UserDialogs.UserDialogs.Instance.ShowLoading();
                string ret = await WebApiServices.login(UserName, Code);
                if (WebApiServices.loggedIn)
                {
                    IniProperties.TimerOfferIsRun = false;
                    IniProperties.TimerIsRun = false;
                    Application.Current.MainPage = new AppShell();
                }
                else
                {
                    Code = string.Empty;
                    Toast.ShowError(ret);
                }
            }
            catch (Exception ex)
            {
                Code = string.Empty;
                Toast.ShowError(ex.Message);
            }
            finally
            {
                Acr.UserDialogs.UserDialogs.Instance.HideLoading();
            }
        }
        #endregion
    }
}
