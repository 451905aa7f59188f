namespace FenteRen.Core.Models.Companion;

/// <summary>
/// One MTGO deck sent for deck sync: its id, name, format and cards.
/// </summary>
public sealed record MtgoDeckSyncItem(
    string Id,
    string Name,
    string Format,
    IReadOnlyList<MtgoDeckCardDto> Cards);

/// <summary>
/// One card of a synced MTGO deck: its name, how many copies and the zone it is in.
/// </summary>
public sealed record MtgoDeckCardDto(
    string Name,
    int Count,
    string Zone);
