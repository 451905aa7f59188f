/*
 * Declares immutable positional records that only carry card printing, statistics, video
 * submission and card correction data, with no behavior of their own; as records they compare by
 * value across all properties.
 */
using System.Collections.Generic;
using Abstractions;

namespace Catalog;

/// <summary>
/// SetInfo may be null, and Note defaults to null when omitted.
/// </summary>
public record CardPrinting(
    int Number,
    ProductListing? SetInfo,
    IEnumerable<ProductListing> AlternatePrintings,
    float Price,
    bool IsFoil,
    string? Note = null
);

/// <summary>
/// Sealed, so no record can derive from it.
/// </summary>
public sealed record CardStats(
    int Rank,
    int Count,
    int Index,
    decimal Weight,
    string Label,
    decimal Minimum,
    decimal Maximum
);

/// <param name="UserId">The user ID who uploaded the video.</param>
/// <param name="VideoData">The raw video file data.</param>
public record VideoSubmission(
    string UserId,
    int Index,
    byte[] VideoData,
    string? Title = null,
    string? Description = null,
    string? Category = null,
    AccountRole? Rarity = null,
    AccountStatus? Finish = null
);

/// <summary>
/// Every property after Name is optional, defaulting to null or, for IsFoil, false.
/// </summary>
public record CardCorrection(
    int Id,
    string Name,
    int? Revision = null,
    string? CorrectedScryfallId = null,
    AccountRole? Rarity = null,
    AccountStatus? Finish = null,
    bool IsFoil = false
);
