/*
 * Two immutable positional records describe a card set and per-card rating rows, and SetInfo holds
 * its ratings as a list of CardRating.
 */
using Abstractions;
using App.Documents;

namespace App.ArticleScoring;

/// <summary>
/// Record equality compares the list members by reference, so two sets with equal contents but
/// different list instances are unequal.
/// </summary>
public sealed record class SetInfo(
    string Name,
    string Code,
    string Alias,
    DateTime? ReleaseDate,
    string? IconSvgUri,
    string? KeyArtUrl,
    int Size,
    string? SeventeenLandsExpansion,
    FormatKind Format,
    bool IsDigital,
    bool IsStandard,
    IReadOnlyList<CardRating> Ratings,
    double? Score,
    long Total,
    IReadOnlyList<CardRecord> Groups,
    LegalityStatus Legality,
    IReadOnlyList<SetTag> Tags,
    RegionInfo Region,
    DateTime LastUpdated,
    DateTime? ArchivedOn)
{
}

/// <summary>
/// WinRate is stored as given, not computed from GamesWon and GamesPlayed.
/// </summary>
public sealed record class CardRating(
    string CardName,
    string ExpansionCode,
    int GamesPlayed,
    int GamesWon,
    double WinRate,
    string Rarity,
    int PickRank,
    int? MinPick,
    int? MaxPick)
{
}
