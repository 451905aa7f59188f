/*
 * Groups one search result as an immutable record of kind, headings, flags, a best-matching
 * listing, further listings, footer dimensions and tags.
 */
using System.Collections.Generic;

namespace Catalog;

public record SearchResults(
    int Id,
    ImportStatus Kind,
    string? Heading,
    string? Subheadline,
    bool IsFeatured,
    bool HasReviews,
    bool HasPhotos,
    bool IsClaimed,
    bool IsSponsored,
    ProductListing? BestMatch,
    IEnumerable<ProductListing>? Items,
    Dimensions? Footer,
    IEnumerable<string>? Tags);
