/*
 * Connects a Bluetooth LE ball device to the play screen, answers its handshake, tracks live speed
 * and keeps a ranked list of play records. StartListenBle follows Ble.Current.OnDevice; each new
 * device leads ReadSpeed to find the write, read and indicate characteristics and start
 * notifications. OnUpdateValue decrypts incoming chunks into buffer and hands each complete
 * message to ProcessCmdPacket (handshake) or ProcessCustomData (custom requests). Once the
 * send-data reply is written, replies drive a fixed chain: set time, history, clear history,
 * calibrate, heartbeat setup, then a periodic heartbeat. Realtime speed updates start and end a
 * play, and each qualifying play is written through DataManager into RankList with ranks
 * recomputed.
 */
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Google.Protobuf;
using WristBall.Config;
using WristBall.Model;
using Realms;
using System.Runtime.CompilerServices;
using Xamarin.Forms.Internals;

namespace WristBall.ViewModel
{
    /// <summary>
    /// Raises PropertyChanged for speed, battery, connection and record totals, and Dispose ends
    /// the device subscription together with everything held in _disposeBag.
    /// </summary>
    public class PlayViewModel : INotifyPropertyChanged, IDisposable
    {
       
        /// <summary>
        /// Row the next record is measured against: with no selection AddRecord inserts a new row,
        /// otherwise it only raises this row's speed when beaten; it is cleared after every record.
        /// </summary>
        private RankInfoViewModel _selectedRank;
       
        /// <summary>
        /// Runs on the main thread because it changes RankList and the rank view models, and those
        /// view-model changes go through DataManager.Current.Write.
        /// </summary>
        private void AddRecord(PlayRecord record)
        {
            Xamarin.Forms.Device.InvokeOnMainThreadAsync(() =>
            {
                DLog.D($"_selectedRank: {_selectedRank}, {_selectedRank?.Speed}, {record.MaxSpeed}");
                // Rank before this record, or int.MaxValue with no selection, so a selected row
                // moving from rank 3 to rank 1 passes the 1 < 3 test below and is announced.
                var lastRank = _selectedRank == null ? int.MaxValue : _selectedRank.Rank;
                if (_selectedRank == null)
                {
                    DLog.D($"insert rank: {record}");
                    // Num is one past the current row count, e.g. 4 rows give Num 5 and the name
                    // "User 5"; inserting at index 0 keeps the newest row first.
                    record.Num = RankList.Count + 1;
                    record.Name = $"User {record.Num}";
                    RankList.Insert(0, new RankInfoViewModel(record));
                }
                else if (_selectedRank.Speed < record.MaxSpeed)
                {
                    DLog.D($"update rank: {record}");
                    DataManager.Current.Write((realm) =>
                    {
                        _selectedRank.Speed = record.MaxSpeed;
                        _selectedRank.Duration = record.Duration;
                    });
                }
               
                // Distinct speeds in descending order give dense ranks shared by ties: speeds 120,
                // 100, 120, 80 become [120, 100, 80], so both 120 rows get rank 1, 100 gets 2 and
                // 80 gets 3; RefreshImage receives the distinct count, here 3.
                var speeds = DynamicData.Kernel.EnumerableEx.AsList(RankList.Select(i => i.Speed).ToImmutableSortedSet().Reverse());
                DataManager.Current.Write((realm) =>
                {
                    RankList.ForEach((model) =>
                    {
                        model.Rank = speeds.IndexOf(model.Speed) + 1;
                        model.RefreshImage(speeds.Count);
                    });
                });
                // A new row reports record.Rank; an updated row reports the selected view model's
                // recomputed rank.
                var rankNum = record.Rank;
                if (_selectedRank == null)
                {
                    // Only new rows are inserted into the database; an updated row was already
                    // written in the Write block above.
                    DataManager.Current.InsertRecord(record);
                }
                else
                {
                    rankNum = _selectedRank.Rank;
                }
                // A new row is always announced; an existing row only when its rank number went
                // down.
                if (_selectedRank == null || _selectedRank.Rank < lastRank)
                {
                    OnNewRank.OnNext(rankNum);
                    OnNewRankAudio.OnNext(RankAudio(rankNum));
                }
                // Clearing the selection makes the next play a new row unless another row is
                // selected first.
                SelectRank(null);
            });
        }

