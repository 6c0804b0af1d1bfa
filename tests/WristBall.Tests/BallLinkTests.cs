/*
 * Tests of the app's link with a ball, driven from the ball's side. Each test resets the shared
 * app, connects a new ball with an empty leaderboard, and collects the ranks and rank sounds that
 * PlayViewModel publishes. Packets go in through BallSide, which cuts them into 20-byte
 * notifications, and the app's answers are read back from what it wrote to the peripheral. The
 * tests cover the handshake and setup chain, packets split across notifications, the speed
 * display, how sessions end and are ranked, and records read back from the database file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Google.Protobuf;
using Realms;
using SkiaSharp;
using WristBall.Config;
using WristBall.Model;
using WristBall.ViewModel;
using Xamarin.Forms;
using Xunit;

namespace WristBall.Tests
{
    [Collection("App")]
    public class BallLinkTests
    {
        private readonly AppFixture _app;
        private readonly BallSide _ball;
        /// <summary>
        /// Filled by the subscriptions in the constructor; each test gets a new instance, so these
        /// lists start empty.
        /// </summary>
        private readonly List<int> _newRanks = new List<int>();
        private readonly List<string> _rankAudio = new List<string>();

        public BallLinkTests(AppFixture app)
        {
            _app = app;
            _app.Reset();
            _ball = _app.ConnectedBall();
            _app.Play.OnNewRank.Subscribe(_newRanks.Add);
            _app.Play.OnNewRankAudio.Subscribe(_rankAudio.Add);
        }

        private PlayViewModel Play => _app.Play;

        /// <summary>
        /// Sends one realtime packet per rpm, in order, then idles so the app has handled them all
        /// before the asserts; for example, 3000 goes out as 50 per second.
        /// </summary>
        private void Session(params int[] rpms)
        {
            foreach (var rpm in rpms) _ball.Speed(rpm);
            _app.Idle();
        }

        [Fact]
        public void HandshakeIsAnsweredAndTheSetupChainRunsStepByStep()
        {
            var challenge = new byte[] {1, 2, 3, 4};
            // The seq values 1, 2 and 3 come back as the two big-endian seq bytes of each
            // response, as checked below.
            _ball.Send(new AuthRequest {BaseRequest = new BaseRequest(), MacAddress = ByteString.CopyFrom(_ball.Ball.Mac)}, WxBleCommand.ReqAuth, 1);
            _ball.Send(new InitRequest {BaseRequest = new BaseRequest(), Challenge = ByteString.CopyFrom(challenge)}, WxBleCommand.ReqInit, 2);
            _ball.Send(new SendDataRequest {BaseRequest = new BaseRequest(), Data = ByteString.CopyFromUtf8("hello")}, WxBleCommand.ReqSendData, 3);

            // Three responses and one RecvDataPush: the push is the set-time command the app sends
            // on its own after the handshake.
            var replies = _ball.Received();
            Assert.Equal(new[] {WxBleCommand.RespAuth, WxBleCommand.RespInit, WxBleCommand.RespSendData, WxBleCommand.PushRecvData},
                replies.Select(p => p.GetWxCommand()));
            Assert.Equal(new[] {1, 2, 3}, replies.Take(3).Select(p => p.GetSeq()[0] << 8 | p.GetSeq()[1]));
            Assert.Equal(0, AuthResponse.Parser.ParseFrom(replies[0].ProtoBufData()).BaseResponse.ErrCode);
            // The init answer is the CRC32 of the challenge bytes.
            Assert.Equal(Force.Crc32.Crc32Algorithm.Compute(challenge), InitResponse.Parser.ParseFrom(replies[1].ProtoBufData()).ChalleangeAnswer);
            Assert.Equal("hello", SendDataResponse.Parser.ParseFrom(replies[2].ProtoBufData()).Data.ToStringUtf8());

            var setTime = _ball.Pushes().Single();
            // Set-time data starts with 0x21, then the year minus 2000, then the month.
            Assert.Equal(new byte[] {0x21, (byte) (DateTime.Now.Year - 2000), (byte) DateTime.Now.Month}, setTime.Take(3));

            // Each ball message in the chain is answered with the app's next push, so the last
            // push is checked after every step.
            _ball.Send(new byte[] {0xA1});
            Assert.Equal(0x23, _ball.Pushes().Last()[0]);
            _ball.Send(new byte[] {0xA3, 1, 20, 1, 2, 3, 4, 5, 0, 30, 0, 50});
            _ball.Send(new byte[] {0xA4, 0, 20, 1, 2, 3, 4, 5, 0, 30, 0, 50});
            Assert.Equal(0x23, _ball.Pushes().Last()[0]);
            _ball.Send(new byte[] {0xA5, 0});
            Assert.Equal(0x26, _ball.Pushes().Last()[0]);
            _ball.Send(new byte[] {0xA6});
            Assert.Equal(0x28, _ball.Pushes().Last()[0]);
            _ball.Send(new byte[] {0xA8});
            // The 0x29 push carries the live timeout and frequency from BleConfig.
            Assert.Equal(new byte[] {0x29, BleConfig.LiveTimeOut, BleConfig.Freq}, _ball.Pushes().Last());
            _ball.Send(new byte[] {0xA9});
            // 0x2A is sent more than once on a timer, so the test waits up to three seconds for a
            // second one.
            AppFixture.WaitUntil(() => _ball.Pushes().Count(p => p[0] == 0x2A) >= 2, 3);

            // Push seqs must be strictly increasing with no repeats, and the first must be above
            // the handshake's seq of 3.
            var seqs = _ball.Received().Where(p => p.GetWxCommand() == WxBleCommand.PushRecvData).Select(p => p.GetSeq()[0] << 8 | p.GetSeq()[1]).ToList();
            Assert.Equal(seqs.OrderBy(s => s).Distinct(), seqs);
            Assert.True(seqs[0] > 3);
        }

        [Fact]
        public void ADisposedViewModelStopsAnsweringTheBall()
        {
            // A second view model that listened and was then disposed must not answer as well, so
            // the auth request gets exactly one reply.
            var disposed = new PlayViewModel();
            disposed.StartListenBle();
            disposed.Dispose();
            _ball.Send(new AuthRequest {BaseRequest = new BaseRequest(), MacAddress = ByteString.CopyFrom(_ball.Ball.Mac)}, WxBleCommand.ReqAuth, 1);
            Assert.Single(_ball.Received());
        }

        [Fact]
        public void APacketInPiecesIsReadOnceComplete()
        {
            // The device name makes the packet longer than 20 bytes; its seq is 0, 9.
            var packet = new AuthRequest {MacAddress = ByteString.CopyFrom(_ball.Ball.Mac), DeviceName = "a long enough name"}
                .ToByteArray().MakePacket(WxBleCommand.ReqAuth, new byte[] {0, 9});
            // Twenty bytes alone are not a whole packet, so nothing is answered yet.
            _ball.Send(packet.Take(20).ToArray());
            Assert.Empty(_ball.Received());
            _ball.Send(packet.Skip(20).ToArray());
            Assert.Equal(new byte[] {0, 9}, _ball.Received().Single().GetSeq());

            // Cutting after 3 bytes splits the two-byte length field, which the app must still
            // join before reading the packet.
            _ball.Send(packet.Take(3).ToArray());
            _ball.Send(packet.Skip(3).ToArray());
            Assert.Equal(2, _ball.Received().Count);
        }

        [Fact]
        public void RealtimePacketsShowSpeedPeakBatteryAndGauge()
        {
            var gauge = MainPage.Current.FindByName<SpeedGauge>("Gauge");
            Session(0);
            // Image at rest, kept to compare with the image at 15000 rpm.
            var still = gauge.Image;
            Session(3000);
            _ball.Speed(4200, 60);
            _ball.Speed(3600, 70);
            _app.Idle();

            // CurrentSpeed is the last value and MaxSpeed the peak; the battery image follows the
            // last battery byte, 70.
            Assert.Equal(3600, Play.CurrentSpeed);
            Assert.Equal(4200, Play.MaxSpeed);
            Assert.Equal(3600, gauge.CurrentNum);
            Assert.Equal("battery_03.png", Play.BatteryImage);
            Assert.Equal("ble_02.png", Play.BleImage);
            Session(15000);
            // At rest the red is mostly on the left half; at 15000 rpm it is mostly on the right.
            Assert.True(RedPixels(still, left: true) > RedPixels(still, left: false));
            Assert.True(RedPixels(gauge.Image, left: true) < RedPixels(gauge.Image, left: false));
        }

        private static int RedPixels(SKImage image, bool left)
        {
            using (var bitmap = SKBitmap.FromImage(image))
            {
                // Skips a 20-pixel band on each side of the centre; with a width of 300, the left
                // half is x 0 to 129 and the right half x 170 to 299.
                var xs = left ? Enumerable.Range(0, bitmap.Width / 2 - 20) : Enumerable.Range(bitmap.Width / 2 + 20, bitmap.Width / 2 - 20);
                return xs.SelectMany(x => Enumerable.Range(0, bitmap.Height).Select(y => bitmap.GetPixel(x, y)))
                    .Count(c => c.Red > 180 && c.Green < 60 && c.Blue < 60);
            }
        }

        [Fact]
        public void ASuddenDropIsIgnoredForAboutTwoSeconds()
        {
            // A drop straight from 3600 to 0 is held back, so the speed stays 3600 until a 0 comes
            // more than about two seconds later, which ends the session.
            Session(3600, 0);
            Assert.Equal(3600, Play.CurrentSpeed);
            Thread.Sleep(2100);
            Session(0);
            Assert.Equal(0, Play.CurrentSpeed);
            Assert.Equal(3600, Play.RankList.Single().Speed);
        }

        [Fact]
        public void ASessionBecomesANewUserAtTheTopAndTiesShareARank()
        {
            // The last session drops straight from 1800 to 0, which is held back like a sudden
            // drop, so only three users are recorded.
            Session(3000, 1500, 0);
            Session(2400, 1200, 0);
            Session(3000, 1500, 0);
            Session(1800, 0);

            // The newest user is listed first; the two 3000 sessions share rank 1.
            Assert.Equal(new[] {"User 3", "User 2", "User 1"}, Play.RankList.Select(r => r.Name));
            Assert.Equal(new[] {1, 2, 1}, Play.RankList.Select(r => r.Rank));
            Assert.Equal(new[] {"rank_1.png", "rank_2.png", "rank_1.png"}, Play.RankList.Select(r => r.RankImage));
            Assert.Equal(new[] {1, 2, 1}, _newRanks);
            // The first session, with nothing to beat, publishes an empty sound name.
            Assert.Equal(new[] {"", "r2.mp3", "r1.mp3"}, _rankAudio);
        }

        [Fact]
        public void ASelectedPlayerIsUpdatedOnlyWhenFaster()
        {
            Session(3000, 1500, 0);
            Session(3600, 1800, 0);
            // The list is newest first, so the last row is the 3000 player.
            var first = Play.RankList.Last();
            _app.TapRow(_app.RankList, first);

            // A slower session leaves the selected player at 3000 and adds no row, and publishes
            // no rank, so the three ranks of 1 come from the 3000, 3600 and 4200 sessions.
            Session(2400, 1200, 0);
            Assert.Equal(3000, first.Speed);
            Assert.Equal(2, Play.RankList.Count);

            _app.TapRow(_app.RankList, first);
            Session(4200, 2400, 600, 0);
            Assert.Equal(4200, first.Speed);
            Assert.Equal(1, first.Rank);
            Assert.Equal(new[] {1, 1, 1}, _newRanks);
        }

        [Fact]
        public void RecordsComeBackNewestFirstAfterARestart()
        {
            Session(3000, 1500, 0);
            Session(3600, 1800, 0);

            // Closing every store makes the next one read the JSON file again, as after a restart.
            Realm.CloseAll();
            var restarted = new PlayViewModel();

            Assert.Equal(new[] {"User 2", "User 1"}, restarted.RankList.Select(r => r.Name));
            Assert.Equal(new short[] {3600, 3000}, restarted.RankList.Select(r => r.Speed));
            // PkTimes counts both sessions, HistorySpeed keeps the best, and Duration starts at
            // zero.
            Assert.Equal(2, restarted.PkTimes);
            Assert.Equal(3600, restarted.HistorySpeed);
            Assert.Equal("00:00:00", restarted.Duration);
        }
    }
}
