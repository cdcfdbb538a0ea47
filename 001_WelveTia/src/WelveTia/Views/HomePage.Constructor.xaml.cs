/*
 * Builds the home page by loading its compiled XAML layout; the constructor does nothing else.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.Services;
using WelveTia.Controls;
using Xamarin.Forms.Internals;
using WelveTia.Models;
using static WelveTia.Services.Format;
using WelveTia.Interfaces;
using FFImageLoading;

namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomePage : ContentPage
    {
        public HomePage()
        {
            // Creates the XAML-declared controls; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
