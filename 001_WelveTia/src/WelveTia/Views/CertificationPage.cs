/*
 * Shows the certification screen, loading its compiled XAML layout and binding it to a new view
 * model that the page also keeps.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.Helper;
using WelveTia.ViewModels;

namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CertificationPage : ContentPage
    {
        private CertificationViewModel viewModel;

        public CertificationPage()
        {
            InitializeComponent();
            // One instance serves as both the field and the BindingContext, so page code and XAML
            // bindings share the same view model state.
            BindingContext = viewModel = new CertificationViewModel();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }
    }
}
