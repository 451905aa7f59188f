/*
 * Record holding a deck's card names and per-name counts.
 */
using System.Collections.Generic;
using System.Linq;

namespace App.ArticleScoring;

public sealed record DeckList
{
    public bool IsSorted { get; init; }
    public Dictionary<string, int> Counts { get; init; } = new();
    /// <summary>
    /// Summed from Counts on every read, so an empty dictionary gives 0.
    /// </summary>
    public int TotalCount => Counts.Values.Sum();
    public int MaxEntries { get; init; }
    public List<string> Names { get; init; } = new();
}
