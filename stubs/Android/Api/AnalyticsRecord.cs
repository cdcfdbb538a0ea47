// Part of the analytics stand-ins (Firebase.Analytics, Facebook.AppEvents): where they send what they are given.
// Each event is printed on the console and kept in Events, in order, for whoever checks what the app reported.
using System;
using System.Collections.Generic;

namespace Stubs.Android
{
    public static class AnalyticsRecord
    {
        static readonly List<string> _events = new List<string>();

        /// <summary>"&lt;service&gt; &lt;event&gt; &lt;parameters&gt;", one line each.</summary>
        public static IReadOnlyList<string> Events { get { lock (_events) return _events.ToArray(); } }

        public static void Clear() { lock (_events) _events.Clear(); }

        public static void Add(string service, string name, object parameters)
        {
            var line = service + " " + name + " " + (parameters?.ToString() ?? "null");
            lock (_events) _events.Add(line);
            Console.WriteLine(line);
        }
    }
}
