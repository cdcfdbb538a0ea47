// Stands in for Xamarin.Essentials.Permissions (BasePermission.CheckStatusAsync/RequestAsync, LocationWhenInUse)
// and PermissionStatus. A request is answered by the person's device setting (WELVETIA_LOCATION_PERMISSION=denied
// refuses, otherwise granted); the answer is kept in the device folder, as a phone remembers it.
using System;
using System.Threading.Tasks;
using Stubs.Libraries;

namespace Xamarin.Essentials
{
    public enum PermissionStatus
    {
        Unknown = 0,
        Denied = 1,
        Disabled = 2,
        Granted = 3,
        Restricted = 4
    }

    public static class Permissions
    {
        static readonly DeviceFile store = new DeviceFile("permissions.json");

        public abstract class BasePermission
        {
            string Key => GetType().Name;

            public virtual Task<PermissionStatus> CheckStatusAsync() =>
                Task.FromResult(Enum.TryParse<PermissionStatus>(store.Get(Key), out var status) ? status : PermissionStatus.Unknown);

            public virtual Task<PermissionStatus> RequestAsync()
            {
                var denied = string.Equals(Environment.GetEnvironmentVariable("WELVETIA_LOCATION_PERMISSION"), "denied", StringComparison.OrdinalIgnoreCase);
                var status = denied ? PermissionStatus.Denied : PermissionStatus.Granted;
                store.Set(Key, status.ToString());
                return Task.FromResult(status);
            }
        }

        public class LocationWhenInUse : BasePermission
        {
        }
    }
}
