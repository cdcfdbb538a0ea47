/*
 * Password-reset page that binds a fresh AccountViewModel, seeds it with the customer id and an
 * SMS notice built from localized strings around the given username, then on button click copies
 * the three entries into the view model and runs its change-password command.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.Helper;
using WelveTia.Services;
using WelveTia.ViewModels;
using WelveTia.Views;

namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForgotpasswordPage : ContentPage
    {
        AccountViewModel viewModel;

        public ForgotpasswordPage(int CustomerId, string messageusername)
        {
            InitializeComponent();

            this.BindingContext = viewModel = new AccountViewModel();

            viewModel.CustomerId = CustomerId;
            // Entries are read before the user has typed anything here.
            viewModel.NewPassword = newpasswordEntry.Text;
            viewModel.ConfirmNewPassword = PasswordConfirmEntry.Text;
            viewModel.CustomerCode = CustomerCodeEntry.Text;
            viewModel.messageusername = strings.get("wesendSMSforphonenumber") + " " + messageusername + strings.get("withOTPcode");

        }

        void Button_Clicked(object sender, EventArgs e)
        {
            // So the click handler reads them again before executing.
            viewModel.NewPassword = newpasswordEntry.Text;
            viewModel.ConfirmNewPassword = PasswordConfirmEntry.Text;
            viewModel.CustomerCode = CustomerCodeEntry.Text;
            viewModel.ChangePasswordCommand.Execute(true);
        }
    }


}
