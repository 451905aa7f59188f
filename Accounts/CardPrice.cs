/*
 * Plain data holder in which each price field is a nullable decimal, so a missing quote stays
 * distinct from a zero price.
 */
using System;
using FenteRen.Core.Entities.Enums;

namespace Accounts;

/// <summary>
/// Price snapshot of a card for a format on a given date.
/// </summary>
public sealed class CardPrice
{
    public int Quantity { get; set; }

    public MtgFormat Format { get; set; }

    public DateOnly PriceDate { get; set; }

    public decimal? Usd { get; set; }

    public decimal? UsdFoil { get; set; }

    public decimal? Eur { get; set; }

    public decimal? EurFoil { get; set; }

    public int Copies { get; set; }

    public decimal? Tix { get; set; }

    public decimal? CardKingdom { get; set; }

    public decimal? TcgLow { get; set; }

    public decimal? TcgMarket { get; set; }

    public int Rank { get; set; }

    /// <summary>
    /// Set from the UTC clock when the object is constructed, independent of the PriceDate calendar
    /// day.
    /// </summary>
    public DateTime FetchedAt { get; set; } = DateTime.UtcNow;
}
