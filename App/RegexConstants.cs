// Stand-in for hidden strings: the real text is not part of this source, so each character set
// returns a placeholder (its own name) and decodes nothing.
using System.Text.RegularExpressions;

namespace App;

public static class RegexConstants
{
    public static TimeSpan ht => Regex.InfiniteMatchTimeout;
    public static bool hu => false;
    public static string hy => nameof(hy);
    public static string ia => nameof(ia);
    public static string ic => nameof(ic);
    public static string ig => nameof(ig);
}
