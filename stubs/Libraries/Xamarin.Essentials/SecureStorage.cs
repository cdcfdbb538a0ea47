// Stands in for Xamarin.Essentials.SecureStorage (GetAsync, SetAsync): values kept in securestorage.json
// in the device folder (DeviceSettings), so a restart keeps them as the phone's keychain does.
using System;
using System.Threading.Tasks;
using Stubs.Libraries;

namespace Xamarin.Essentials
{
    public static class SecureStorage
    {
        static readonly DeviceFile store = new DeviceFile("securestorage.json");

        /// <summary>The stored value, or null when the key was never set.</summary>
        public static Task<string> GetAsync(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
                throw new ArgumentNullException(nameof(key));
            return Task.FromResult(store.Get(key));
        }

        public static Task SetAsync(string key, string value)
        {
            if (string.IsNullOrWhiteSpace(key))
                throw new ArgumentNullException(nameof(key));
            if (value == null)
                throw new ArgumentNullException(nameof(value));
            store.Set(key, value);
            return Task.CompletedTask;
        }
    }
}
