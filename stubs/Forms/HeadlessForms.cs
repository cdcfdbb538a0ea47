// Stands in for the Xamarin.Forms platform of a phone (what Forms.Init and the renderers of Xamarin.Forms.Platform.Android
// do), with no renderer: a main-thread queue that is also the SynchronizationContext, Device timers on a clock, the
// ticker, device info and system resources, IsPlatformEnabled on every element, the Shell content pages that a renderer
// would create, and the renderers' answers to Focus() and ScrollToAsync. Alerts, action sheets and prompts are kept
// by Screen until answered.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Stubs.Forms
{
    /// <summary>The main (UI) thread: a queue pumped by whoever drives the app, and Device timers on a clock.</summary>
    public sealed class UiLoop : SynchronizationContext
    {
        readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        readonly List<(TimeSpan due, TimeSpan every, Func<bool> callback)> _timers = new List<(TimeSpan, TimeSpan, Func<bool>)>();
        readonly Stopwatch _clock = Stopwatch.StartNew();
        TimeSpan _offset;
        static int _httpInFlight;

        public UiLoop() { ThreadId = Environment.CurrentManagedThreadId; HttpWatch.Start(); _idleWorkers = BusyWorkers(); }

        public int ThreadId { get; }
        /// <summary>Clock of Device.StartTimer: real time plus what Advance added.</summary>
        public TimeSpan Now => _clock.Elapsed + _offset;
        /// <summary>Exceptions that escaped the app on the main thread (a phone would have closed the app).</summary>
        public readonly List<Exception> Errors = new List<Exception>();
        public event Action<Exception> Error;
        public static int HttpInFlight => Volatile.Read(ref _httpInFlight);

        public override void Post(SendOrPostCallback d, object state) => _queue.Add(() => d(state));
        public override void Send(SendOrPostCallback d, object state)
        {
            if (Environment.CurrentManagedThreadId == ThreadId) { d(state); return; }
            using (var done = new ManualResetEventSlim())
            {
                _queue.Add(() => { try { d(state); } finally { done.Set(); } });
                done.Wait();
            }
        }
        public override SynchronizationContext CreateCopy() => this;
        // async void methods started on the main thread (event handlers, OnAppearing) count as work in hand
        public override void OperationStarted() => Interlocked.Increment(ref _asyncVoid);
        public override void OperationCompleted() => Interlocked.Decrement(ref _asyncVoid);
        int _asyncVoid;
        readonly int _idleWorkers;
        readonly List<Handler> _handlers = new List<Handler>();

        /// <summary>
        /// The main thread's context while one queued action runs: async void methods it starts (handlers, a page's
        /// countdown loop) are counted from their start, so one that keeps running (a two-minute countdown) stops
        /// holding up Settle a few seconds after it began rather than at every Settle.
        /// </summary>
        sealed class Handler : SynchronizationContext
        {
            readonly UiLoop _loop;
            TimeSpan _started;
            int _running;
            public Handler(UiLoop loop) => _loop = loop;
            public bool Young => _loop.Now - _started < TimeSpan.FromSeconds(3);
            public override void Post(SendOrPostCallback d, object state) => _loop.Post(d, state);
            public override void Send(SendOrPostCallback d, object state) => _loop.Send(d, state);
            public override SynchronizationContext CreateCopy() => this;
            public override void OperationStarted() { lock (_loop._handlers) if (_running++ == 0) { _started = _loop.Now; _loop._handlers.Add(this); } }
            public override void OperationCompleted() { lock (_loop._handlers) if (--_running == 0) _loop._handlers.Remove(this); }
        }

        bool YoungHandlers() { lock (_handlers) return _handlers.Exists(h => h.Young); }
        public void Enqueue(Action action) => _queue.Add(action);
        public void AddTimer(TimeSpan every, Func<bool> callback) { lock (_timers) _timers.Add((Now + every, every, callback)); }

        /// <summary>Runs one queued action or due timer, waiting up to waitMs for one. False when there was none.</summary>
        public bool RunOne(int waitMs = 0)
        {
            if (RunDueTimer()) return true;
            if (!_queue.TryTake(out var action, waitMs)) return RunDueTimer();
            Invoke(action);
            return true;
        }

        bool RunDueTimer()
        {
            (TimeSpan due, TimeSpan every, Func<bool> callback) next;
            lock (_timers)
            {
                int i = -1;
                for (int j = 0; j < _timers.Count; j++) if (_timers[j].due <= Now && (i < 0 || _timers[j].due < _timers[i].due)) i = j;
                if (i < 0) return false;
                next = _timers[i];
                _timers.RemoveAt(i);
            }
            Invoke(() => { if (next.callback()) lock (_timers) _timers.Add((next.due + next.every, next.every, next.callback)); });
            return true;
        }

        void Invoke(Action action)
        {
            var previous = Current;
            SetSynchronizationContext(new Handler(this));
            try { action(); }
            catch (Exception e) { Errors.Add(e); Error?.Invoke(e); }
            finally { SetSynchronizationContext(previous); }
        }

        /// <summary>Runs what is queued now and what that queues, without waiting for anything else.</summary>
        public void Drain() { while (RunOne(0)) { } }

        /// <summary>Moves the clock forward, firing the Device timers that fall due.</summary>
        public void Advance(TimeSpan by) { _offset += by; Drain(); }

        /// <summary>
        /// Pumps until the main thread is idle, no HTTP request is in flight, no more worker threads are busy than
        /// when the loop was made and no async handler is still running, all for a short quiet spell; or until
        /// timeout. Handlers and workers still busy after a few seconds (a countdown) or while the person must
        /// answer a window do not hold it up.
        /// </summary>
        public bool Settle(TimeSpan? timeout = null, Func<bool> waitingForPerson = null)
        {
            var limit = Stopwatch.StartNew();
            var quiet = Stopwatch.StartNew();
            while (limit.Elapsed < (timeout ?? TimeSpan.FromSeconds(15)))
            {
                var background = waitingForPerson?.Invoke() != true && (YoungHandlers()
                    || limit.Elapsed < TimeSpan.FromSeconds(3) && (Volatile.Read(ref _asyncVoid) > 0 || BusyWorkers() > _idleWorkers));
                if (RunOne(5) || HttpInFlight > 0 || background) quiet.Restart();
                else if (quiet.ElapsedMilliseconds >= 150) return true;
            }
            return false;
        }

        /// <summary>Pumps until the task completes (or throws TimeoutException).</summary>
        public void Run(Task task, TimeSpan? timeout = null)
        {
            var limit = Stopwatch.StartNew();
            while (!task.IsCompleted)
            {
                RunOne(5);
                if (limit.Elapsed > (timeout ?? TimeSpan.FromSeconds(15))) throw new TimeoutException("task never completed");
            }
            Drain();
            task.GetAwaiter().GetResult();
        }
        public T Run<T>(Task<T> task, TimeSpan? timeout = null) { Run((Task)task, timeout); return task.Result; }

        /// <summary>Pumps until the condition holds (or throws TimeoutException).</summary>
        public void WaitFor(Func<bool> condition, TimeSpan? timeout = null)
        {
            var limit = Stopwatch.StartNew();
            while (!condition())
            {
                RunOne(5);
                if (limit.Elapsed > (timeout ?? TimeSpan.FromSeconds(15))) throw new TimeoutException("condition never held");
            }
        }

        static int BusyWorkers()
        {
            ThreadPool.GetAvailableThreads(out var available, out _);
            ThreadPool.GetMaxThreads(out var max, out _);
            return max - available;
        }

        /// <summary>Counts HTTP requests in flight through the HttpClient diagnostics.</summary>
        sealed class HttpWatch : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
        {
            static int _started;
            public static void Start() { if (Interlocked.Exchange(ref _started, 1) == 0) DiagnosticListener.AllListeners.Subscribe(new HttpWatch()); }
            public void OnNext(DiagnosticListener listener) { if (listener.Name == "HttpHandlerDiagnosticListener") listener.Subscribe(this); }
            public void OnNext(KeyValuePair<string, object> e)
            {
                if (e.Key == "System.Net.Http.HttpRequestOut.Start") Interlocked.Increment(ref _httpInFlight);
                else if (e.Key == "System.Net.Http.HttpRequestOut.Stop") Interlocked.Decrement(ref _httpInFlight);
            }
            public void OnCompleted() { }
            public void OnError(Exception error) { }
        }
    }

    public sealed class HeadlessPlatformServices : IPlatformServices
    {
        readonly UiLoop _loop;
        public HeadlessPlatformServices(UiLoop loop) => _loop = loop;
        public bool IsInvokeRequired => Environment.CurrentManagedThreadId != _loop.ThreadId;
        public string RuntimePlatform { get; set; } = Device.Android;
        public OSAppTheme RequestedTheme => OSAppTheme.Light;
        public void BeginInvokeOnMainThread(Action action) => _loop.Enqueue(action);
        public void StartTimer(TimeSpan interval, Func<bool> callback) => _loop.AddTimer(interval, callback);
        public Ticker CreateTicker() => new HeadlessTicker();
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public string GetHash(string input) => GetMD5Hash(input);
        public string GetMD5Hash(string input) => Convert.ToHexString(System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(input))).ToLowerInvariant();
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 12;
                case NamedSize.Medium: return 16;
                case NamedSize.Large: return 22;
                case NamedSize.Title: return 28;
                default: return 14;
            }
        }
        public Color GetNamedColor(string name) => Color.Default;
        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            using (var client = new System.Net.Http.HttpClient())
                return new MemoryStream(await client.GetByteArrayAsync(uri, cancellationToken));
        }
        // UriImageSource's static constructor asks for this (its image cache); null or a throw breaks every URI image.
        public IIsolatedStorageFile GetUserStoreForApplication() => new TempStore();
        /// <summary>Addresses the app opened (Device.OpenUri), shown on the screen.</summary>
        public readonly List<Uri> OpenedUris = new List<Uri>();
        public void OpenUriAction(Uri uri) { lock (OpenedUris) OpenedUris.Add(uri); }
        public bool Quit { get; private set; }
        public void QuitApplication() => Quit = true;
        // No native view to measure: every leaf view is 100x20.
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(100, 20));
    }

    sealed class TempStore : IIsolatedStorageFile
    {
        static readonly string Root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "welvetia-forms-store")).FullName;
        static string P(string path) => Path.Combine(Root, path);
        public Task CreateDirectoryAsync(string path) { Directory.CreateDirectory(P(path)); return Task.CompletedTask; }
        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(P(path)));
        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(P(path)));
        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult((DateTimeOffset)File.GetLastWriteTimeUtc(P(path)));
        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => Task.FromResult<Stream>(File.Open(P(path), mode, access));
        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(File.Open(P(path), mode, access, share));
    }

    /// <summary>Animations run to their end at once (an endless animation would spin here).</summary>
    sealed class HeadlessTicker : Ticker
    {
        bool _on;
        protected override void EnableTimer() { _on = true; while (_on) SendSignals(16); }
        protected override void DisableTimer() => _on = false;
    }

    sealed class HeadlessDeviceInfo : DeviceInfo
    {
        public override Size PixelScreenSize => new Size(1080, 1920);
        public override Size ScaledScreenSize => new Size(360, 640);
        public override double ScalingFactor => 3;
    }

    public sealed class HeadlessSystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            var d = new ResourceDictionary();
            foreach (var key in new[] { Device.Styles.BodyStyleKey, Device.Styles.TitleStyleKey, Device.Styles.SubtitleStyleKey,
                                        Device.Styles.CaptionStyleKey, Device.Styles.ListItemTextStyleKey, Device.Styles.ListItemDetailTextStyleKey })
                d[key] = new Style(typeof(Label));
            return d;
        }
    }

    /// <summary>Keeps Application.Properties for the life of the process.</summary>
    public sealed class MemoryDeserializer : IDeserializer
    {
        static IDictionary<string, object> _saved = new Dictionary<string, object>();
        public Task<IDictionary<string, object>> DeserializePropertiesAsync() => Task.FromResult<IDictionary<string, object>>(new Dictionary<string, object>(_saved));
        public Task SerializePropertiesAsync(IDictionary<string, object> properties) { _saved = new Dictionary<string, object>(properties); return Task.CompletedTask; }
    }

    public static class HeadlessForms
    {
        public static UiLoop Loop { get; private set; }
        public static HeadlessPlatformServices Services { get; private set; }

        /// <summary>What Forms.Init does on a phone; call on the thread that is to be the main thread.</summary>
        public static void Init(string runtimePlatform = Device.Android)
        {
            Loop = new UiLoop();
            SynchronizationContext.SetSynchronizationContext(Loop);
            Services = new HeadlessPlatformServices(Loop) { RuntimePlatform = runtimePlatform };
            Device.PlatformServices = Services;
            // DependencyService scans the loaded assemblies once: Xamarin.Forms.Xaml must be among them.
            Assembly.Load("Xamarin.Forms.Xaml");
            Device.Info = new HeadlessDeviceInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, HeadlessSystemResources>();
            DependencyService.Register<IDeserializer, MemoryDeserializer>();
            Dialogs.Listen();
        }

        /// <summary>What the platform does with the application it is handed: start it and show its MainPage.</summary>
        public static void Start(Application app)
        {
            Attach(app);
            app.ModalPushing += (s, e) => Attach(e.Modal);
            app.PageAppearing += (s, page) => { if (page.Width <= 0) Layout(page); };
            app.PropertyChanged += (s, e) => { if (e.PropertyName == "MainPage") OnMainPage(app); };
            app.SendStart();
            OnMainPage(app);
            Loop.Drain();
        }

        static void OnMainPage(Application app)
        {
            if (app.MainPage is Shell shell)
            {
                // The Shell renderers create a ShellContent's page when it becomes current.
                PropertyChangedEventHandler realize = (s, e) => { if (e.PropertyName == "CurrentItem") Realize(shell); };
                shell.PropertyChanged += realize;
                foreach (var item in shell.Items) { item.PropertyChanged += realize; foreach (var section in item.Items) section.PropertyChanged += realize; }
                shell.DescendantAdded += (s, e) => { if (e.Element is ShellItem || e.Element is ShellSection) e.Element.PropertyChanged += realize; };
                Realize(shell);
            }
            if (app.MainPage != null) Layout(app.MainPage);
        }

        static void Attach(Element root)
        {
            root.DescendantAdded += (s, e) => EnablePlatform(e.Element);
            EnablePlatform(root);
        }

        /// <summary>What a renderer does for each element it shows.</summary>
        public static void EnablePlatform(Element element)
        {
            if (element is VisualElement ve && !ve.IsPlatformEnabled)
            {
                ve.IsPlatformEnabled = true;
                ve.FocusChangeRequested += (s, a) => { ((IElementController)ve).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, a.Focus); a.Result = true; };
                if (ve is WebView web) HeadlessWebView.Attach(web);
                if (ve is ScrollView sv)
                    ((IScrollViewController)sv).ScrollToRequested += (s, a) =>
                    {
                        var c = (IScrollViewController)sv;
                        var p = a.Mode == ScrollToMode.Element ? c.GetScrollPositionForElement((VisualElement)a.Element, a.Position) : new Point(a.ScrollX, a.ScrollY);
                        c.SetScrolledPosition(p.X, p.Y);
                        c.SendScrollFinished();
                    };
            }
            foreach (var child in ((IElementController)element).LogicalChildren) EnablePlatform(child);
        }

        /// <summary>What the ShellSection renderer does: create the page of the current ShellContent.</summary>
        public static Page Realize(Shell shell) => (shell.CurrentItem?.CurrentItem?.CurrentItem as IShellContentController)?.GetOrCreateContent();

        /// <summary>Gives a page the screen's size so its layouts run.</summary>
        public static void Layout(Page page, double width = 360, double height = 640) => page.Layout(new Rectangle(0, 0, width, height));
    }
}
