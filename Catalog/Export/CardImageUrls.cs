namespace Catalog.Export;

/// <summary>Swaps Scryfall's "small" card-image path segment for "normal".</summary>
public static class CardImageUrls
{
    internal const string SmallImageSegment = "cards.scryfall.io/small/";
    internal const string NormalImageSegment = "cards.scryfall.io/normal/";

    /// <summary>Promotes <paramref name="url" /> from the small CDN segment to normal; non-matching values pass through unchanged.</summary>
    public static string NormalizeImageUrl(string? url)
    {
        // The match ignores case, and every occurrence is replaced, not just the first.
        if (!string.IsNullOrEmpty(url) && url.Contains(AppConstants.SmallImagePath, StringComparison.OrdinalIgnoreCase))
        {
            return url.Replace(AppConstants.SmallImagePath, AppConstants.NormalImagePath, StringComparison.OrdinalIgnoreCase);
        }

        // Null and empty input are returned as given.
        return url;
    }
}
