using FenteRen.Core.Models.Sideboard;

namespace Catalog.Export;

/// <summary>Deterministic SHA256 hash of a normalized main deck.</summary>
public static class DeckSignature
{
    /// <summary>Hash of <paramref name="mainDeck" />. Empty/whitespace names are filtered; entries whose trimmed names match case-insensitively are summed.</summary>
    public static string ComputeSignature(IEnumerable<CardInput>? mainDeck)
    {
        if (mainDeck == null)
        {
            // A null deck yields the same empty signature as an empty one.
            return string.Empty;
        }

        // Duplicate names are merged after trimming, so "Bolt" x2 and " bolt" x2 become one entry
        // of 4. Zero or negative quantities are kept and summed.
        return ComputeSignatureFromCounts(mainDeck
            .Where(card => !string.IsNullOrWhiteSpace(card.CardName))
            .GroupBy(card => card.CardName.Trim(), StringComparer.OrdinalIgnoreCase)
            .ToDictionary(group => group.Key, group => group.Sum(card => card.Quantity), StringComparer.OrdinalIgnoreCase));
    }

    /// <summary>Hash of the name/quantity list, sorted case-insensitively by name. Returns an empty string for empty input.</summary>
    public static string ComputeSignatureFromCounts(IReadOnlyDictionary<string, int> counts)
    {
        if (counts.Count == 0)
        {
            return string.Empty;
        }

        // Sorting and lowercasing keep the hash independent of dictionary order and letter case.
        string payload = string.Join(AppConstants.CacheKeyJoinDelimiter, counts
            .OrderBy(pair => pair.Key, StringComparer.OrdinalIgnoreCase)
            .Select(pair => $"{pair.Key.ToLowerInvariant()}{AppConstants.CacheKeyPairDelimiter}{pair.Value}"));

        // The result is 64 lowercase hex characters.
        return Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(payload))).ToLowerInvariant();
    }
}
