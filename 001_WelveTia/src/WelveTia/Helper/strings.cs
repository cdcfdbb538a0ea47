/*
 * Returns the app resource string for a key in the default thread culture, or the key itself when
 * no entry exists. It reads the same resource set as the XAML markup extension.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Reflection;
using System.Collections.Generic;

namespace WelveTia.Helper
{
    public class strings
    {
       
        public static Dictionary<string, string> resourceStrings;
        const string ResourceId = "WelveTia.Resources.AppResources";

        private static readonly Lazy<ResourceManager> resmgr = new Lazy<ResourceManager>(() =>
                    new ResourceManager(ResourceId, typeof(TranslateExtension).GetTypeInfo().Assembly));

        /// <summary>
        /// A null name makes ResourceManager.GetString throw ArgumentNullException.
        /// </summary>
        public static string get(string name)
        {
            var ci = CultureInfo.DefaultThreadCurrentCulture;
            var val = resmgr.Value.GetString(name, ci);
            if (val == null)
            {
                return name;
            }
            return val;
        }
    }

}
