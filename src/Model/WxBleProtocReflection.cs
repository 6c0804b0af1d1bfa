/*
 * Builds the protobuf FileDescriptor for WxBleProtoc.proto, once per process in a static
 * constructor, and every message class in WristBall.Model reads its Descriptor from it. The
 * serialized descriptor is embedded as Base64 text and decoded to bytes. Those bytes go to
 * FileDescriptor.FromGeneratedCode along with the CLR types to bind: seven enums and a list of
 * message entries, each naming a class, its Parser and its property names. An entry's position is
 * the index the message classes use, as SendDataResponse reads MessageTypes[8].
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace WristBall.Model {

  /// <summary>Holder for reflection information generated from WxBleProtoc.proto</summary>
  public static partial class WxBleProtocReflection {

    /// <summary>File descriptor for WxBleProtoc.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the descriptor built by the static constructor, which runs before this getter is
      // first used.
      get { return descriptor; }
    }
    /// <summary>
    /// Written only by the static constructor, once.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the first access to the class; if decoding or building fails, this access
    /// and every later one throws TypeInitializationException.
    /// </summary>
    static WxBleProtocReflection() {
      // The Base64 pieces are joined in order and decoded into the serialized file descriptor; an
      // edit to any piece changes those bytes, and FromGeneratedCode would then fail or build a
      // different descriptor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChFXeEJsZVByb3RvYy5wcm90byINCgtCYXNlUmVxdWVzdCIfCgxCYXNlUmVz",
            "cG9uc2USDwoHRXJyQ29kZRgBIAEoBSIKCghCYXNlUHVzaCL7AQoLQXV0aFJl",
            "cXVlc3QSIQoLQmFzZVJlcXVlc3QYASABKAsyDC5CYXNlUmVxdWVzdBIgChhN",
            "ZDVEZXZpY2VUeXBlQW5kRGV2aWNlSWQYAiABKAwSFAoMUHJvdG9WZXJzaW9u",
            "GAMgASgFEhEKCUF1dGhQcm90bxgEIAEoBRIhCgpBdXRoTWV0aG9kGAUgASgO",
            "Mg0uRW1BdXRoTWV0aG9kEg8KB0Flc1NpZ24YBiABKAwSEgoKTWFjQWRkcmVz",
            "cxgHIAEoDBIQCghUaW1lWm9uZRgKIAEoCRIQCghMYW5ndWFnZRgLIAEoCRIS",
            "CgpEZXZpY2VOYW1lGAwgASgJIkoKDEF1dGhSZXNwb25zZRIjCgxCYXNlUmVz",
            "cG9uc2UYASABKAsyDS5CYXNlUmVzcG9uc2USFQoNQWVzU2Vzc2lvbktleRgC",
            "IAEoDCJcCgtJbml0UmVxdWVzdBIhCgtCYXNlUmVxdWVzdBgBIAEoCzIMLkJh",
            "c2VSZXF1ZXN0EhcKD1Jlc3BGaWVsZEZpbHRlchgCIAEoDBIRCglDaGFsbGVu",
            "Z2UYAyABKAwixgIKDEluaXRSZXNwb25zZRIjCgxCYXNlUmVzcG9uc2UYASAB",
            "KAsyDS5CYXNlUmVzcG9uc2USEgoKVXNlcklkSGlnaBgCIAEoDRIRCglVc2Vy",
            "SWRMb3cYAyABKA0SGAoQQ2hhbGxlYW5nZUFuc3dlchgEIAEoDRIhCgpJbml0",
            "U2NlbmNlGAUgASgOMg0uRW1Jbml0U2NlbmNlEiEKGUF1dG9TeW5jTWF4RHVy",
            "YXRpb25TZWNvbmQYBiABKA0SFAoMVXNlck5pY2tOYW1lGAsgASgJEiUKDFBs",
            "YXRmb3JtVHlwZRgMIAEoDjIPLkVtUGxhdGZvcm1UeXBlEg0KBU1vZGVsGA0g",
            "ASgJEgoKAk9zGA4gASgJEgwKBFRpbWUYDyABKAUSEAoIVGltZVpvbmUYECAB",
            "KAUSEgoKVGltZVN0cmluZxgRIAEoCSJjCg9TZW5kRGF0YVJlcXVlc3QSIQoL",
            "QmFzZVJlcXVlc3QYASABKAsyDC5CYXNlUmVxdWVzdBIMCgREYXRhGAIgASgM",
            "Eh8KBFR5cGUYAyABKA4yES5FbURldmljZURhdGFUeXBlIkUKEFNlbmREYXRh",
            "UmVzcG9uc2USIwoMQmFzZVJlc3BvbnNlGAEgASgLMg0uQmFzZVJlc3BvbnNl",
            "EgwKBERhdGEYAiABKAwiOQoMUmVjdkRhdGFQdXNoEhsKCEJhc2VQdXNoGAEg",
            "ASgLMgkuQmFzZVB1c2gSDAoERGF0YRgCIAEoDCJvCg5Td2l0Y2hWaWV3UHVz",
            "aBIbCghCYXNlUHVzaBgBIAEoCzIJLkJhc2VQdXNoEiUKDFN3aXRjaFZpZXdP",
            "cBgCIAEoDjIPLkVtU3dpdGNoVmlld09wEhkKBlZpZXdJZBgDIAEoDjIJLkVt",
            "Vmlld0lkImUKE1N3aXRjaEJhY2tncm91ZFB1c2gSGwoIQmFzZVB1c2gYASAB",
            "KAsyCS5CYXNlUHVzaBIxChJTd2l0Y2hCYWNrZ3JvdW5kT3AYAiABKA4yFS5F",
            "bVN3aXRjaEJhY2tncm91bmRPcCoxCgxFbUF1dGhNZXRob2QSCwoHRUFNX21k",
            "NRABEhQKEEVBTV9tYWNOb0VuY3J5cHQQAio0CgxFbUluaXRTY2VuY2USEgoO",
            "RUlTX2RldmljZUNoYXQQARIQCgxFSVNfYXV0b1N5bmMQAipxCg5FbVBsYXRm",
            "b3JtVHlwZRILCgdFUFRfaW9zEAESDwoLRVBUX2FuZHJpb2QQAhIKCgZFUFRf",
            "d3AQAxINCglFUFRfczYwdjMQBBINCglFUFRfczYwdjUQBRILCgdFUFRfczQw",
            "EAYSCgoGRVBUX2JiEAcqYAoQRW1EZXZpY2VEYXRhVHlwZRIWChJFRERUX21h",
            "bnVmYXR1cmVTdnIQABIUChBFRERUX3d4V3Jpc3RCYW5kEAESHgoZRUREVF93",
            "eERldmljZUh0bWxDaGF0VmlldxCRTio+CghFbVZpZXdJZBIWChJFVklfZGV2",
            "aWNlQ2hhdFZpZXcQARIaChZFVklfZGV2aWNlQ2hhdEh0bWxWaWV3EAIqLwoO",
            "RW1Td2l0Y2hWaWV3T3ASDgoKRVNWT19lbnRlchABEg0KCUVTVk9fZXhpdBAC",
            "KlkKFEVtU3dpdGNoQmFja2dyb3VuZE9wEhgKFEVTQk9fZW50ZXJCYWNrZ3Jv",
            "dW5kEAESFwoTRVNCT19lbnRlckZvcmdyb3VuZBACEg4KCkVTQk9fc2xlZXAQ",
            "A0ISqgIPV3Jpc3RCYWxsLk1vZGVs"));
      // FromGeneratedCode gets the bytes, an empty list of imported files, and the CLR bindings:
      // the seven enum types, null for extensions, then one entry per message. Each entry names
      // the class, its Parser and its property names in field order; the trailing nulls mean no
      // oneofs, nested enums, extensions or nested types. BaseRequest and BasePush pass null
      // names, having no properties. Message classes find themselves by position in this list, as
      // SendDataResponse reads MessageTypes[8], so entries must not be reordered.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::WristBall.Model.EmAuthMethod), typeof(global::WristBall.Model.EmInitScence), typeof(global::WristBall.Model.EmPlatformType), typeof(global::WristBall.Model.EmDeviceDataType), typeof(global::WristBall.Model.EmViewId), typeof(global::WristBall.Model.EmSwitchViewOp), typeof(global::WristBall.Model.EmSwitchBackgroundOp), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::WristBall.Model.BaseRequest), global::WristBall.Model.BaseRequest.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::WristBall.Model.BaseResponse), global::WristBall.Model.BaseResponse.Parser, new[]{ "ErrCode" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::WristBall.Model.BasePush), global::WristBall.Model.BasePush.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::WristBall.Model.AuthRequest), global::WristBall.Model.AuthRequest.Parser, new[]{ "BaseRequest", "Md5DeviceTypeAndDeviceId", "ProtoVersion", "AuthProto", "AuthMethod", "AesSign", "MacAddress", "TimeZone", "Language", "DeviceName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::WristBall.Model.AuthResponse), global::WristBall.Model.AuthResponse.Parser, new[]{ "BaseResponse", "AesSessionKey" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::WristBall.Model.InitRequest), global::WristBall.Model.InitRequest.Parser, new[]{ "BaseRequest", "RespFieldFilter", "Challenge" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::WristBall.Model.InitResponse), global::WristBall.Model.InitResponse.Parser, new[]{ "BaseResponse", "UserIdHigh", "UserIdLow", "ChalleangeAnswer", "InitScence", "AutoSyncMaxDurationSecond", "UserNickName", "PlatformType", "Model", "Os", "Time", "TimeZone", "TimeString" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::WristBall.Model.SendDataRequest), global::WristBall.Model.SendDataRequest.Parser, new[]{ "BaseRequest", "Data", "Type" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::WristBall.Model.SendDataResponse), global::WristBall.Model.SendDataResponse.Parser, new[]{ "BaseResponse", "Data" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::WristBall.Model.RecvDataPush), global::WristBall.Model.RecvDataPush.Parser, new[]{ "BasePush", "Data" }, null, null, null, null),
            null,
            new pbr::GeneratedClrTypeInfo(typeof(global::WristBall.Model.SwitchBackgroudPush), global::WristBall.Model.SwitchBackgroudPush.Parser, new[]{ "BasePush", "SwitchBackgroundOp" }, null, null, null, null)
          }));
    }

  }

}

#endregion Designer generated code
