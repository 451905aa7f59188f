using System.Text.RegularExpressions;
using DecklistEntry = Adapters.DeckTemplate;
using DecklistLine = Adapters.DeckCardEntry;
using FenteRen.Core.Entities.Enums;

namespace App.MatchIngest;

/// <summary>
/// Parses a plain-text deck list into a <see cref="DecklistEntry"/> for MTGO. Line grammar:
/// <c>&lt;qty&gt; &lt;name&gt; [(&lt;SET&gt;) &lt;num&gt;]</c>, under board header lines
/// (case-insensitive). It captures qty/name; the printing set/number is matched but not kept.
/// Repeated cards are merged.
/// </summary>
public static partial class TextDeckParser
{
    /// <summary>
    /// The name match is lazy, so a trailing "(SET) num" is split off instead of being kept in the
    /// name. Example: "4 Island (ABC) 12" gives a quantity of 4 and the name "Island".
    /// </summary>
    [GeneratedRegex(@"^\s*(?<qty>\d+)\s+(?<name>.+?)\s*(?:\((?<set>[A-Za-z0-9]+)\)\s*(?<num>\S+))?\s*$")]
    private static partial Regex EntryRegex();

    public static DecklistEntry ParseDeckText(string? dekContent, MtgFormat format = MtgFormat.Unknown, string? name = null)
    {
        var lines = new List<DecklistLine>();
        var zone = DeckZone.Mainboard;

        // Splitting on '\n' leaves '\r' at the end of CRLF lines; the Trim below removes it.
        foreach (var raw in (dekContent ?? string.Empty).Split('\n'))
        {
            var trimmed = raw.Trim();
            if (trimmed.Length == 0)
                continue;

            // Board headers switch the zone the subsequent lines belong to.
            switch (trimmed.ToLowerInvariant())
            {
                case "main_deck_label":
                case "main":
                case "maindeck":
                    zone = DeckZone.Mainboard;
                    // A header line is never parsed as a card.
                    continue;
                case var header when header == StringTable.GetString407():
                    zone = DeckZone.Sideboard;
                    continue;
            }

            var m = EntryRegex().Match(trimmed);
            if (!m.Success)
                continue;

            // This can throw OverflowException when a quantity is longer than int allows.
            int qty = int.Parse(m.Groups["qty"].Value);
            var cardName = m.Groups["name"].Value.Trim();
            // Zero quantities are dropped so merging never creates empty entries.
            if (qty <= 0 || cardName.Length == 0)
                continue;

            // Lines that come before any header go to the main deck.
            lines.Add(new DecklistLine(cardName, qty, zone));
        }

        return new DecklistEntry(name, format, GamePlatform.Mtgo, DeckAggregator.MergeEntries(lines));
    }
}
