/*
 * Protocol Buffers message with a nested BasePush as field 1 and a bytes field Data as field 2.
 * BasePush is present when non-null, and Data is present when data_ is non-null. Reading merges
 * each field into this instance; writing emits field 1, then field 2, then any unknown fields kept
 * from input. Clone copies BasePush through its own Clone and shares the immutable Data
 * ByteString.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace WristBall.Model {

  public sealed partial class RecvDataPush : pb::IMessage<RecvDataPush> {
    private static readonly pb::MessageParser<RecvDataPush> _parser = new pb::MessageParser<RecvDataPush>(() => new RecvDataPush());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<RecvDataPush> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 9 of the file descriptor's message list.
      get { return global::WristBall.Model.WxBleProtocReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RecvDataPush() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RecvDataPush(RecvDataPush other) : this() {
      // BasePush is cloned so the copy and the original do not share a mutable message; ByteString
      // cannot change, so data_ can be shared.
      basePush_ = other.basePush_ != null ? other.basePush_.Clone() : null;
      data_ = other.data_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RecvDataPush Clone() {
      return new RecvDataPush(this);
    }

    /// <summary>Field number for the "BasePush" field.</summary>
    public const int BasePushFieldNumber = 1;
    private global::WristBall.Model.BasePush basePush_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::WristBall.Model.BasePush BasePush {
      get { return basePush_; }
      set {
        basePush_ = value;
      }
    }

    /// <summary>Field number for the "Data" field.</summary>
    public const int DataFieldNumber = 2;
    /// <summary>
    /// ByteString.Empty, returned by Data while data_ is null.
    /// </summary>
    private readonly static pb::ByteString DataDefaultValue = pb::ByteString.Empty;

    private pb::ByteString data_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pb::ByteString Data {
      get { return data_ ?? DataDefaultValue; }
      set {
        // CheckNotNull throws ArgumentNullException for null; ClearData is the way to unset the
        // field.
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
      // Afterwards HasData is false, Data returns an empty ByteString, and the field is no longer
      // written.
      data_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as RecvDataPush);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(RecvDataPush other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(BasePush, other.BasePush)) return false;
      // ByteString's != compares content, not references.
      if (Data != other.Data) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // Only fields that are present add to the hash.
      if (basePush_ != null) hash ^= BasePush.GetHashCode();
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
      if (basePush_ != null) {
        // Tag 10 is field 1 with wire type 2, length-delimited; tag 18 below is field 2 with the
        // same wire type.
        output.WriteRawTag(10);
        output.WriteMessage(BasePush);
      }
      if (HasData) {
        output.WriteRawTag(18);
        output.WriteBytes(Data);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (basePush_ != null) {
        // ComputeMessageSize counts the length prefix plus the body. An empty BasePush gives 1 + 1
        // = 2 bytes (0A 00), and 4 bytes of Data give 1 + 1 + 4 = 6.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BasePush);
      }
      if (HasData) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Data);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(RecvDataPush other) {
      if (other == null) {
        return;
      }
      // A set BasePush is merged into the existing one rather than replacing it; Data is replaced
      // outright.
      if (other.basePush_ != null) {
        if (basePush_ == null) {
          BasePush = new global::WristBall.Model.BasePush();
        }
        BasePush.MergeFrom(other.BasePush);
      }
      if (other.HasData) {
        Data = other.Data;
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
            // Created on first sight. ReadMessage then merges into it, so a repeated field 1
            // accumulates instead of overwriting.
            if (basePush_ == null) {
              BasePush = new global::WristBall.Model.BasePush();
            }
            input.ReadMessage(BasePush);
            break;
          }
          case 18: {
            // The last occurrence of field 2 wins.
            Data = input.ReadBytes();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
