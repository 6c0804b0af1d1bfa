/*
 * Holds the authentication request message and converts it to and from the protocol buffer wire
 * format through Google.Protobuf. Each field has a getter, setter, presence check and clear
 * method. The message field and the bytes and string fields count as present when non-null, while
 * ProtoVersion, AuthProto and AuthMethod use bits in _hasBits0. WriteTo and CalculateSize cover
 * only present fields, in field-number order, and must agree byte for byte. MergeFrom reads tags
 * until the stream ends, and anything under an unrecognized tag is kept in _unknownFields and
 * written back out unchanged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace WristBall.Model {

  /// <summary>鉴权</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AuthRequest : pb::IMessage<AuthRequest>
  {
    /// <summary>
    /// Shared parser; its factory gives each parse a fresh empty AuthRequest, which the parser then
    /// fills through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<AuthRequest> _parser = new pb::MessageParser<AuthRequest>(() => new AuthRequest());
    /// <summary>
    /// Holds fields read under tags this class does not handle. It stays null until one arrives;
    /// after that, WriteTo re-emits it after the known fields and CalculateSize counts it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits for the value-type fields: 1 for ProtoVersion, 2 for AuthProto, 4 for
    /// AuthMethod. Clearing a field only drops its bit, so the stored value may linger, but the
    /// getter then returns the default.
    /// </summary>
    private int _hasBits0;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<AuthRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 picks the fourth message type in the WxBleProtocReflection file descriptor, so it
      // must stay in step with this message's position there.
      get { return global::WristBall.Model.WxBleProtocReflection.Descriptor.MessageTypes[3]; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public AuthRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public AuthRequest(AuthRequest other) : this() {
      // Copying the mask carries over presence of the three value-type fields in one step; their
      // raw values are copied below.
      _hasBits0 = other._hasBits0;
      // The nested request is cloned so the copy does not share it. The ByteString and string
      // fields below are shared as they are, which holds up because both types are immutable.
      baseRequest_ = other.HasBaseRequest ? other.baseRequest_.Clone() : null;
      md5DeviceTypeAndDeviceId_ = other.md5DeviceTypeAndDeviceId_;
      protoVersion_ = other.protoVersion_;
      authProto_ = other.authProto_;
      authMethod_ = other.authMethod_;
      aesSign_ = other.aesSign_;
      macAddress_ = other.macAddress_;
      timeZone_ = other.timeZone_;
      language_ = other.language_;
      deviceName_ = other.deviceName_;
      // Unknown fields are cloned as well, so a later merge into either copy leaves the other
      // untouched.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public AuthRequest Clone() {
      return new AuthRequest(this);
    }

    /// <summary>Field number for the "BaseRequest" field.</summary>
    public const int BaseRequestFieldNumber = 1;
    /// <summary>
    /// Null means absent; HasBaseRequest, WriteTo, CalculateSize and both MergeFrom methods all
    /// rely on that null check.
    /// </summary>
    private global::WristBall.Model.BaseRequest baseRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::WristBall.Model.BaseRequest BaseRequest {
      get { return baseRequest_; }
      set {
        // Accepts null, which has the same effect as ClearBaseRequest; unlike the bytes and string
        // setters below, there is no null check.
        baseRequest_ = value;
      }
    }
    /// <summary>Gets whether the BaseRequest field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool HasBaseRequest {
      get { return baseRequest_ != null; }
    }
    /// <summary>Clears the value of the BaseRequest field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void ClearBaseRequest() {
      baseRequest_ = null;
    }

    /// <summary>Field number for the "Md5DeviceTypeAndDeviceID" field.</summary>
    public const int Md5DeviceTypeAndDeviceIdFieldNumber = 2;
    private readonly static pb::ByteString Md5DeviceTypeAndDeviceIdDefaultValue = pb::ByteString.Empty;

    private pb::ByteString md5DeviceTypeAndDeviceId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pb::ByteString Md5DeviceTypeAndDeviceId {
      // When unset, reads as an empty ByteString, so callers need HasMd5DeviceTypeAndDeviceId to
      // tell absent from empty.
      get { return md5DeviceTypeAndDeviceId_ ?? Md5DeviceTypeAndDeviceIdDefaultValue; }
      set {
        // CheckNotNull throws on null; use ClearMd5DeviceTypeAndDeviceId to remove the value
        // instead.
        md5DeviceTypeAndDeviceId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "Md5DeviceTypeAndDeviceID" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool HasMd5DeviceTypeAndDeviceId {
      get { return md5DeviceTypeAndDeviceId_ != null; }
    }
    /// <summary>Clears the value of the "Md5DeviceTypeAndDeviceID" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void ClearMd5DeviceTypeAndDeviceId() {
      md5DeviceTypeAndDeviceId_ = null;
    }

    /// <summary>Field number for the "ProtoVersion" field.</summary>
    public const int ProtoVersionFieldNumber = 3;
    private readonly static int ProtoVersionDefaultValue = 0;

    private int protoVersion_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ProtoVersion {
      // Returns 0 whenever bit 1 is clear, even if protoVersion_ still holds a number from before
      // ClearProtoVersion.
      get { if ((_hasBits0 & 1) != 0) { return protoVersion_; } else { return ProtoVersionDefaultValue; } }
      set {
        // Setting any value, including 0, marks the field present, so WriteTo will put it on the
        // wire.
        _hasBits0 |= 1;
        protoVersion_ = value;
      }
    }
    /// <summary>Gets whether the "ProtoVersion" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool HasProtoVersion {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "ProtoVersion" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void ClearProtoVersion() {
      // Only the bit is cleared; protoVersion_ keeps its old number, but no getter, WriteTo or
      // CalculateSize reads it while the bit is off.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "AuthProto" field.</summary>
    public const int AuthProtoFieldNumber = 4;
    private readonly static int AuthProtoDefaultValue = 0;

    private int authProto_;
    /// <summary>
    ///鉴权算法版本
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int AuthProto {
      // Bit 2 gates AuthProto the same way bit 1 gates ProtoVersion.
      get { if ((_hasBits0 & 2) != 0) { return authProto_; } else { return AuthProtoDefaultValue; } }
      set {
        _hasBits0 |= 2;
        authProto_ = value;
      }
    }
    /// <summary>Gets whether the "AuthProto" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool HasAuthProto {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "AuthProto" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void ClearAuthProto() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "AuthMethod" field.</summary>
    public const int AuthMethodFieldNumber = 5;
    /// <summary>
    /// Returned whenever bit 4 is clear, so an unset AuthMethod and one set to EamMd5 read the
    /// same, while HasAuthMethod still differs.
    /// </summary>
    private readonly static global::WristBall.Model.EmAuthMethod AuthMethodDefaultValue = global::WristBall.Model.EmAuthMethod.EamMd5;

    private global::WristBall.Model.EmAuthMethod authMethod_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::WristBall.Model.EmAuthMethod AuthMethod {
      get { if ((_hasBits0 & 4) != 0) { return authMethod_; } else { return AuthMethodDefaultValue; } }
      set {
        _hasBits0 |= 4;
        authMethod_ = value;
      }
    }
    /// <summary>Gets whether the "AuthMethod" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool HasAuthMethod {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "AuthMethod" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void ClearAuthMethod() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "AesSign" field.</summary>
    public const int AesSignFieldNumber = 6;
    private readonly static pb::ByteString AesSignDefaultValue = pb::ByteString.Empty;

    private pb::ByteString aesSign_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pb::ByteString AesSign {
      // Follows the same absent-versus-empty rule as Md5DeviceTypeAndDeviceId: unset reads as
      // ByteString.Empty.
      get { return aesSign_ ?? AesSignDefaultValue; }
      set {
        aesSign_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "AesSign" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool HasAesSign {
      get { return aesSign_ != null; }
    }
    /// <summary>Clears the value of the "AesSign" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void ClearAesSign() {
      aesSign_ = null;
    }

    /// <summary>Field number for the "MacAddress" field.</summary>
    public const int MacAddressFieldNumber = 7;
    private readonly static pb::ByteString MacAddressDefaultValue = pb::ByteString.Empty;

    private pb::ByteString macAddress_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pb::ByteString MacAddress {
      get { return macAddress_ ?? MacAddressDefaultValue; }
      set {
        macAddress_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "MacAddress" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool HasMacAddress {
      get { return macAddress_ != null; }
    }
    /// <summary>Clears the value of the "MacAddress" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void ClearMacAddress() {
      macAddress_ = null;
    }

    /// <summary>Field number for the "TimeZone" field.</summary>
    public const int TimeZoneFieldNumber = 10;
    /// <summary>
    /// Field numbers skip from 7 to 10 here, so the wire tags for TimeZone, Language and DeviceName
    /// are 82, 90 and 98.
    /// </summary>
    private readonly static string TimeZoneDefaultValue = "";

    private string timeZone_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string TimeZone {
      get { return timeZone_ ?? TimeZoneDefaultValue; }
      set {
        // Strings follow the same non-null setter rule as the bytes fields; an empty string set
        // here still counts as present and is written out.
        timeZone_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "TimeZone" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool HasTimeZone {
      get { return timeZone_ != null; }
    }
    /// <summary>Clears the value of the "TimeZone" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void ClearTimeZone() {
      timeZone_ = null;
    }

    /// <summary>Field number for the "Language" field.</summary>
    public const int LanguageFieldNumber = 11;
    private readonly static string LanguageDefaultValue = "";

    private string language_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Language {
      get { return language_ ?? LanguageDefaultValue; }
      set {
        language_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "Language" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool HasLanguage {
      get { return language_ != null; }
    }
    /// <summary>Clears the value of the "Language" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void ClearLanguage() {
      language_ = null;
    }

    /// <summary>Field number for the "DeviceName" field.</summary>
    public const int DeviceNameFieldNumber = 12;
    private readonly static string DeviceNameDefaultValue = "";

    private string deviceName_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string DeviceName {
      get { return deviceName_ ?? DeviceNameDefaultValue; }
      set {
        deviceName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "DeviceName" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool HasDeviceName {
      get { return deviceName_ != null; }
    }
    /// <summary>Clears the value of the "DeviceName" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void ClearDeviceName() {
      deviceName_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // An argument that is not an AuthRequest becomes null through the as cast, and so compares
      // unequal.
      return Equals(other as AuthRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(AuthRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals copes with a null BaseRequest on either side and otherwise uses
      // BaseRequest's own Equals.
      if (!object.Equals(BaseRequest, other.BaseRequest)) return false;
      // Fields are compared through their getters, so an unset field is compared as its default
      // value; ByteString's == compares contents, not references.
      if (Md5DeviceTypeAndDeviceId != other.Md5DeviceTypeAndDeviceId) return false;
      if (ProtoVersion != other.ProtoVersion) return false;
      if (AuthProto != other.AuthProto) return false;
      if (AuthMethod != other.AuthMethod) return false;
      if (AesSign != other.AesSign) return false;
      if (MacAddress != other.MacAddress) return false;
      if (TimeZone != other.TimeZone) return false;
      if (Language != other.Language) return false;
      if (DeviceName != other.DeviceName) return false;
      // Unknown fields must match as well; two null sets count as equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present field, so absent fields add nothing.
      // Example: with only ProtoVersion set to 5, the result is 1 ^ 5 = 4.
      int hash = 1;
      if (HasBaseRequest) hash ^= BaseRequest.GetHashCode();
      if (HasMd5DeviceTypeAndDeviceId) hash ^= Md5DeviceTypeAndDeviceId.GetHashCode();
      if (HasProtoVersion) hash ^= ProtoVersion.GetHashCode();
      if (HasAuthProto) hash ^= AuthProto.GetHashCode();
      if (HasAuthMethod) hash ^= AuthMethod.GetHashCode();
      if (HasAesSign) hash ^= AesSign.GetHashCode();
      if (HasMacAddress) hash ^= MacAddress.GetHashCode();
      if (HasTimeZone) hash ^= TimeZone.GetHashCode();
      if (HasLanguage) hash ^= Language.GetHashCode();
      if (HasDeviceName) hash ^= DeviceName.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Produces JSON text meant for logs and debugging, not the binary wire form.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag byte is (field number << 3) | wire type. For example, 10 is field 1 with type 2
      // (length-delimited), and 24 below is field 3 with type 0 (varint).
      if (HasBaseRequest) {
        output.WriteRawTag(10);
        output.WriteMessage(BaseRequest);
      }
      if (HasMd5DeviceTypeAndDeviceId) {
        output.WriteRawTag(18);
        output.WriteBytes(Md5DeviceTypeAndDeviceId);
      }
      if (HasProtoVersion) {
        output.WriteRawTag(24);
        output.WriteInt32(ProtoVersion);
      }
      if (HasAuthProto) {
        output.WriteRawTag(32);
        output.WriteInt32(AuthProto);
      }
      if (HasAuthMethod) {
        output.WriteRawTag(40);
        // The enum goes out as its int value; tag 40 is field 5 as a varint.
        output.WriteEnum((int) AuthMethod);
      }
      if (HasAesSign) {
        output.WriteRawTag(50);
        output.WriteBytes(AesSign);
      }
      if (HasMacAddress) {
        output.WriteRawTag(58);
        output.WriteBytes(MacAddress);
      }
      if (HasTimeZone) {
        // Tag 82 is field 10 shifted left three bits (80) plus wire type 2.
        output.WriteRawTag(82);
        output.WriteString(TimeZone);
      }
      if (HasLanguage) {
        output.WriteRawTag(90);
        output.WriteString(Language);
      }
      if (HasDeviceName) {
        output.WriteRawTag(98);
        output.WriteString(DeviceName);
      }
      // Unknown fields are appended after all known ones, so a round trip keeps data this class
      // cannot interpret.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Must count exactly the bytes WriteTo writes, field for field.
      int size = 0;
      if (HasBaseRequest) {
        // The leading 1 is the tag byte: every field number here is at most 12, so (number << 3) |
        // type stays below 128 and fits in one varint byte. ComputeMessageSize adds the length
        // prefix and the body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BaseRequest);
      }
      if (HasMd5DeviceTypeAndDeviceId) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Md5DeviceTypeAndDeviceId);
      }
      if (HasProtoVersion) {
        // Example: ProtoVersion 3 costs 1 tag byte plus 1 varint byte, 2 bytes in all; a negative
        // int32 takes 10 varint bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ProtoVersion);
      }
      if (HasAuthProto) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AuthProto);
      }
      if (HasAuthMethod) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) AuthMethod);
      }
      if (HasAesSign) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(AesSign);
      }
      if (HasMacAddress) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(MacAddress);
      }
      if (HasTimeZone) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TimeZone);
      }
      if (HasLanguage) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Language);
      }
      if (HasDeviceName) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DeviceName);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(AuthRequest other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      // The nested request is merged field by field into the existing one rather than replaced; an
      // empty one is created first when absent.
      if (other.HasBaseRequest) {
        if (!HasBaseRequest) {
          BaseRequest = new global::WristBall.Model.BaseRequest();
        }
        BaseRequest.MergeFrom(other.BaseRequest);
      }
      // Each remaining field is copied only when present in the source, so a source value of 0 or
      // empty overwrites here only if it was set explicitly.
      if (other.HasMd5DeviceTypeAndDeviceId) {
        Md5DeviceTypeAndDeviceId = other.Md5DeviceTypeAndDeviceId;
      }
      if (other.HasProtoVersion) {
        ProtoVersion = other.ProtoVersion;
      }
      if (other.HasAuthProto) {
        AuthProto = other.AuthProto;
      }
      if (other.HasAuthMethod) {
        AuthMethod = other.AuthMethod;
      }
      if (other.HasAesSign) {
        AesSign = other.AesSign;
      }
      if (other.HasMacAddress) {
        MacAddress = other.MacAddress;
      }
      if (other.HasTimeZone) {
        TimeZone = other.TimeZone;
      }
      if (other.HasLanguage) {
        Language = other.Language;
      }
      if (other.HasDeviceName) {
        DeviceName = other.DeviceName;
      }
      // Unknown fields from both messages are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; each case consumes one
      // field and then the next tag is read.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags not listed below are skipped into _unknownFields instead of failing. This
            // includes a known field number sent with a different wire type, since that gives a
            // different tag value.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Repeated occurrences of tag 10 merge into the same BaseRequest instead of replacing
            // it.
            if (!HasBaseRequest) {
              BaseRequest = new global::WristBall.Model.BaseRequest();
            }
            input.ReadMessage(BaseRequest);
            break;
          }
          case 18: {
            // For the scalar, bytes and string fields, a later occurrence overwrites an earlier
            // one, and the setter marks the field present.
            Md5DeviceTypeAndDeviceId = input.ReadBytes();
            break;
          }
          case 24: {
            ProtoVersion = input.ReadInt32();
            break;
          }
          case 32: {
            AuthProto = input.ReadInt32();
            break;
          }
          case 40: {
            // The number read is cast straight to EmAuthMethod, so a value with no named member is
            // stored unchanged.
            AuthMethod = (global::WristBall.Model.EmAuthMethod) input.ReadEnum();
            break;
          }
          case 50: {
            AesSign = input.ReadBytes();
            break;
          }
          case 58: {
            MacAddress = input.ReadBytes();
            break;
          }
          case 82: {
            TimeZone = input.ReadString();
            break;
          }
          case 90: {
            Language = input.ReadString();
            break;
          }
          case 98: {
            DeviceName = input.ReadString();
            break;
          }
        }
      }
    }

  }
}

#endregion
