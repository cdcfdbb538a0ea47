// Stands in for the Plugin.CurrentActivity package: CrossCurrentActivity.Current.AppContext, the application's
// context, which Android hands every app.
using Android.Content;

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Context AppContext { get; }
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivityImplementation();

        sealed class CurrentActivityImplementation : ICurrentActivity
        {
            public Context AppContext => Android.App.Application.Context;
        }
    }
}
