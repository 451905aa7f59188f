/*
 * Plain bag of card search criteria with no checks between fields; the nullable ones stay null
 * until a caller assigns them.
 */
namespace App.Reporting;

/// <summary>Search criteria for selecting cards.</summary>
public class CardFilter
{
    public int Quantity { get; set; }

    public string Keyword { get; set; } = string.Empty;

    public string? EditionCode { get; set; }

    public string? Language { get; set; }

    public decimal? MinValue { get; set; }

    public decimal? MaxValue { get; set; }
}
