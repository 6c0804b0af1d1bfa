// Stand-in for the Acr.Collections package (not served here): the one extension WristBall calls.
namespace Acr.Collections
{
    public static class Extensions
    {
        public static bool IsEmpty(this string value) => string.IsNullOrEmpty(value);
    }
}
