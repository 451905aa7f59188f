using System.Text.RegularExpressions;

namespace App.MatchIngest;

/// <summary>
/// Extracts the integer league token ("League #324184080") from the first of the given IDs that
/// carries one.
/// </summary>
public static partial class LeagueParser
{
    [GeneratedRegex(@"League\s+#(?<n>\d+)", RegexOptions.IgnoreCase)]
    private static partial Regex LeagueRegex();

    /// <summary>
    /// The first candidate with a league token wins. Null and empty entries are skipped, and null
    /// means none of them matched.
    /// </summary>
    public static string? ExtractLeagueNumber(IEnumerable<string?> idCandidates)
    {
        foreach (var raw in idCandidates)
        {
            if (string.IsNullOrEmpty(raw))
                continue;
            var m = LeagueRegex().Match(raw);
            if (m.Success)
                return m.Groups["n"].Value;   // digits only (e.g. "324184080")
        }

        return null;
    }
}
