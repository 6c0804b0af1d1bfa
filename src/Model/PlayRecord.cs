/*
 * Stores one play result as a Realm object keyed by Num, and decodes its time stamp, duration and
 * top speed from a 10-byte block of a device packet.
 */
using System.Collections.Generic;
using Realms;

namespace WristBall.Model
{
    public class PlayRecord : RealmObject
    {
        [PrimaryKey] public int Num { get; set; }
        public string Name { get; set; }
        public short Duration { get; set; }
        public short MaxSpeed { get; set; }
        public int Rank { get; set; }

        // record time
        public byte Year { get; set; }
        public byte Month { get; set; }
        public byte Day { get; set; }
        public byte Hour { get; set; }
        public byte Minute { get; set; }
        public byte Second { get; set; }

        public PlayRecord()
        {
        }

        /// <summary>
        /// Reads bytes startIndex through startIndex+9, so the list must hold at least
        /// startIndex+10 bytes or the indexer throws.
        /// </summary>
        public PlayRecord(List<byte> bytes, int startIndex = 1)
        {
            Year = bytes[startIndex];
            Month = bytes[startIndex + 1];
            Day = bytes[startIndex + 2];
            Hour = bytes[startIndex + 3];
            Minute = bytes[startIndex + 4];
            Second = bytes[startIndex + 5];
            // The two bytes form a big-endian 16-bit value, so 0x01, 0x2C gives 300; a high byte
            // of 0x80 or more wraps negative in the short cast.
            Duration = (short) (bytes[startIndex + 6] << 8 | bytes[startIndex + 7]);
            MaxSpeed = (short) (bytes[startIndex + 8] << 8 | bytes[startIndex + 9]);
        }

        public override string ToString()
        {
            return $"PlayRecord<num: {Num}, name: {Name}, rank: {Rank}, speed: {MaxSpeed}, duration: {Duration}";
        }
    }
}
