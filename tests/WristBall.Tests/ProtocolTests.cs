/*
 * Checks the protocol helpers without a device. An AuthRequest is serialized with the generated
 * protobuf classes, framed, encrypted and decrypted, and then its header and body are read back. A
 * History is parsed from raw bytes.
 */
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;
using WristBall.Model;
using Xunit;

namespace WristBall.Tests
{
    // In the app's collection: History logs through DLog, which needs the platform the app starts on.
    [Collection("App")]
    public class ProtocolTests
    {
        private static readonly byte[] Mac = {0x11, 0x22, 0x33, 0x44, 0x55, 0x66};

        [Fact]
        public void BallPacketMadeWithBleHelperReadsBackWithTheGeneratedClasses()
        {
            var request = new AuthRequest {BaseRequest = new BaseRequest(), MacAddress = ByteString.CopyFrom(Mac), DeviceName = "ball"};
            var packet = request.ToByteArray().MakePacket(WxBleCommand.ReqAuth, new byte[] {0x00, 0x07});
            var key = Mac.GetSecretKey();
            // Encrypting and then decrypting with the same key must give back a packet that still
            // passes the header check.
            var received = packet.Copy().Encrypt(key).Decrypt(key).ToList();

            // The key is the MAC's byte sum modulo 256: 0x11 through 0x66 add up to 357, so the
            // key is 101.
            Assert.Equal((0x11 + 0x22 + 0x33 + 0x44 + 0x55 + 0x66) % 256, key);
            Assert.True(received.IsWxPacketOk());
            Assert.Equal(WxBleCommand.ReqAuth, received.GetWxCommand());
            Assert.Equal(new byte[] {0x00, 0x07}, received.GetSeq());
            var parsed = AuthRequest.Parser.ParseFrom(received.ProtoBufData());
            Assert.Equal(Mac, parsed.MacAddress.ToByteArray());
            Assert.Contains("\"DeviceName\": \"ball\"", parsed.ToString());
            Assert.Equal("SwitchBackgroudPush", SwitchBackgroudPush.Descriptor.Name);
        }

        [Fact]
        public void AHistoryPacketReadsItsRecordAfterTheCount()
        {
            // The test expects a count of 1 after the first byte, then one record with year 20 and
            // duration 30, and a MaxSpeed of 50 for the packet.
            var history = new History(new List<byte> {0xA3, 1, 20, 1, 2, 3, 4, 5, 0, 30, 0, 50});

            Assert.Equal(1, history.Count);
            Assert.Equal(20, history.RecordList.Single().Year);
            Assert.Equal(30, history.RecordList.Single().Duration);
            Assert.Equal(50, history.MaxSpeed);
        }
    }
}
