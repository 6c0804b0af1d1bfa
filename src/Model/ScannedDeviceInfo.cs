using Plugin.BLE.Abstractions.Contracts;
using WristBall.Resx;

namespace WristBall.Model
{
    /// <summary>
    /// One row of the scan list: a named ball with manufacturer data, whose last 6 bytes are its MAC.
    /// </summary>
    public class ScannedDeviceInfo
    {
        public string Name { get; set; }
        public IDevice Device { get; set; }
        public int Signal { get; set; }
        public byte[] Mac { get; set; }
        public string Id { get; set; }

        public bool Connected => Device == Ble.Current.CurrentDevice;

        public string StateDesc => Connected ? AppResource.BallConnected : "";
    }
}
