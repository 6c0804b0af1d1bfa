/*
 * Registers PlayRecord and RankInfo as the default types of the Realm schema.
 */
using System.Runtime.CompilerServices;
using WristBall.Model;

internal class RealmModuleInitializer
{
    public static void Initialize()
    {
        Realms.Schema.RealmSchema.AddDefaultTypes(new[] { typeof(PlayRecord), typeof(RankInfo) });
    }
}
