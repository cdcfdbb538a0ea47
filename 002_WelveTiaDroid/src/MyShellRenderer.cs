/*
 * Replaces the Android Shell renderer so that the toolbar follows the app language. After the
 * standard Shell appearance is applied, the toolbar's layout direction is set to left-to-right
 * when WebApiServices.LanguageId is 1, and to right-to-left for any other value.
 */
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using AndroidX.AppCompat.Widget;
using Android.Content;
using WelveTia.Droid;
using WelveTia.Helper;

[assembly: ExportRenderer(typeof(Shell), typeof(MyShellRenderer))]
namespace WelveTia.Droid
{
    public class MyShellRenderer : ShellRenderer
    {
        public MyShellRenderer(Context context) : base(context)
        {
        }

        protected override IShellToolbarAppearanceTracker CreateToolbarAppearanceTracker()
        {
            return new MyShellToolbarAppearanceTracker(this);
        }
    }
    public class MyShellToolbarAppearanceTracker : ShellToolbarAppearanceTracker
    {
        public MyShellToolbarAppearanceTracker(IShellContext context) : base(context)
        { }

        public override void SetAppearance(Toolbar toolbar, IShellToolbarTracker toolbarTracker, ShellAppearance appearance)
        {
            // The base call comes first so the direction set below overrides whatever the standard
            // appearance applied.
            base.SetAppearance(toolbar, toolbarTracker, appearance);
            if (WebApiServices.LanguageId == 1)
            {
                toolbar.LayoutDirection = Android.Views.LayoutDirection.Ltr;
            }
            else
            {
                toolbar.LayoutDirection = Android.Views.LayoutDirection.Rtl;
            }
        }
    }
}
