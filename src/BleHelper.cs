/*
 * Helpers for BLE framing: expanding short UUIDs, a one-byte XOR cipher keyed from the device MAC,
 * and building and parsing packets. A packet starts with 0xFE and 0x01, then a two-byte big-endian
 * total length that includes the eight-byte header, then a two-byte command and a two-byte
 * sequence. The protobuf payload follows the header, and a buffer that does not start with 0xFE is
 * treated as custom data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Text;
using WristBall.Model;

namespace WristBall
{
    public static class BleHelper
    {
        public static Guid Guid(this string id)
        {
            if (id.Length < 32)
            {
                // A short id is left-padded to eight hex digits and placed on the Bluetooth base
                // UUID, so "180F" becomes 0000180f-0000-1000-8000-00805f9b34fb.
                string fullid = id.PadLeft(8, '0') + "-0000-1000-8000-00805f9b34fb";
                return new Guid(fullid);
            }
            else
            {
                return new Guid(id);
            }
        }

        public static string GuidString(this string id)
        {
            return id.Guid().ToString();
        }

        /// <summary>
        /// Sums the first six bytes with byte wraparound, so two 0x80 bytes and four zeros give
        /// 0x00; the array needs at least six bytes.
        /// </summary>
        public static byte GetSecretKey(this byte[] mac)
        {
            byte key = 0;
            for (byte i = 0; i < 6; ++i)
            {
                key += mac[i];
            }
            return key;
        }

        public static byte GetCurrentSecretKey()
        {
            return AppUtil.CurrentMac.GetSecretKey();
        }

        /// <summary>
        /// XORs every byte in place and returns the same array, so the caller's buffer is changed.
        /// Applying it twice with the same key restores the data, which is why Decrypt just calls
        /// it.
        /// </summary>
        public static byte[] Encrypt(this byte[] data, byte key)
        {
            for (int i = 0; i < data.Length; ++i)
            {
                data[i] ^= key;
            }
            return data;
        }

        public static byte[] Encrypt(this byte[] data)
        {
            return Encrypt(data, GetCurrentSecretKey());
        }

        public static byte[] Encrypt(this List<byte> data)
        {
            return Encrypt(data.ToArray(), GetCurrentSecretKey());
        }

        public static byte[] Decrypt(this byte[] data, byte key)
        {
            return Encrypt(data, key);
        }

        public static byte[] Decrypt(this byte[] data)
        {
            return Decrypt(data, GetCurrentSecretKey());
        }

        public static byte[] GetMac(this byte[] advData)
        {
            if(advData == null)
            {
                return null;
            }
            byte[] mac = new byte[6];
            int length = advData.Length;
            // The last six bytes of the advertisement data are taken as the MAC; data shorter than
            // six bytes leaves an all-zero result.
            for (int i = 0; i < 6 && length >= 6; ++i)
            {
                mac[i] = advData[length - (6 - i)];
            }
            return mac;
        }
        public static byte[] GetProtoBufData(this byte[] data)
        {
            if (data == null || data.Length < 4)
            {
                return null;
            }

            byte h = data[2];
            byte l = data[3];
            // Skips the eight-byte header and takes the declared length minus eight bytes, so a
            // length of 0x0014 yields the 12 payload bytes.
            return data.Skip(8).Take((h << 8 | l) - 8).ToArray();
        }

        public static bool IsNewData(this byte[] data)
        {
            return data != null && data[0] == 0xFE;
        }

        public static WxBleCommand GetWxCommand(this byte[] data)
        {
            if (data == null || data.Length < 6 || !data.IsNewData())
            {
                return WxBleCommand.None;
            }
            return (WxBleCommand)((data[4] << 8) | data[5]);
        }

        public static WxBleCommand GetWxCommand(this List<byte> data)
        {
            return data.ToArray().GetWxCommand();
        }

        public static BleCustomeDataType GetCustomType(this byte[] data)
        {
            return (BleCustomeDataType)data[0];
        }

        public static bool IsWxPacketOk(this List<byte> buffer)
        {
            if (buffer == null || buffer.Count < 4 || buffer[0] != 0xFE)
            {
                return false;
            }

            // A fragmented packet is complete once the buffered bytes reach the declared total
            // length.
            int count = buffer[2] << 8 | buffer[3];
            return buffer.Count >= count;
        }

        public static byte[] ProtoBufData(this List<byte> packet)
        {
            // 9个字节是： head+长度+seq+命令+type号
            if(packet.Count < 9)
            {
                return null;
            }
            return packet.GetRange(8, packet.Count - 8).ToArray();
        }

        public static bool IsCustomData(this List<byte> buffer)
        {
            return buffer != null && buffer.Count > 0 && buffer[0] != 0xFE;
        }

        public static byte[] MakePacket(this byte[] protoBuf, WxBleCommand command, byte[] seq)
        {
            byte[] head = protoBuf.CreateHead(command, seq);
            return head.Concat(protoBuf).ToArray();
        }

        public static byte[] CreateHead(this byte[] protoBuf, WxBleCommand command, byte[] seq)
        {
            // The total length in the header counts the header too, so a 10-byte payload is
            // announced as 18.
            return new byte[] { 0xFE, 0x01 }.Concat(((ushort)(protoBuf.Length + 8)).Bytes()).Concat(((ushort)command).Bytes()).Concat(seq).ToArray();
        }

        public static byte[] Bytes(this ushort num)
        {
            // Reverses BitConverter's host-order bytes. On little-endian devices this gives
            // big-endian, which matches the high-byte-first parsing above; the int overload gives
            // four bytes.
            return BitConverter.GetBytes(num).Reverse().ToArray();
        }

        public static byte[] Bytes(this int num)
        {
            return BitConverter.GetBytes(num).Reverse().ToArray();
        }

        public static byte[] GetSeq(this List<byte> packet)
        {
            if (packet.Count < 8)
            {
                return null;
            }

            // The sequence sits at bytes 6 and 7, right after the command.
            return new byte[] { packet[6], packet[7] };
        }
    }
}
