/*
 * Protocol Buffers message with three optional fields: a nested BaseRequest (field 1, present when
 * non-null), bytes Data (field 2, present when data_ is non-null) and an EmDeviceDataType Type
 * (field 3, present when bit 1 of _hasBits0 is set). WriteTo emits them in field order, followed
 * by unknown fields kept from input, and CalculateSize sums the same parts. Both MergeFrom
 * overloads merge BaseRequest into the existing one and overwrite Data and Type.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace WristBall.Model {

  public sealed partial class SendDataRequest : pb::IMessage<SendDataRequest> {
    private static readonly pb::MessageParser<SendDataRequest> _parser = new pb::MessageParser<SendDataRequest>(() => new SendDataRequest());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits; only bit 1, for Type, is used.
    /// </summary>
    private int _hasBits0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<SendDataRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 7 of the file descriptor's message list.
      get { return global::WristBall.Model.WxBleProtocReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public SendDataRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public SendDataRequest(SendDataRequest other) : this() {
      // Presence bits are copied with the values; BaseRequest is cloned, and the immutable Data
      // ByteString is shared.
      _hasBits0 = other._hasBits0;
      baseRequest_ = other.baseRequest_ != null ? other.baseRequest_.Clone() : null;
      data_ = other.data_;
      type_ = other.type_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public SendDataRequest Clone() {
      return new SendDataRequest(this);
    }

    /// <summary>Field number for the "BaseRequest" field.</summary>
    public const int BaseRequestFieldNumber = 1;
    private global::WristBall.Model.BaseRequest baseRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::WristBall.Model.BaseRequest BaseRequest {
      get { return baseRequest_; }
      set {
        baseRequest_ = value;
      }
    }

    /// <summary>Field number for the "Data" field.</summary>
    public const int DataFieldNumber = 2;
    private readonly static pb::ByteString DataDefaultValue = pb::ByteString.Empty;

    private pb::ByteString data_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pb::ByteString Data {
      get { return data_ ?? DataDefaultValue; }
      set {
        // Null is rejected with ArgumentNullException; ClearData unsets the field instead.
        data_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "Data" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool HasData {
      get { return data_ != null; }
    }
    /// <summary>Clears the value of the "Data" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void ClearData() {
      data_ = null;
    }

    /// <summary>Field number for the "Type" field.</summary>
    public const int TypeFieldNumber = 3;
    /// <summary>
    /// Returned by Type while its presence bit is clear.
    /// </summary>
    private readonly static global::WristBall.Model.EmDeviceDataType TypeDefaultValue = global::WristBall.Model.EmDeviceDataType.EddtManufatureSvr;

    private global::WristBall.Model.EmDeviceDataType type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::WristBall.Model.EmDeviceDataType Type {
      // Reads TypeDefaultValue when unset, whatever type_ holds.
      get { if ((_hasBits0 & 1) != 0) { return type_; } else { return TypeDefaultValue; } }
      set {
        _hasBits0 |= 1;
        type_ = value;
      }
    }
    /// <summary>Gets whether the "Type" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool HasType {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "Type" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void ClearType() {
      // Clears only the presence bit; type_ keeps its last value, but it is no longer seen.
      _hasBits0 &= ~1;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as SendDataRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(SendDataRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(BaseRequest, other.BaseRequest)) return false;
      if (Data != other.Data) return false;
      // Compared through the getters, so an unset Type counts as its default value.
      if (Type != other.Type) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (baseRequest_ != null) hash ^= BaseRequest.GetHashCode();
      if (HasData) hash ^= Data.GetHashCode();
      // Each field adds to the hash only when present.
      if (HasType) hash ^= Type.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (baseRequest_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(BaseRequest);
      }
      if (HasData) {
        // Tag 18 is field 2 with wire type 2, written as a length followed by the bytes.
        output.WriteRawTag(18);
        output.WriteBytes(Data);
      }
      if (HasType) {
        // Tag 24 is field 3 with wire type 0, varint; the enum goes out as its int value.
        output.WriteRawTag(24);
        output.WriteEnum((int) Type);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (baseRequest_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BaseRequest);
      }
      if (HasData) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Data);
      }
      if (HasType) {
        // Size example: an empty BaseRequest (2), 3 bytes of Data (1 + 1 + 3 = 5) and a Type whose
        // number is below 128 (2) add up to 9.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(SendDataRequest other) {
      if (other == null) {
        return;
      }
      // A set BaseRequest is merged field by field into the existing one; Data and Type are
      // replaced only when set in the other message.
      if (other.baseRequest_ != null) {
        if (baseRequest_ == null) {
          BaseRequest = new global::WristBall.Model.BaseRequest();
        }
        BaseRequest.MergeFrom(other.BaseRequest);
      }
      if (other.HasData) {
        Data = other.Data;
      }
      if (other.HasType) {
        Type = other.Type;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Created on first sight so ReadMessage can merge into it; a repeated field 1
            // accumulates.
            if (baseRequest_ == null) {
              BaseRequest = new global::WristBall.Model.BaseRequest();
            }
            input.ReadMessage(BaseRequest);
            break;
          }
          case 18: {
            // The last occurrence of field 2 wins.
            Data = input.ReadBytes();
            break;
          }
          case 24: {
            // The int is cast without a check, so a number with no named EmDeviceDataType member
            // is still stored in Type and written back as the same number.
            Type = (global::WristBall.Model.EmDeviceDataType) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
