/*
 * Tests of MainPage's leaderboard rows, prompts, celebration popup and reconnects, driven by taps
 * through AppFixture. Each test resets the shared app and connects a new ball. Sessions are played
 * as realtime speed packets, and answers to alerts and prompts are set beforehand with Answer.
 * Reset answers no, so a tap made before a new Answer call gets no as its reply. Database checks
 * close every store first, so the records are read back from the file.
 */
using System.Linq;
using Plugin.BLE;
using Plugin.SimpleAudioPlayer;
using Realms;
using Rg.Plugins.Popup.Services;
using WristBall.Config;
using WristBall.Model;
using WristBall.Resx;
using WristBall.ViewModel;
using Xamarin.Forms;
using Xunit;

namespace WristBall.Tests
{
    [Collection("App")]
    public class MainPageTests
    {
        private readonly AppFixture _app;
        private readonly BallSide _ball;

        public MainPageTests(AppFixture app)
        {
            _app = app;
            _app.Reset();
            _ball = _app.ConnectedBall();
        }

        /// <summary>
        /// Each peak is sent as peak, half, then 0; for example, 3000 gives 3000, 1500, 0, a
        /// gradual stop that ends the session.
        /// </summary>
        private void Sessions(params int[] peaks)
        {
            foreach (var peak in peaks)
            {
                foreach (var rpm in new[] {peak, peak / 2, 0}) _ball.Speed(rpm);
                _app.Idle();
            }
        }

        /// <summary>
        /// Each leaderboard row is a ViewCell whose view is a Grid of labels and an image.
        /// </summary>
        private Grid Row(int index) => (Grid) ((ViewCell) _app.RankList.TemplatedItems[index]).View;

        private static string Text(Grid row, int column) => row.Children.OfType<Label>().Single(l => Grid.GetColumn(l) == column).Text;

        [Fact]
        public void RowsShowNumberNameSpeedAndPodiumAndATapTogglesTheSelection()
        {
            Sessions(3000, 3600);
            var row = Row(0);
            // Columns 0, 1 and 3 show the number, name and speed; the newest row is User 2, whose
            // 3600 holds rank 1.
            Assert.Equal(new[] {"2", "User 2", "3600"}, new[] {Text(row, 0), Text(row, 1), Text(row, 3)});
            Assert.Equal("rank_1.png", ((FileImageSource) row.Children.OfType<Image>().Single().Source).File);
            var unselected = row.BackgroundColor;

            var top = _app.Play.RankList[0];
            _app.TapRow(_app.RankList, top);
            Assert.True(top.Selected);
            Assert.NotEqual(unselected, row.BackgroundColor);

            _app.TapRow(_app.RankList, top);
            Assert.False(top.Selected);
            Assert.Equal(unselected, row.BackgroundColor);
        }

        [Fact]
        public void TappingANameRenamesThePlayerInTheListAndTheDatabase()
        {
            Sessions(3000);
            var nameLabel = Row(0).Children.OfType<Label>().Single(l => Grid.GetColumn(l) == 1);

            // The first tap gets Reset's answer with no text, and the second gets empty text;
            // neither renames the player.
            _app.Tap(nameLabel, v => true);
            _app.Answer(true, "");
            _app.Tap(nameLabel, v => true);
            Assert.Equal("User 1", _app.Play.RankList[0].Name);

            _app.Answer(true, "Ann");
            _app.Tap(nameLabel, v => true);
            Assert.Equal("Ann", nameLabel.Text);
            // The prompt shows the current name and a maximum length of 8.
            Assert.Equal($"{AppResource.ChangeNameMessage} User 1 8", _app.Alerts.First());

            Realm.CloseAll();
            // Read from the file after closing the stores, so the new name was saved.
            Assert.Equal("Ann", DataManager.Current.RecordList().Single().Name);
        }

