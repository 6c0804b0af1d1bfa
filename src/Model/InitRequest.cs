/*
 * Holds the device initialization-binding request as a protobuf message with three optional
 * fields: a nested BaseRequest (field 1) and two byte strings, RespFieldFilter (field 2) and
 * Challenge (field 3). A field counts as set only while its backing reference is non-null, and the
 * byte-string getters return an empty ByteString when it is unset. WriteTo and CalculateSize both
 * handle only the set fields, in field-number order, and then any preserved unknown fields, so the
 * two must stay in step. MergeFrom(CodedInputStream) fills an instance from wire data, and
 * MergeFrom(InitRequest) overlays another instance's set fields onto this one.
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
  /// 请求：设备初始化绑定协议
  /// </summary>
  public sealed class InitRequest : pb::IMessage<InitRequest> {
    /// <summary>
    /// The shared parser builds a fresh empty instance for each parse and fills it through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<InitRequest> _parser = new pb::MessageParser<InitRequest>(() => new InitRequest());
    /// <summary>
    /// Tags that no case in MergeFrom(CodedInputStream) recognizes are kept here and written again
    /// by WriteTo, so a parse-then-write round trip keeps them; this stays null until the first
    /// such tag.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<InitRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is found by position, so index 5 must match where this message sits in
      // WxBleProtocReflection's list of message types.
      get { return global::WristBall.Model.WxBleProtocReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public InitRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public InitRequest(InitRequest other) : this() {
      // The nested message is deep-copied through Clone so that edits to the copy never reach the
      // original; the byte strings can be shared because ByteString is immutable.
      baseRequest_ = other.HasBaseRequest ? other.baseRequest_.Clone() : null;
      respFieldFilter_ = other.respFieldFilter_;
      challenge_ = other.challenge_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public InitRequest Clone() {
      return new InitRequest(this);
    }

    /// <summary>Field number for the "BaseRequest" field.</summary>
    public const int BaseRequestFieldNumber = 1;
    private global::WristBall.Model.BaseRequest baseRequest_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::WristBall.Model.BaseRequest BaseRequest {
      get { return baseRequest_; }
      set {
        baseRequest_ = value;
      }
    }
    /// <summary>Gets whether the BaseRequest field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool HasBaseRequest {
      get { return baseRequest_ != null; }
    }
    /// <summary>Clears the value of the BaseRequest field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void ClearBaseRequest() {
      baseRequest_ = null;
    }

    /// <summary>Field number for the "RespFieldFilter" field.</summary>
    public const int RespFieldFilterFieldNumber = 2;
    private static readonly pb::ByteString RespFieldFilterDefaultValue = pb::ByteString.Empty;

    private pb::ByteString respFieldFilter_;
    /// <summary>
    /// 响应过滤位图（异步返回）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public pb::ByteString RespFieldFilter {
      // Returns an empty ByteString when unset, so callers never get null; use HasRespFieldFilter
      // to tell an unset field from one set to empty.
      get { return respFieldFilter_ ?? RespFieldFilterDefaultValue; }
      set {
        // Passing null throws ArgumentNullException; to unset the field, call ClearRespFieldFilter
        // instead.
        respFieldFilter_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "RespFieldFilter" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool HasRespFieldFilter {
      get { return respFieldFilter_ != null; }
    }
    /// <summary>Clears the value of the "RespFieldFilter" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void ClearRespFieldFilter() {
      respFieldFilter_ = null;
    }

    /// <summary>Field number for the "Challenge" field.</summary>
    public const int ChallengeFieldNumber = 3;
    private static readonly pb::ByteString ChallengeDefaultValue = pb::ByteString.Empty;

    private pb::ByteString challenge_;
    /// <summary>
    /// 挑战字段
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public pb::ByteString Challenge {
      // As with RespFieldFilter, an unset Challenge reads as empty, and only HasChallenge can tell
      // that apart from an empty value that was set on purpose.
      get { return challenge_ ?? ChallengeDefaultValue; }
      set {
        challenge_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "Challenge" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool HasChallenge {
      get { return challenge_ != null; }
    }
    /// <summary>Clears the value of the "Challenge" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void ClearChallenge() {
      challenge_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as InitRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(InitRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Comparison goes through the getters, so an unset byte field equals one that was explicitly
      // set to empty.
      if (!object.Equals(BaseRequest, other.BaseRequest)) return false;
      if (RespFieldFilter != other.RespFieldFilter) return false;
      if (Challenge != other.Challenge) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      // Only present fields feed the hash, which starts at 1 and folds each field in with XOR.
      if (HasBaseRequest) hash ^= BaseRequest.GetHashCode();
      if (HasRespFieldFilter) hash ^= RespFieldFilter.GetHashCode();
      if (HasChallenge) hash ^= Challenge.GetHashCode();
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
      if (HasBaseRequest) {
        // 10 is (field 1 << 3) | wire type 2, the length-delimited type.
        output.WriteRawTag(10);
        output.WriteMessage(BaseRequest);
      }
      if (HasRespFieldFilter) {
        // 18 is (2 << 3) | 2, so the bytes are written with a length prefix.
        output.WriteRawTag(18);
        output.WriteBytes(RespFieldFilter);
      }
      if (HasChallenge) {
        output.WriteRawTag(26);
        output.WriteBytes(Challenge);
      }
      if (_unknownFields != null) {
        // Preserved unknown fields are always written after the known fields.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (HasBaseRequest) {
        // The 1 counts the one-byte tag, and ComputeMessageSize includes the nested message's
        // length prefix.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BaseRequest);
      }
      if (HasRespFieldFilter) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(RespFieldFilter);
      }
      if (HasChallenge) {
        // For example, a 4-byte Challenge costs 1 tag byte, 1 length byte and 4 data bytes, for a
        // total of 6.
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Challenge);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(InitRequest other) {
      // A null source merges nothing.
      if (other == null) {
        return;
      }
      if (other.HasBaseRequest) {
        if (!HasBaseRequest) {
          BaseRequest = new global::WristBall.Model.BaseRequest();
        }
        // The nested message is merged, not replaced: fields set in the source overwrite the
        // target's, and fields the source lacks stay as they were.
        BaseRequest.MergeFrom(other.BaseRequest);
      }
      if (other.HasRespFieldFilter) {
        // Byte fields are overwritten only when the source has them set.
        RespFieldFilter = other.RespFieldFilter;
      }
      if (other.HasChallenge) {
        Challenge = other.Challenge;
      }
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
            // If field 1 appears more than once, each occurrence merges into the same BaseRequest
            // instance.
            if (!HasBaseRequest) {
              BaseRequest = new global::WristBall.Model.BaseRequest();
            }
            input.ReadMessage(BaseRequest);
            break;
          }
          case 18: {
            // If field 2 appears more than once, the last occurrence wins.
            RespFieldFilter = input.ReadBytes();
            break;
          }
          case 26: {
            Challenge = input.ReadBytes();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
