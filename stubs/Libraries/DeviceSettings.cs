// Settings of the device stand-in, shared by the stand-ins below (no package of its own):
//   WELVETIA_DEVICE_DIR       folder that keeps secure storage, preferences and permissions across restarts
//                             (default: <temp>/welvetia-device)
//   WELVETIA_DEVICE_LOCATION  "latitude,longitude" of the device; unset = location off
//   WELVETIA_OFFLINE=1        the device has no network
//   WELVETIA_APP_VERSION      installed app version (default: the app assembly's Major.Minor)
//   WELVETIA_LOCATION_PERMISSION=denied   the person refuses the location prompt
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace Stubs.Libraries
{
    internal static class DeviceSettings
    {
        public static string Folder
        {
            get
            {
                var dir = Environment.GetEnvironmentVariable("WELVETIA_DEVICE_DIR");
                if (string.IsNullOrEmpty(dir))
                    dir = Path.Combine(Path.GetTempPath(), "welvetia-device");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        /// <summary>Latitude and longitude from WELVETIA_DEVICE_LOCATION, or null when location is off.</summary>
        public static (double Latitude, double Longitude)? Location
        {
            get
            {
                var text = Environment.GetEnvironmentVariable("WELVETIA_DEVICE_LOCATION");
                if (string.IsNullOrWhiteSpace(text))
                    return null;
                var parts = text.Split(',');
                if (parts.Length != 2
                    || !double.TryParse(parts[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var lat)
                    || !double.TryParse(parts[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var lng))
                    return null;
                return (lat, lng);
            }
        }
    }

    /// <summary>A string map kept as a JSON file in the device folder; every change is written at once.</summary>
    internal sealed class DeviceFile
    {
        readonly string name;
        readonly object gate = new object();

        public DeviceFile(string name) { this.name = name; }

        string FilePath => Path.Combine(DeviceSettings.Folder, name);

        Dictionary<string, string> Load()
        {
            var path = FilePath;
            if (!File.Exists(path))
                return new Dictionary<string, string>();
            return JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) ?? new Dictionary<string, string>();
        }

        public string Get(string key)
        {
            lock (gate)
                return Load().TryGetValue(key, out var value) ? value : null;
        }

        public void Set(string key, string value)
        {
            lock (gate)
            {
                var map = Load();
                map[key] = value;
                File.WriteAllText(FilePath, JsonSerializer.Serialize(map));
            }
        }
    }
}
