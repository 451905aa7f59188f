/*
 * Carries a user's search criteria, with every filter defaulting to null.
 */
using Abstractions;

namespace Catalog;

/// <summary>
/// Defaults: page 1, page size 50, IncludeHidden true, default sort order.
/// </summary>
public record SearchRequest(
    string UserId,
    int? MinRating = null,
    string? Keyword = null,
    string? Category = null,
    string[]? Colors = null,
    AccountStatus? Condition = null,
    AccountRole? Availability = null,
    decimal? MinPrice = null,
    decimal? MaxPrice = null,
    bool? OnSale = null,
    string? Region = null,
    CacheLevel SortOrder = default,
    bool IncludeHidden = true,
    int Page = 1,
    int PageSize = 50);