        [Fact]
        public void OnceMoreAsksAndClearsTheLeaderboardOnlyOnYes()
        {
            Sessions(3000, 3600);
            // Reset's no answer leaves the list and the database unchanged.
            _app.TapLabelled(AppResource.OnceMore);
            Assert.Equal(2, _app.Play.RankList.Count);
            Assert.Equal(2, DataManager.Current.RecordList().Count);

            _app.Answer(true);
            _app.TapLabelled(AppResource.OnceMore);
            Assert.Empty(_app.Play.RankList);
            Realm.CloseAll();
            Assert.Empty(DataManager.Current.RecordList());
            Assert.Equal(new[] {AppResource.ClearRankMessage, AppResource.ClearRankMessage}, _app.Alerts);
        }

        [Fact]
        public void TappingTheHistoryBestResetsItOnlyWithAnEmptyLeaderboard()
        {
            Sessions(3600);
            _app.Answer(true);
            // With records on the leaderboard the tap asks nothing.
            _app.TapLabelled(AppResource.HistorySpeed);
            Assert.Empty(_app.Alerts);

            _app.Play.ClearRecord();
            // ClearRecord empties the leaderboard but keeps the history best, which a tap then
            // resets after a yes.
            Assert.Equal(3600, _app.Play.HistorySpeed);
            _app.TapLabelled(AppResource.HistorySpeed);
            Assert.Equal(new[] {AppResource.ResetHistoryMessage}, _app.Alerts);
            Assert.Equal(0, _app.Play.HistorySpeed);
        }

        [Fact]
        public void ANewTopThreeRankCelebratesAndPlaysItsSound()
        {
            // The player list is shared by every test, so it is cleared first.
            var played = ((SimpleAudioPlayer) CrossSimpleAudioPlayer.Current).Played;
            played.Clear();
            // A first session reaches no podium rank over another player, so no popup shows and no
            // sound plays.
            Sessions(3000);
            Assert.Empty(PopupNavigation.Instance.PopupStack);
            Assert.Empty(played);

            Sessions(3600);
            var popup = (CelebratePage) PopupNavigation.Instance.PopupStack.Single();
            Assert.Equal(string.Format(AppResource.RankResult, 1), ((Label) AppFixture.Descendants(popup).OfType<Label>().Last()).Text);
            Assert.Equal(new[] {"r1.mp3"}, played);
            // A tap anywhere on the popup closes it.
            _app.Tap(popup, v => true);
            Assert.Empty(PopupNavigation.Instance.PopupStack);

            Sessions(2400);
            Assert.Single(PopupNavigation.Instance.PopupStack);
            Assert.Equal(new[] {"r1.mp3", "r2.mp3"}, played);
            // Left alone, the popup closes after PopupTimeout, with two seconds allowed.
            AppFixture.WaitUntil(() => PopupNavigation.Instance.PopupStack.Count == 0, BleConfig.PopupTimeout + 2);
        }

        [Fact]
        public void ALostBallIsReconnectedAtOnceWhileMainPageShows()
        {
            // While MainPage shows, a dropped link is reconnected without waiting for the
            // interval.
            _ball.Ball.DropLink();
            AppFixture.WaitUntil(() => Ble.Current.CurrentDevice == _ball.Ball);

            // After a tap on the Bluetooth icon, a dropped link is not restored by the time the
            // app is idle.
            _app.TapBleIcon();
            _ball.Ball.DropLink();
            _app.Idle();
            Assert.False(_ball.Ball.IsConnected);
        }

        [Fact]
        public void AReconnectIsTriedAgainAfterTheInterval()
        {
            // Losing the ball starts a scan, but a ball back in range is only connected on the
            // next try, within ReconnectInterval plus five seconds.
            Adapter.Current.TakeOutOfRange(_ball.Ball);
            _app.Idle();
            Assert.True(Adapter.Current.IsScanning);
            Adapter.Current.PutInRange(_ball.Ball);
            _app.Idle();
            Assert.Null(Ble.Current.CurrentDevice);

            AppFixture.WaitUntil(() => Ble.Current.CurrentDevice == _ball.Ball, BleConfig.ReconnectInterval + 5);
        }
    }
}