        /// <summary>
        /// Calls StopListenBle first so repeated calls never stack device subscriptions; a null
        /// device means disconnection and ends notifications and the current play.
        /// </summary>
        public void StartListenBle()
        {
            StopListenBle();
            _connectDisposable = Ble.Current.OnDevice.Subscribe(d =>
            {
                Device = d;
                Connected = d != null;
                DLog.D($"StartListenBle device changed : {d}");
                if (d == null)
                {
                    StopListenNotifyData();
                }
                else
                {
                    ReadSpeed();
                }
               
            }).DisposeWith(_disposeBag);
        }

        public void StopListenBle()
        {
            _connectDisposable?.Dispose();
            StopListenNotifyData();
        }

        /// <summary>
        /// Looks up the service by WxServiceId on Ble.Current.CurrentDevice, compares each
        /// characteristic's normalised Guid with the three known ids, keeps the matches and then
        /// subscribes to notifications.
        /// </summary>
        async void ReadSpeed()
        {
            DLog.D("start discover services...");
            (await (await Ble.Current.CurrentDevice.GetServiceAsync(BleHelper.Guid(BleConstant.WxServiceId)))
                .GetCharacteristicsAsync()).ForEach(c =>
                {
                    var uuid = BleHelper.Guid(c.Uuid);
                    if (uuid == BleHelper.Guid(BleConstant.WxWriteCharId))
                    {
                        _writeChar = c;
                    }
                    else if (uuid == BleHelper.Guid(BleConstant.WxReadCharId))
                    {
                        _readChar = c;
                    }
                    else if (uuid == BleHelper.Guid(BleConstant.WxIndicateCharId))
                    {
                        _notifyChar = c;
                    }
                });
          
            // Must run after the loop above, because StartListenNotifyData uses _notifyChar.
            StartListenNotifyData();
          
        }

        async void StartListenNotifyData()
        {
            // The handler is attached before StartUpdatesAsync so the first notification is not
            // missed.
            _notifyChar.ValueUpdated += OnUpdateValue;
            await _notifyChar.StartUpdatesAsync();
        }

        void StopListenNotifyData()
        {
            // The null check covers calls before any characteristic was found, such as the
            // StopListenBle run at the start of StartListenBle; the heartbeat is stopped in either
            // case.
            if (_notifyChar != null)
            {
                _notifyChar.ValueUpdated -= OnUpdateValue;
                ResetPlay();
            }

            StopHeartbeat();
        }
        
        /// <summary>
        /// Reassembles messages split over several notifications: a chunk that starts new data
        /// drops any partial buffer, each chunk is appended, and a complete handshake packet or
        /// custom message is taken out and dispatched; anything else waits for more chunks.
        /// </summary>
        void OnUpdateValue(object s, Plugin.BLE.Abstractions.EventArgs.CharacteristicUpdatedEventArgs e)
        {
            var bytes = BleHelper.Decrypt(e.Characteristic.Value);
            if (BleHelper.IsNewData(bytes))
            {
                buffer.Clear();
            }
            buffer.InsertRange(buffer.Count, bytes);
            DLog.D($"receive cmd: {BleHelper.GetWxCommand(buffer)}, {bytes.HexString()}, buffer len: {buffer.Count}, new len: {bytes.Length}, complete: {BleHelper.IsWxPacketOk(buffer)}, custom: {BleHelper.IsCustomData(buffer)}");
            if (BleHelper.IsWxPacketOk(buffer))
            {
                // The packet is taken out before the buffer is cleared for the next message.
                var packet = buffer.Copy();
                
                // Bytes 6 and 7 are read as a big-endian 16-bit value and _lastSeq only grows,
                // e.g. 0x00 0x05 with _lastSeq 3 gives 5, so the next PushData uses 6.
                _lastSeq = (ushort) Math.Max(buffer[6] << 8 | buffer[7], _lastSeq);
                buffer.Clear();
                ProcessCmdPacket(packet);
            }
            else if (BleHelper.IsCustomData(buffer))
            {
                var customData = buffer.Copy();
                buffer.Clear();
                ProcessCustomData(customData);
            }
        }

