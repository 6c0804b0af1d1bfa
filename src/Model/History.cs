/*
 * Parses a history packet into a count and a list of play records, starting with one record read
 * at fixed offsets; Add appends later records.
 */
using System.Collections.Generic;
using System.Linq;

namespace WristBall.Model
{
    public class History
    {
        public byte Count { get; set; }
        public List<PlayRecord> RecordList { get; private set; }

        public short MaxSpeed
        {
            get { return RecordList.Select(r => r.MaxSpeed).Max(); }
        }

        public History(List<byte> data)
        {
            // Packets shorter than 12 bytes leave Count at 0 and RecordList null.
            if (data.Count < 12) return;

            // Byte 1 holds the count; byte 0 is not read here.
            Count = data[1];
            RecordList = new List<PlayRecord>();
            
            DLog.D("get history: " + AppUtil.HexString(data));
            // Takes the 10 record bytes that follow the count, from packet byte 2.
            var bytes = data.GetRange(2, 10);
            RecordList.Add(new PlayRecord(bytes, 0));
        }

        public void Clear()
        {
            Count = 0;
            RecordList.Clear();
        }

        public void Add(PlayRecord record)
        {
            RecordList.Add(record);
        }

        /// <summary>
        /// startIndex defaults to 2, the offset the constructor uses, so a packet with the same
        /// layout can be appended directly.
        /// </summary>
        public void Add(List<byte> data, int startIndex=2)
        {
            Add(new PlayRecord(data, startIndex));
        }
    }
}
