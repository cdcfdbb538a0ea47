// Stands in for Android.Content.Context's package name and resources, Android.Content.Res.Resources,
// Android.Util.DisplayMetrics and TypedValue (Mono.Android), and Android.App.Application.Context. The app's
// drawables are the image files of the folder Resources/drawable beside the running app (as an APK's res/drawable);
// each gets an id in name order, as the Android build gives them. The screen's density is the device's scaling factor.
using System;
using System.IO;
using System.Linq;
using Android.Content.Res;

namespace Android.Content
{
    public partial class Context
    {
        /// <summary>The package named in the app's manifest.</summary>
        public const string AppPackage = "welvetia.droid";

        public virtual string PackageName => AppPackage;
        public virtual Resources Resources => Resources.App;
    }
}

namespace Android.App
{
    using Android.Content;

    public class Application : Context
    {
        /// <summary>The application's context, there for the life of the process.</summary>
        public static Context Context { get; } = new Application();
    }
}

namespace Android.Content.Res
{
    using Android.Util;

    public class Resources
    {
        const int FirstDrawableId = 0x7f080000;
        internal static readonly Resources App = new Resources();
        readonly Lazy<string[]> _drawables = new Lazy<string[]>(() =>
        {
            var folder = Path.Combine(AppContext.BaseDirectory, "Resources", "drawable");
            return Directory.Exists(folder)
                ? Directory.GetFiles(folder).Select(Path.GetFileNameWithoutExtension).Distinct().OrderBy(n => n, StringComparer.Ordinal).ToArray()
                : new string[0];
        });

        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();

        /// <summary>The id of a resource of the package, or 0 when there is none.</summary>
        public int GetIdentifier(string name, string defType, string defPackage)
        {
            if (defType != "drawable" || defPackage != Context.AppPackage) return 0;
            var i = Array.IndexOf(_drawables.Value, name);
            return i < 0 ? 0 : FirstDrawableId + i;
        }

        public string GetResourceEntryName(int resid)
        {
            var i = resid - FirstDrawableId;
            if (i < 0 || i >= _drawables.Value.Length) throw new NotFoundException("Unable to find resource ID #0x" + resid.ToString("x"));
            return _drawables.Value[i];
        }

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }
}

namespace Android.Util
{
    public class DisplayMetrics
    {
        /// <summary>Pixels per dp: the device's scaling factor.</summary>
        public float Density => (float)(Xamarin.Forms.Device.Info?.ScalingFactor ?? 1);
    }

    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
    }

    public class TypedValue
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
            => unit == ComplexUnitType.Dip ? value * metrics.Density : value;
    }
}
