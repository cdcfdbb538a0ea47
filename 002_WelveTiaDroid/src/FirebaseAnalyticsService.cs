/*
 * Sends analytics events to Firebase Analytics and sets the user id there, each time using the
 * current activity's application context. The string overloads wrap their arguments and funnel
 * into the dictionary overload, which turns each entry into a string bundle value. LogBundleEvent
 * passes a ready-made bundle straight through, so it can carry nested or numeric values.
 */
using System;
using System.Collections.Generic;
using Firebase.Analytics;
using Plugin.CurrentActivity;
using Xamarin.Forms;

[assembly: Dependency(typeof(FirebaseAnalyticsService))]

public class FirebaseAnalyticsService : IFirebaseAnalyticsService
{
    public void LogEvent(string eventId)
    {
        // The cast picks the dictionary overload so that a null parameter set is chosen over the
        // other overloads.
        LogEvent(eventId, (IDictionary<string, string>)null);
    }

    public void LogEvent(string eventId, string paramName, string value)
    {
        var p = eventId;
        // Example: LogEvent("login", "method", "email") logs "login" with one string parameter
        // method = "email".
        var s = new Dictionary<string, string>{{paramName, value}};
        
        LogEvent(p, s);
    }

    public void SetUserId(string userId)
    {
        var firebaseAnalytics = FirebaseAnalytics.GetInstance(CrossCurrentActivity.Current.AppContext);
        firebaseAnalytics.SetUserId(userId);
    }

    /// <summary>
    /// A null dictionary logs the event with no parameters. Otherwise every entry becomes a string
    /// in the bundle, and a duplicate key cannot occur because dictionary keys are unique.
    /// </summary>
    public void LogEvent(string eventId, IDictionary<string, string> parameters)
    {
        var firebaseAnalytics = FirebaseAnalytics.GetInstance(CrossCurrentActivity.Current.AppContext);
        if (parameters == null)
        {

            firebaseAnalytics.LogEvent(eventId, null);
            return;
        }


        var bundle = new Android.OS.Bundle();
        foreach (var param in parameters)
        {
            bundle.PutString(param.Key, param.Value);
        }

        firebaseAnalytics.LogEvent(eventId, bundle);

       
    }

    public void LogBundleEvent(string eventId, Android.OS.Bundle parameters)
    {
        var firebaseAnalytics = FirebaseAnalytics.GetInstance(CrossCurrentActivity.Current.AppContext);
        firebaseAnalytics.LogEvent(eventId, parameters);
    }
}
