/*
 * Mutable holder for aggregated USD price statistics, per-card regular and foil price maps, and
 * card and page counts.
 */
using System;
using System.Collections.Generic;

namespace App.Cards;

public class PriceData
{
    public decimal TotalUsd { get; set; }

    public decimal AverageUsd { get; set; }

    public decimal MinimumUsd { get; set; }

    public decimal MaximumUsd { get; set; }

    public Dictionary<string, decimal> CardPricesUsd { get; set; } = new Dictionary<string, decimal>();

    public Dictionary<string, decimal> CardPricesFoil { get; set; } = new Dictionary<string, decimal>();

    public int CardCount { get; set; }

    public int PageCount { get; set; }

    /// <summary>
    /// Emptiness depends only on PageCount, so a nonzero CardCount or filled dictionaries do not
    /// change it.
    /// </summary>
    public bool IsEmpty => PageCount == 0;

    /// <summary>
    /// Returns the same dictionary instance as CardPricesUsd, so changes made through either
    /// property are shared.
    /// </summary>
    [Obsolete("Use CardPricesUsd instead")]
    public Dictionary<string, decimal> Prices => CardPricesUsd;
}
