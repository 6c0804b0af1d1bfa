/*
 * Holds the authentication response and converts it to and from the protocol buffer wire format
 * through Google.Protobuf. It carries a nested BaseResponse and a byte string, and both count as
 * present when non-null, so no presence bits are kept. WriteTo and CalculateSize cover the present
 * fields in field-number order, followed by any kept unknown fields. The two MergeFrom methods
 * fill the message from another instance or from a stream.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace WristBall.Model {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AuthResponse : pb::IMessage<AuthResponse>
  {
    /// <summary>
    /// Each parse starts from a fresh empty AuthResponse, which the parser fills through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<AuthResponse> _parser = new pb::MessageParser<AuthResponse>(() => new AuthResponse());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<AuthResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 is this message's position among the message types of the WxBleProtocReflection
      // file descriptor.
      get { return global::WristBall.Model.WxBleProtocReflection.Descriptor.MessageTypes[4]; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public AuthResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public AuthResponse(AuthResponse other) : this() {
      // The nested response is cloned so the copy does not share it, while the ByteString is
      // shared because ByteString is immutable.
      baseResponse_ = other.HasBaseResponse ? other.baseResponse_.Clone() : null;
      aesSessionKey_ = other.aesSessionKey_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public AuthResponse Clone() {
      return new AuthResponse(this);
    }

    /// <summary>Field number for the "BaseResponse" field.</summary>
    public const int BaseResponseFieldNumber = 1;
    private global::WristBall.Model.BaseResponse baseResponse_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::WristBall.Model.BaseResponse BaseResponse {
      get { return baseResponse_; }
      set {
        // Null is accepted and means absent, the same as ClearBaseResponse.
        baseResponse_ = value;
      }
    }
    /// <summary>Gets whether the BaseResponse field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool HasBaseResponse {
      get { return baseResponse_ != null; }
    }
    /// <summary>Clears the value of the BaseResponse field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void ClearBaseResponse() {
      baseResponse_ = null;
    }

    /// <summary>Field number for the "AesSessionKey" field.</summary>
    public const int AesSessionKeyFieldNumber = 2;
    private readonly static pb::ByteString AesSessionKeyDefaultValue = pb::ByteString.Empty;

    private pb::ByteString aesSessionKey_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pb::ByteString AesSessionKey {
      // Unset reads as ByteString.Empty; use HasAesSessionKey to tell absent from empty.
      get { return aesSessionKey_ ?? AesSessionKeyDefaultValue; }
      set {
        // Throws on null; ClearAesSessionKey is the way to remove the value.
        aesSessionKey_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "AesSessionKey" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool HasAesSessionKey {
      get { return aesSessionKey_ != null; }
    }
    /// <summary>Clears the value of the "AesSessionKey" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void ClearAesSessionKey() {
      aesSessionKey_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // An argument that is not an AuthResponse becomes null and so compares unequal.
      return Equals(other as AuthResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(AuthResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compared by value: object.Equals copes with a null BaseResponse on either side, and
      // ByteString == compares the bytes.
      if (!object.Equals(BaseResponse, other.BaseResponse)) return false;
      if (AesSessionKey != other.AesSessionKey) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Only present fields change the hash, so an empty message hashes to 1.
      int hash = 1;
      if (HasBaseResponse) hash ^= BaseResponse.GetHashCode();
      if (HasAesSessionKey) hash ^= AesSessionKey.GetHashCode();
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
      if (HasBaseResponse) {
        // Tag 10 is field 1 with wire type 2 (length-delimited); tag 18 below is field 2 with the
        // same type.
        output.WriteRawTag(10);
        output.WriteMessage(BaseResponse);
      }
      if (HasAesSessionKey) {
        output.WriteRawTag(18);
        output.WriteBytes(AesSessionKey);
      }
      // Unknown fields go out last, so a round trip keeps them.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (HasBaseResponse) {
        // Each field costs one tag byte plus its length-prefixed body, and the total must match
        // what WriteTo emits.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BaseResponse);
      }
      if (HasAesSessionKey) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(AesSessionKey);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(AuthResponse other) {
      if (other == null) {
        return;
      }
      // An existing BaseResponse is merged into rather than replaced; an empty one is created
      // first when absent.
      if (other.HasBaseResponse) {
        if (!HasBaseResponse) {
          BaseResponse = new global::WristBall.Model.BaseResponse();
        }
        BaseResponse.MergeFrom(other.BaseResponse);
      }
      if (other.HasAesSessionKey) {
        AesSessionKey = other.AesSessionKey;
      }
      // Unknown fields from both sides are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0 at the end of the input; tags not listed below are kept in
      // _unknownFields.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // A repeated tag 10 merges into the same BaseResponse.
            if (!HasBaseResponse) {
              BaseResponse = new global::WristBall.Model.BaseResponse();
            }
            input.ReadMessage(BaseResponse);
            break;
          }
          case 18: {
            // A later tag 18 overwrites an earlier key, and setting it marks the field present.
            AesSessionKey = input.ReadBytes();
            break;
          }
        }
      }
    }

  }
}

#endregion
