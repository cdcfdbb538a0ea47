// Stands in for the Shell renderer of Xamarin.Forms.Platform.Android and its toolbar appearance tracker: the
// renderer of a Shell makes the toolbar and the tracker (CreateToolbarAppearanceTracker) and, whenever the Shell's
// appearance for the page shown changes, has the tracker style the toolbar (SetAppearance, or ResetAppearance when
// the Shell sets no colours).
using System;
using Android.Content;
using Xamarin.Forms;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace Xamarin.Forms.Platform.Android
{
    public interface IShellContext
    {
        Context AndroidContext { get; }
        Shell Shell { get; }
    }

    public interface IShellToolbarTracker : IDisposable
    {
    }

    public interface IShellToolbarAppearanceTracker : IDisposable
    {
        void SetAppearance(Toolbar toolbar, IShellToolbarTracker toolbarTracker, ShellAppearance appearance);
        void ResetAppearance(Toolbar toolbar, IShellToolbarTracker toolbarTracker);
    }

    public class ShellToolbarAppearanceTracker : IShellToolbarAppearanceTracker
    {
        public ShellToolbarAppearanceTracker(IShellContext shellContext) => ShellContext = shellContext;

        protected IShellContext ShellContext { get; }

        /// <summary>
        /// ForegroundColor and the toolbar tracker are ignored here; Xamarin.Forms also tints the
        /// toolbar's icons with the foreground colour through the tracker.
        /// </summary>
        public virtual void SetAppearance(Toolbar toolbar, IShellToolbarTracker toolbarTracker, ShellAppearance appearance)
        {
            toolbar.SetBackgroundColor(appearance.BackgroundColor.ToAndroid());
            toolbar.SetTitleTextColor(appearance.TitleColor.ToAndroid());
        }

        /// <summary>
        /// Both colours are cleared to default with all channels zero; Xamarin.Forms restores the
        /// Shell's default colours instead.
        /// </summary>
        public virtual void ResetAppearance(Toolbar toolbar, IShellToolbarTracker toolbarTracker)
        {
            toolbar.SetBackgroundColor(default);
            toolbar.SetTitleTextColor(default);
        }

        public void Dispose() { }
    }

    public class ShellRenderer : IShellContext, IVisualElementRenderer, IAppearanceObserver
    {
        IShellToolbarAppearanceTracker _appearanceTracker;

        public ShellRenderer(Context context) => AndroidContext = context;

        public Context AndroidContext { get; }
        public Shell Shell { get; private set; }
        VisualElement IVisualElementRenderer.Element => Shell;
        /// <summary>The toolbar above the Shell's pages.</summary>
        public Toolbar Toolbar { get; private set; }

        protected virtual IShellToolbarAppearanceTracker CreateToolbarAppearanceTracker() => new ShellToolbarAppearanceTracker(this);

        void IVisualElementRenderer.SetElement(VisualElement element)
        {
            if (Shell != null) ((IShellController)Shell).RemoveAppearanceObserver(this);
            Shell = (Shell)element;
            if (Shell == null) return;
            Toolbar = Toolbar ?? new Toolbar(AndroidContext);
            _appearanceTracker = _appearanceTracker ?? CreateToolbarAppearanceTracker();
            ((IShellController)Shell).AddAppearanceObserver(this, Shell);
        }

        void IAppearanceObserver.OnAppearanceChanged(ShellAppearance appearance)
        {
            if (appearance == null) _appearanceTracker.ResetAppearance(Toolbar, null);
            else _appearanceTracker.SetAppearance(Toolbar, null, appearance);
        }
    }
}
