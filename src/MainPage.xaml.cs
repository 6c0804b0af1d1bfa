/*
 * Runs the main play screen: it creates a view model that listens over BLE, shows live speed on a
 * gauge, and reacts to new ranks with a celebration popup and a sound. While the page is visible
 * it watches the current BLE device and, when none is connected, retries the last known device on
 * a timer. Subscriptions go into one shared bag that Dispose releases together with the view
 * model. Taps let the user clear records, select or rename a rank and reset history speed.
 */
using System;
using System.ComponentModel;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Xamarin.Forms;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using Xamarin.Essentials;
using Rg.Plugins.Popup.Services;
using WristBall.ViewModel;
using Acr.Collections;
using SkiaSharp;
using WristBall.Config;
using Rg.Plugins.Popup.Extensions;
using WristBall.Resx;
using Plugin.SimpleAudioPlayer;
using WristBall.Model;

namespace WristBall
{
    [DesignTimeVisible(false)]
    public partial class MainPage : ContentPage, IDisposable
    {
        /// <summary>
        /// Holds every subscription the page makes so that Dispose can end them together; the
        /// handle fields below let single subscriptions be ended earlier.
        /// </summary>
        private CompositeDisposable _disposeBag = new CompositeDisposable();
        private PlayViewModel _viewModel;
        private ISimpleAudioPlayer _audioPlayer;

        /// <summary>
        /// Holds the one-shot timer that closes the celebration popup; it is cancelled if the popup
        /// closes first.
        /// </summary>
        private IDisposable _autoPopDisposable;
        private IDisposable _rankDisposable;
        private IDisposable _connectDisposable;
        private IDisposable _lostDisposable;
        private IDisposable _reconnectDisposable;
        private bool _disposed;

        private MainPage()
        {
            InitializeComponent();
            // Each rank row's cell is built in code by CreateRankRowCell.
            RankListView.ItemTemplate = new DataTemplate(CreateRankRowCell);

            NavigationPage.SetHasNavigationBar(this, false);

            _viewModel = new PlayViewModel();
            // The callback is assigned before listening starts, so it is already in place for the
            // first realtime update.
            _viewModel.OnRealtimeInfo = OnRealtimeInfo;

            // 启动蓝牙监听
            _viewModel.StartListenBle();
            BindingContext = _viewModel;
            // The top of the gauge scale is the configured maximum speed.
            Gauge.MaxNum = BleConfig.MaxSpeed;

            // 音频播放器
            _audioPlayer = CrossSimpleAudioPlayer.Current;

            // 产生新排名时
            _rankDisposable?.Dispose();
            _rankDisposable = _viewModel.OnNewRank.Subscribe(rank => {
                DLog.D(string.Format("new rank audio: {0}", rank));
                // Popup and list changes are run on the main thread because the rank event is
                // handled through a subscription.
                Xamarin.Forms.Device.InvokeOnMainThreadAsync(() => {
                    // Celebrates only when the list has more than one entry and the new rank is in
                    // the top three; for example, rank 2 in a list of 5 shows the popup, while a
                    // first-ever record with a count of 1 does not.
                    if (_viewModel.RankList.Count > 1 && rank <= 3) {
                        // 新纪录pop
                        PopupNavigation.Instance.PushAsync(new CelebratePage(rank), true);
                        // Whether the user or the timer closes the popup, AutoDismissPopup unhooks
                        // itself and cancels the timer, so no later pop hits another page.
                        PopupNavigation.Instance.Popped += AutoDismissPopup;
                        // Take(1) makes the interval fire only once, BleConfig.PopupTimeout
                        // seconds after the popup opens.
                        _autoPopDisposable = Observable.Interval(TimeSpan.FromSeconds(BleConfig.PopupTimeout)).Take(1).Subscribe((t) =>{
                            Navigation.PopPopupAsync(true);
                        }).DisposeWith(_disposeBag);
                    }

                    // 取消选中
                    _viewModel.SelectRank(null);
                    RankListView.SelectedItem = null;
                });
            }).DisposeWith(_disposeBag);
            // 产生新排名时声音
            _rankDisposable = _viewModel.OnNewRankAudio.Subscribe((audio) => {
                DLog.D("new rank audio: " + audio);
                Xamarin.Forms.Device.InvokeOnMainThreadAsync(() =>
                {
                    var ret = _audioPlayer.Load(audio);
                    DLog.D(string.Format("audio loaded: {0}", ret));
                    // Play runs only when Load reports that the audio loaded.
                    if (ret)
                    {
                        _audioPlayer.Play();
                    }
                });
            }).DisposeWith(_disposeBag);
        }

        private void AutoDismissPopup(object sender, EventArgs e)
        {
            PopupNavigation.Instance.Popped -= AutoDismissPopup;
            _autoPopDisposable?.Dispose();
        }

