// Stands in for Xamarin.Essentials.Connectivity (NetworkAccess) and the NetworkAccess enum: online unless
// the device setting WELVETIA_OFFLINE=1 says not, or a test or the screen sets Connectivity.Override.
using System;

namespace Xamarin.Essentials
{
    public enum NetworkAccess
    {
        Unknown = 0,
        None = 1,
        Local = 2,
        ConstrainedInternet = 3,
        Internet = 4
    }

    public static class Connectivity
    {
        /// <summary>Set by a test or the screen stand-in to switch the network; null = the device setting.</summary>
        public static NetworkAccess? Override { get; set; }

        public static NetworkAccess NetworkAccess =>
            Override ?? (Environment.GetEnvironmentVariable("WELVETIA_OFFLINE") == "1" ? NetworkAccess.None : NetworkAccess.Internet);
    }
}
