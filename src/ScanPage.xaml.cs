/*
 * Lists nearby Bluetooth devices found by the scan view model, connects to the one the user taps,
 * and then opens the shared main page. When the page appears it asks for location permission and
 * starts the scan. A tap stops the scan and then does one of three things: navigates at once,
 * disconnects a different current device first, or connects directly. Connect does not await the
 * connection. It subscribes to Ble.Current.OnDevice and reacts to the first non-null device or to
 * a ten-second timeout. These paths share the _tapped flag, so only one tap is handled until a
 * path clears it.
 */
using Plugin.BLE.Abstractions.Contracts;
using Plugin.Hud.Abstractions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive.Linq;
using WristBall.Model;
using WristBall.Resx;
using WristBall.ViewModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace WristBall
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScanPage : ContentPage
    {
        /// <summary>
        /// Created in the constructor and set as the binding context, so the page's bindings and
        /// the scan start and stop calls here use the same instance.
        /// </summary>
        private readonly ScanViewModel _viewModel;
        public List<ScannedDeviceInfo> DeviceList;
        /// <summary>
        /// Set when handling of a tap begins and cleared on each exit path of that tap, including
        /// Connect's success and error callbacks, so taps arriving meanwhile are ignored.
        /// </summary>
        private bool _tapped;

        /// <summary>
        /// Holds the pending wait for a connected device so that a later Connect can dispose it
        /// before starting a new wait.
        /// </summary>
        private IDisposable _connectDisposable;

        public ScanPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, true);
            _viewModel = new ScanViewModel();
            BindingContext = _viewModel;
        }

        private async void Log()
        {
            if (Device.RuntimePlatform != Device.Android)
            {
                return;
            }
            await Permissions.RequestAsync<Permissions.StorageWrite>();
            var path = "storage/emulated/0/Documents/logs";
            DLog.D($"log directory {path}, {Directory.Exists(path)}");
            if (Device.RuntimePlatform == Device.Android)
            {
                DLog.D("create directory " + path);

                try
                {
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    else
                    {
                        DLog.D("log files: " + string.Join(",", Directory.GetFiles(path)));
                    }

                }
                catch (Exception ex)
                {
                    DLog.D("create directory error " + ex.Message);
                }
            }
        }

        protected override void OnAppearing()
        {
            DLog.D($"on appear {Device.Info.ScalingFactor}");
            StartScan();
            base.OnAppearing();
        }

        private async void StartScan()
        {
            // Location permission is checked, and requested if not granted, before scanning; the
            // scan starts whatever the user answers.
            if (await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>() != PermissionStatus.Granted)
            {
                await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
            }
            _viewModel.StartScan();
        }

        private async void OnScanItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (_tapped)
            {
                return;
            }
            _tapped = true;
            var info = e.Item as ScannedDeviceInfo;
            DLog.D($"on tap: {info.Name}, mac: {AppUtil.HexString(info.Mac)}, connected: {info.Connected}");
            // Scanning stops before any navigation or connection attempt.
            _viewModel.StopScan();

            // An entry that is already connected needs no connection, so the page navigates and
            // releases the tap guard straight away.
            if (info.Connected)
            {
                Nav();
                _tapped = false;
                return;
            }

            var current = Ble.Current.CurrentDevice;
            DLog.D($"current {current}, tapped {info.Device}");


            // A different device holds the connection, so the user is asked to disconnect it;
            // declining leaves the current connection as it is.
            if (current != null && current != info.Device)
            {
                var ok = await DisplayAlert(AppResource.Tip, AppResource.AskDisconnect, AppResource.Disconnect, AppResource.Cancel);
                if (ok)
                {
                    AppUtil.CurrentMac = info.Mac;
                    Plugin.Hud.CrossHud.Current.Show(AppResource.Disconnecting, -1f, MaskType.Clear);
                    // Waits for the first null device, meaning the old connection is gone, then
                    // after one second connects to the tapped device on the main thread. The
                    // subscription is made before Disconnect is called, so a null pushed during
                    // the disconnect reaches it.
                    Ble.Current.OnDevice.Where(d => d == null).Take(1).Delay(TimeSpan.FromSeconds(1)).Subscribe(d =>
                    {
                        DLog.D($"on device {d}");
                        Device.BeginInvokeOnMainThread(() => Connect(info.Device));
                    });

                    if (Ble.Current.CurrentDevice != null)
                    {
                        Ble.Current.Disconnect(Ble.Current.CurrentDevice);
                    }
                }
                // The guard is released as soon as the dialog is answered, whether or not a
                // disconnect was started.
                _tapped = false;
            }
            else
            {
                // With no current device, or with the tapped device already current, the MAC is
                // recorded and the connection starts directly; Connect's callbacks reset the
                // guard.
                AppUtil.CurrentMac = info.Mac;
                Connect(info.Device);
            }

        }

        private void Connect(IDevice device)
        {
            Plugin.Hud.CrossHud.Current.Show(AppResource.Connecting, -1f, MaskType.None);

            // Disposing the earlier subscription keeps at most one wait for a connected device
            // active.
            _connectDisposable?.Dispose();
            // Takes the first non-null device, and Timeout signals an error if none arrives within
            // ten seconds. On success the device Id is stored as the last device and the page
            // navigates.
            _connectDisposable = Ble.Current.OnDevice.Where(d => d != null).Take(1).Timeout(TimeSpan.FromSeconds(10)).Subscribe((d) =>
            {
                AppUtil.LastDeviceId = d.Id.ToString();
                Nav();
                _tapped = false;
            }, err =>
            {
                DLog.D($"connect error: {err}");
                // The HUD and the failure toast are UI work, and the error may arrive off the main
                // thread, so they are marshalled there.
                Device.InvokeOnMainThreadAsync(() =>
                {
                    Plugin.Hud.CrossHud.Current.Dismiss();
                    Plugin.Hud.CrossHud.Current.ShowToast(AppResource.FailToConnect, MaskType.None, ToastPosition.Bottom, TimeSpan.FromSeconds(1.5));
                });
                
                _tapped = false;
            });
            // The connection starts only after the subscription exists, so the resulting device
            // notification is not missed.
            Ble.Current.Connect(device);
        }

        private void Nav()
        {
            // Called from observable callbacks, so the work runs on the main thread: it removes
            // the HUD and pushes the shared MainPage.Current with animation.
            Device.BeginInvokeOnMainThread(() =>
            {
                Plugin.Hud.CrossHud.Current.Dismiss();

                Navigation.PushAsync(MainPage.Current, true);
            });
        }



    }
}
