// Stands in for Plugin.FirebasePushNotification (CrossFirebasePushNotification.Current.Subscribe, the
// OnNotificationReceived event; the iOS FirebasePushNotificationManager.Initialize/DidReceiveMessage).
// Topic subscriptions are kept; a message handed to DidReceiveMessage goes to the handlers registered on
// OnNotificationReceived. NSDictionary (stubs/iOS) is taken as object and read as an IDictionary, as the real
// NSDictionary is one.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Plugin.FirebasePushNotification.Abstractions;

namespace Plugin.FirebasePushNotification.Abstractions
{
    public class FirebasePushNotificationDataEventArgs : EventArgs
    {
        public FirebasePushNotificationDataEventArgs(IDictionary<string, object> data)
        {
            Data = data;
        }

        public IDictionary<string, object> Data { get; }
    }

    public delegate void FirebasePushNotificationDataEventHandler(object source, FirebasePushNotificationDataEventArgs e);

    public interface IFirebasePushNotification
    {
        string[] SubscribedTopics { get; }
        void Subscribe(string topic);
        event FirebasePushNotificationDataEventHandler OnNotificationReceived;
    }
}

namespace Plugin.FirebasePushNotification
{
    public static class CrossFirebasePushNotification
    {
        public static IFirebasePushNotification Current => FirebasePushNotificationManager.Instance;
    }

    public class FirebasePushNotificationManager : IFirebasePushNotification
    {
        internal static readonly FirebasePushNotificationManager Instance = new FirebasePushNotificationManager();

        readonly SortedSet<string> topics = new SortedSet<string>();

        public event FirebasePushNotificationDataEventHandler OnNotificationReceived;

        public string[] SubscribedTopics
        {
            get { lock (topics) return topics.ToArray(); }
        }

        public void Subscribe(string topic)
        {
            lock (topics)
                topics.Add(topic);
        }

        /// <summary>iOS start-up. Nothing to set up here: messages arrive through DidReceiveMessage.</summary>
        public static void Initialize(object options)
        {
        }

        /// <summary>A message from Firebase: handed to the OnNotificationReceived handlers.</summary>
        public static void DidReceiveMessage(object data)
        {
            var values = new Dictionary<string, object>();
            if (data is IDictionary dictionary)
                foreach (DictionaryEntry entry in dictionary)
                    values[entry.Key?.ToString() ?? ""] = entry.Value?.ToString();
            Instance.OnNotificationReceived?.Invoke(Instance, new FirebasePushNotificationDataEventArgs(values));
        }
    }
}
