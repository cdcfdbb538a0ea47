/*
 * Edits the current customer's profile in a Xamarin.Forms page. On appearing, the page runs the
 * view model's load command and hides the required-name markers. On Save, it validates the entries
 * and copies them into the view model's CurrentCustomerInfo, then sends that record to a web API
 * on a background thread. The reply is handled back on the main thread: an error shows a toast,
 * and success navigates away.
 */
#pragma warning disable 1591

namespace WelveTia.Views {
	[global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
	public partial class RegisterPage : global::Xamarin.Forms.ContentPage {
		/// <summary>
		/// The field is static, so each new RegisterPage replaces the one instance that all pages
		/// of this type share.
		/// </summary>
		public static global::WelveTia.ViewModels.RegisterViewModel viewModel;

		public RegisterPage () 
		{
			InitializeComponent ();
			BindingContext = viewModel = new global::WelveTia.ViewModels.RegisterViewModel();
		}

		protected override void OnAppearing ()
		{
			viewModel.LoadCustomerInfoRegisterCommand.Execute(null);
			riqufirstname.IsVisible = false;
			riqlastname.IsVisible = false;
			base.OnAppearing();
		}

		private async void TapGestureRecognizer_Tapped_Cancel (object sender, global::System.EventArgs e)
		{
			await Navigation.PushAsync(new MapPage(null, 2));
		}

		private void TapGestureRecognizer_Tapped_Save (object sender, global::System.EventArgs e)
		{
			// Every check clears isValid instead of returning early, so all failing fields are
			// marked at once.
			bool isValid = true;
			if (string.IsNullOrEmpty(nameEntry.Text)) {
				riqufirstname.IsVisible = true;
				isValid = false;
			} else {
				riqufirstname.IsVisible = false;
				viewModel.CurrentCustomerInfo.FirstName = nameEntry.Text;
			}
			if (string.IsNullOrEmpty(LastName.Text)) {
				riqlastname.IsVisible = true;
				isValid = false;
			} else {
				riqlastname.IsVisible = false;
				viewModel.CurrentCustomerInfo.LastName = LastName.Text;
			}
			// The picker date is split into three numbers, so 5 March 1990 is stored as 5, 3 and
			// 1990.
			viewModel.CurrentCustomerInfo.DateOfBirthDay = birthDatePicker.Date.Day;
			viewModel.CurrentCustomerInfo.DateOfBirthMonth = birthDatePicker.Date.Month;
			viewModel.CurrentCustomerInfo.DateOfBirthYear = birthDatePicker.Date.Year;
			viewModel.CurrentCustomerInfo.Username = userNameEntry.Text;
			if (!string.IsNullOrEmpty(emailEntry.Text)) {
				if (!IsValidEmail(emailEntry.Text)) {
					emailEntry.TextColor = global::Xamarin.Forms.Color.Red;
					isValid = false;
				} else {
					viewModel.CurrentCustomerInfo.Email = emailEntry.Text;
				}
			} else {
				viewModel.CurrentCustomerInfo.Email = userNameEntry.Text + "@mail.com";
			}
			if (isValid) {
				viewModel.IsBusy = true;
				global::System.Threading.Tasks.Task.Run(() => {
					string result = global::WelveTia.Helper.WebApiServices.editCustomerInfo(viewModel.CurrentCustomerInfo);
					global::Xamarin.Forms.Device.BeginInvokeOnMainThread(() => {
						// An empty result means success, and any other text is shown as the error.
						if (result != "") {
							global::WelveTia.Helper.Toast.ShowError(result);
						} else if (global::Xamarin.Forms.Device.RuntimePlatform == global::Xamarin.Forms.Device.iOS) {
							string location = global::Xamarin.Forms.Shell.Current.CurrentState.Location.OriginalString;
							// On iOS the route is cut at its last slash to reach the parent, so
							// "//A/B" becomes "//A". If the parent is HomePage, a MapPage is
							// pushed instead.
							int lastSlash = location.LastIndexOf("/");
							location = location.Substring(0, lastSlash);
							if (location != "//HomePage" && location != "///HomePage") {
								global::Xamarin.Forms.Shell.Current.GoToAsync(location);
							} else {
								global::Xamarin.Forms.Shell.Current.Navigation.PushAsync(new MapPage(null, 2));
							}
						} else {
							global::Xamarin.Forms.Shell.Current.Navigation.PushAsync(new MapPage(null, 2));
						}
						// IsBusy is cleared on both the error and the success path, right after
						// navigation starts.
						viewModel.IsBusy = false;
					});
				});
			}
		}

		private bool IsValidEmail (string email)
		{
			// The match ignores case and is anchored by \A and \Z, so the whole string must be one
			// address: a local part, then @, then dot-separated domain labels.
			return global::System.Text.RegularExpressions.Regex.IsMatch(email, @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z", global::System.Text.RegularExpressions.RegexOptions.IgnoreCase);
		}
	}
}
