// Stands in for the values an Android.OS.Bundle holds (Mono.Android): strings, numbers and arrays of parcelables
// under keys. ToString prints them the way Android does (Bundle[{key=value, ...}]), in the order they were put.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Android.OS
{
    public interface IParcelable
    {
    }

    public sealed partial class Bundle : IParcelable
    {
        readonly List<KeyValuePair<string, object>> _values = new List<KeyValuePair<string, object>>();

        public void PutString(string key, string value) => Put(key, value);
        public void PutDouble(string key, double value) => Put(key, value);
        public void PutInt(string key, int value) => Put(key, value);
        public void PutParcelableArray(string key, IParcelable[] value) => Put(key, value);

        void Put(string key, object value)
        {
            _values.RemoveAll(p => p.Key == key);
            _values.Add(new KeyValuePair<string, object>(key, value));
        }

        public override string ToString() => "Bundle[{" + string.Join(", ", _values.Select(p => p.Key + "=" + Show(p.Value))) + "}]";

        static string Show(object value)
        {
            switch (value)
            {
                case null: return "null";
                case double d: return d.ToString("0.0###############", CultureInfo.InvariantCulture);
                case IParcelable[] array: return "[" + string.Join(", ", array.Select(Show)) + "]";
                default: return value.ToString();
            }
        }
    }
}
