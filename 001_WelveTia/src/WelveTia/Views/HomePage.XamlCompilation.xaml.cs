using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Forms;
namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomePage : ContentPage
    {

    }
}
