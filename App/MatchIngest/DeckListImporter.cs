using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using DecklistEntry = Adapters.DeckTemplate;
using DecklistLine = Adapters.DeckCardEntry;
using FenteRen.Core.Entities.Enums;

namespace App.MatchIngest;

/// <summary>
/// Imports MTGA deck lists into a <see cref="DecklistEntry"/>, either from the plain-text export
/// (<c>&lt;qty&gt; &lt;name&gt;</c> per line) or from an XML deck whose card elements carry name,
/// quantity and sideboard attributes. Repeated cards are merged.
/// </summary>
public static partial class DeckListImporter
{
    [GeneratedRegex(@"^\s*(?<qty>\d+)\s+(?<name>.+?)\s*$")]
    private static partial Regex EntryRegex();

    /// <summary>
    /// The export has no sideboard header as a rule, so the first blank line after the first cards
    /// marks the main/sideboard boundary. An explicit sideboard header is honored too.
    /// </summary>
    public static DecklistEntry ParseTextDeck(string? exportText, MtgFormat format = MtgFormat.Unknown, string? name = null)
    {
        var lines = new List<DecklistLine>();
        var zone = DeckZone.Mainboard;
        // This is set only after at least one card, so blank lines at the start do not switch to
        // the sideboard.
        var sawBlank = false;

        foreach (var raw in (exportText ?? string.Empty).Split('\n'))
        {
            var trimmed = raw.Trim();

            // Lines are trimmed before this check, so whitespace-only lines also count as blank.
            if (trimmed.Length == 0)
            {
                // First blank line separates the main deck from the sideboard.
                if (lines.Count > 0)
                    sawBlank = true;
                continue;
            }

            // Explicit header (rare for an MTGA export, but honored if present).
            if (string.Equals(trimmed, StringTable.GetString107(), StringComparison.OrdinalIgnoreCase))
            {
                zone = DeckZone.Sideboard;
                continue;
            }

            // Cards after the separating blank line are sideboard even without an explicit header.
            if (sawBlank && zone == DeckZone.Mainboard)
                zone = DeckZone.Sideboard;

            var m = EntryRegex().Match(trimmed);
            if (!m.Success)
                continue;

            // This can throw OverflowException on a quantity too large for int. Only XmlException
            // is handled, and only in the XML path.
            int qty = int.Parse(m.Groups["qty"].Value);
            var cardName = m.Groups["name"].Value.Trim();
            if (qty <= 0 || cardName.Length == 0)
                continue;

            lines.Add(new DecklistLine(cardName, qty, zone));
        }

        return new DecklistEntry(name, format, GamePlatform.Mtga, DeckAggregator.MergeEntries(lines));
    }

    /// <summary>
    /// Reads every card element; elements without a name or a positive quantity are skipped.
    /// Malformed XML yields an empty deck.
    /// </summary>
    public static DecklistEntry ParseXmlDeck(string xml, MtgFormat format = MtgFormat.Unknown, string? name = null)
    {
        var lines = new List<DecklistLine>();

        try
        {
            var doc = XDocument.Parse(xml);

            // Element names are compared by local name only, so namespaced documents still match.
            // The check is case-sensitive, unlike the attribute lookups.
            foreach (var cards in doc.Descendants().Where(e => e.Name.LocalName == StringTable.GetString287()))
            {
                string? card = (string?)Attr(cards, StringTable.GetString112());
                if (string.IsNullOrWhiteSpace(card))
                    continue;

                // A missing or non-numeric quantity becomes 0, so the card is skipped.
                int qty = int.TryParse((string?)Attr(cards, StringTable.GetString132()), out int value) ? value : 0;
                if (qty <= 0)
                    continue;

                // A missing sideboard attribute compares as unequal, so the card goes to the main
                // deck.
                bool sideboard = string.Equals(
                    (string?)Attr(cards, StringTable.GetString107()),
                    StringTable.GetString409(),
                    StringComparison.OrdinalIgnoreCase);

                lines.Add(new DecklistLine(card.Trim(), qty, sideboard ? DeckZone.Sideboard : DeckZone.Mainboard));
            }
        }
        catch (XmlException)
        {
        }

        return new DecklistEntry(name, format, GamePlatform.Mtga, DeckAggregator.MergeEntries(lines));
    }

    /// <summary>
    /// Attribute names are matched by local name, case-insensitively. When names collide, the first
    /// attribute in document order wins.
    /// </summary>
    private static XAttribute? Attr(XElement element, string attributeName)
        => element.Attributes().FirstOrDefault(a => string.Equals(a.Name.LocalName, attributeName, StringComparison.OrdinalIgnoreCase));
}
