using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;
using Plugin.BLE;
using WristBall.Model;

namespace WristBall.Tests
{
    /// <summary>
    /// The ball's side of the link, played through a stand-in peripheral: packets are made with the
    /// app's own BleHelper and protobuf classes and XOR-ed with the sum of the ball's MAC bytes.
    /// </summary>
    public class BallSide
    {
        public readonly Peripheral Ball;

        public BallSide(Peripheral ball) => Ball = ball;

        private byte Key => Ball.Mac.GetSecretKey();

        /// <summary>Sends a packet in 20-byte notifications, as the ball does.</summary>
        public void Send(byte[] packet)
        {
            foreach (var piece in packet.ToList().Partition(20))
            {
                Ball.Notify(piece.ToArray().Encrypt(Key));
            }
        }

        public void Send(IMessage message, WxBleCommand command, ushort seq) => Send(message.ToByteArray().MakePacket(command, seq.Bytes()));

        /// <summary>Everything the app wrote to fec7, decrypted and cut into its packets.</summary>
        public List<List<byte>> Received()
        {
            List<byte> bytes;
            lock (Ball.Written) bytes = Ball.Written.SelectMany(w => w.Copy().Decrypt(Key)).ToList();
            var packets = new List<List<byte>>();
            while (bytes.Count >= 4)
            {
                var length = bytes[2] << 8 | bytes[3];
                packets.Add(bytes.GetRange(0, length));
                bytes.RemoveRange(0, length);
            }
            return packets;
        }

        /// <summary>The data of each RecvDataPush the app sent.</summary>
        public List<byte[]> Pushes()
        {
            return Received().Where(p => p.GetWxCommand() == WxBleCommand.PushRecvData)
                .Select(p => RecvDataPush.Parser.ParseFrom(p.ProtoBufData()).Data.ToByteArray()).ToList();
        }

        /// <summary>A realtime packet: rpm / 60 as a big-endian 16-bit value, then the battery.</summary>
        public void Speed(int rpm, byte battery = 80)
        {
            var value = (ushort) (rpm / 60);
            Send(new byte[] {0xA2}.Concat(value.Bytes()).Concat(new[] {battery}).ToArray());
        }
    }
}