        /// <summary>
        /// Answers each handshake request with a reply carrying the request's own sequence number
        /// from GetSeq(packet); commands not listed are ignored.
        /// </summary>
        void ProcessCmdPacket(List<byte> packet)
        {
            var cmd = BleHelper.GetWxCommand(packet);
            
            switch (cmd)
            {
                case WxBleCommand.ReqAuth:
                    var authReq = AuthRequest.Parser.ParseFrom(BleHelper.ProtoBufData(packet));
                    // The device MAC from the auth request is stored in AppUtil.CurrentMac for use
                    // elsewhere.
                    AppUtil.CurrentMac = authReq.MacAddress.ToByteArray();
                    var authRes = new AuthResponse()
                    {
                        BaseResponse = new BaseResponse()
                        {
                            ErrCode = 0
                        },
                        AesSessionKey = Google.Protobuf.ByteString.Empty,
                    };
                    var authResData = BleHelper.MakePacket(authRes.ToByteArray(), WxBleCommand.RespAuth, BleHelper.GetSeq(packet));
                    WriteData(authResData);
                    break;

                case WxBleCommand.ReqInit:
                    var initReq = InitRequest.Parser.ParseFrom(BleHelper.ProtoBufData(packet));
                    var initRes = new InitResponse();
                    initRes.BaseResponse = new BaseResponse()
                    {
                        ErrCode = 0
                    };
                    
                    initRes.UserIdHigh = 0xff;
                    initRes.UserIdLow = 0xff;
                  
                    // The challenge answer is the CRC32 of the challenge bytes sent in the init
                    // request.
                    var crc = Force.Crc32.Crc32Algorithm.Compute(initReq.Challenge.ToByteArray());
                    initRes.ChalleangeAnswer = crc;
                    var initResData = initRes.ToByteArray();
                    DLog.D($"init filter: {initReq.RespFieldFilter.ToByteArray().HexString()}, crc: {crc}, hid: {initRes.UserIdHigh}, lid: {initRes.UserIdLow}");
                    var initPacket = BleHelper.MakePacket(initResData, WxBleCommand.RespInit, BleHelper.GetSeq(packet));
                   
                    WriteData(initPacket);
                    break;

                // The device's data is echoed back unchanged, and DoAfterShakeHands runs only
                // after every section of that reply was written.
                case WxBleCommand.ReqSendData:
                    var sendReq = SendDataRequest.Parser.ParseFrom(BleHelper.ProtoBufData(packet));
                    var data = sendReq.Data;
                   
                    var str = data.ToString(System.Text.Encoding.ASCII);
                    DLog.D($"client send data: {data.ToByteArray().HexString()}, {BleHelper.Decrypt(data.ToByteArray()).HexString()}, {str}");
                    var sendRes = new SendDataResponse();
                    sendRes.BaseResponse = new BaseResponse()
                    {
                        ErrCode = 0
                    };
                    sendRes.Data = data;

                    WriteData(BleHelper.MakePacket(sendRes.ToByteArray(), WxBleCommand.RespSendData,
                        BleHelper.GetSeq(packet)), DoAfterShakeHands);
                    break;

            }
        }

        /// <summary>
        /// The first byte selects the message type; unknown types are ignored.
        /// </summary>
        void ProcessCustomData(List<byte> data)
        {
            var type = (BleCustomeDataType) data[0];
            switch (type)
            {
                case BleCustomeDataType.GetTimeResp:
                    ReceiveTime(data);
                    break;
                case BleCustomeDataType.SetTimeResp:
                    ReceiveSetTime(data);
                    break;
                case BleCustomeDataType.GetSpeedResp:
                    ReceiveRealtimeInfo(data);
                    break;
                case BleCustomeDataType.GetHistorySpeedResp1:
                    // Resp1 starts a new History; when data[1] is 0 it is handled as finished at
                    // once, otherwise Resp2 messages extend it from offset 2, so Resp2 must come
                    // after a Resp1 since only Resp1 creates _history.
                    _history = new History(data);
                    if (data[1] == 0)
                    {
                        ReceiveHistoryRecord(data);
                    }
                    break;
                case BleCustomeDataType.GetHistorySpeedResp2:
                    _history.Add(data, 2);
                    break;
                case BleCustomeDataType.GetHistorySpeedResp0:
                    ReceiveHistoryRecord(data);
                    break;
                case BleCustomeDataType.ClearHistoryRecordResp:
                    ReceiveClearHistoryRecord(data);
                    break;
                case BleCustomeDataType.CalibrateResp:
                    ReceiveCalibrate(data);
                    break;
                case BleCustomeDataType.SetHeartbeatResp:
                    ReceiveSetHeartbeat(data);
                    break;
                case BleCustomeDataType.EnableHeartbeatResp:
                    ReceiveHeartEnable(data);
                    break;
            }
        }

