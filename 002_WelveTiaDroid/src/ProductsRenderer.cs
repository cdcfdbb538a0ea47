/*
 * Adds nothing to BasePageRenderer beyond passing the Android context to its constructor.
 */
using Android.Content;
using Xamarin.Forms.Platform.Android;
using WelveTia.Droid;

namespace WelveTia.Droid
{
    public class ProductsRenderer : BasePageRenderer
    {
        public ProductsRenderer(Context context) : base(context)
        { }
    }
}
