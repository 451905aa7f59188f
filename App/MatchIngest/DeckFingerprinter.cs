using System.Security.Cryptography;
using System.Text;
using DecklistLine = Adapters.DeckCardEntry;
using FenteRen.Core.Entities.Enums;

namespace App.MatchIngest;

/// <summary>
/// Computes an order-independent fingerprint of a deck: each line becomes a zone/name/quantity key,
/// the keys are sorted and joined, and the SHA-256 of the result is returned as lower-case hex.
/// </summary>
public static class DeckFingerprinter
{
    public static string ComputeDeckHash(IEnumerable<DecklistLine> lines)
    {
        var keys = lines.Select(BuildCardKey);
        // Sorting makes the hash independent of line order. The sort is ordinal, so the same deck
        // hashes alike under every culture.
        var joined = string.Join(StringTable.GetString408(), keys.OrderBy(k => k, StringComparer.Ordinal));
        // Duplicate lines are not merged here. Pass merged lines, or "2 X" and "2 X" will hash
        // differently from "4 X".
        return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(joined))).ToLowerInvariant();
    }

    private static string BuildCardKey(DecklistLine line)
    {
        var zone = line.GetZone() == DeckZone.Sideboard ? StringTable.GetString475() : StringTable.GetString474();
        // The name is normalized the same way as in merging, so differences in case or surrounding
        // whitespace do not change the hash.
        var cardName = line.GetName().Trim().ToLowerInvariant();
        var separator = StringTable.GetString476();
        return $"{zone}{separator}{cardName}{separator}{line.GetCount()}";
    }
}
