/*
 * Builds the page from its XAML markup, then binds it to a new ItemDetailViewModel for each page
 * instance.
 */
using WelveTia.ViewModels;
using Xamarin.Forms;

namespace WelveTia.Views
{
    public partial class ItemDetailPage : ContentPage
    {
        public ItemDetailPage()
        {
            InitializeComponent();
            BindingContext = new ItemDetailViewModel();
        }
    }
}
