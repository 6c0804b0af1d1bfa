/*
 * Defines the numeric codes used over the Bluetooth link: command identifiers for the auth,
 * send-data and init exchanges and for pushed notices, protobuf enums for device type, platform,
 * errors, views, app state and init options, three direction enums, and one-byte custom packet
 * types. WxBleCommand and EmCmdId give every command the same number, so a value cast from one to
 * the other keeps its meaning. The using directive lets later enums write OriginalName in short
 * form.
 */
using Google.Protobuf.Reflection;

namespace WristBall
{
    /// <summary>
    /// Backed by ushort so each code fits in two bytes; the largest, 30003, is under the 65535
    /// limit.
    /// </summary>
    public enum WxBleCommand : ushort
    {
        None,         // 无效命令
        ReqAuth = 10001,      // 鉴权请求(设备到手机)
        /// <summary>
        /// Takes 10002 by counting on from ReqAuth, and ReqInit takes 10003, matching
        /// EciReqSendData and EciReqInit; inserting a member here would shift both.
        /// </summary>
        ReqSendData,  // 数据发送请求(手机到设备)
        ReqInit,  // 手机初始化信息

        RespAuth = 20001, // 鉴权响应(手机到设备)
        RespSendData, // 数据发送响应(设备到手机)
        RespInit,  // 设备初始化信息

        PushRecvData = 30001,  // 接收手机发送过来的数据
        PushSwitchView,        // 切换视图的通知消息
        PushSwitchBackground,  // 切换App后台前台的通知的消息

        /// <summary>
        /// Its explicit value keeps it out of the request, response and push groups and matches
        /// EciErrDecode.
        /// </summary>
        ErrDecode = 29999, // 解包失败
    }
}

