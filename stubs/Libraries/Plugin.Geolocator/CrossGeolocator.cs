// Stands in for Xam.Plugin.Geolocator (CrossGeolocator.Current.GetPositionAsync, IsGeolocationEnabled; Position):
// the device's position from the setting WELVETIA_DEVICE_LOCATION ("latitude,longitude"); with none set,
// location is off: IsGeolocationEnabled is false and there is no position (null).
using System;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;
using Stubs.Libraries;

namespace Plugin.Geolocator.Abstractions
{
    public class Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
            Timestamp = DateTimeOffset.UtcNow;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public DateTimeOffset Timestamp { get; set; }
    }

    public interface IGeolocator
    {
        bool IsGeolocationEnabled { get; }
        Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false);
    }
}

namespace Plugin.Geolocator
{
    public static class CrossGeolocator
    {
        public static IGeolocator Current { get; } = new DeviceGeolocator();

        sealed class DeviceGeolocator : IGeolocator
        {
            public bool IsGeolocationEnabled => DeviceSettings.Location != null;

            /// <summary>
            /// This stub ignores timeout, token and includeHeading and answers at once from the
            /// device setting, whereas the plugin waits for a fix and honours the timeout and
            /// cancellation.
            /// </summary>
            public Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false)
            {
                var fix = DeviceSettings.Location;
                return Task.FromResult(fix == null ? null : new Position(fix.Value.Latitude, fix.Value.Longitude));
            }
        }
    }
}
