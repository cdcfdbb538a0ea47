using System.Collections.Generic;

/// <summary>
/// Firebase analytics as the renderers reach it through DependencyService: plain events, events with string
/// parameters, events with a bundle of typed parameters, and the user the events belong to.
/// </summary>
public interface IFirebaseAnalyticsService
{
    void LogEvent(string eventId);
    void LogEvent(string eventId, string paramName, string value);
    void LogEvent(string eventId, IDictionary<string, string> parameters);
    void LogBundleEvent(string eventId, Android.OS.Bundle parameters);
    void SetUserId(string userId);
}
