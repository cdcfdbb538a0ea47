/*
 * Lets the user view and edit their account details, bound to an AccountViewModel that is reloaded
 * each time the page appears. Save validates the entries, copies them into the view model's
 * CurrentCustomerInfo and sends them through WebApiServices.editCustomerInfo on a background
 * thread. The result is then handled on the main thread, where an error is shown or the info is
 * reloaded and the page navigates back. Cancel and a successful save share the same
 * back-navigation rule: on iOS the last route segment is trimmed and routed to unless it is the
 * home route, and otherwise the page is popped. Delete asks for confirmation before running the
 * view model's delete command.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using WelveTia.CustomControl;
using WelveTia.Helper;
using WelveTia.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditMyInfoPage : ContentPage
    {
        AccountViewModel viewModel;
        public EditMyInfoPage()
        {
            InitializeComponent();
            // One instance serves as both field and binding context, so what the XAML shows and
            // what Save writes live on the same object.
            BindingContext = viewModel = new AccountViewModel();
           
        }

        protected override void OnAppearing()
        {
            // Reloads on every appearance, including when the user returns to this page.
            viewModel.LoadCustomerInfoCommand.Execute(null);

            base.OnAppearing();
        }

        private void Switch_Toggled_1(object sender, ToggledEventArgs e)
        {

        }

        private void TapGestureRecognizer_Tapped_Cancel(object sender, EventArgs e)
        {
           if (Device.RuntimePlatform == "iOS")
            {
                string lastRoute = Shell.Current.CurrentState.Location.OriginalString;
                // Example: a location of "//Account/EditMyInfo" is cut at its last slash, leaving
                // "//Account" as the route to go to.
                var positionIndex = lastRoute.LastIndexOf("/");
                lastRoute = lastRoute.Substring(0, positionIndex); //Start from position 0
                // Both the two-slash and three-slash forms of the home route are checked, and in
                // that case the page is popped from the stack instead.
                if (lastRoute != "//HomePage" && lastRoute != "///HomePage")
                {
                    Shell.Current.GoToAsync(lastRoute);
                }
                else
                {
                    Shell.Current.Navigation.PopAsync();
                }
            }
           else
            {
                Shell.Current.Navigation.PopAsync();
            }
            
            
        }

        private void TapGestureRecognizer_Tapped_Save(object sender, EventArgs e)
        {
            // Every check runs before deciding, so each bad field is marked. Fields that pass are
            // written to CurrentCustomerInfo even when another field fails.
            bool isValid = true;

            if (string.IsNullOrEmpty(nameEntry.Text))
            {
                // Only the placeholder turns red, so the mark shows while the entry stays empty.
                nameEntry.PlaceholderColor = Color.Red;
                isValid = false;
            }
            else
            {
                viewModel.CurrentCustomerInfo.FirstName = nameEntry.Text;
            }


            if (string.IsNullOrEmpty(surnameEntry.Text))
            {
                surnameEntry.PlaceholderColor = Color.Red;
                isValid = false;
            }
            else
            {
                viewModel.CurrentCustomerInfo.LastName = surnameEntry.Text;
            }
            var date = ((CustomDatePicker)birthDatePicker).Date;
            // The picked date is stored as three separate integers.
            viewModel.CurrentCustomerInfo.DateOfBirthDay = ((CustomDatePicker)birthDatePicker).Date.Day;
            viewModel.CurrentCustomerInfo.DateOfBirthMonth = ((CustomDatePicker)birthDatePicker).Date.Month;
            viewModel.CurrentCustomerInfo.DateOfBirthYear = ((CustomDatePicker)birthDatePicker).Date.Year;

            // The username is copied without any check.
            viewModel.CurrentCustomerInfo.Username = userNameEntry.Text;

            if (!string.IsNullOrEmpty(emailEntry.Text))
            {
                if (!IsValidEmail(emailEntry.Text))
                {
                    emailEntry.TextColor = Color.Red;
                    isValid = false;
                }
                else
                {
                    viewModel.CurrentCustomerInfo.Email = emailEntry.Text;
                }
            }
            else
            {
                viewModel.CurrentCustomerInfo.Email =userNameEntry.Text + "@mail.com" ;
            }
            if (isValid == true)
            {
                viewModel.IsBusy = true;
                // The web call runs off the UI thread. IsBusy is cleared in the main-thread
                // callback in both outcomes.
                Task.Run(() =>
                {
                    var res = Helper.WebApiServices.editCustomerInfo(viewModel.CurrentCustomerInfo);
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // An empty string from editCustomerInfo means success, and any other text
                        // is shown as the error.
                        if (res != "")
                        {
                            Toast.ShowError(res);
                        }
                        else
                        {
                            // Reloads the saved info, then navigates back by the same rule as
                            // Cancel.
                            viewModel.LoadCustomerInfoCommand.Execute(null);
                            if (Device.RuntimePlatform == "iOS")
                            {
                                string lastRoute = Shell.Current.CurrentState.Location.OriginalString;
                                var positionIndex = lastRoute.LastIndexOf("/");
                                lastRoute = lastRoute.Substring(0, positionIndex); //Start from position 0
                                if (lastRoute != "//HomePage" && lastRoute != "///HomePage")
                                {
                                    Shell.Current.GoToAsync(lastRoute);
                                }
                                else
                                {
                                    Shell.Current.Navigation.PopAsync();
                                }
                            }
                            else
                            {
                                Shell.Current.Navigation.PopAsync();
                            }
                        }
                        viewModel.IsBusy = false;
                    });

                });
            }
        }
        private bool IsValidEmail(string email)
        {
            return Regex.IsMatch(email, @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z",
                RegexOptions.IgnoreCase);
        }


        private async void Button_Clicked(object sender, EventArgs e)
        {

            // DisplayAlert returns true only when the first button, the localized "Yes", is
            // pressed.
            var result = await DisplayAlert("", strings.get("Doyouwanttodeletetheaccount"), strings.get("Yes"), strings.get("No"));
            if (result == true)
            {
                viewModel.DeleteCustomerCommand.Execute(null);
            }
        }
        private void DatePicker_DateSelected(object sender, DateChangedEventArgs e)
        {

            var x = e.NewDate;
        }
    }
}
