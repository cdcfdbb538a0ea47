// Stands in for Xamarin.Essentials.Preferences (Set): values kept in preferences.json in the device folder
// (DeviceSettings), so a restart keeps them as the phone does.
using System.Globalization;
using Stubs.Libraries;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        static readonly DeviceFile store = new DeviceFile("preferences.json");

        public static void Set(string key, bool value) => store.Set(key, value.ToString(CultureInfo.InvariantCulture));

        public static void Set(string key, double value) => store.Set(key, value.ToString("R", CultureInfo.InvariantCulture));
    }
}
