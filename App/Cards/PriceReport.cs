/*
 * Record bundling an entry count, a start and end date, and decimal price tables keyed by string.
 */
using System;
using System.Collections.Generic;

namespace App.Cards;

public record PriceReport
{
    public int EntryCount { get; init; }
    public DateTime StartDate { get; init; }
    public DateTime EndDate { get; init; }
    public Dictionary<string, decimal> CardPrices { get; init; } = new();
    public Dictionary<string, decimal> AveragePrices { get; init; } = new();
    /// <summary>
    /// Two-level map from a string key, then an int key, to a decimal value.
    /// </summary>
    public Dictionary<string, Dictionary<int, decimal>> PriceHistory { get; init; } = new();
}
