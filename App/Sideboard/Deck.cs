using FenteRen.Core.Entities.Enums;

namespace App.Sideboard;

/// <summary>
/// A deck as the exporters write it: title, format, whether card lines carry set codes, and its
/// cards.
/// </summary>
public sealed record Deck(
    string DeckTitle,
    MtgFormat Format,
    bool IncludeSetCodes,
    IReadOnlyList<Card> Cards);

/// <summary>
/// One deck-list row: name, count and zone, with the printing (set code, collector number) and
/// catalog id when known. ItemParser reads these from pasted text and leaves the printing, the id
/// and the foil flag unset; ReportBuilder writes them back out.
/// </summary>
public sealed record Card(
    string CardName,
    int Quantity,
    string? Zone,
    string? SetCode,
    string? CollectorNumber,
    int? CatalogIdInt,
    bool IsFoil);
