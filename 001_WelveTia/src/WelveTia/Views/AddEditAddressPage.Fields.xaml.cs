/*
 * Holds static fields of the address page, so every page instance shares their values, which
 * persist between visits.
 */
using Refit;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.Helper;

namespace WelveTia.Views
{
    public partial class AddEditAddressPage : ContentPage
    {
        static int Regest = 0;
        static string LatitudeString = "";
        static string LongitudeString = "";
        static string AddressDetails = "";
    }
}
