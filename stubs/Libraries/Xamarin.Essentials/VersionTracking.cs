// Stands in for Xamarin.Essentials.VersionTracking (CurrentVersion): the installed version is the device
// setting WELVETIA_APP_VERSION, else Major.Minor of the running app's assembly (Application.Current).
using System;

namespace Xamarin.Essentials
{
    public static class VersionTracking
    {
        public static string CurrentVersion
        {
            get
            {
                var version = Environment.GetEnvironmentVariable("WELVETIA_APP_VERSION");
                if (!string.IsNullOrEmpty(version))
                    return version;
                var app = global::Xamarin.Forms.Application.Current;
                var asm = app != null ? app.GetType().Assembly : System.Reflection.Assembly.GetEntryAssembly();
                return asm?.GetName().Version?.ToString(2) ?? "1.0";
            }
        }
    }
}