        /// <summary>
        /// First step of the request chain that follows the handshake.
        /// </summary>
        void DoAfterShakeHands()
        {
            RequestSetTime();
        }

        /// <summary>
        /// Wraps the payload in a RecvDataPush and numbers it with the incremented _lastSeq, e.g. 5
        /// becomes 6; as a ushort it wraps from 65535 to 0.
        /// </summary>
        void PushData(byte[] bytes)
        {
            var push = new RecvDataPush();
            push.BasePush = new BasePush();
            push.Data = Google.Protobuf.ByteString.CopyFrom(bytes);
            _lastSeq++;
            var packet = BleHelper.MakePacket(push.ToByteArray(), WxBleCommand.PushRecvData, BleHelper.Bytes(_lastSeq));
            
            WriteData(packet);
        }

        void RequestSetTime()
        {
            var now = DateTime.Now;
            // Each date field is one byte, with the year counted from 2000, e.g. 2025 is sent as
            // 25.
            var data = new byte[] {(byte) BleCustomeDataType.SetTimeReq, (byte) (now.Year - 2000), (byte) now.Month, (byte) now.Day, (byte) now.Hour, (byte) now.Minute, (byte) now.Second};
            PushData(data);
        }

        /// <summary>
        /// Each Receive method starts the next Request, so the order is set time, history, clear
        /// history, calibrate, heartbeat setup, heartbeat timer.
        /// </summary>
        void ReceiveSetTime(List<byte> data)
        {
            DLog.D("ReceiveSetTime");
            RequestHistoryRecord();
        }

        void RequestHistoryRecord()
        {
            var data = new byte[] {(byte) BleCustomeDataType.GetHistorySpeedReq, 0xAA};
            PushData(data);
        }

        /// <summary>
        /// Only raises HistorySpeed before moving on to clearing the device history; the received
        /// bytes are not read here.
        /// </summary>
        void ReceiveHistoryRecord(List<byte> data)
        {
            DLog.D("ReceiveHistoryRecord");
            OnPropertyChanged("HistorySpeed");
            RequestClearHistoryRecord();
            
        }

        void RequestClearHistoryRecord()
        {
            var data = new byte[] {(byte) BleCustomeDataType.ClearHistoryRecordReq, 0xAA};
            PushData(data);
        }

        void ReceiveClearHistoryRecord(List<byte> data)
        {
            DLog.D("ReceiveClearHistoryRecord");
            RequestCalibrate();
        }

        void RequestCalibrate()
        {
            PushData(new byte[]{(byte)BleCustomeDataType.CalibrateReq, 0});
        }

        void ReceiveCalibrate(List<byte> data)
        {
            DLog.D("ReceiveCalibrate");
            RequestSetHeartbeat();
        }

        void RequestSetHeartbeat()
        {
            // Sends the heartbeat timeout and frequency from BleConfig as two single bytes.
            PushData(new byte[]{(byte) BleCustomeDataType.SetHeartbeatReq, BleConfig.LiveTimeOut, BleConfig.Freq});
        }

        void ReceiveSetHeartbeat(List<byte> bytes)
        {
            DLog.D($"ReceiveSetHeartBeat: {bytes.HexString()}");
            StartHeartbeat();
        }

        void RequestHeartEnable()
        {
            DLog.D("❤");
            PushData(new byte[] { (byte)BleCustomeDataType.EnableHeartbeatReq, 0 });
        }

        /// <summary>
        /// Heartbeat replies need no handling; the timer keeps sending requests regardless.
        /// </summary>
        void ReceiveHeartEnable(List<byte> data)
        {
        }

        /// <summary>
        /// Stops any earlier timer first so two never run together; the new one sends an enable
        /// request every HeartbeatInterval seconds until OnDevice reports null or StopHeartbeat
        /// disposes it.
        /// </summary>
        void StartHeartbeat()
        {
            DLog.D("StartHeartBeat");
            StopHeartbeat();
            _heartDisposable = Observable.Interval(TimeSpan.FromSeconds(BleConfig.HeartbeatInterval))
                .TakeUntil(Ble.Current.OnDevice.Where(d => d == null))
                .Subscribe(_ =>
                {
                    RequestHeartEnable();
                }).DisposeWith(_disposeBag);
        }

