/*
 * Drives a Bluetooth device scan for a pull-to-refresh list. StartScan clears the list, re-adds
 * the connected device, subscribes to discovery batches and then starts a 30-second scan filtered
 * by one service id. AddDevice filters each batch, and IsRefreshing follows whether any devices
 * have arrived. RefreshCommand restarts the scan, and StopScan ends both the subscription and the
 * scan.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Acr.Collections;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using WristBall.Model;

namespace WristBall.ViewModel
{
    public class ScanViewModel : INotifyPropertyChanged
    {
        private ObservableCollection<ScannedDeviceInfo> _deviceList = new ObservableCollection<ScannedDeviceInfo>();
        public ObservableCollection<ScannedDeviceInfo> DeviceList => _deviceList;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Backing field for IsRefreshing; assigning it directly skips the change notice.
        /// </summary>
        internal bool refreshing = false;
        public bool IsRefreshing
        {
            get { return refreshing; }
            private set
            {
                refreshing = value;
                OnChanged("IsRefreshing");
            }
        }

        public ScanViewModel()
        {
            RefreshCommand = new _RefreshCommand(this);
        }

        private void OnChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public ICommand RefreshCommand { get; private set; }

        private IDisposable _stateDisposable;
        private IDisposable _scanDisposable;

        public void StartScan()
        {
            DateTime start = DateTime.UtcNow;

            var ble = Ble.Current;

            DLog.D($"start scan....");
            _deviceList.Clear();

            if (ble.CurrentDevice != null)
            {
                AddDevice(ble.CurrentDevice);
            }

            // Disposing the previous subscription first keeps a repeated refresh from leaving two
            // handlers on the discovery stream.
            _scanDisposable?.Dispose();
            // Timeout ends the subscription with an error if no batch arrives within 30 seconds of
            // the last one, and the error handler then clears IsRefreshing.
            _scanDisposable = ble.OnDiscoveries.Timeout(TimeSpan.FromSeconds(30)).Subscribe(
                list =>
                {
                    // An empty batch keeps the spinner on; the first non-empty batch turns it off.
                    IsRefreshing = list.Count < 1;
                    list.ForEach(AddDevice);
                }, e =>
                {
                    DLog.D($"on error: {e}");
                    IsRefreshing = false;
                });

            Ble.Current.StartScan(new[] {BleHelper.Guid(BleConstant.WxServiceId)}, 30);
        }

        private void AddDevice(IDevice d)
        {
            // Skips nameless devices and devices already listed by their Id string, so the scan
            // does not repeat the connected device added first.
            if (!d.Name.IsEmpty() && !_deviceList.Any(i => i.Id == d.Id.ToString()))
            {
                var records = d.AdvertisementRecords;
                // Manufacturer specific data
                byte[] bytes = null;
                foreach (var record in records)
                {
                    if (record.Type == AdvertisementRecordType.ManufacturerSpecificData) // 0xFF is Type for Manufacturer specific data
                    {
                        bytes = BleHelper.GetMac(record.Data);
                        break;
                    }
                }

                // A device without a manufacturer-specific data record is left out, because there
                // is no data to take Mac from.
                if (bytes == null) return;
                _deviceList.Add(new ScannedDeviceInfo
                {
                    Name = d.Name,
                    Device = d,
                    Signal = d.Rssi,
                    Mac = bytes,
                    Id = d.Id.ToString()
                });
            }
        }

        public async void StopScan()
        {
            DLog.D("stop scan!");
            _scanDisposable.Dispose();
            await Ble.Current.StopScan();
        }

        private class _RefreshCommand : ICommand
        {
            private readonly ScanViewModel parent;

            public _RefreshCommand(ScanViewModel parent)
            {
                this.parent = parent;
            }

            /// <summary>
            /// Refresh is refused while IsRefreshing is true, that is, while a scan is still
            /// waiting for its first devices.
            /// </summary>
            public bool CanExecute(object parameter)
            {
                return !parent.IsRefreshing;
            }

            public void Execute(object parameter)
            {
                parent.StartScan();
            }

            public event EventHandler CanExecuteChanged;
        }
    }
}
