// The phone platform's part, which Xamarin.Forms leaves to a platform: one main thread, timers,
// screen size, Appearing and Disappearing as pages are pushed and popped, and the answers to
// alerts and prompts. No Xamarin.Forms platform runs on this machine, so this one stands in.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace WristBall.Host
{
    /// <summary>
    /// Implements IPlatformServices over one dedicated thread that acts as the main thread.
    /// BeginInvokeOnMainThread queues actions and Loop runs them in order, while Run waits for a
    /// result; timer ticks, ticker signals and page setup all pass through the same queue.
    /// </summary>
    public class Platform : IPlatformServices
    {
        /// <summary>
        /// Logical screen of 360 by 640. Each appearing page is laid out to it, GetNativeSize caps
        /// label wrapping at its width, and ScreenInfo doubles it to 720 by 1280 pixels.
        /// </summary>
        public static readonly Size Screen = new Size(360, 640);

        /// <summary>
        /// Actions waiting for the main thread, run one at a time in the order they were added;
        /// QuitApplication closes it, and Loop ends once it has drained.
        /// </summary>
        private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        /// <summary>
        /// Holds each StartTimer timer until its callback returns false, since a
        /// System.Threading.Timer with no reference left may be collected and stop firing.
        /// </summary>
        private readonly HashSet<Timer> _timers = new HashSet<Timer>();
        private readonly Thread _mainThread;
        private readonly HashSet<Page> _shown = new HashSet<Page>();
        /// <summary>
        /// Count of actions queued or still running. It is raised before an action is queued and
        /// lowered after it finishes, so Idle sees zero only when nothing is queued or running.
        /// </summary>
        private int _busy;

        /// <summary>Answers an alert; by default the user types y or n.</summary>
        public Func<AlertArguments, bool> AnswerAlert = args => Ask($"{args.Title}: {args.Message} [{args.Accept}/{args.Cancel}] y/n? ") == "y";

        /// <summary>Answers a prompt; by default the user types the text, an empty line cancels.</summary>
        public Func<PromptArguments, string> AnswerPrompt = args => Ask($"{args.Title}: {args.Message} ({args.InitialValue}) ");

        public Platform()
        {
            _mainThread = new Thread(Loop) {IsBackground = true, Name = "main"};
            _mainThread.Start();
            Device.PlatformServices = this;
            Device.Info = new ScreenInfo();
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(new SystemResources());
            DependencyService.RegisterSingleton<IDeserializer>(new PropertyStore());
            // The handler runs on the thread that sends the alert message and blocks there while
            // AnswerAlert reads the console; assigning AnswerAlert beforehand changes how alerts
            // are answered.
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, args) => args.SetResult(AnswerAlert(args)));
            MessagingCenter.Subscribe<Page, PromptArguments>(this, Page.PromptSignalName, (page, args) => args.SetResult(AnswerPrompt(args)));
        }

        /// <summary>Creates the app on the main thread, starts it and shows its first page.</summary>
        public App StartApp()
        {
            // The App is built inside Run so its constructor and the handlers set up here run on
            // the main thread; an exception thrown here reaches StartApp's caller.
            return Run(() =>
            {
                var app = new App();
                app.PageAppearing += (s, page) =>
                {
                    // A renderer stands behind each element on a phone.
                    if (_shown.Add(page)) page.DescendantAdded += (o, e) => Enable(e.Element);
                    Enable(page);
                    // Full-screen bounds first, then ForceLayout so children are laid out again
                    // even when the bounds did not change.
                    page.Layout(new Rectangle(Point.Zero, Screen));
                    page.ForceLayout();
                };
                // Any main page other than a NavigationPage makes this cast throw, and Run passes
                // that exception to the caller.
                var nav = (NavigationPage) app.MainPage;
                nav.Pushed += (s, e) =>
                {
                    // After a push the new page is last in the stack. Example: stack [Scan,
                    // Detail] reversed is Detail, Scan, so Skip(1) picks Scan for Disappearing;
                    // with a single page it is null and nothing is sent.
                    nav.Navigation.NavigationStack.Reverse().Skip(1).FirstOrDefault()?.SendDisappearing();
                    e.Page.SendAppearing();
                };
                nav.Popped += (s, e) =>
                {
                    e.Page.SendDisappearing();
                    nav.CurrentPage.SendAppearing();
                };
                app.SendStart();
                nav.SendAppearing();
                return app;
            });
        }

        /// <summary>
        /// Walks the element and all its logical descendants depth first; non-visual elements get
        /// no flag, but their children are still visited.
        /// </summary>
        private static void Enable(Element element)
        {
            if (element is VisualElement visual) visual.IsPlatformEnabled = true;
            foreach (var child in ((IElementController) element).LogicalChildren) Enable(child);
        }

        /// <summary>Runs the action on the main thread and waits for it.</summary>
        public T Run<T>(Func<T> func)
        {
            // Already on the main thread, the function runs inline; queueing it and waiting would
            // deadlock, since the loop is busy running this very caller.
            if (!IsInvokeRequired) return func();
            var done = new TaskCompletionSource<T>();
            BeginInvokeOnMainThread(() =>
            {
                // Failures go into the task instead of reaching Loop, so GetResult rethrows the
                // original exception on the waiting thread rather than it only being logged.
                try { done.SetResult(func()); }
                catch (Exception e) { done.SetException(e); }
            });
            return done.Task.GetAwaiter().GetResult();
        }

        /// <summary>Waits until the main thread has nothing left to do.</summary>
        public void Idle()
        {
            while (_queue.Count > 0 || Volatile.Read(ref _busy) > 0) Thread.Sleep(10);
        }

        public void Join() => _mainThread.Join();

        /// <summary>
        /// GetConsumingEnumerable blocks while the queue is empty and ends after CompleteAdding. An
        /// exception from one action is written to standard error and the loop moves on.
        /// </summary>
        private void Loop()
        {
            foreach (var action in _queue.GetConsumingEnumerable())
            {
                try { action(); }
                catch (Exception e) { Console.Error.WriteLine($"main thread: {e}"); }
                finally { Interlocked.Decrement(ref _busy); }
            }
        }

        /// <summary>
        /// At end of input ReadLine gives null, which becomes an empty string, so an alert is
        /// answered no and a prompt gets empty text.
        /// </summary>
        private static string Ask(string question)
        {
            Console.Write(question);
            return Console.ReadLine()?.Trim() ?? "";
        }

        public bool IsInvokeRequired => Thread.CurrentThread != _mainThread;

        public void BeginInvokeOnMainThread(Action action)
        {
            Interlocked.Increment(ref _busy);
            _queue.Add(action);
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            // A one-shot timer whose tick queues the callback on the main thread; the lambda
            // captures the timer variable, which is why it is declared as null first.
            timer = new Timer(_ => BeginInvokeOnMainThread(() =>
            {
                // True re-arms one more interval counted from when the callback ran, so ticks
                // never overlap. Example: a 1 s interval with a 0.2 s callback gives ticks about
                // 1.2 s apart. False drops the timer and it stops.
                if (callback()) timer.Change(interval, Timeout.InfiniteTimeSpan);
                else lock (_timers) _timers.Remove(timer);
            }));
            // Timer(callback) starts out stopped, so the timer is in the set before Change arms it
            // and the first tick can remove it.
            lock (_timers) _timers.Add(timer);
            timer.Change(interval, Timeout.InfiniteTimeSpan);
        }

        public Ticker CreateTicker() => new TimerTicker(this);

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
            }
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 12;
                case NamedSize.Large: return 22;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => "Linux";

        /// <summary>
        /// Example: 50 characters at font size 14 estimate 420 wide. With a width constraint of 300
        /// that is ceil(1.4) = 2 lines, so the result is 300 by 36.4. An infinite constraint wraps
        /// at the screen width of 360.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            // Text takes about 0.6 of its font size a character; other native views have no size of their own.
            if (!(view is Label label) || string.IsNullOrEmpty(label.Text)) return new SizeRequest(Size.Zero);
            var width = label.Text.Length * label.FontSize * 0.6;
            var lines = Math.Ceiling(width / Math.Min(widthConstraint, Screen.Width));
            return new SizeRequest(new Size(Math.Min(width, widthConstraint), lines * label.FontSize * 1.3));
        }

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        public void OpenUriAction(Uri uri) => throw new NotSupportedException();

        /// <summary>
        /// Stops the queue from taking new actions; those already queued still run, then Loop ends
        /// and Join returns. A later BeginInvokeOnMainThread throws InvalidOperationException from
        /// Add.
        /// </summary>
        public void QuitApplication() => _queue.CompleteAdding();

        private class ScreenInfo : DeviceInfo
        {
            public override Size PixelScreenSize => new Size(Screen.Width * ScalingFactor, Screen.Height * ScalingFactor);
            public override Size ScaledScreenSize => Screen;
            public override double ScalingFactor => 2;
        }

        private class SystemResources : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        private class TimerTicker : Ticker
        {
            private readonly Platform _platform;
            private Timer _timer;

            public TimerTicker(Platform platform) => _platform = platform;

            protected override void EnableTimer()
            {
                // Fires every 16 ms on a pool thread and queues SendSignals(-1) each time; when
                // the main thread falls behind, ticks pile up in the queue.
                _timer = new Timer(_ => _platform.BeginInvokeOnMainThread(() => SendSignals(-1)), null, 16, 16);
            }

            protected override void DisableTimer()
            {
                _timer?.Dispose();
                _timer = null;
            }
        }

        /// <summary>Keeps Application.Properties in a file, as a phone keeps them between runs.</summary>
        private class PropertyStore : IDeserializer
        {
            /// <summary>
            /// Evaluated on each use; the Personal folder is created if missing, and the fixed file
            /// name lets each run read what the previous one saved.
            /// </summary>
            private static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create), "PropertyStore.forms");

            private readonly DataContractSerializer _serializer = new DataContractSerializer(typeof(Dictionary<string, object>));

            public Task<IDictionary<string, object>> DeserializePropertiesAsync()
            {
                if (!File.Exists(FilePath)) return Task.FromResult<IDictionary<string, object>>(null);
                using (var stream = File.OpenRead(FilePath))
                {
                    return Task.FromResult((IDictionary<string, object>) _serializer.ReadObject(stream));
                }
            }

            public Task SerializePropertiesAsync(IDictionary<string, object> properties)
            {
                using (var stream = File.Create(FilePath))
                {
                    // Copied into a Dictionary because the serializer was built for exactly that
                    // type.
                    _serializer.WriteObject(stream, new Dictionary<string, object>(properties));
                }
                return Task.CompletedTask;
            }
        }
    }
}
