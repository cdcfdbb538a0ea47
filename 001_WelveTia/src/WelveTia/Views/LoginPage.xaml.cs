/*
 * Login screen code-behind that binds a LoginViewModel and turns tap gestures into Shell route
 * navigation to the registration, password recovery, account and address pages.
 */
using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.ViewModels;

namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : ContentPage
    {
        public LoginPage()
        {
            InitializeComponent();
           
            // Set after InitializeComponent, so the XAML bindings built there pick up this view
            // model as their source.
            BindingContext = new LoginViewModel();
        }

        async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            await Shell.Current.GoToAsync("RegisterPhonePage");
        }

        async void TapGestureRecognizer_Forget_Tapped(object sender, EventArgs e)
        {
            await Shell.Current.GoToAsync("PasswordRecovery");
        }

        async void TapGestureRecognizer_Back_Tapped(object sender, EventArgs e)
        {
            // The busy flag stops repeated taps from starting overlapping navigations while one is
            // pending.
            if (IsBusy)
                return;
            IsBusy = true;

            try
            {
                String uri = Shell.Current.CurrentItem.CurrentItem.Route;
                await Shell.Current.GoToAsync("MyAccountPage");
            }
            catch (Exception err)
            {
                return;
            }
            finally
            {
                // Runs on success and on a caught exception, so the flag is always cleared.
                IsBusy = false;
            }
        }

        async void TapGestureRecognizer_Tapped_1(object sender, EventArgs e)
        {
           await Shell.Current.GoToAsync("MyAddress");
        }
        
    }
}
