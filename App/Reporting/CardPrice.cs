/*
 * Holds one card's price figures as mutable properties; Code starts empty, and FoilPrice stays
 * null unless set.
 */
namespace App.Reporting;

/// <summary>Current price figures for a single card.</summary>
public class CardPrice
{
    public string Code { get; set; } = string.Empty;

    public string? Name { get; set; }

    public decimal Price { get; set; }

    public decimal MinPrice { get; set; }

    public decimal MaxPrice { get; set; }

    public double Ratio { get; set; }

    public decimal? FoilPrice { get; set; }
}
