/*
 * Code-behind for a Xamarin.Forms page whose constructor only loads its XAML-defined layout.
 */
using Xamarin.Forms;

namespace WelveTia.Views
{
    public partial class AboutPage : ContentPage
    {
        public AboutPage()
        {
            InitializeComponent();
        }

    }
}
