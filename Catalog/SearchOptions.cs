/*
 * Immutable data shapes for card search filters, numeric measurements, card entries and decks,
 * where a deck holds its card entries in a list; no logic beyond what positional records generate.
 */
using System.Collections.Generic;

namespace Catalog
{
    public record SearchOptions(
        bool IsEnabled,
        int MinCost,
        int MaxCost,
        int MinPower,
        int MaxPower,
        IEnumerable<string> Colors,
        IEnumerable<string> Types
    );

    public record Measurements(
        int Low,
        int High,
        int Step,
        int Count,
        decimal Weight
    );

    /// <summary>
    /// Rarity and Note default to null, so callers may leave them out.
    /// </summary>
    public record CardEntry(
        string CardName,
        int Cost,
        int Count,
        decimal Price,
        string Edition,
        string Zone,
        string? Rarity = null,
        string? Note = null);

    /// <summary>
    /// Cards is a mutable List, so its entries can change even though the record's properties are
    /// init-only.
    /// </summary>
    public record Deck(
        int Id,
        string Name,
        string Description,
        int Quantity,
        int Rank,
        decimal Price,
        decimal Discount,
        List<CardEntry> Cards);

}
