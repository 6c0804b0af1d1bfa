/*
 * Drives the running app through AppFixture to test scanning, connecting and logging. Fake balls
 * are added, list refreshes and row taps are sent on the platform, and Idle or WaitUntil lets the
 * resulting work settle before the asserts. The tests share singletons such as Ble.Current,
 * Adapter.Current, CrossHud.Current and DataManager.Current, so each test resets the fixture
 * first.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using NLog;
using NLog.Config;
using NLog.Targets;
using Plugin.BLE;
using Plugin.Hud;
using WristBall.Model;
using WristBall.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace WristBall.Tests
{
    [Collection("App")]
    public class ScanConnectTests
    {
        private readonly AppFixture _app;

        public ScanConnectTests(AppFixture app)
        {
            _app = app;
            // xUnit builds a new instance for each test, so this resets the fixture before every
            // test.
            _app.Reset();
        }

        [Fact]
        public void StartOpensTheScanPageWhichScans()
        {
            Assert.IsType<ScanPage>(_app.Nav.RootPage);
            Assert.True(_app.ScanPage.IsPlatformEnabled);
            Assert.True(_app.ScanningAtStart);

            DataManager.Current.InsertRecord(new PlayRecord {Num = 99, MaxSpeed = 2500});
            Assert.Contains(DataManager.Current.RecordList(), r => r.Num == 99);
            // Clearing removes the inserted record so later tests in the collection don't see it.
            DataManager.Current.ClearRecord();
        }

        [Fact]
        public void ScanListsNamedBallsWithManufacturerDataOnceAndRefreshScansAgain()
        {
            var ball = _app.Ball("Ball A");
            // A ball with an empty name and one without manufacturer data must not be listed. Ball
            // B is added after a refresh and must still show up.
            _app.Ball("");
            _app.Ball("No data", manufacturerData: false);
            PullToRefresh();
            _app.Ball("Ball B");
            _app.Idle();

            var rows = _app.Scan.DeviceList;
            Assert.Equal(new[] {"Ball A", "Ball B"}, rows.Select(r => r.Name));
            Assert.Equal(ball.Mac, rows[0].Mac);
            Assert.False(_app.Scan.IsRefreshing);

            // A second refresh must not duplicate rows that are already listed.
            PullToRefresh();
            Assert.Equal(new[] {"Ball A", "Ball B"}, _app.Scan.DeviceList.Select(r => r.Name));
            var cell = (ViewCell) _app.ScanList.TemplatedItems[0];
            Assert.Equal("Ball A", ((Label) ((Grid) cell.View).Children[0]).Text);
        }

        private void PullToRefresh()
        {
            // The refresh event is sent through the platform runner, which expects a return value.
            // Idle then waits for the rescan to finish.
            _app.Platform.Run(() =>
            {
                ((IListViewController) _app.ScanList).SendRefreshing();
                return 0;
            });
            _app.Idle();
        }

        [Fact]
        public void TappingABallConnectsRemembersItAndOpensMainPage()
        {
            var ball = _app.Ball();
            _app.Connect(ball);

            Assert.Same(ball, Ble.Current.CurrentDevice);
            Assert.Equal(ball.Id.ToString(), AppUtil.LastDeviceId);
            // After a successful connect, no HUD message is left on screen.
            Assert.Null(CrossHud.Current.Shown);

            _app.TapBleIcon();
            Assert.IsType<ScanPage>(_app.Nav.CurrentPage);
            Assert.True(Adapter.Current.IsScanning);
            var row = _app.Scan.DeviceList.Single();
            // The scan list marks the current device as connected.
            Assert.Equal(AppResource.BallConnected, row.StateDesc);

            _app.TapRow(_app.ScanList, row);
            // Tapping the connected ball's row goes back to MainPage.
            AppFixture.WaitUntil(() => _app.Nav.CurrentPage is MainPage);
        }

        [Fact]
        public void ABallThatNeverConnectsGivesTheFailToast()
        {
            var ball = _app.Ball();
            _app.Idle();
            // With the ball out of range the connect can't succeed, so the test waits, up to 12 in
            // the fixture's units, for the failure toast.
            Adapter.Current.TakeOutOfRange(ball);
            _app.TapRow(_app.ScanList, _app.Scan.DeviceList.Single());
            Assert.Equal(AppResource.Connecting, CrossHud.Current.Shown);

            AppFixture.WaitUntil(() => CrossHud.Current.Toasts.Contains(AppResource.FailToConnect), 12);
            _app.Idle();
            Assert.Null(CrossHud.Current.Shown);
            Assert.IsType<ScanPage>(_app.Nav.CurrentPage);
        }

        [Fact]
        public void TappingAnotherBallAsksAndSwitchesOnlyOnYes()
        {
            var first = _app.Ball("First");
            var second = _app.Ball("Second");
            _app.Connect(first);
            _app.TapBleIcon();
            var secondRow = _app.Scan.DeviceList.Single(d => d.Device == second);

            // Before Answer(true) is set, the tap raises the disconnect question and the first
            // ball stays current.
            _app.TapRow(_app.ScanList, secondRow);
            Assert.Same(first, Ble.Current.CurrentDevice);

            _app.Answer(true);
            _app.TapRow(_app.ScanList, secondRow);
            AppFixture.WaitUntil(() => _app.Nav.CurrentPage is MainPage);
            // Both taps asked about disconnecting, and only the second one switched balls.
            Assert.Equal(new[] {AppResource.AskDisconnect, AppResource.AskDisconnect}, _app.Alerts);
            Assert.Same(second, Ble.Current.CurrentDevice);
            Assert.False(first.IsConnected);
        }

        [Fact]
        public void DLogWritesThroughNLogWithTheCaller()
        {
            // An in-memory NLog target for all levels replaces the configuration, so DLog's output
            // can be read back.
            var memory = new MemoryTarget {Layout = "${level} ${message}"};
            var config = new LoggingConfiguration();
            config.AddRuleForAllLevels(memory);
            LogManager.Configuration = config;

            // Line() sits on the same source line as DLog.D, so the captured number matches the
            // line DLog reports. The info call is one line below, at line + 1.
            DLog.D("debug line"); var line = Line();
            DLog.L("info line");

            Assert.Contains($"Debug ScanConnectTests.cs DLogWritesThroughNLogWithTheCaller({line}): debug line", memory.Logs);
            Assert.Contains($"Info ScanConnectTests.cs DLogWritesThroughNLogWithTheCaller({line + 1}): info line", memory.Logs);
        }

        /// <summary>
        /// CallerLineNumber fills in the line of the call site.
        /// </summary>
        private static int Line([CallerLineNumber] int line = 0) => line;
    }
}
