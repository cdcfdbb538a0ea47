// Stands in for Xamarin.Forms.Forms.Init and FormsAppCompatActivity (Xamarin.Forms.Platform.Android): instead of the
// Android renderers, the headless platform of stubs/Forms.
using Android.App;
using Android.Content;
using Android.OS;
using Stubs.Forms;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        public static void Init(Context activity, Bundle bundle)
        {
            HeadlessForms.Init(Device.Android);
            IsInitialized = true;
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        protected void LoadApplication(Application application) => HeadlessForms.Start(application);
    }
}
