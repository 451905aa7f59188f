namespace App.Reporting;

/// <summary>Summary of a card's price history over a sampled period.</summary>
public sealed record class PriceSnapshot(
    decimal? MinPrice,
    decimal? MaxPrice,
    decimal? MedianPrice,
    double? Volatility,
    decimal? FoilMinPrice,
    decimal? FoilMaxPrice,
    DateOnly? FirstSeen,
    DateOnly? LastSeen,
    double? Ratio,
    DateOnly? ReleaseDate
);
