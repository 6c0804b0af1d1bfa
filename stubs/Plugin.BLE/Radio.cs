// Stand-in for the Plugin.BLE package and the phone's Bluetooth radio: an adapter that finds and
// connects the stand-in peripherals put in range, and a peripheral (the ball) with the FEE7
// service. No real Bluetooth is used.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.EventArgs;

namespace Plugin.BLE
{
    public static class CrossBluetoothLE
    {
        public static IBluetoothLE Current { get; } = new BluetoothLE();
    }

    public class BluetoothLE : IBluetoothLE
    {
        /// <summary>
        /// StateChanged is never raised in this stub; the library raises it when the phone's
        /// Bluetooth state changes.
        /// </summary>
        public event EventHandler<BluetoothStateChangedArgs> StateChanged;
        public IAdapter Adapter { get; } = new Adapter();
    }

    public class Adapter : IAdapter
    {
        private readonly List<Peripheral> _inRange = new List<Peripheral>();
        private CancellationTokenSource _scan;
        private Guid[] _scanUuids;

        public static Adapter Current => (Adapter) CrossBluetoothLE.Current.Adapter;

        public event EventHandler<DeviceEventArgs> DeviceDiscovered;
        public event EventHandler<DeviceEventArgs> DeviceConnected;
        public event EventHandler<DeviceEventArgs> DeviceDisconnected;
        public event EventHandler<DeviceEventArgs> DeviceConnectionLost;

        public int ScanTimeout { get; set; } = 10000;
        public bool IsScanning => _scan != null;

        /// <summary>Brings a peripheral in range; a running scan finds it.</summary>
        public void PutInRange(Peripheral peripheral)
        {
            lock (_inRange) _inRange.Add(peripheral);
            if (IsScanning) Discover(peripheral);
        }

        /// <summary>Takes a peripheral out of range; a connected one loses its link.</summary>
        public void TakeOutOfRange(Peripheral peripheral)
        {
            lock (_inRange) _inRange.Remove(peripheral);
            peripheral.DropLink();
        }

        private bool InRange(IDevice device)
        {
            lock (_inRange) return _inRange.Contains(device);
        }

        public Task StartScanningForDevicesAsync(Guid[] serviceUuids = null)
        {
            var scan = new CancellationTokenSource();
            _scan = scan;
            _scanUuids = serviceUuids;
            List<Peripheral> found;
            lock (_inRange) found = _inRange.ToList();
            found.ForEach(Discover);
            return Task.Delay(ScanTimeout, scan.Token).ContinueWith(t =>
            {
                Interlocked.CompareExchange(ref _scan, null, scan);
            });
        }

        public Task StopScanningForDevicesAsync()
        {
            Interlocked.Exchange(ref _scan, null)?.Cancel();
            return Task.CompletedTask;
        }

        /// <summary>Connects a peripheral in range at the call; the radio reports it from another thread.</summary>
        public Task ConnectToDeviceAsync(IDevice device)
        {
            var peripheral = (Peripheral) device;
            // A device out of range gives a completed task with no event and no exception in this
            // stub, whereas the library signals a failed connection by throwing.
            if (!InRange(peripheral) || peripheral.IsConnected) return Task.CompletedTask;
            peripheral.IsConnected = true;
            return Task.Run(() => DeviceConnected?.Invoke(this, new DeviceEventArgs {Device = peripheral}));
        }

        public Task DisconnectDeviceAsync(IDevice device)
        {
            var peripheral = (Peripheral) device;
            if (peripheral.IsConnected)
            {
                peripheral.IsConnected = false;
                DeviceDisconnected?.Invoke(this, new DeviceEventArgs {Device = peripheral});
            }
            return Task.CompletedTask;
        }

        internal void LinkLost(Peripheral peripheral)
        {
            DeviceConnectionLost?.Invoke(this, new DeviceEventArgs {Device = peripheral});
        }

        private void Discover(Peripheral peripheral)
        {
            var uuids = _scanUuids;
            if (uuids == null || uuids.Intersect(peripheral.AdvertisedServices).Any())
            {
                DeviceDiscovered?.Invoke(this, new DeviceEventArgs {Device = peripheral});
            }
        }
    }

