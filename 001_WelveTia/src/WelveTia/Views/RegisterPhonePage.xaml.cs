/*
 * Builds the phone registration page and binds it to a new RegisterViewModel, which is also kept
 * in a static field.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.ViewModels;

namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterPhonePage : ContentPage
    {
        /// <summary>
        /// Shared by all instances, so each newly constructed page replaces it.
        /// </summary>
        public static RegisterViewModel viewModel;

        public RegisterPhonePage()
        {
            InitializeComponent();

            BindingContext = viewModel = new RegisterViewModel();
        }
    }
}
