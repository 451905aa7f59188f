/*
 * Turns pasted deck-list text into card entries, and reports failure through an out error string
 * instead of throwing. Input whose first non-blank character is '<' is read as XML: every element
 * with the matching local name gives one entry built from its attributes. Any other input is read
 * line by line. A running zone value is set by header lines and given to each card line that the
 * regex matches. IsSectionHeader and IsItemElement are the shared matchers for both paths.
 */
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Api.Clients;

namespace Catalog.Export;
using CardEntry = App.Sideboard.Card;

/// <summary>
/// Reads a pasted deck list, either as XML or as "N CardName" text lines with section headers,
/// into card entries.
/// </summary>
public static partial class ItemParser
{
    /// <summary>
    /// Group 1 is the count and group 2 the lazily matched name; an optional trailing parenthesised
    /// 2–5 character code with a number is dropped, so "4x Example Card (ABC) 12" gives 4 and
    /// "Example Card".
    /// </summary>
    [GeneratedRegex("^(\\d+)\\s*[xX]?\\s+(.+?)(?:\\s*\\([A-Za-z0-9]{2,5}\\)\\s*\\d*\\S*)?$")]
    private static partial Regex CardLineRegex();

    /// <summary>
    /// Parses <paramref name="text"/> into card entries; <paramref name="error"/> is set when nothing
    /// could be read or the XML is malformed.
    /// </summary>
    public static List<CardEntry> ParseItems(string text, out string? error)
    {
        error = null;
        string trimmed = text.TrimStart();
        var entries = new List<CardEntry>();

        if (trimmed.StartsWith('<'))
        {
            try
            {
                // XDocument.Parse runs to completion before the loop starts, so a malformed
                // document throws into the catch with no entries added. Elements are found at any
                // depth.
                foreach (XElement element in XDocument.Parse(trimmed).Descendants().Where(IsItemElement))
                {
                    string? name = (string?)element.Attribute(Resources.IdGenerator.wcv());
                    if (string.IsNullOrWhiteSpace(name))
                        continue;

                    // A missing or non-numeric quantity counts as 1; an explicit 0 or a negative
                    // value is dropped by the check below.
                    int quantity = int.TryParse((string?)element.Attribute(Resources.IdGenerator.wcs()), out int parsed) ? parsed : 1;
                    // A missing attribute casts to null and compares unequal, so the card goes to
                    // the other zone.
                    bool sideboard = string.Equals((string?)element.Attribute(Resources.IdGenerator.wce()), Resources.IdGenerator.wcu(), StringComparison.OrdinalIgnoreCase);
                    if (quantity > 0)
                        entries.Add(new CardEntry(name.Trim(), quantity, sideboard ? Resources.IdGenerator.wce() : Resources.IdGenerator.wcy(), null, null, null, false));
                }

                // The error is set but the empty list is still returned, so callers must check
                // error rather than rely on an exception.
                if (entries.Count == 0)
                    error = Resources.IdGenerator.wcz();
            }
            catch (Exception ex)
            {
                error = Resources.IdGenerator.wda() + ex.Message;
            }
            return entries;
        }

        string zone = Resources.IdGenerator.wcy();
        // This flag is only raised once at least one entry exists, so blank lines before the first
        // card never move cards out of the main zone.
        bool afterBlankLine = false;
        foreach (string rawLine in text.Replace(Resources.IdGenerator.wdb(), Resources.IdGenerator.wat()).Split('\n', StringSplitOptions.None))
        {
            string line = rawLine.Trim();
            if (line.Length == 0)
            {
                if (entries.Count > 0)
                    afterBlankLine = true;
                continue;
            }

            if (line.StartsWith(Resources.IdGenerator.wdc(), StringComparison.Ordinal))
            {
                // The first two characters are dropped as the marker, and the rest is checked
                // against the header names; an unknown name falls through to the wce() zone.
                string section = line.Substring(2).Trim();
                if (IsSectionHeader(section, Resources.IdGenerator.wcf()) || IsSectionHeader(section, Resources.IdGenerator.wdd()))
                    zone = Resources.IdGenerator.wcf();
                else if (IsSectionHeader(section, Resources.IdGenerator.wde()) || IsSectionHeader(section, Resources.IdGenerator.wdf()) || IsSectionHeader(section, Resources.IdGenerator.wdg()))
                    zone = Resources.IdGenerator.wdg();
                else if (IsSectionHeader(section, Resources.IdGenerator.wdh()) || IsSectionHeader(section, Resources.IdGenerator.wcy()) || IsSectionHeader(section, Resources.IdGenerator.wcg()))
                    zone = Resources.IdGenerator.wcy();
                else
                    zone = Resources.IdGenerator.wce();
                afterBlankLine = false;
            }
            else if (IsSectionHeader(line, Resources.IdGenerator.wce()))
            {
                zone = Resources.IdGenerator.wce();
                afterBlankLine = false;
            }
            else if (IsSectionHeader(line, Resources.IdGenerator.wcf()) || IsSectionHeader(line, Resources.IdGenerator.wdd()))
            {
                zone = Resources.IdGenerator.wcf();
                afterBlankLine = false;
            }
            else if (IsSectionHeader(line, Resources.IdGenerator.wde()) || IsSectionHeader(line, Resources.IdGenerator.wdf()) || IsSectionHeader(line, Resources.IdGenerator.wdg()))
            {
                zone = Resources.IdGenerator.wdg();
                afterBlankLine = false;
            }
            else if (IsSectionHeader(line, Resources.IdGenerator.wcg()) || IsSectionHeader(line, Resources.IdGenerator.wdh()) || IsSectionHeader(line, Resources.IdGenerator.wcy()))
            {
                zone = Resources.IdGenerator.wcy();
                afterBlankLine = false;
            }
            else
            {
                Match match = CardLineRegex().Match(line);
                if (match.Success)
                {
                    int quantity = int.Parse(match.Groups[1].Value);
                    string name = match.Groups[2].Value.Trim();
                    // A zero count or an empty name after trimming drops the line.
                    if (quantity > 0 && name.Length != 0)
                    {
                        // A blank line inside the main deck starts the sideboard.
                        string cardZone = zone == Resources.IdGenerator.wcy() && afterBlankLine ? Resources.IdGenerator.wce() : zone;
                        entries.Add(new CardEntry(name, quantity, cardZone, null, null, null, false));
                    }
                }
            }
        }

        // The error is set only when no line at all produced an entry.
        if (entries.Count == 0)
            error = Resources.IdGenerator.wdi();
        return entries;
    }

    /// <summary>
    /// True when <paramref name="line"/> starts with <paramref name="header"/> (case-insensitive)
    /// followed by nothing, a '(' or a ':'.
    /// </summary>
    private static bool IsSectionHeader(string line, string header)
    {
        if (!line.StartsWith(header, StringComparison.OrdinalIgnoreCase))
            return false;
        // For header "Side", "Side: 15" and "Side (15)" match, but "Sideways" leaves "ways" and
        // fails.
        string rest = line.Substring(header.Length).TrimStart();
        return rest.Length == 0 || rest[0] == '(' || rest[0] == ':';
    }

    /// <summary>
    /// Only the local name is compared, so elements match whatever XML namespace they use.
    /// </summary>
    private static bool IsItemElement(XElement element)
        => element.Name.LocalName == Resources.IdGenerator.wcq();
}
