namespace Catalog.Export;

/// <summary>A card's price band.</summary>
public enum PriceBand
{
    Unknown,
    Low,
    Mid,
    High,
}

public static class Valuer
{
    /// <summary>
    /// A card with no name, or no positive price, can't be valued and is Unknown. Otherwise the
    /// price sets the band: under 1 is Low, under 10 is Mid, anything more is High. Summary and
    /// group don't move the band.
    /// </summary>
    public static PriceBand Estimate(string name, string summary, string group, double price)
    {
        if (string.IsNullOrWhiteSpace(name) || !(price > 0)) return PriceBand.Unknown;
        return price < 1 ? PriceBand.Low : price < 10 ? PriceBand.Mid : PriceBand.High;
    }
}
