/*
 * Defines a Realm-stored rank entry with number, name, speed, rank and duration fields.
 */
using Realms;

namespace WristBall.Model
{
    public class RankInfo : RealmObject
    {
        public int Num { get; set; }
        public string Name { get; set; }
        public int Speed { get; set; }
        public int Rank { get; set; }
        public short Duration { get; set; }
    }
}
