/*
 * Holds two internal string constants recording tool and library version identifiers.
 */
namespace WristBall_Fody
{
    internal class ProcessedByFody
    {
        internal const string FodyVersion = "6.1.0.0";
        internal const string Realm = "4.3.0.0";
    }
}
