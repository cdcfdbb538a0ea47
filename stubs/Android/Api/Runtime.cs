// Stands in for Android.Runtime's resource designer hooks (Mono.Android), which the generated Resource class calls,
// and for Java.Util.Locale, the device's language (the language the system is installed with, as the phone's setting).
using System;
using System.Globalization;

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>The app's resource ids are fixed when the build makes them; there is nothing to update.</summary>
        public static void UpdateIdValues() { }
    }

    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName) => FullName = fullName;
        public string FullName { get; }
        public bool IsApplication { get; set; }
    }
}

namespace Java.Util
{
    public sealed class Locale
    {
        public Locale(string language) => Language = language;

        public static Locale Default { get; set; } = new Locale(CultureInfo.InstalledUICulture.TwoLetterISOLanguageName);
        public string Language { get; }
    }
}