        void StopHeartbeat()
        {
            _heartDisposable?.Dispose();
        }

        /// <summary>
        /// The reported speed is multiplied by 60 before use. A drop of at least MaxSpeedOffset
        /// below CurrentSpeed is held back: the first such reading only stores _lastTime, readings
        /// within 2 seconds of it are ignored, and a later one is accepted; any smaller drop or
        /// rise clears the hold. Example: current 300, offset 50, reading 0 is ignored at first and
        /// accepted after more than 2 seconds.
        /// </summary>
        public void ReceiveRealtimeInfo(List<byte> bytes)
        {
            var info = new RealtimeInfo(bytes);
            // Battery passes through its own setter, which keeps the lowest reading.
            Battery = info.Battery;
            DLog.D($"ReceiveRealtimeInfo: {info}");
            if (_started)
            {
                DLog.L($"old = {_lastSpeed}, new = {info.Speed * 60}, offset = {info.Speed * 60 - _lastSpeed}");
            }

            _lastSpeed = info.Speed * 60;
            var now = DateTime.Now;
            if (CurrentSpeed - info.Speed * 60 >= BleConfig.MaxSpeedOffset)
            {
                DLog.D($"wired data: {CurrentSpeed}, {info.Speed * 60}");
                if (!_lastTime.HasValue)
                {
                    _lastTime = now;
                    return;
                }
                if (now.Subtract(_lastTime.Value).TotalSeconds <= 2)
                {
                    return;
                }
                _lastTime = null;
            }
            else
            {
                _lastTime = null;
            }
            CurrentSpeed = info.Speed * 60;
            MaxSpeed = Math.Max(CurrentSpeed, MaxSpeed);
            OnRealtimeInfo?.Invoke(info);

            // Zero speed ends a play: with no play started it only resets MaxSpeed, otherwise it
            // saves a record when MaxSpeed reached MinSpeed and then resets play state.
            if (CurrentSpeed <= 0)
            {
                if (!_started)
                {
                    MaxSpeed = 0;
                    return;
                }

                double duration = 0;
                if (_startTime.HasValue)
                {
                    duration = now.Subtract(_startTime.Value).TotalSeconds;
                }
                
                DLog.D($"new record duration: {duration}, max: {MaxSpeed}, {duration >= BleConfig.MinDuration}, {MaxSpeed >= BleConfig.MinSpeed}");
                if (MaxSpeed >= BleConfig.MinSpeed)
                {
                    var record = new PlayRecord()
                    {
                        Duration = (short)(duration), MaxSpeed = (short)MaxSpeed, Year = (byte)(now.Year - 2000),
                        Month = (byte) now.Month, Day = (byte)now.Day, Hour = (byte) now.Hour, Minute = (byte) now.Minute,
                        Second = (byte) now.Second
                    };
                    AddRecord(record);
                }
                ResetPlay();
                OnPropertyChanged("HistorySpeed");
            }
            else if (CurrentSpeed > BleConfig.MinSpeed && !_started)
            {
                _startTime = DateTime.Now;
                _started = true;
            }

        }

        /// <summary>
        /// Resets all per-play state so the next play starts clean; also used on disconnection.
        /// </summary>
        void ResetPlay()
        {
            CurrentSpeed = 0;
            MaxSpeed = 0;
            _started = false;
            _startTime = null;
        }

        void RequestTime()
        {
            PushData(new byte[] {(byte) BleCustomeDataType.GetTimeReq, 0xAA, 0x0, 0x0, 0x0, 0x0, 0x0});
        }

