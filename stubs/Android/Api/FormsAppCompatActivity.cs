// Stands in for Xamarin.Forms.Forms.Init and FormsAppCompatActivity (Xamarin.Forms.Platform.Android): instead of the
// Android renderers, the headless platform of stubs/Forms; the app's [assembly: Dependency] classes registered.
using System;
using System.Linq;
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
            // As Forms.Init registers them: the app's [assembly: Dependency] classes are what DependencyService.Get
            // hands out, whenever DependencyService first looked at the loaded assemblies.
            foreach (var dependency in activity.GetType().Assembly.GetCustomAttributesData().Where(a => a.AttributeType == typeof(DependencyAttribute)))
                typeof(DependencyService).GetMethod(nameof(DependencyService.Register), 1, Type.EmptyTypes)
                    .MakeGenericMethod((Type)dependency.ConstructorArguments[0].Value).Invoke(null, null);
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
