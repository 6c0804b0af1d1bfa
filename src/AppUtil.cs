/*
 * Extension helpers for byte buffers and lists: hex formatting, copying and chunking. It also
 * holds two shared app values: the current MAC, which is the source of the BLE encryption key, and
 * the last device id, which is kept in application properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using WristBall.Model;
using Xamarin.Forms;

namespace WristBall
{
    public static class AppUtil
    {
        /// <summary>
        /// BleHelper.GetCurrentSecretKey reads this, so it must hold at least six bytes before the
        /// keyless Encrypt or Decrypt overloads run.
        /// </summary>
        public static byte[] CurrentMac;

        public static string HexString(this byte[] bytes)
        {
            // BitConverter gives dash-separated uppercase pairs, so {0x0A, 0xFF} becomes "0A-FF";
            // null gives an empty string.
            return bytes != null ? BitConverter.ToString(bytes) : "";
        }

        public static string HexString(this byte data)
        {
            return new byte[] { data }.HexString();
        }

        public static string HexString(this List<byte> data)
        {
            return data.ToArray().HexString();
        }


        public static string LastDeviceId
        {
            get
            {
                // Returns null when the key is missing or the stored value is not a string.
                return (Application.Current.Properties.ContainsKey("did")) ? (Application.Current.Properties["did"] as string) : null;
            }
            set
            {
                Application.Current.Properties["did"] = value;
                // The save is not awaited, so the write may finish after the setter returns.
                Application.Current.SavePropertiesAsync();
            }
        }
        public static List<byte> Copy(this List<byte> collection)
        {
            return Copy(collection.ToArray()).ToList();
        }

        public static byte[] Copy(this byte[] collection)
        {
            if (collection == null)
            {
                return null;
            }
            var bytes = new byte[collection.Length];
            collection.ToList().CopyTo(bytes);
            return bytes;
        }

        /// <summary>
        /// Splits the list into consecutive chunks of the given size, and the last chunk holds the
        /// remainder: 7 items with size 3 give chunks of 3, 3 and 1, and an empty list gives no
        /// chunks.
        /// </summary>
        public static List<List<T>> Partition<T>(this List<T> list, int size)
        {
            List<List<T>> result = new List<List<T>>();
            int count = list.Count;
            int index = 0;
            while (index < Math.Ceiling(1.0d * count / size))
            {
                List<T> subItem = new List<T>();
                subItem.AddRange(list.GetRange(index * size, Math.Min(size, count - index * size)));
                result.Add(subItem);
                index++;
            }
            return result;
        }
        

    }
}