        /// <summary>
        /// A time reply continues the chain at the calibrate step.
        /// </summary>
        void ReceiveTime(List<byte> data)
        {
            DLog.D($"time: {data.HexString()}");
            RequestCalibrate();
        }
        
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Encrypts a copy of the packet and writes it in pieces of 20 bytes from
        /// AppUtil.Partition, e.g. 45 bytes go as 20, 20 and 5. A false write or an exception waits
        /// one second and resends the whole packet from its first piece, for at most three attempts
        /// (retry 0 to 2); nothing is sent while disconnected, and onComplete runs only after a
        /// full write.
        /// </summary>
        async void WriteData(byte[] data, Action onComplete = null, int retry = 0)
        {
            if (retry > 2 || !Ble.Current.Connected)
            {
                return;
            }
            // The command is read from the unencrypted packet and used only in the error log.
            var cmd = BleHelper.GetWxCommand(data);
            var sections = AppUtil.Partition(BleHelper.Encrypt(AppUtil.Copy(data)).ToList(), 20);
            try
            {
                var complete = true;
                foreach (var section in sections)
                {
                    complete = await _writeChar.WriteAsync(section.ToArray());
                    if (!complete)
                        break;
                }
                if (!complete)
                {
                    await Task.Delay(TimeSpan.FromSeconds(1));
                    WriteData(data, onComplete, retry + 1);
                }
                else
                {
                    onComplete?.Invoke();
                }
            }
            catch (Exception e)
            {
                DLog.D($"write {cmd} error: {e.Message}, retry: {retry}");
                await Task.Delay(TimeSpan.FromSeconds(1));
                WriteData(data, onComplete, retry + 1);
            }

        }
        
        private ICharacteristic _readChar, _writeChar, _notifyChar;
        public Action<RealtimeInfo> OnRealtimeInfo { get; set; }
        public IDevice Device { get; private set; }

        public float CurrentSpeed
        {
            get => _currentSpeed;
            private set
            {
                _currentSpeed = value; 
                OnPropertyChanged();
            }
        }

