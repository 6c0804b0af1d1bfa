/*
 * Holds a protobuf message with two optional fields, a nested BaseResponse (field 1) and a byte
 * payload Data (field 2), plus any unknown fields kept from parsing so that WriteTo emits them
 * again. MergeFrom(CodedInputStream) fills an instance, as Parser does, while WriteTo and
 * CalculateSize emit only the fields that are set. Equals and GetHashCode compare the set fields
 * and the unknown fields. Whether Data is present is kept in a null backing field, not in its
 * value.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace WristBall.Model {

  public sealed partial class SendDataResponse : pb::IMessage<SendDataResponse> {
    /// <summary>
    /// Parser's factory yields an empty message, which MergeFrom(CodedInputStream) then fills from
    /// the wire.
    /// </summary>
    private static readonly pb::MessageParser<SendDataResponse> _parser = new pb::MessageParser<SendDataResponse>(() => new SendDataResponse());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<SendDataResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 8 is this class's position in the message list given to FromGeneratedCode in
      // WxBleProtocReflection, so the two must change together.
      get { return global::WristBall.Model.WxBleProtocReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public SendDataResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public SendDataResponse(SendDataResponse other) : this() {
      // BaseResponse is deep-copied, so changing the clone's nested message leaves this one alone.
      // Copying the data_ field rather than Data keeps an unset Data unset, and because ByteString
      // is immutable, sharing it lets no change pass between the two.
      baseResponse_ = other.baseResponse_ != null ? other.baseResponse_.Clone() : null;
      data_ = other.data_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public SendDataResponse Clone() {
      return new SendDataResponse(this);
    }

    /// <summary>Field number for the "BaseResponse" field.</summary>
    public const int BaseResponseFieldNumber = 1;
    private global::WristBall.Model.BaseResponse baseResponse_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::WristBall.Model.BaseResponse BaseResponse {
      get { return baseResponse_; }
      set {
        baseResponse_ = value;
      }
    }

    /// <summary>Field number for the "Data" field.</summary>
    public const int DataFieldNumber = 2;
    private readonly static pb::ByteString DataDefaultValue = pb::ByteString.Empty;

    private pb::ByteString data_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pb::ByteString Data {
      // An unset Data reads as an empty ByteString, so only HasData tells an unset field apart
      // from one set to empty.
      get { return data_ ?? DataDefaultValue; }
      set {
        // Null is rejected with ArgumentNullException; ClearData is the way to unset the field.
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as SendDataResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(SendDataResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(BaseResponse, other.BaseResponse)) return false;
      // ByteString compares by content here, so an unset Data and a set empty one compare equal
      // even though HasData differs.
      if (Data != other.Data) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Each set field XORs its hash into a start value of 1, so unset fields leave the hash
      // untouched.
      int hash = 1;
      if (baseResponse_ != null) hash ^= BaseResponse.GetHashCode();
      if (HasData) hash ^= Data.GetHashCode();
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
      if (baseResponse_ != null) {
        // Tag 10 is field 1 with wire type 2 (length-delimited): 1 << 3 | 2 = 10; in the same way,
        // 2 << 3 | 2 = 18 below.
        output.WriteRawTag(10);
        output.WriteMessage(BaseResponse);
      }
      if (HasData) {
        output.WriteRawTag(18);
        // A Data set to empty is still written, as tag 18 and a zero length, because presence
        // follows HasData and not the content.
        output.WriteBytes(Data);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (baseResponse_ != null) {
        // The 1 is the one-byte tag; ComputeMessageSize covers the length prefix and the nested
        // body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BaseResponse);
      }
      if (HasData) {
        // A 3-byte Data costs 1 tag byte + 1 length byte + 3 content bytes = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Data);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(SendDataResponse other) {
      if (other == null) {
        return;
      }
      if (other.baseResponse_ != null) {
        // A nested message that is set in other is merged field by field into ours, after ours is
        // created if it is absent, rather than replacing it.
        if (baseResponse_ == null) {
          BaseResponse = new global::WristBall.Model.BaseResponse();
        }
        BaseResponse.MergeFrom(other.BaseResponse);
      }
      if (other.HasData) {
        Data = other.Data;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognized tags, including field 1 or 2 sent with another wire type, are kept here
            // and written back out by WriteTo.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            if (baseResponse_ == null) {
              BaseResponse = new global::WristBall.Model.BaseResponse();
            }
            // A repeated field 1 merges into the same BaseResponse, while a repeated field 2 keeps
            // only the last value read.
            input.ReadMessage(BaseResponse);
            break;
          }
          case 18: {
            Data = input.ReadBytes();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
