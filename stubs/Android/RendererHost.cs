// Stands in for the renderer side of the Xamarin.Forms Android platform: Forms.Init registers the ExportRenderer
// attributes of the app, and for each page or view that joins the app's screens the platform creates the renderer
// registered for its type (the nearest base type that has one) and hands it the element; when the element leaves,
// its renderer is handed null so it lets go of it.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Stubs.Android
{
    public static class RendererHost
    {
        static readonly Dictionary<Element, IVisualElementRenderer> Renderers = new Dictionary<Element, IVisualElementRenderer>();
        static Context _context;

        /// <summary>Registers the renderers of the activity's app and renders its screens from now on.</summary>
        public static void Attach(Context activity, Application app)
        {
            _context = activity;
            Registrar.RegisterRenderers(activity.GetType().Assembly.GetCustomAttributes<ExportRendererAttribute>().ToArray());
            app.DescendantAdded += (s, e) => Show(e.Element);
            app.DescendantRemoved += (s, e) => Hide(e.Element);
            // A new MainPage (a new AppShell after logging in or changing the language) replaces the screens: the old
            // ones let go of their elements and the new one is rendered.
            app.PropertyChanging += (s, e) => { if (e.PropertyName == nameof(Application.MainPage)) WalkMain(app, Hide); };
            app.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(Application.MainPage)) WalkMain(app, Show); };
            WalkMain(app, Show);
        }

        static void WalkMain(Application app, System.Action<Element> action)
        {
            if (app.MainPage == null) return;
            Walk(app.MainPage, action);
            // A Shell lists its pages apart from its logical children: the one it shows as well.
            if (app.MainPage is Shell shell && shell.CurrentPage != null) Walk(shell.CurrentPage, action);
        }

        /// <summary>The renderer that the element was handed to, or null.</summary>
        public static IVisualElementRenderer RendererOf(Element element)
        {
            lock (Renderers) return Renderers.TryGetValue(element, out var r) ? r : null;
        }

        static void Show(Element element)
        {
            if (!(element is VisualElement) || RendererOf(element) != null) return;
            var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(element, _context);
            if (renderer == null) return;
            lock (Renderers) Renderers[element] = renderer;
            renderer.SetElement((VisualElement)element);
        }

        static void Hide(Element element)
        {
            var renderer = RendererOf(element);
            if (renderer == null) return;
            lock (Renderers) Renderers.Remove(element);
            renderer.SetElement(null);
        }

        static void Walk(Element element, System.Action<Element> action)
        {
            action(element);
            foreach (var child in ((IElementController)element).LogicalChildren) Walk(child, action);
        }
    }
}