        public float MaxSpeed
        {
            get => _maxSpeed;
            private set
            {
                _maxSpeed = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Never reports less than the fastest record: the getter raises the stored value to
        /// RecordMaxSpeed and the setter keeps the largest of the new value, the stored one and
        /// RecordMaxSpeed.
        /// </summary>
        public float HistorySpeed
        {
            get
            {
                _historySpeed = Math.Max(_historySpeed, RecordMaxSpeed);
                return _historySpeed;
            }
            
            private set
            {
                _historySpeed = (new float[]{value, _historySpeed, RecordMaxSpeed}).Max();
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Returns 0 for an empty list, where Max would throw.
        /// </summary>
        private float RecordMaxSpeed
        {
            get
            {
                var maxSpeed = 0.0f;
                if (RankList.Count > 0)
                {
                    maxSpeed = RankList.Select(r => r.Speed).Max();
                }

                return maxSpeed;
            }
            
        }

        /// <summary>
        /// Keeps the first nonzero reading and afterwards only lower ones, e.g. 80 then 85 stays
        /// 80; it raises BatteryImage, which is what the view shows.
        /// </summary>
        public byte Battery
        {
            get => _battery;
            set
            {
                if (_battery <= 0)
                {
                    _battery = value;
                }
                else
                {
                    _battery = Math.Min(value, _battery);
                }
                OnPropertyChanged("BatteryImage");
            }
        }

        public bool Connected
        {
            get => _connected;
            private set
            {
                _connected = value;
                DLog.D($"Connected changed: {_connected}");
               
                OnPropertyChanged("BleImage");
                OnPropertyChanged("BatteryImage");

            }
        }
        public int PkTimes => RankList.Count;

        public string BleImage => Connected ? "ble_02.png": "ble.png";
        /// <summary>
        /// Maps battery level to an image: above 87 is 01, 76 to 87 is 02, 51 to 75 is 03, 26 to 50
        /// is 04, 1 to 25 is 05, and 0 or no device is 06.
        /// </summary>
        public string BatteryImage
        {
            get
            {
                if (Ble.Current.CurrentDevice == null || _battery <= 0)
                {
                    return "battery_06.png";
                }
                if (_battery > 87)
                {
                    return "battery_01.png";
                }

                if (_battery > 75)
                {
                    return "battery_02.png";
                }
                if (_battery > 50)
                {
                    return "battery_03.png";
                }
                if (_battery > 25)
                {
                    return "battery_04.png";
                }
                return "battery_05.png";
            }
        }

        /// <summary>
        /// Sums all record durations in seconds and formats them as hours, minutes and seconds,
        /// e.g. 3725 becomes 01:02:05.
        /// </summary>
        public string Duration
        {
            get
            {
                var duration = 0;
                if (RankList.Count > 0)
                {
                    duration = RankList.Select(r => r.Duration).Aggregate((a, b) => (short) (a + b));
                }
                
                var hour = duration / 3600;
                var minute = duration % 3600 / 60;
                var second = duration % 60;
                return $"{hour,2:00}:{minute,2:00}:{second,2:00}";
            }
        }

        public ObservableCollection<RankInfoViewModel> RankList { get; }
        
        private IDisposable _connectDisposable, _heartDisposable;
        private DateTime? _startTime, _lastTime;
        private bool _started = false;
       
        private float _lastSpeed;
        private CompositeDisposable _disposeBag = new CompositeDisposable();

        /// <summary>
        /// Any change to RankList raises Duration, HistorySpeed and PkTimes, since all three are
        /// computed from it. Stored records are inserted at index 0 each, reversing their stored
        /// order, and images are refreshed with the count of distinct speeds; database errors are
        /// logged and rethrown.
        /// </summary>
        public PlayViewModel()
        {
            RankList = new ObservableCollection<RankInfoViewModel>();
            RankList.CollectionChanged += (obj, args) =>
            {
                OnPropertyChanged("Duration");
                OnPropertyChanged("HistorySpeed");
                OnPropertyChanged("PkTimes");
                
            };
            try
            {
                var realmList = DataManager.Current.RecordList();
                realmList.Select(r => new RankInfoViewModel(r))
                    .ForEach(r => RankList.Insert(0, r));
                Xamarin.Forms.Device.InvokeOnMainThreadAsync(() =>
                {
                    var speedCount = realmList.Select(r => r.MaxSpeed).Distinct().Count();
                    RankList.ForEach(vm =>
                    {
                        vm.RefreshImage(speedCount);
                    });
                });
               
            }
            catch (Exception e)
            {
                DLog.D("database error: " + e.Message);
                throw;
            }


        }
        /// <summary>
        /// Emits the rank number to announce; OnNewRankAudio emits the matching audio file name at
        /// the same time.
        /// </summary>
        public readonly Subject<int> OnNewRank = new Subject<int>();
        public readonly Subject<string> OnNewRankAudio = new Subject<string>();
        

        private List<byte> buffer = new List<byte>();
        /// <summary>
        /// Last sequence number used or seen, shared by OnUpdateValue and PushData.
        /// </summary>
        private ushort _lastSeq = 1;
      
       private void OnPropertyChanged([CallerMemberName] string propertyName="")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Clears the list and selection at once, while the database is cleared on the main thread.
        /// </summary>
        public void ClearRecord()
        {
            RankList.Clear();
            _selectedRank = null;
            Xamarin.Forms.Device.InvokeOnMainThreadAsync(() =>
            {
                DataManager.Current.ClearRecord();
            });
        }

        /// <summary>
        /// "r1.mp3" is returned for rank 1 only when there is more than one row, "r2.mp3" for ranks
        /// 2 and 3, and no file name for any other rank.
        /// </summary>
        public string RankAudio(int rank)
        {
            var file = "";
            if (rank == 1 && RankList.Count > 1)
            {
                file = "r1.mp3";
            }
            else if(rank > 1 && rank <= 3)
            {
                file = "r2.mp3";
            }

            return file;
        }
        
        /// <summary>
        /// At most one row is marked Selected: the previous one is unmarked before the new one is
        /// marked.
        /// </summary>
        public void SelectRank(RankInfoViewModel rank)
        {
            if (_selectedRank != null)
            {
                _selectedRank.Selected = false;
            }

            _selectedRank = rank;
            if (_selectedRank != null)
            {
                _selectedRank.Selected = true;
            }
        }

        private bool _disposed = false;
        private History _history;
        private float _currentSpeed;
        private float _maxSpeed;
        private float _historySpeed;
        private byte _battery;
        private bool _connected = false;

        /// <summary>
        /// The field is zeroed first so the setter falls back to RecordMaxSpeed, which is 0 when
        /// there are no records.
        /// </summary>
        public void ResetHistorySpeed()
        {
            
            _historySpeed = 0;
            HistorySpeed = 0;
        }
        
        /// <summary>
        /// Guarded so a second call does nothing; device listening stops before the bag disposes
        /// the remaining subscriptions.
        /// </summary>
        public void Dispose()
        {
            if (!_disposed)
            {
                _disposed = true;
                StopListenBle();
                _disposeBag.Dispose();
            }
        }
    }
}
