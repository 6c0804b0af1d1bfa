/*
 * Short Bluetooth UUIDs, as hex strings, for the services and characteristics in use;
 * BleHelper.Guid expands them into full GUIDs.
 */
namespace WristBall
{
    public class BleConstant
    {
        public const string WxServiceId = "FEE7";
        public const string BatteryServiceId = "180F";
        public const string DeviceInfoServiceId = "180A";

        public const string WxWriteCharId = "fec7";
        public const string WxReadCharId = "fec9";
        public const string WxIndicateCharId = "fec8";

        public const string BatteryCharId = "2A19";

    }
}
