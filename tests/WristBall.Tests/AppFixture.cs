using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Plugin.BLE;
using WristBall.Host;
using WristBall.ViewModel;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WristBall.Tests
{
    /// <summary>
    /// The app started once by the host program's platform, as on a phone; each test brings it
    /// back to the scan page with nothing connected and no ball in range.
    /// </summary>
    public class AppFixture
    {
        public readonly Platform Platform;
        public readonly App App;
        private readonly List<Peripheral> _balls = new List<Peripheral>();
        private static int _macs;

        public AppFixture()
        {
            var home = Path.Combine(Path.GetTempPath(), "wristball-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("HOME", home);
            Platform = new Platform();
            App = Platform.StartApp();
            ScanningAtStart = Adapter.Current.IsScanning;
        }

        public readonly bool ScanningAtStart;

        public NavigationPage Nav => (NavigationPage) App.MainPage;
        public ScanPage ScanPage => (ScanPage) Nav.RootPage;
        public ScanViewModel Scan => (ScanViewModel) ScanPage.BindingContext;
        public ListView ScanList => ScanPage.FindByName<ListView>("ScanList");
        public PlayViewModel Play => (PlayViewModel) MainPage.Current.BindingContext;
        public ListView RankList => MainPage.Current.FindByName<ListView>("RankListView");

        public void Reset()
        {
            Alerts.Clear();
            Answer(false);
            if (Nav.CurrentPage != ScanPage) Platform.Run(() => Nav.PopAsync(false));
            Idle();
            if (Ble.Current.CurrentDevice != null) Ble.Current.Disconnect(Ble.Current.CurrentDevice);
            _balls.ForEach(Adapter.Current.TakeOutOfRange);
            _balls.Clear();
            Plugin.Hud.CrossHud.Current.Dismiss();
            lock (Plugin.Hud.CrossHud.Current.Toasts) Plugin.Hud.CrossHud.Current.Toasts.Clear();
            Platform.Run(() =>
            {
                Scan.StartScan();
                return 0;
            });
            Idle();
        }

        /// <summary>A stand-in ball with a new MAC, put in range.</summary>
        public Peripheral Ball(string name = "WristBall", bool manufacturerData = true, bool inRange = true)
        {
            var n = Interlocked.Increment(ref _macs);
            var ball = new Peripheral(name, new byte[] {0x11, 0x22, 0x33, 0x44, 0x55, (byte) n}, manufacturerData);
            _balls.Add(ball);
            if (inRange) Adapter.Current.PutInRange(ball);
            return ball;
        }

        /// <summary>The messages of the alerts and prompts shown, in order.</summary>
        public readonly List<string> Alerts = new List<string>();

        /// <summary>Answers the next alerts with yes or no and the next prompts with the text.</summary>
        public void Answer(bool yes, string text = null)
        {
            Platform.AnswerAlert = a =>
            {
                Alerts.Add(a.Message);
                return yes;
            };
            Platform.AnswerPrompt = a =>
            {
                Alerts.Add($"{a.Message} {a.InitialValue} {a.MaxLength}");
                return text;
            };
        }

        public void Idle() => Platform.Idle();

        public static void WaitUntil(Func<bool> condition, double seconds = 5)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.UtcNow > end) throw new TimeoutException("condition not met");
                Thread.Sleep(20);
            }
        }

        /// <summary>Taps the row that shows the item, as a finger does.</summary>
        public void TapRow(ListView list, object item)
        {
            Platform.Run(() =>
            {
                var index = list.ItemsSource.Cast<object>().ToList().IndexOf(item);
                list.NotifyRowTapped(index, list.TemplatedItems[index]);
                return index;
            });
            Idle();
        }

        /// <summary>Taps the first view under root with a tap gesture that matches.</summary>
        public void Tap(Element root, Func<View, bool> match)
        {
            var view = Descendants(root).OfType<View>().First(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Any() && match(v));
            Platform.Run(() =>
            {
                view.GestureRecognizers.OfType<TapGestureRecognizer>().First().SendTapped(view);
                return view;
            });
            Idle();
        }

        public static IEnumerable<Element> Descendants(Element root)
        {
            yield return root;
            foreach (var child in ((IElementController) root).LogicalChildren.SelectMany(Descendants))
            {
                yield return child;
            }
        }

        /// <summary>Taps the first view on MainPage with a tap gesture around a label with this text.</summary>
        public void TapLabelled(string text) => Tap(MainPage.Current, v => Descendants(v).OfType<Label>().Any(l => l.Text == text));

        /// <summary>Taps MainPage's Bluetooth icon.</summary>
        public void TapBleIcon() => Tap(MainPage.Current, v => v is Image image && ((FileImageSource) image.Source).File.StartsWith("ble"));

        /// <summary>A ball in range, connected from the scan page, with an empty leaderboard.</summary>
        public BallSide ConnectedBall()
        {
            var ball = new BallSide(Ball());
            Connect(ball.Ball);
            Play.ClearRecord();
            Idle();
            return ball;
        }

        /// <summary>Taps the ball's row on the scan page and waits for MainPage.</summary>
        public void Connect(Peripheral ball)
        {
            TapRow(ScanList, Scan.DeviceList.First(d => d.Device == ball));
            WaitUntil(() => Nav.CurrentPage is MainPage);
            Idle();
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}
