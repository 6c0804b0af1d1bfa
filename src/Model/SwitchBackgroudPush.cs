/*
 * Implements the protobuf message that reports an app background or foreground change, holding an
 * optional nested BasePush as field 1 and an optional EmSwitchBackgroundOp as field 2. Presence of
 * the nested message is tracked by null and of the enum by bit 0 of _hasBits0, and those Has
 * checks decide what is hashed, sized, written and merged. Parsing loops over tags, filling known
 * fields and keeping unrecognised ones in _unknownFields so they are written back out by WriteTo.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace WristBall.Model {

  /// <summary>
  /// 通知切换后台
  /// </summary>
  public sealed partial class SwitchBackgroudPush : pb::IMessage<SwitchBackgroudPush> {
    /// <summary>
    /// Shared parser; its factory gives each parse a fresh empty instance to merge into.
    /// </summary>
    private static readonly pb::MessageParser<SwitchBackgroudPush> _parser = new pb::MessageParser<SwitchBackgroudPush>(() => new SwitchBackgroudPush());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits for scalar fields; only bit 0, for SwitchBackgroundOp, is used.
    /// </summary>
    private int _hasBits0;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<SwitchBackgroudPush> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 11 picks this message's descriptor from the file descriptor's message list, which
      // follows the order of messages in the schema.
      get { return global::WristBall.Model.WxBleProtocReflection.Descriptor.MessageTypes[11]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public SwitchBackgroudPush() {
    }

    /// <summary>
    /// Copies presence bits and the enum by value, copies BasePush through its Clone when present,
    /// and clones the unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public SwitchBackgroudPush(SwitchBackgroudPush other) : this() {
      _hasBits0 = other._hasBits0;
      basePush_ = other.HasBasePush ? other.basePush_.Clone() : null;
      switchBackgroundOp_ = other.switchBackgroundOp_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public SwitchBackgroudPush Clone() {
      return new SwitchBackgroudPush(this);
    }

    /// <summary>Field number for the "BasePush" field.</summary>
    public const int BasePushFieldNumber = 1;
    private global::WristBall.Model.BasePush basePush_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::WristBall.Model.BasePush BasePush {
      get { return basePush_; }
      set {
        // Assigning null clears presence, since HasBasePush only checks for null.
        basePush_ = value;
      }
    }
    /// <summary>Gets whether the BasePush field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool HasBasePush {
      get { return basePush_ != null; }
    }
    /// <summary>Clears the value of the BasePush field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void ClearBasePush() {
      basePush_ = null;
    }

    /// <summary>Field number for the "SwitchBackgroundOp" field.</summary>
    public const int SwitchBackgroundOpFieldNumber = 2;
    /// <summary>
    /// Returned while bit 0 is clear, so a fresh message reads EsboEnterBackground (1) rather than
    /// 0, which names no member.
    /// </summary>
    private static readonly global::WristBall.Model.EmSwitchBackgroundOp SwitchBackgroundOpDefaultValue = global::WristBall.Model.EmSwitchBackgroundOp.EsboEnterBackground;

    private global::WristBall.Model.EmSwitchBackgroundOp switchBackgroundOp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::WristBall.Model.EmSwitchBackgroundOp SwitchBackgroundOp {
      // Unset and explicitly set EsboEnterBackground read the same; only HasSwitchBackgroundOp
      // tells them apart.
      get { if ((_hasBits0 & 1) != 0) { return switchBackgroundOp_; } else { return SwitchBackgroundOpDefaultValue; } }
      set {
        // Marks presence even when the value equals the default, so the field is then serialized.
        _hasBits0 |= 1;
        switchBackgroundOp_ = value;
      }
    }
    /// <summary>Gets whether the "SwitchBackgroundOp" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool HasSwitchBackgroundOp {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "SwitchBackgroundOp" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void ClearSwitchBackgroundOp() {
      // Clears only the presence bit; the stored value stays but reads now return the default.
      _hasBits0 &= ~1;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as SwitchBackgroudPush);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(SwitchBackgroudPush other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(BasePush, other.BasePush)) return false;
      if (SwitchBackgroundOp != other.SwitchBackgroundOp) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only the hashes of fields that are present.
      int hash = 1;
      if (HasBasePush) hash ^= BasePush.GetHashCode();
      if (HasSwitchBackgroundOp) hash ^= SwitchBackgroundOp.GetHashCode();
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
      if (HasBasePush) {
        // Tag 10 is field 1 with wire type 2 (1 << 3 | 2), a length-delimited nested message.
        output.WriteRawTag(10);
        output.WriteMessage(BasePush);
      }
      if (HasSwitchBackgroundOp) {
        // Tag 16 is field 2 with wire type 0 (2 << 3 | 0), a varint of the enum's integer value.
        output.WriteRawTag(16);
        output.WriteEnum((int) SwitchBackgroundOp);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (HasBasePush) {
        // One tag byte, since field numbers below 16 encode in a single varint byte, plus the
        // nested message's length prefix and body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BasePush);
      }
      if (HasSwitchBackgroundOp) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) SwitchBackgroundOp);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(SwitchBackgroudPush other) {
      if (other == null) {
        return;
      }
      if (other.HasBasePush) {
        // Creates a nested message only when absent and otherwise merges into the existing one, so
        // its set sub-fields survive unless other sets them too.
        if (!HasBasePush) {
          BasePush = new global::WristBall.Model.BasePush();
        }
        BasePush.MergeFrom(other.BasePush);
      }
      if (other.HasSwitchBackgroundOp) {
        // Copied only when set on other, so an unset field never overwrites a value here.
        SwitchBackgroundOp = other.SwitchBackgroundOp;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not matched below, including a known field sent with another wire type, is
            // kept rather than dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // A repeated field 1 in the input merges into the same BasePush instead of replacing
            // it.
            if (!HasBasePush) {
              BasePush = new global::WristBall.Model.BasePush();
            }
            input.ReadMessage(BasePush);
            break;
          }
          case 16: {
            // An integer outside the enum's members is still cast and stored, and the setter marks
            // it present.
            SwitchBackgroundOp = (global::WristBall.Model.EmSwitchBackgroundOp) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
