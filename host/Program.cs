// Starts WristBall as a phone would, with the stand-in balls named in WRISTBALL_BALLS in range,
// for example WRISTBALL_BALLS="WristBall 01=11:22:33:44:55:66;WristBall 02=11:22:33:44:55:77".
using System;
using System.Linq;
using Plugin.BLE;
using WristBall.ViewModel;
using Xamarin.Forms;

namespace WristBall.Host
{
    public static class Program
    {
        public static void Main()
        {
            var platform = new Platform();
            var balls = Environment.GetEnvironmentVariable("WRISTBALL_BALLS") ?? "";
            foreach (var ball in balls.Split(';', StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = ball.Split('=');
                var mac = parts[1].Split(':').Select(b => Convert.ToByte(b, 16)).ToArray();
                Adapter.Current.PutInRange(new Peripheral(parts[0], mac));
            }
            var app = platform.StartApp();
            // What the scan list shows, as a phone's screen would.
            var scanList = ((ScanViewModel) ((NavigationPage) app.MainPage).RootPage.BindingContext).DeviceList;
            void Show() => Console.WriteLine("scan list: " + string.Join(", ", scanList.Select(d => $"{d.Name} {d.Mac.HexString()} {d.StateDesc}")));
            scanList.CollectionChanged += (s, e) => Show();
            Show();
            platform.Join();
        }
    }
}
