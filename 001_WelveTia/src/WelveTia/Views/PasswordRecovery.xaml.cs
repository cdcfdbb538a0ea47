/*
 * Recovers a password by calling the web service with the entered user name on a background task.
 * It then marshals back to the main thread to show an error or push the reset page with the
 * returned id, and the view model's IsBusy flag covers the call.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Threading.Tasks;
using WelveTia.Helper;
using WelveTia.ViewModels;

namespace WelveTia.Views
{
    [QueryProperty(nameof(Id), nameof(Id))]
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PasswordRecovery : ContentPage
	{
		AccountViewModel viewModel;
		public PasswordRecovery()
		{
			InitializeComponent();
			BindingContext = viewModel = new AccountViewModel();
		}

		void Button_Clicked(System.Object sender, System.EventArgs e)
		{
			// An empty entry only turns the placeholder red; no request is sent.
			if (string.IsNullOrEmpty(userNameEntry.Text))
			{
				userNameEntry.PlaceholderColor = Color.Red;
				return;
			}

			viewModel.IsBusy = true;
			// Captured before the background task starts.
			var userName = userNameEntry.Text;
			Task.Run(() =>
			{
				try
				{
					var id = WebApiServices.passwordRecovery(userName);
					Device.BeginInvokeOnMainThread(()=> 
					{
						// Zero shows a verify message, a positive id opens the reset page, and a
						// negative id shows nothing.
						if(id == 0)
                        {
							Toast.ShowError(strings.get("Pleaseverifythenumber"));
						}
						if (id > 0)
						{
							Shell.Current.Navigation.PushAsync(new ForgotpasswordPage(id, userNameEntry.Text));
						}

					});

				}
				catch (Exception)
				{
					// Any exception from the call is reported as an email-not-found toast.
					Device.BeginInvokeOnMainThread(() =>
					{
						Toast.ShowError(strings.get("emailnotfound"));

					});
				}
				finally
				{
					// Cleared in every outcome, possibly before the queued main-thread action
					// runs.
					viewModel.IsBusy = false;
				}

			});


		}
	}
}
