// Stand-in for the protector's hidden-string table, which is not part of this source: it decodes
// nothing and holds no text; each string is given as the digits of its number.
namespace P2P;

internal static class ResourceStrings
{
    public static string Get(int n) => n.ToString();
}
