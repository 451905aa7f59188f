/*
 * Immutable records carry card price data and listing options, while mutable classes hold a price
 * filter and a market snapshot.
 */
namespace App.Sideboard;

public record CardRecord(string CardName, string SetCode, string Rarity,
    decimal Price, decimal FoilPrice, decimal MarketPrice,
    double Rating, int Stock, decimal? BuyoutPrice);

/// <summary>
/// Condition defaults to the zero value of ReportDetail.
/// </summary>
public record ListingOptions(ReportDetail Condition = default, int Quantity = 1, decimal MinPrice = 1m,
    bool FoilOnly = false, int Limit = 8);

public record CardQuantity(string Name, int Quantity);

public class CardFilter
{
    public decimal? MaxPrice { get; set; }
    public List<string> Tags { get; set; } = new();
}

public class MarketSnapshot
{
    public decimal Total { get; set; }
    public Dictionary<string, decimal> Prices { get; set; } = new();
    public List<string> Names { get; set; } = new();
    /// <summary>
    /// Emptiness looks only at Names, so a snapshot with Prices or a Total but no names still
    /// counts as empty.
    /// </summary>
    public bool IsEmpty => Names.Count == 0;
    /// <summary>
    /// Set once to UTC time when the snapshot is created.
    /// </summary>
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
    public bool IsActive { get; set; }
}
