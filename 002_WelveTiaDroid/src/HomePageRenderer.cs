/*
 * Registers BasePageRenderer's analytics event wiring as the Android renderer for HomePage.
 */
using Android.Content;
using Xamarin.Forms.Platform.Android;
using WelveTia.Droid;
[assembly: Xamarin.Forms.ExportRenderer(typeof(WelveTia.Views.HomePage), typeof(HomePageRenderer))]
namespace WelveTia.Droid
{
    public class HomePageRenderer : BasePageRenderer
    {
        public HomePageRenderer(Context context) : base(context)
        { }
    }

}
