/*
 * Turns deck XML text into a DeckDocument, returning null for blank input, malformed XML or an
 * unexpected root element instead of throwing. It reads the deck id, name, condition kind, a
 * numeric value and an export time from root attributes, then adds one DeckCardRow for each direct
 * child element that has valid integer attributes. The deck's format is derived from its name
 * through ParseFormat. Attribute lookup ignores both case and namespace.
 */
using System.Globalization;
using System.Xml.Linq;
using FenteRen.Core.Entities.Enums;

namespace App.MatchIngest;

public static class DeckParser
{
    /// <summary>
    /// Keys match ignoring case, but the whole trimmed deck name must equal a key. A name with
    /// extra words around the format name maps to Unknown.
    /// </summary>
    private static readonly IReadOnlyDictionary<string, MtgFormat> FormatNameMap =
        new Dictionary<string, MtgFormat>(StringComparer.OrdinalIgnoreCase)
        {
            [StringTable.GetString430()] = MtgFormat.Standard,
            [StringTable.GetString431()] = MtgFormat.Modern,
            [StringTable.GetString432()] = MtgFormat.Pioneer,
            [StringTable.GetString433()] = MtgFormat.Pauper,
            [StringTable.GetString434()] = MtgFormat.Legacy,
            [StringTable.GetString435()] = MtgFormat.Vintage,
            [StringTable.GetString436()] = MtgFormat.Brawl,
            [StringTable.GetString437()] = MtgFormat.Historic
        };

    public static MtgFormat ParseFormat(string? name)
    {
        // Without this guard, name.Trim() would throw on null.
        if (string.IsNullOrWhiteSpace(name))
            return MtgFormat.Unknown;
        return FormatNameMap.TryGetValue(name.Trim(), out var f) ? f : MtgFormat.Unknown;
    }

    public static DeckDocument? ParseDeck(string? xml)
    {
        if (string.IsNullOrWhiteSpace(xml))
            return null;

        XDocument doc;
        try
        {
            doc = XDocument.Parse(xml);
        }
        catch (System.Xml.XmlException)
        {
            return null;
        }

        var root = doc.Root;
        if (root == null || root.Name.LocalName != StringTable.GetString421())
            return null;

        // A missing id or name attribute becomes an empty string, never null.
        var deckId = (GetAttr(root, StringTable.GetString112()) ?? string.Empty).Trim();
        var deckName = (GetAttr(root, StringTable.GetString422()) ?? string.Empty).Trim();
        var conditionKind = ParseConditionKind(GetAttr(root, StringTable.GetString423()));
        // If the attribute is missing or not an integer, lastMs stays 0 and parsing continues.
        _ = long.TryParse(GetAttr(root, StringTable.GetString424()), NumberStyles.Integer, CultureInfo.InvariantCulture, out var lastMs);
        var exportedUtc = ParseExportedUtc(GetAttr(root, StringTable.GetString425()));

        var packages = new List<DeckCardRow>();
        // Elements() gives direct children only, so matching elements nested deeper are ignored.
        foreach (var pkg in root.Elements().Where(static x => x.Name.LocalName == StringTable.GetString477()))
        {
            // A row whose first or second attribute is missing or not an integer is skipped
            // silently.
            if (!int.TryParse(GetAttr(pkg, StringTable.GetString426()), NumberStyles.Integer, CultureInfo.InvariantCulture, out var stack))
                continue;
            if (!int.TryParse(GetAttr(pkg, StringTable.GetString132()), NumberStyles.Integer, CultureInfo.InvariantCulture, out var containerId))
                continue;
            // A container id of 0 or -3 is dropped; only positive ids produce rows.
            if (containerId <= 0)
                continue;
            // A missing attribute gives null, which fails the comparison, so the row is not main.
            var isMain = string.Equals(GetAttr(pkg, StringTable.GetString427()), StringTable.GetString409(), StringComparison.OrdinalIgnoreCase);
            packages.Add(new DeckCardRow(stack, containerId, isMain));
        }

        return new DeckDocument(deckId, lastMs, conditionKind, deckName, ParseFormat(deckName), exportedUtc, packages);
    }

    private static ProcessState ParseConditionKind(string? conditionType)
    {
        // The value is trimmed and lowercased before the exact comparisons below; null or an
        // unmatched value falls through to Unknown.
        var t = conditionType?.Trim().ToLowerInvariant();
        if (t == StringTable.GetString404())
            return ProcessState.SetCode;
        if (t == StringTable.GetString428())
            return ProcessState.SimpleFormat;
        if (t == StringTable.GetString429())
            return ProcessState.FlexFormat;
        return ProcessState.Unknown;
    }

    private static DateTime? ParseExportedUtc(string? input)
    {
        // AssumeUniversal treats text without an offset as UTC, and AdjustToUniversal converts an
        // offset time, so 12:00 at +02:00 comes back as 10:00 UTC.
        if (!DateTime.TryParse(input, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out var parsed))
            return null;
        return parsed;
    }

    /// <summary>
    /// Returns the first attribute whose local name matches ignoring case, regardless of namespace,
    /// or null if none matches.
    /// </summary>
    private static string? GetAttr(XElement element, string localName) => element
        .Attributes()
        .FirstOrDefault(a => string.Equals(a.Name.LocalName, localName, StringComparison.OrdinalIgnoreCase))
        ?.Value;

}
