// Stands in for Android launching the app from its icon: it creates the activity marked MainLauncher = true in
// WelveTia.Droid and runs its OnCreate, then shows the screen stand-in on the console. The shop's address comes
// from the setting WELVETIA_API_URL and is set before the app is created.
using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Stubs.Forms;

namespace Stubs.Android
{
    public static class Launcher
    {
        public const string DefaultApiUrl = "http://127.0.0.1:5080/";

        /// <summary>Starts the app as Android does and hands back its screen.</summary>
        public static Screen Start(string apiUrl)
        {
            WelveTia.Helper.IniProperties.Api_URL = apiUrl;
            var main = Assembly.Load("WelveTia.Droid").GetTypes()
                .Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            var activity = (Activity)Activator.CreateInstance(main);
            new Instrumentation().CallActivityOnCreate(activity, null);
            RendererHost.Attach(activity, Xamarin.Forms.Application.Current);
            return new Screen(HeadlessForms.Loop);
        }

        static void Main()
        {
            var url = Environment.GetEnvironmentVariable("WELVETIA_API_URL");
            Start(string.IsNullOrEmpty(url) ? DefaultApiUrl : url).Run(Console.In, Console.Out);
        }
    }
}