        protected override void OnAppearing()
        {
            DLog.D("==== OnAppearing ===");
            // The screen stays awake only while this page is shown and is released in
            // OnDisappearing.
            DeviceDisplay.KeepScreenOn = true;
            // 硬件
            _connectDisposable = Ble.Current.OnDevice.Subscribe(d => {
                DLog.D(string.Format("device changed {0}", d));
                if (d != null)
                {
                    StopAutoReconnect();
                }
                else
                {
                    StartAutoReconnect();
                }
            }).DisposeWith(_disposeBag);
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            DLog.D("==== OnDisappearing ===");
            DeviceDisplay.KeepScreenOn = false;
            // Ends the device watch and, with StopAutoReconnect, stops reconnect attempts while
            // the page is hidden.
            _connectDisposable?.Dispose();
            _lostDisposable?.Dispose();
            StopAutoReconnect();
        }

        // 触发时重试
        private void StartAutoReconnect() {
            // Stopping first keeps a single retry timer even if a null device is reported several
            // times.
            StopAutoReconnect();
            DLog.D("start auto reconnect...");
            // Tries once right away, then every ReconnectInterval seconds.
            AutoReconnect();
            _reconnectDisposable = Observable.Interval(TimeSpan.FromSeconds(BleConfig.ReconnectInterval)).Subscribe((i) => {
                AutoReconnect();
            }).DisposeWith(_disposeBag);
        }

        private void StopAutoReconnect()
        {
            DLog.D("stop auto reconnect...");
            _reconnectDisposable?.Dispose();
        }

        private void AutoReconnect()
        {
            DLog.D(String.Format("判断重连 id: [{0}], device: {1}", AppUtil.LastDeviceId, Ble.Current.CurrentDevice));
            // Reconnects only when nothing is connected and a previous device id is known.
            if (Ble.Current.CurrentDevice == null && AppUtil.LastDeviceId != null)
            {
                Ble.Current.Reconnect(AppUtil.LastDeviceId, 30);
            }
        }

        private void OnRealtimeInfo(RealtimeInfo info) {
            Device.BeginInvokeOnMainThread(() => {
                // The gauge shows Speed multiplied by 60; a speed of 2 displays 120.
                Gauge.CurrentNum = info.Speed * 60;
            });
        }

        void OnRetry(object sender, EventArgs e)
        {
            DLog.D("clear data!");
            WarnClear();
        }

        private async void WarnClear()
        {
            var confirmed = await DisplayAlert(AppResource.Warn, AppResource.ClearRankMessage, AppResource.Confirm, AppResource.Cancel);
            if (confirmed) {
                _viewModel.ClearRecord();
            }
        }

        void OnBleImageTapped(object sender, EventArgs e)
        {

            Device.BeginInvokeOnMainThread(() =>
            {
                // Tapping the BLE image pops this page and returns to the previous one.
                Navigation.PopAsync();
            });
        }

        public void Dispose()
        {
            DLog.D("MainPage Dispose");
            // The flag makes repeated Dispose calls do nothing after the first.
            if (!_disposed)
            {
                _disposed = true;
                _viewModel.Dispose();
                _disposeBag.Dispose();
            }
        }

        // 选择排名
        private void OnRankSelect(object sender, ItemTappedEventArgs e)
        {
            var info = RankListView.SelectedItem as RankInfoViewModel;
            if (info == null)
            {
                return;
            }
            // Tapping a row that is already selected toggles it off, clearing both the view model
            // selection and the list highlight.
            if (info.Selected)
            {
                info.Selected = false;
                _viewModel.SelectRank(null);
                RankListView.SelectedItem = null;
            }
            else
            {
                _viewModel.SelectRank(info);
            }
            DLog.D(string.Format("select rank: {0}", info));
        }

        // 名称点击
        private async void OnNameTapped(object sender, EventArgs e)
        {
            var s = e as TappedEventArgs;
            var rank = s.Parameter as RankInfoViewModel;
            if (rank == null)
            {
                return;
            }
            // The prompt allows at most 8 characters and starts with the current name.
            var name = await DisplayPromptAsync(AppResource.ChangeNameTitle, AppResource.ChangeNameMessage, AppResource.Confirm, AppResource.Cancel, "", 
                                           8, null, rank.Name);
            DLog.D("name: " + name);
            // Empty input leaves the name unchanged.
            if (!name.IsEmpty())
            {
                Device.InvokeOnMainThreadAsync(() =>
                {
                    // The name is changed inside a DataManager write callback on the main thread.
                    DataManager.Current.Write((realm) =>
                    {
                        rank.Name = name;
                    });
                });
            }
        }

        // 历史记录点击
        private async void OnHistoryTapped(object sender, EventArgs e)
        {
            // Reset is offered only while the rank list is empty; otherwise the tap does nothing.
            if (_viewModel.RankList.Count > 0)
            {
                return;
            }
            var confirmed = await DisplayAlert(AppResource.Warn, AppResource.ResetHistoryMessage, AppResource.Confirm, AppResource.Cancel);
            if (confirmed) {
                _viewModel.ResetHistorySpeed();
            }
        }
    }
}
