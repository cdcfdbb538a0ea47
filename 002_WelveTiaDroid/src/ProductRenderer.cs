/*
 * Registers ProductRenderer for ProductDetailsPage on Android, taking all of its behavior from
 * BasePageProductRenderer.
 */
using Android.Content;
using Xamarin.Forms.Platform.Android;
using WelveTia.Droid;
[assembly: Xamarin.Forms.ExportRenderer(typeof(WelveTia.Views.ProductDetailsPage), typeof(ProductRenderer))]
namespace WelveTia.Droid
{
    public class ProductRenderer : BasePageProductRenderer
    {
        public ProductRenderer(Context context) : base(context)
        {}
    }
}
