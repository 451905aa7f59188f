/*
 * Holds one catalog place as an immutable record; only Id, Title and Thumbnail lack defaults, and
 * IsVerified starts true.
 */
using Abstractions;

namespace Catalog;

public record Place(
    int Id,
    string? Title,
    byte[]? Thumbnail,
    int Rank = 1,
    AccountRole? Category = null,
    AccountStatus? ListingStatus = null,
    string? BoundingBoxJson = null,
    float? Rating = null,
    bool IsOpen = false,
    bool IsVerified = true,
    byte[]? CloudImage = null);
