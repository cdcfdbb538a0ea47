/*
 * Validates a password-change form and submits it on a background task. Button_Clicked checks the
 * entries in order and stops at the first failure, either by turning an empty entry's placeholder
 * red or by showing a toast. Only when every check passes does it mark the view model busy and
 * call the web service. An empty reply means success, after which the page is popped.
 */
using System;
using System.Threading.Tasks;
using WelveTia.CustomControl;
using WelveTia.Helper;
using WelveTia.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangePasswordPage : ContentPage
    {
        public ChangePasswordPage()
        {
            InitializeComponent();
            // The same instance is kept in the field so Button_Clicked toggles IsBusy on the
            // object the page binds to.
            BindingContext = viewModel = new AccountViewModel();
        }

        AccountViewModel viewModel;
        void Button_Clicked(object sender, EventArgs e)
        {
            if (OldPasswordEntry.Text == null)
            {
                OldPasswordEntry.PlaceholderColor = Color.Red;
                return;
            }
            else if (PasswordEntry.Text == null)
            {
                PasswordEntry.PlaceholderColor = Color.Red;
                return;
            }
            else if (PasswordConfirmEntry.Text == null)
            {
                PasswordConfirmEntry.PlaceholderColor = Color.Red;
                return;
            }
            else if (PasswordEntry.Text.Length < 6)
            {
                Toast.ShowSuccess(strings.get("PasswordLength"));
                return;
            }
            else if (PasswordConfirmEntry.Text != PasswordEntry.Text)
            {
                Toast.ShowSuccess(strings.get("passwordnotmactch"));
                return;
            }

            viewModel.IsBusy = true;
            var oldPassword = OldPasswordEntry.Text;
            var password = PasswordEntry.Text;
            var passwordConfirm = PasswordConfirmEntry.Text;
            Task.Run(() =>
            {
                try
                {
                    // Runs on a thread-pool thread; the Entry text is read beforehand and the Toast and
                    // navigation calls below are sent back to the UI thread.
                    var data = WebApiServices.changePassword(oldPassword, password, passwordConfirm);
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // A null or empty reply means success; any returned text is shown as the
                        // error, after a localized heading.
                        if (!string.IsNullOrEmpty(data))
                        {
                            Toast.ShowError(strings.get(" ") + ":\n" + data);
                        }
                        else
                        {
                            Toast.ShowSuccess(strings.get("passwordchangesuccess"));
                            Shell.Current.Navigation.PopAsync();
                        }
                    });
                }
                catch (Exception)
                {
                    viewModel.IsBusy = false;
                }
                finally
                {
                    viewModel.IsBusy = false;
                }
            });
        }
    }
}
