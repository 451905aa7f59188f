using DecklistLine = Adapters.DeckCardEntry;
using FenteRen.Core.Entities.Enums;

namespace App.MatchIngest;

/// <summary>
/// Merges repeated cards per zone (case-insensitive on the trimmed name), summing quantities and
/// keeping the first spelling and the first-seen order. Any zone other than the sideboard counts
/// as main.
/// </summary>
internal static class DeckAggregator
{
    /// <summary>
    /// The lines are enumerated twice, so a one-shot enumerable would produce an empty name table
    /// and throw here.
    /// </summary>
    public static IReadOnlyList<DecklistLine> MergeEntries(IEnumerable<DecklistLine> lines)
    {
        var quantities = new Dictionary<(DeckZone, string), int>();
        var order = new List<(DeckZone, string)>();

        foreach (var line in lines)
        {
            // Zone values other than Sideboard fold into Main before the key is built, so they
            // merge with main-deck cards.
            var key = (NormalizeZone(line.GetZone()), line.GetName().Trim().ToLowerInvariant());
            if (!quantities.ContainsKey(key))
            {
                quantities[key] = 0;
                order.Add(key);
            }
            // The sum is unchecked. Example: "2 Bolt" plus "2 bolt" gives 4, under the spelling
            // "Bolt".
            quantities[key] += line.GetCount();
        }

        var uniqueNames = new Dictionary<(DeckZone, string), string>();
        foreach (var line in lines)
        {
            var key = (NormalizeZone(line.GetZone()), line.GetName().Trim().ToLowerInvariant());
            // TryAdd keeps the first spelling seen for each key.
            uniqueNames.TryAdd(key, line.GetName().Trim());
        }

        return order.Select(key => new DecklistLine(uniqueNames[key], quantities[key], key.Item1)).ToList();
    }

    private static DeckZone NormalizeZone(DeckZone zone)
        => zone == DeckZone.Sideboard ? DeckZone.Sideboard : DeckZone.Mainboard;
}
