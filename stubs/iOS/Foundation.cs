// Stands in for Xamarin.iOS Foundation: NSObject, NSString (DoubleValue), NSDictionary (read by key, and as an
// IDictionary, as the real one is), NSSet, NSError and the Register attribute that names a class to iOS.
using System;
using System.Collections;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Foundation
{
    public class NSObject
    {
    }

    public class NSString : NSObject
    {
        readonly string value;

        public NSString(string str)
        {
            value = str ?? throw new ArgumentNullException(nameof(str));
        }

        /// <summary>As [NSString doubleValue]: the number at the start of the text, 0 when there is none.</summary>
        public double DoubleValue
        {
            get
            {
                var number = Regex.Match(value, @"^\s*[+-]?(\d+\.?\d*|\.\d+)([eE][+-]?\d+)?");
                return number.Success ? double.Parse(number.Value, NumberStyles.Float, CultureInfo.InvariantCulture) : 0;
            }
        }

        public override string ToString() => value;
        public override bool Equals(object obj) => obj is NSString other && other.value == value;
        public override int GetHashCode() => value.GetHashCode();
    }

    public class NSDictionary : NSObject, IDictionary
    {
        readonly Hashtable items = new Hashtable();

        public NSDictionary()
        {
        }

        /// <summary>Keys and values in turn: key, value, key, value ...</summary>
        public NSDictionary(object first, object second, params object[] args)
        {
            items[FromObject(first)] = FromObject(second);
            for (int i = 0; i + 1 < args.Length; i += 2)
                items[FromObject(args[i])] = FromObject(args[i + 1]);
        }

        static NSObject FromObject(object value) => value as NSObject ?? new NSString(value?.ToString());

        /// <summary>The value kept under the key, or null.</summary>
        public NSObject this[string key] => (NSObject)items[new NSString(key)];

        public override string ToString()
        {
            var text = "{";
            foreach (DictionaryEntry entry in items)
                text += (text.Length > 1 ? ", " : "") + entry.Key + " = " + entry.Value;
            return text + "}";
        }

        public int Count => items.Count;
        bool IDictionary.IsFixedSize => true;
        bool IDictionary.IsReadOnly => true;
        ICollection IDictionary.Keys => items.Keys;
        ICollection IDictionary.Values => items.Values;
        object IDictionary.this[object key] { get => items[key is string s ? new NSString(s) : key]; set => throw new NotSupportedException(); }
        void IDictionary.Add(object key, object value) => throw new NotSupportedException();
        void IDictionary.Clear() => throw new NotSupportedException();
        bool IDictionary.Contains(object key) => items.Contains(key is string s ? new NSString(s) : key);
        IDictionaryEnumerator IDictionary.GetEnumerator() => items.GetEnumerator();
        void IDictionary.Remove(object key) => throw new NotSupportedException();
        void ICollection.CopyTo(Array array, int index) => items.CopyTo(array, index);
        bool ICollection.IsSynchronized => false;
        object ICollection.SyncRoot => items;
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class NSSet : NSObject
    {
    }

    public class NSError : NSObject
    {
        public NSError(NSString domain, nint code)
        {
            Domain = domain;
            Code = code;
        }

        public NSString Domain { get; }
        public nint Code { get; }

        public override string ToString() => "Error Domain=" + Domain + " Code=" + Code;
    }

    /// <summary>The name a class is known by to iOS (UIApplication.Main finds the app delegate by it).</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }
}
