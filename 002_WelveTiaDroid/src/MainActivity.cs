/*
 * Android's launcher activity: OnCreate lets the base activity run, initialises Xamarin.Forms with
 * this activity, then loads the shared App. Init must come before LoadApplication.
 */
using Android.App;
using Android.OS;
using Xamarin.Forms.Platform.Android;

namespace WelveTia.Droid
{
    [Activity(Label = "WelveTia", MainLauncher = true)]
    public class MainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Xamarin.Forms.Forms.Init(this, savedInstanceState);
            LoadApplication(new App());
        }
    }
}