    /// <summary>
    /// A stand-in ball: it advertises the FEE7 service and, unless told otherwise, manufacturer
    /// data that ends in its MAC. Its GATT has fec7 (write), fec8 (notify) and fec9 (read).
    /// </summary>
    public class Peripheral : IDevice
    {
        private static readonly Guid WxService = Uuid("fee7");
        private readonly GattService _service;
        private readonly Characteristic _notify;

        public Peripheral(string name, byte[] mac, bool manufacturerData = true)
        {
            Name = name;
            Mac = mac;
            if (manufacturerData)
            {
                var data = new byte[] {0x01, 0x02}.Concat(mac).ToArray();
                AdvertisementRecords.Add(new AdvertisementRecord(AdvertisementRecordType.ManufacturerSpecificData, data));
            }
            _notify = new Characteristic(this, "fec8");
            _service = new GattService(WxService, new Characteristic(this, "fec7"), _notify, new Characteristic(this, "fec9"));
        }

        public Guid Id { get; } = Guid.NewGuid();
        public string Name { get; }
        public byte[] Mac { get; }
        /// <summary>
        /// Rssi is fixed at -60 in this stub; the library reports the signal strength measured for
        /// the device.
        /// </summary>
        public int Rssi { get; } = -60;
        public IList<AdvertisementRecord> AdvertisementRecords { get; } = new List<AdvertisementRecord>();
        public List<Guid> AdvertisedServices { get; } = new List<Guid> {WxService};
        public bool IsConnected { get; internal set; }

        /// <summary>Every value written to fec7, in order.</summary>
        public List<byte[]> Written { get; } = new List<byte[]>();
        public event Action<byte[]> OnWritten;

        /// <summary>Sends a notification on fec8.</summary>
        public void Notify(byte[] value) => _notify.Update(value);

        /// <summary>Drops the link as a ball going silent does.</summary>
        public void DropLink()
        {
            if (!IsConnected) return;
            IsConnected = false;
            Adapter.Current.LinkLost(this);
        }

        public Task<IService> GetServiceAsync(Guid id)
        {
            return Task.FromResult<IService>(id == _service.Id ? _service : null);
        }

        internal void Write(byte[] data)
        {
            lock (Written) Written.Add(data);
            OnWritten?.Invoke(data);
        }

        public override string ToString() => $"{Name} ({Id})";

        private static Guid Uuid(string id) => new Guid($"0000{id}-0000-1000-8000-00805f9b34fb");

        private class GattService : IService
        {
            private readonly IReadOnlyList<ICharacteristic> _characteristics;

            public GattService(Guid id, params ICharacteristic[] characteristics)
            {
                Id = id;
                _characteristics = characteristics;
            }

            public Guid Id { get; }

            public Task<IReadOnlyList<ICharacteristic>> GetCharacteristicsAsync() => Task.FromResult(_characteristics);
        }

        private class Characteristic : ICharacteristic
        {
            private readonly Peripheral _peripheral;
            private bool _updating;

            public Characteristic(Peripheral peripheral, string id)
            {
                _peripheral = peripheral;
                Uuid = Peripheral.Uuid(id).ToString();
            }

            public event EventHandler<CharacteristicUpdatedEventArgs> ValueUpdated;
            public string Uuid { get; }
            public byte[] Value { get; private set; }

            public Task StartUpdatesAsync()
            {
                // Updates start on any characteristic here; the library throws
                // InvalidOperationException when a characteristic cannot notify or indicate.
                _updating = true;
                return Task.CompletedTask;
            }

            /// <summary>
            /// Any of the three characteristics accepts writes here, fec8 and fec9 included; the
            /// library throws InvalidOperationException when a characteristic does not support
            /// writing.
            /// </summary>
            public Task<bool> WriteAsync(byte[] data)
            {
                if (!_peripheral.IsConnected) return Task.FromResult(false);
                _peripheral.Write(data);
                return Task.FromResult(true);
            }

            internal void Update(byte[] value)
            {
                Value = value;
                if (_updating) ValueUpdated?.Invoke(this, new CharacteristicUpdatedEventArgs {Characteristic = this});
            }
        }
    }
}
