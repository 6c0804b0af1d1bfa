using System.Collections.Generic;

namespace WristBall.Model
{
    /// <summary>
    /// Realtime packet (0xA2) from the device: byte 0 is the type, bytes 1 and 2 the speed as a
    /// big-endian 16-bit value (revolutions per second), byte 3 the battery level.
    /// </summary>
    public class RealtimeInfo
    {
        public short Speed { get; set; }
        public byte Battery { get; set; }

        public RealtimeInfo(List<byte> data)
        {
            // Packets shorter than 4 bytes leave Speed and Battery at 0.
            if (data.Count < 4) return;

            Speed = (short) (data[1] << 8 | data[2]);
            Battery = data[3];
        }

        public override string ToString()
        {
            return $"RealtimeInfo<speed: {Speed}, battery: {Battery}>";
        }
    }
}
