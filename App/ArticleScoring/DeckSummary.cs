/*
 * Positional record carrying a deck's format, size and copy limits, type tallies, average price
 * and card entries.
 */
using Accounts;
using System.Collections.Generic;
using FenteRen.Core.Entities.Enums;

namespace App.ArticleScoring;

public sealed record DeckSummary(
    MtgFormat Format,
    int MinimumSize,
    int MaximumSize,
    int MaxCopies,
    int Lands,
    int Creatures,
    int Spells,
    decimal AveragePrice,
    IReadOnlyList<DeckEntry> Cards)
{
}
