// Stands in for Firebase Analytics on Android (Xamarin.Firebase.Analytics): the instance of an app's context, its
// events with their parameters, and the user id that goes with the events logged after it is set.
using Android.Content;
using Android.OS;
using Stubs.Android;

namespace Firebase.Analytics
{
    public sealed class FirebaseAnalytics
    {
        static readonly FirebaseAnalytics Instance = new FirebaseAnalytics();
        string _userId;

        public static FirebaseAnalytics GetInstance(Context context) => Instance;

        public void LogEvent(string name, Bundle @params)
            => AnalyticsRecord.Add("firebase", name, _userId == null ? (object)@params : $"{@params} user={_userId}");

        public void SetUserId(string id) => _userId = id;
    }
}
