/*
 * Protocol Buffers message carrying one optional int32, ErrCode, as field 1 with explicit
 * presence. Bit 1 of _hasBits0 records whether it was set, so an unset field and one set to 0 are
 * told apart when writing and merging. Other fields read from the wire are kept as unknown fields
 * and written after ErrCode. Parser and MergeFrom(CodedInputStream) read it; CalculateSize and
 * WriteTo write it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace WristBall.Model {

  public sealed partial class BaseResponse : pb::IMessage<BaseResponse> {
    private static readonly pb::MessageParser<BaseResponse> _parser = new pb::MessageParser<BaseResponse>(() => new BaseResponse());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits; only bit 1, for ErrCode, is used.
    /// </summary>
    private int _hasBits0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<BaseResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::WristBall.Model.WxBleProtocReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public BaseResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public BaseResponse(BaseResponse other) : this() {
      // The presence bits are copied too, so the clone reports HasErrCode the same way.
      _hasBits0 = other._hasBits0;
      errCode_ = other.errCode_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public BaseResponse Clone() {
      return new BaseResponse(this);
    }

    /// <summary>Field number for the "ErrCode" field.</summary>
    public const int ErrCodeFieldNumber = 1;
    private readonly static int ErrCodeDefaultValue = 0;

    private int errCode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ErrCode {
      // Unset reads as ErrCodeDefaultValue, 0, whatever errCode_ holds.
      get { if ((_hasBits0 & 1) != 0) { return errCode_; } else { return ErrCodeDefaultValue; } }
      set {
        _hasBits0 |= 1;
        errCode_ = value;
      }
    }
    /// <summary>Gets whether the "ErrCode" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool HasErrCode {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "ErrCode" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void ClearErrCode() {
      // Only clears the presence bit; errCode_ keeps its old value, but the getter no longer
      // returns it.
      _hasBits0 &= ~1;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as BaseResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(BaseResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compared through the getter, so an unset ErrCode counts as 0.
      if (ErrCode != other.ErrCode) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (HasErrCode) hash ^= ErrCode.GetHashCode();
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
      if (HasErrCode) {
        // Tag 8 is field 1 shifted left by 3 with wire type 0, varint.
        output.WriteRawTag(8);
        output.WriteInt32(ErrCode);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (HasErrCode) {
        // One tag byte plus the varint: ErrCode 5 takes 2 bytes (08 05), while a negative value
        // takes 1 + 10.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ErrCode);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(BaseResponse other) {
      if (other == null) {
        return;
      }
      // ErrCode is copied only when set in the other message, so an unset field never overwrites a
      // set one.
      if (other.HasErrCode) {
        ErrCode = other.ErrCode;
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
          case 8: {
            // The last occurrence of field 1 wins, and reading it marks the field as set.
            ErrCode = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
