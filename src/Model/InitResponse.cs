/*
 * Holds the asynchronous reply to the device initialization-binding request as a protobuf message.
 * It carries a nested BaseResponse plus user ID halves, the challenge answer, the init scene, the
 * auto-sync limit, a nickname, platform and phone details, and time fields. String and message
 * fields count as set while non-null, while each numeric and enum field owns one bit in _hasBits0
 * and its getter falls back to a static default when that bit is clear. WriteTo, CalculateSize and
 * MergeFrom(CodedInputStream) must agree on each field's tag, including the two-byte tags of
 * fields 16 and 17. Unmatched tags are kept in _unknownFields and written after the known fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace WristBall.Model {

  #region Messages
  /// <summary>
  ///（异步）响应：设备初始化绑定协议
  /// </summary>
  public sealed class InitResponse : pb::IMessage<InitResponse> {
    private static readonly pb::MessageParser<InitResponse> _parser = new pb::MessageParser<InitResponse>(() => new InitResponse());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Holds the presence bits for the eight value fields: 1 UserIdHigh, 2 UserIdLow, 4
    /// ChalleangeAnswer, 8 InitScence, 16 AutoSyncMaxDurationSecond, 32 PlatformType, 64 Time and
    /// 128 TimeZone. A new value field would take the next free bit, 256, in its getter, setter,
    /// Has and Clear members.
    /// </summary>
    private int _hasBits0;

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<InitResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is found by position, so index 6 must match where this message sits in
      // WxBleProtocReflection's list of message types.
      get { return global::WristBall.Model.WxBleProtocReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public InitResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public InitResponse(InitResponse other) : this() {
      // Copying the bits along with the raw backing fields keeps presence intact; a cleared
      // field's stale value is copied too, but it stays hidden because its bit is clear.
      _hasBits0 = other._hasBits0;
      // Only the nested message needs Clone; strings are immutable and value fields copy by value.
      baseResponse_ = other.HasBaseResponse ? other.baseResponse_.Clone() : null;
      userIdHigh_ = other.userIdHigh_;
      userIdLow_ = other.userIdLow_;
      challeangeAnswer_ = other.challeangeAnswer_;
      initScence_ = other.initScence_;
      autoSyncMaxDurationSecond_ = other.autoSyncMaxDurationSecond_;
      userNickName_ = other.userNickName_;
      platformType_ = other.platformType_;
      model_ = other.model_;
      os_ = other.os_;
      time_ = other.time_;
      timeZone_ = other.timeZone_;
      timeString_ = other.timeString_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public InitResponse Clone() {
      return new InitResponse(this);
    }

    /// <summary>Field number for the "BaseResponse" field.</summary>
    public const int BaseResponseFieldNumber = 1;
    private global::WristBall.Model.BaseResponse baseResponse_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::WristBall.Model.BaseResponse BaseResponse {
      get { return baseResponse_; }
      set {
        baseResponse_ = value;
      }
    }
    /// <summary>Gets whether the BaseResponse field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool HasBaseResponse {
      get { return baseResponse_ != null; }
    }
    /// <summary>Clears the value of the BaseResponse field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void ClearBaseResponse() {
      baseResponse_ = null;
    }

    /// <summary>Field number for the "UserIdHigh" field.</summary>
    public const int UserIdHighFieldNumber = 2;
    private static readonly uint UserIdHighDefaultValue = 0;

    private uint userIdHigh_;
    /// <summary>
    /// 支持多用户时启用：用户ID高位（需要缓存）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint UserIdHigh {
      // When bit 1 is clear this returns the default, even if a value from before a Clear is still
      // in userIdHigh_.
      get { if ((_hasBits0 & 1) != 0) { return userIdHigh_; } else { return UserIdHighDefaultValue; } }
      set {
        // Setting any value, 0 included, marks the field present, so an explicit 0 is serialized
        // while an unset field is not.
        _hasBits0 |= 1;
        userIdHigh_ = value;
      }
    }
    /// <summary>Gets whether the "UserIdHigh" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool HasUserIdHigh {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "UserIdHigh" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void ClearUserIdHigh() {
      // Clearing only drops the bit; userIdHigh_ keeps its old value, which no getter returns
      // until the next set.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "UserIdLow" field.</summary>
    public const int UserIdLowFieldNumber = 3;
    private static readonly uint UserIdLowDefaultValue = 0;

    private uint userIdLow_;
    /// <summary>
    /// 支持多用户时启用：用户ID低位（需要缓存） 
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint UserIdLow {
      // Bit 2 tracks this field, so UserIdHigh and UserIdLow can be set or cleared independently.
      get { if ((_hasBits0 & 2) != 0) { return userIdLow_; } else { return UserIdLowDefaultValue; } }
      set {
        _hasBits0 |= 2;
        userIdLow_ = value;
      }
    }
    /// <summary>Gets whether the "UserIdLow" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool HasUserIdLow {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "UserIdLow" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void ClearUserIdLow() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "ChalleangeAnswer" field.</summary>
    public const int ChalleangeAnswerFieldNumber = 4;
    private static readonly uint ChalleangeAnswerDefaultValue = 0;

    private uint challeangeAnswer_;
    /// <summary>
    /// 鉴权响应（peerid需通过挑战码货应答码进行计算校验，对于吊销设备需要回收peerid）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint ChalleangeAnswer {
      // Bit 4 tracks this field, so HasChalleangeAnswer tells an answer of 0 apart from no answer.
      get { if ((_hasBits0 & 4) != 0) { return challeangeAnswer_; } else { return ChalleangeAnswerDefaultValue; } }
      set {
        _hasBits0 |= 4;
        challeangeAnswer_ = value;
      }
    }
    /// <summary>Gets whether the "ChalleangeAnswer" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool HasChalleangeAnswer {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "ChalleangeAnswer" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void ClearChalleangeAnswer() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "InitScence" field.</summary>
    public const int InitScenceFieldNumber = 5;
    /// <summary>
    /// The value returned when unset is EisDeviceChat, so an unset field and one set to
    /// EisDeviceChat read the same; only HasInitScence tells them apart.
    /// </summary>
    private static readonly global::WristBall.Model.EmInitScence InitScenceDefaultValue = global::WristBall.Model.EmInitScence.EisDeviceChat;

    private global::WristBall.Model.EmInitScence initScence_;
    /// <summary>
    /// 设备初始化场景值
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::WristBall.Model.EmInitScence InitScence {
      get { if ((_hasBits0 & 8) != 0) { return initScence_; } else { return InitScenceDefaultValue; } }
      set {
        _hasBits0 |= 8;
        initScence_ = value;
      }
    }
    /// <summary>Gets whether the "InitScence" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool HasInitScence {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "InitScence" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void ClearInitScence() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "AutoSyncMaxDurationSecond" field.</summary>
    public const int AutoSyncMaxDurationSecondFieldNumber = 6;
    private static readonly uint AutoSyncMaxDurationSecondDefaultValue = 0;

    private uint autoSyncMaxDurationSecond_;
    /// <summary>
    /// 自动连接数据同步设备端允许的最大时长（单位秒）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint AutoSyncMaxDurationSecond {
      // Bit 16 tracks this field; when unset it reads as 0 seconds.
      get { if ((_hasBits0 & 16) != 0) { return autoSyncMaxDurationSecond_; } else { return AutoSyncMaxDurationSecondDefaultValue; } }
      set {
        _hasBits0 |= 16;
        autoSyncMaxDurationSecond_ = value;
      }
    }
    /// <summary>Gets whether the "AutoSyncMaxDurationSecond" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool HasAutoSyncMaxDurationSecond {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "AutoSyncMaxDurationSecond" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void ClearAutoSyncMaxDurationSecond() {
      _hasBits0 &= ~16;
    }

    /// <summary>Field number for the "UserNickName" field.</summary>
    public const int UserNickNameFieldNumber = 11;
    private static readonly string UserNickNameDefaultValue = "";

    private string userNickName_;
    /// <summary>
    /// 用户昵称（网络异步后续返回）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string UserNickName {
      // For the string fields, null means unset, and the getter then returns an empty string.
      get { return userNickName_ ?? UserNickNameDefaultValue; }
      set {
        // Passing null throws ArgumentNullException; to unset the field, call ClearUserNickName
        // instead.
        userNickName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "UserNickName" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool HasUserNickName {
      get { return userNickName_ != null; }
    }
    /// <summary>Clears the value of the "UserNickName" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void ClearUserNickName() {
      userNickName_ = null;
    }

    /// <summary>Field number for the "PlatformType" field.</summary>
    public const int PlatformTypeFieldNumber = 12;
    /// <summary>
    /// The value returned when unset is EptIos, so only HasPlatformType shows whether a platform
    /// was actually sent.
    /// </summary>
    private static readonly global::WristBall.Model.EmPlatformType PlatformTypeDefaultValue = global::WristBall.Model.EmPlatformType.EptIos;

    private global::WristBall.Model.EmPlatformType platformType_;
    /// <summary>
    /// 平台操作系统类型
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::WristBall.Model.EmPlatformType PlatformType {
      // Bit 32 tracks this field.
      get { if ((_hasBits0 & 32) != 0) { return platformType_; } else { return PlatformTypeDefaultValue; } }
      set {
        _hasBits0 |= 32;
        platformType_ = value;
      }
    }
    /// <summary>Gets whether the "PlatformType" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool HasPlatformType {
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>Clears the value of the "PlatformType" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void ClearPlatformType() {
      _hasBits0 &= ~32;
    }

    /// <summary>Field number for the "Model" field.</summary>
    public const int ModelFieldNumber = 13;
    private static readonly string ModelDefaultValue = "";

    private string model_;
    /// <summary>
    /// 手机型号
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string Model {
      get { return model_ ?? ModelDefaultValue; }
      set {
        model_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "Model" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool HasModel {
      get { return model_ != null; }
    }
    /// <summary>Clears the value of the "Model" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void ClearModel() {
      model_ = null;
    }

    /// <summary>Field number for the "Os" field.</summary>
    public const int OsFieldNumber = 14;
    private static readonly string OsDefaultValue = "";

    private string os_;
    /// <summary>
    /// 平台操作系统版本信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string Os {
      get { return os_ ?? OsDefaultValue; }
      set {
        os_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "Os" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool HasOs {
      get { return os_ != null; }
    }
    /// <summary>Clears the value of the "Os" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void ClearOs() {
      os_ = null;
    }

    /// <summary>Field number for the "Time" field.</summary>
    public const int TimeFieldNumber = 15;
    private static readonly int TimeDefaultValue = 0;

    private int time_;
    /// <summary>
    /// 时间字段
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public int Time {
      // Bit 64 tracks this field, which is a signed 32-bit value, unlike the unsigned ID and
      // duration fields.
      get { if ((_hasBits0 & 64) != 0) { return time_; } else { return TimeDefaultValue; } }
      set {
        _hasBits0 |= 64;
        time_ = value;
      }
    }
    /// <summary>Gets whether the "Time" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool HasTime {
      get { return (_hasBits0 & 64) != 0; }
    }
    /// <summary>Clears the value of the "Time" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void ClearTime() {
      _hasBits0 &= ~64;
    }

    /// <summary>Field number for the "TimeZone" field.</summary>
    public const int TimeZoneFieldNumber = 16;
    private static readonly int TimeZoneDefaultValue = 0;

    private int timeZone_;
    /// <summary>
    /// 时区
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public int TimeZone {
      // Bit 128 tracks this field, which is the last of the eight value fields.
      get { if ((_hasBits0 & 128) != 0) { return timeZone_; } else { return TimeZoneDefaultValue; } }
      set {
        _hasBits0 |= 128;
        timeZone_ = value;
      }
    }
    /// <summary>Gets whether the "TimeZone" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool HasTimeZone {
      get { return (_hasBits0 & 128) != 0; }
    }
    /// <summary>Clears the value of the "TimeZone" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void ClearTimeZone() {
      _hasBits0 &= ~128;
    }

    /// <summary>Field number for the "TimeString" field.</summary>
    public const int TimeStringFieldNumber = 17;
    private static readonly string TimeStringDefaultValue = "";

    private string timeString_;
    /// <summary>
    /// 时间时区字串
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string TimeString {
      get { return timeString_ ?? TimeStringDefaultValue; }
      set {
        timeString_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "TimeString" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool HasTimeString {
      get { return timeString_ != null; }
    }
    /// <summary>Clears the value of the "TimeString" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void ClearTimeString() {
      timeString_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as InitResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(InitResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared through their getters, so an unset field equals one explicitly set to
      // its default; for example, an unset UserIdHigh equals one set to 0.
      if (!object.Equals(BaseResponse, other.BaseResponse)) return false;
      if (UserIdHigh != other.UserIdHigh) return false;
      if (UserIdLow != other.UserIdLow) return false;
      if (ChalleangeAnswer != other.ChalleangeAnswer) return false;
      if (InitScence != other.InitScence) return false;
      if (AutoSyncMaxDurationSecond != other.AutoSyncMaxDurationSecond) return false;
      // The string operator compares ordinally and is case-sensitive.
      if (UserNickName != other.UserNickName) return false;
      if (PlatformType != other.PlatformType) return false;
      if (Model != other.Model) return false;
      if (Os != other.Os) return false;
      if (Time != other.Time) return false;
      if (TimeZone != other.TimeZone) return false;
      if (TimeString != other.TimeString) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      // Only present fields feed the hash, which starts at 1 and folds each field in with XOR.
      if (HasBaseResponse) hash ^= BaseResponse.GetHashCode();
      if (HasUserIdHigh) hash ^= UserIdHigh.GetHashCode();
      if (HasUserIdLow) hash ^= UserIdLow.GetHashCode();
      if (HasChalleangeAnswer) hash ^= ChalleangeAnswer.GetHashCode();
      if (HasInitScence) hash ^= InitScence.GetHashCode();
      if (HasAutoSyncMaxDurationSecond) hash ^= AutoSyncMaxDurationSecond.GetHashCode();
      if (HasUserNickName) hash ^= UserNickName.GetHashCode();
      if (HasPlatformType) hash ^= PlatformType.GetHashCode();
      if (HasModel) hash ^= Model.GetHashCode();
      if (HasOs) hash ^= Os.GetHashCode();
      if (HasTime) hash ^= Time.GetHashCode();
      if (HasTimeZone) hash ^= TimeZone.GetHashCode();
      if (HasTimeString) hash ^= TimeString.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      if (HasBaseResponse) {
        output.WriteRawTag(10);
        output.WriteMessage(BaseResponse);
      }
      if (HasUserIdHigh) {
        // 16 is (field 2 << 3) | wire type 0, the varint type.
        output.WriteRawTag(16);
        output.WriteUInt32(UserIdHigh);
      }
      if (HasUserIdLow) {
        output.WriteRawTag(24);
        output.WriteUInt32(UserIdLow);
      }
      if (HasChalleangeAnswer) {
        output.WriteRawTag(32);
        output.WriteUInt32(ChalleangeAnswer);
      }
      if (HasInitScence) {
        output.WriteRawTag(40);
        // The enum is written as its integer value, and numbers that have no named member pass
        // through unchanged.
        output.WriteEnum((int) InitScence);
      }
      if (HasAutoSyncMaxDurationSecond) {
        output.WriteRawTag(48);
        output.WriteUInt32(AutoSyncMaxDurationSecond);
      }
      if (HasUserNickName) {
        // 90 is (11 << 3) | 2, so the string is written as a length-prefixed UTF-8 byte sequence.
        output.WriteRawTag(90);
        output.WriteString(UserNickName);
      }
      if (HasPlatformType) {
        output.WriteRawTag(96);
        output.WriteEnum((int) PlatformType);
      }
      if (HasModel) {
        output.WriteRawTag(106);
        output.WriteString(Model);
      }
      if (HasOs) {
        output.WriteRawTag(114);
        output.WriteString(Os);
      }
      if (HasTime) {
        // 120 is (15 << 3) | 0; field 15 is the highest field whose tag still fits in one byte.
        output.WriteRawTag(120);
        output.WriteInt32(Time);
      }
      if (HasTimeZone) {
        // Field 16 as a varint gives the tag value 128, which takes two varint bytes, 0x80 and
        // 0x01, so the raw tag is written as those two bytes.
        output.WriteRawTag(128, 1);
        output.WriteInt32(TimeZone);
      }
      if (HasTimeString) {
        // Field 17 as a length-delimited field gives the tag value 138, which is written as the
        // two bytes 0x8A and 0x01.
        output.WriteRawTag(138, 1);
        output.WriteString(TimeString);
      }
      if (_unknownFields != null) {
        // Preserved unknown fields are always written after the known fields.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (HasBaseResponse) {
        // The 1 counts the one-byte tag, and ComputeMessageSize includes the nested message's
        // length prefix.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BaseResponse);
      }
      if (HasUserIdHigh) {
        // For example, a UserIdHigh of 300 needs a two-byte varint, so with its one-byte tag it
        // costs 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UserIdHigh);
      }
      if (HasUserIdLow) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UserIdLow);
      }
      if (HasChalleangeAnswer) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ChalleangeAnswer);
      }
      if (HasInitScence) {
        // Enums are sized as their integer value, and a negative value costs 10 bytes because it
        // is sign-extended to 64 bits.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) InitScence);
      }
      if (HasAutoSyncMaxDurationSecond) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AutoSyncMaxDurationSecond);
      }
      if (HasUserNickName) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserNickName);
      }
      if (HasPlatformType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PlatformType);
      }
      if (HasModel) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Model);
      }
      if (HasOs) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Os);
      }
      if (HasTime) {
        // Time is sized as an int32 varint, so a negative value costs 10 bytes plus the tag.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Time);
      }
      if (HasTimeZone) {
        // The 2 counts the two-byte tag of field 16; a TimeZone of -8 would cost 2 + 10 = 12
        // bytes.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(TimeZone);
      }
      if (HasTimeString) {
        // This also counts a two-byte tag, plus the string's length prefix and UTF-8 bytes.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(TimeString);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(InitResponse other) {
      // A null source merges nothing.
      if (other == null) {
        return;
      }
      if (other.HasBaseResponse) {
        if (!HasBaseResponse) {
          BaseResponse = new global::WristBall.Model.BaseResponse();
        }
        // The nested response is merged field by field, not replaced.
        BaseResponse.MergeFrom(other.BaseResponse);
      }
      if (other.HasUserIdHigh) {
        // Value fields are copied only when the source's presence bit is set, so a 0 that the
        // source set explicitly still overwrites this field.
        UserIdHigh = other.UserIdHigh;
      }
      if (other.HasUserIdLow) {
        UserIdLow = other.UserIdLow;
      }
      if (other.HasChalleangeAnswer) {
        ChalleangeAnswer = other.ChalleangeAnswer;
      }
      if (other.HasInitScence) {
        InitScence = other.InitScence;
      }
      if (other.HasAutoSyncMaxDurationSecond) {
        AutoSyncMaxDurationSecond = other.AutoSyncMaxDurationSecond;
      }
      if (other.HasUserNickName) {
        // A string is copied only when it is present in the source, so an unset nickname never
        // blanks a value already held here.
        UserNickName = other.UserNickName;
      }
      if (other.HasPlatformType) {
        PlatformType = other.PlatformType;
      }
      if (other.HasModel) {
        Model = other.Model;
      }
      if (other.HasOs) {
        Os = other.Os;
      }
      if (other.HasTime) {
        Time = other.Time;
      }
      if (other.HasTimeZone) {
        TimeZone = other.TimeZone;
      }
      if (other.HasTimeString) {
        TimeString = other.TimeString;
      }
      // The unknown fields of both instances are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 once the input or the current length limit is used up, and that ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // An unrecognized tag has its whole field, value included, consumed into
            // _unknownFields.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            if (!HasBaseResponse) {
              BaseResponse = new global::WristBall.Model.BaseResponse();
            }
            // If field 1 appears more than once, each occurrence merges into the same BaseResponse
            // instance.
            input.ReadMessage(BaseResponse);
            break;
          }
          case 16: {
            // If a value field appears more than once, the last occurrence wins and its presence
            // bit is set.
            UserIdHigh = input.ReadUInt32();
            break;
          }
          case 24: {
            UserIdLow = input.ReadUInt32();
            break;
          }
          case 32: {
            ChalleangeAnswer = input.ReadUInt32();
            break;
          }
          case 40: {
            // The integer read is cast straight to the enum, so unknown numbers are kept as they
            // are, not rejected.
            InitScence = (global::WristBall.Model.EmInitScence) input.ReadEnum();
            break;
          }
          case 48: {
            AutoSyncMaxDurationSecond = input.ReadUInt32();
            break;
          }
          case 90: {
            // ReadString decodes the length-prefixed bytes as UTF-8.
            UserNickName = input.ReadString();
            break;
          }
          case 96: {
            PlatformType = (global::WristBall.Model.EmPlatformType) input.ReadEnum();
            break;
          }
          case 106: {
            Model = input.ReadString();
            break;
          }
          case 114: {
            Os = input.ReadString();
            break;
          }
          case 120: {
            Time = input.ReadInt32();
            break;
          }
          case 128: {
            // ReadTag has already put together both varint bytes, so case 128 matches field 16 and
            // not the single byte 0x80.
            TimeZone = input.ReadInt32();
            break;
          }
          case 138: {
            // Case 138 likewise matches the two-byte tag of field 17.
            TimeString = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