namespace WristBall.Model
{
    /// <summary>
    /// Gives each command an explicit value and an OriginalName attribute, so protobuf reflection
    /// maps every member to its schema name, e.g. EciReqAuth to ECI_req_auth.
    /// </summary>
    public enum EmCmdId
    {
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("ECI_none")]
        EciNone = 0,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("ECI_req_auth")]
        EciReqAuth = 10001,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("ECI_req_sendData")]
        EciReqSendData = 10002,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("ECI_req_init")]
        EciReqInit = 10003,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("ECI_resp_auth")]
        EciRespAuth = 20001,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("ECI_resp_sendData")]
        EciRespSendData = 20002,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("ECI_resp_init")]
        EciRespInit = 20003,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("ECI_push_recvData")]
        EciPushRecvData = 30001,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("ECI_push_switchView")]
        EciPushSwitchView = 30002,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("ECI_push_switchBackgroud")]
        EciPushSwitchBackgroud = 30003,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("ECI_err_decode")]
        EciErrDecode = 29999,
    }

    public enum EmDeviceDataType
    {
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("EDDT_manufatureSvr")]
        EddtManufatureSvr = 0,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("EDDT_wxWristBand")]
        EddtWxWristBand = 1,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("EDDT_wxDeviceHtmlChatView")]
        EddtWxDeviceHtmlChatView = 10001,
    }

    /// <summary>
    /// Only the first two members have explicit values; the rest count on from 2, so EptWp is 3 and
    /// EptBb is 7, and inserting a member mid-list shifts every later value.
    /// </summary>
    public enum EmPlatformType
    {
        [OriginalName("EPT_ios")]
        EptIos = 1,
        [OriginalName("EPT_andriod")]
        EptAndriod = 2,
        [OriginalName("EPT_wp")]
        EptWp,
        [OriginalName("EPT_s60v3")]
        EptS60V3,
        [OriginalName("EPT_s60v5")]
        EptS60V5,
        [OriginalName("EPT_s40")]
        EptS40,
        [OriginalName("EPT_bb")]
        EptBb,
    }

    /// <summary>
    /// Every code is negative, from -1 to -10, so none equals 0, the default of any enum.
    /// </summary>
    public enum EmErrorCode
    {
        // 系统错误，需要重启当前View
        [OriginalName("EEC_system")]
        EecSystem = -1,
        // 需要重新鉴权
        [OriginalName("EEC_needAuth")]
        EecNeedAuth = -2,
        // 会话超时，需要清除会话，重新连接设备再鉴权
        [OriginalName("EEC_sessionTimeout")]
        EecSessionTimeout = -3,
        // 解包失败
        [OriginalName("EEC_decode")]
        EecDecode = -4,
        // 设备已经被绑定
        [OriginalName("EEC_deviceIsBlock")]
        EecDeviceIsBlock = -5,
        // 应用在后台不可用(api不可用)
        [OriginalName("EEC_serviceUnAvalibleInBackground")]
        EecServiceUnAvalibleInBackground = -6,
        // 设备端protobuf版本低于手机端版本，需要设备端固件升级
        [OriginalName("EEC_deviceProtoVersionNeedUpdate")]
        EecDeviceProtoVersionNeedUpdate = -7,
        // 手机端protobuf版本低于设备端版本，需要手机端用户系统升级
        [OriginalName("EEC_phoneProtoVersionNeedUpdate")]
        EecPhoneProtoVersionNeedUpdate = -8,
        // 达到最大请求队列
        [OriginalName("EEC_maxReqInQueue")]
        EecMaxReqInQueue = -9,
        // 用户已经退出微信账号
        [OriginalName("EEC_userExitWxAccount")]
        EecUserExitWxAccount = -10,

    }

    public enum EmAuthMethod
    {
        [OriginalName("EAM_md5")]
        EamMd5 = 1,
        [OriginalName("EAM_macNoEncrypt")]
        EamMacNoEncrypt = 2,
    }

    public enum EmViewId
    {
        // 设备聊天Native界面
        [OriginalName("EVI_deviceChatView")]
        EviDeviceChatView = 1,
        // 设备聊天H5界面
        [OriginalName("EVI_deviceChatHtmlView")]
        EviDeviceChatHtmlView = 2
    }

    public enum EmSwitchViewOp
    {
        // 进入视图
        [OriginalName("ESVO_enter")]
        EsvoEnter = 1,
        // 退出视图
        [OriginalName("ESVO_exit")]
        EsvoExit = 2
    }

    /// <summary>
    /// Like the view, view-op, init-scene and auth enums, it has no member for 0, the default of
    /// any enum, which is why SwitchBackgroudPush supplies EsboEnterBackground as its default.
    /// </summary>
    public enum EmSwitchBackgroundOp
    {
        // 进入后台
        [OriginalName("ESBO_enterBackground")]
        EsboEnterBackground = 1,
        // 进入前台
        [OriginalName("ESBO_enterForground")]
        EsboEnterForground = 2,
        // 手机挂起
        [OriginalName("ESBO_sleep")]
        EsboSleep = 3,
    }

    public enum EmInitScence
    {
        // 首次初始化，通知用户
        [OriginalName("EIS_deviceChat")]
        EisDeviceChat = 1,
        // 后台，特征中断恢复，不通知用户
        [OriginalName("EIS_autoSync")]
        EisAutoSync = 2,

    };

    /// <summary>
    /// Each member is a distinct power of two, so several can be ORed into one mask, e.g.
    /// EirffUserNickName | EirffTime = 0x1 | 0x10 = 0x11, and one is tested with (mask &amp; flag)
    /// != 0.
    /// </summary>
    public enum EmInitRespFieldFilter
    {
        // 设备端昵称
        [OriginalName("EIRFF_userNickName")]
        EirffUserNickName = 0x1,
        // 设备端平台类型
        [OriginalName("EIRFF_platformType")]
        EirffPlatformType = 0x2,
        // 设备端机型
        [OriginalName("EIRFF_model")]
        EirffModel = 0x4,
        // 操作系统信息
        [OriginalName("EIRFF_os")]
        EirffOs = 0x8,
        // 手机时间
        [OriginalName("EIRFF_time")]
        EirffTime = 0x10,
        // 手机时区设定，单位：秒，譬如：东八区时区为8*3600=28800
        [OriginalName("EIRFF_timeZone")]
        EirffTimeZone = 0x20,
        // eg: 2017-11-07T11:30:00+08:00
        [OriginalName("EIRFF_timeString")]
        EirffTimeString = 0x40,
    }

    /// <summary>
    /// The three direction enums all use 0 and 2 for the two ends and 1 for Mid, so a value can
    /// double as an index from 0 to 2 with Mid in the centre.
    /// </summary>
    public enum PitchDirection
    {
        Front = 0,
        Mid = 1,
        Back = 2,
    }

    public enum ThrottleDirection
    {
        Up = 0,
        Mid = 1,
        Down = 2,
    }

    public enum RollDirection
    {
        Left = 0,
        Mid = 1,
        Right = 2,
    }

    /// <summary>
    /// One-byte packet type codes: requests run 0x20 to 0x2A and each paired response is its
    /// request with the high bit set, e.g. GetTimeReq 0x20 | 0x80 = 0xA0.
    /// </summary>
    public enum BleCustomeDataType : byte
    {
        GetTimeReq = 0x20,      // Get Time Request
        GetTimeResp = 0xA0,     // Get Time Response

        SetTimeReq = 0x21,      // Set Current Time Request
        SetTimeResp = 0xA1,     // Set Current Time Response

        /// <summary>
        /// Has no request member; 0x22 is not defined in this enum.
        /// </summary>
        GetSpeedResp = 0xA2,            // Get Speed Response

        GetHistorySpeedReq = 0x23,      // Get Read Data Request
        /// <summary>
        /// GetHistorySpeedReq has three responses, 0xA3, 0xA4 and 0xA5, and only 0xA3 follows the
        /// request-plus-0x80 pairing.
        /// </summary>
        GetHistorySpeedResp1 = 0xA3,    // Get Read Data Response
        GetHistorySpeedResp2 = 0xA4,    // Get Read Data Response
        GetHistorySpeedResp0 = 0xA5,    // Get Read Data Response

        ClearHistoryRecordReq = 0x26,   // Clear Record Request
        ClearHistoryRecordResp = 0xA6,  // Clear Record Response

        SetNameReq = 0x27,  // Set Name Request
        SetNameResp = 0xA7, // Set Name Response

        CalibrateReq = 0x28,    // Calibrate Request
        CalibrateResp = 0xA8,   // Calibrate Response

        SetHeartbeatReq = 0x29, // Set Heartbeat Request
        SetHeartbeatResp = 0xA9,    // Set Heartbeat Response

        EnableHeartbeatReq = 0x2A, // Enable Heartbeat Request
        EnableHeartbeatResp = 0xAA, // Enable Heartbeat Response
    }

}
