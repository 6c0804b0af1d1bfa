/*
 * Wraps the Plugin.BLE adapter in a lazily created singleton that turns adapter events into Rx
 * subjects. Each discovery is appended to Discoveries, which is then republished. Connection
 * events set or clear the current device in OnDevice, and OnDeviceLost separates a plain
 * disconnect from a lost link. StartScan resets the discoveries before scanning, and Reconnect
 * waits on the discovery stream for a given id and connects to the first match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Plugin.BLE;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.EventArgs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace WristBall
{
    public class Ble
    {
        private static Ble _instance;
        public static Ble Current { get { return _instance ?? (_instance = new Ble()); } }


        private IBluetoothLE _bleManager;

        public List<IDevice> Discoveries
        {
            get; private set;
        }

        private IAdapter _adapter;

        /// <summary>
        /// Emits false on each connect and true when the link is lost; a plain disconnect emits
        /// nothing here.
        /// </summary>
        public Subject<bool> OnDeviceLost = new Subject<bool>();
        /// <summary>
        /// Holds the connected device, or null when none is connected; CurrentDevice and Connected
        /// read its latest value.
        /// </summary>
        public BehaviorSubject<IDevice> OnDevice = new BehaviorSubject<IDevice>(null);
        public BehaviorSubject<IDevice> OnNewDiscovery = new BehaviorSubject<IDevice>(null);
        /// <summary>
        /// Each emission carries the same Discoveries list instance, and that list keeps changing
        /// after it is sent.
        /// </summary>
        public BehaviorSubject<List<IDevice>> OnDiscoveries = new BehaviorSubject<List<IDevice>>(new List<IDevice>());



        private IDisposable _connectDisposable;
        private IDisposable _errorDisposable;
        private Ble()
        {
            this.Discoveries = new List<IDevice>();

            _bleManager = CrossBluetoothLE.Current;
            _adapter = _bleManager.Adapter;

            _bleManager.StateChanged += (s, e) =>
            {
                DLog.D("state changed: "+e.NewState);
            };
            _adapter.DeviceDiscovered += (s, e) =>
            {
                OnNewDiscovery.OnNext(e.Device);
                Discoveries.Add(e.Device);
                notifyDiscoveries();
            };

            _adapter.DeviceConnected += (s, e) =>
            {
                DLog.D("DeviceConnected");
                OnDeviceLost.OnNext(false);
                OnDevice.OnNext(e.Device);
            };

            _adapter.DeviceDisconnected += (s, e) =>
            {
                DLog.D("Device Disconnected");
                OnDevice.OnNext(null);
            };
            _adapter.DeviceConnectionLost += (s, e) =>
            {
                DLog.D("Device ConnectionLost");
                OnDevice.OnNext(null);
                OnDeviceLost.OnNext(true);
            };

        }

        public IDevice CurrentDevice { get { return OnDevice.Value; } }
        public bool Connected { get { return CurrentDevice != null; } }

        /// <summary>
        /// This is async void, so callers cannot await it or observe its exceptions. Any running
        /// scan is stopped before the new one starts, and timeout is in seconds.
        /// </summary>
        public async void StartScan(Guid[] services = null, int timeout=30)
        {
            Discoveries.Clear();
            notifyDiscoveries();

            await StopScan();
            // The adapter takes milliseconds, so the default of 30 seconds becomes 30000.
            _adapter.ScanTimeout = timeout * 1000;
            await _adapter.StartScanningForDevicesAsync(services);
        }

        public Task StopScan()
        {

            return _adapter.StopScanningForDevicesAsync();
        }

        private void notifyDiscoveries()
        {
            OnDiscoveries.OnNext(Discoveries);
        }

        public Task Connect(IDevice device)
        {
            DLog.D(string.Format("start connect device {0}", device));

            return _adapter.ConnectToDeviceAsync(device);
        }
        public void Disconnect(IDevice device)
        {
            _adapter.DisconnectDeviceAsync(device);
        }
        public void Reconnect(string id, int timeout=30)
        {
            // The subscription is made before scanning so that no discovery is missed.
            // OnNewDiscovery replays its latest device, so a match that was already seen connects
            // at once. Only the first match is taken, and if none arrives within timeout seconds
            // the error handler logs it.
            OnNewDiscovery.Where(d => d != null && d.Id.ToString() == id)
                .Take(1).Timeout(TimeSpan.FromSeconds(timeout)).Subscribe(d => {
                    DLog.D("found device " + id + "!!!");
                    this.Connect(d);
                }, e => {
                    DLog.D("found device " + id + " error: " + e.Message);
                });
            // A scan that is already running is reused rather than restarted, because StartScan
            // would clear Discoveries.
            if (!_adapter.IsScanning)
            {
                StartScan(null, timeout);
            }
        }
    }
}
