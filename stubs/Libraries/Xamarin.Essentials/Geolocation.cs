// Stands in for Xamarin.Essentials.Geolocation (GetLocationAsync) and Location: the device's position from
// the setting WELVETIA_DEVICE_LOCATION ("latitude,longitude"); with none set there is no fix and the answer is null.
using System;
using System.Threading.Tasks;
using Stubs.Libraries;

namespace Xamarin.Essentials
{
    public class Location
    {
        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
            Timestamp = DateTimeOffset.UtcNow;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public DateTimeOffset Timestamp { get; set; }
    }

    public static class Geolocation
    {
        public static Task<Location> GetLocationAsync()
        {
            var fix = DeviceSettings.Location;
            return Task.FromResult(fix == null ? null : new Location(fix.Value.Latitude, fix.Value.Longitude));
        }
    }
}
