/*
 * Holds fixed link and speed settings as static readonly fields, read at runtime rather than
 * inlined like constants; the code gives no units for any value.
 */
using WristBall.Model;

namespace WristBall.Config
{
    public class BleConfig
    {
        public static readonly byte Freq = 1;
        public static readonly byte LiveTimeOut = 6;
        public static readonly byte HeartbeatInterval = 1;
        public static readonly int ReconnectInterval = 60;

        public static readonly float MinSpeed = 2000;
        public static readonly float MaxSpeedOffset = 2000;
        public static readonly float MaxSpeed = 20000;
        public static readonly short MinDuration = 5;

        public static readonly int IgnoreTime = 5;
        public static readonly int PopupTimeout = 5;
    }
}
