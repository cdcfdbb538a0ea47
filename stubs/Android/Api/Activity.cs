// Stands in for Android.App.Activity, ActivityAttribute and Instrumentation (Mono.Android), Android.Content.Context
// and Android.OS.Bundle: what an app's activity is made of and how Android creates it.
using System;

namespace Android.Content
{
    public partial class Context
    {
    }
}

namespace Android.OS
{
    /// <summary>The saved state handed to OnCreate (null on a first start).</summary>
    public sealed partial class Bundle
    {
    }
}

namespace Android.App
{
    using Android.Content;
    using Android.OS;

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
    }

    public class Activity : Context
    {
        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        internal void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);
    }

    /// <summary>Android's hook for starting an activity's lifecycle.</summary>
    public class Instrumentation
    {
        public virtual void CallActivityOnCreate(Activity activity, Bundle icicle) => activity.PerformCreate(icicle);
    }
}
