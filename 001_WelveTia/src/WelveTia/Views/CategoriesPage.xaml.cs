/*
 * Code-behind for a compiled XAML page; the constructor only builds the layout declared in markup.
 */
using Messier16.Forms.Controls;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.ViewModels;


namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CategoriesPage : ContentPage
    {
        #region Constructor
        public CategoriesPage()
        {
            // Creates the XAML-declared controls, so named elements exist only after this call.
            InitializeComponent();
        }
        #endregion
    }
}
