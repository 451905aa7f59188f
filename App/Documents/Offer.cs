/*
 * Holds an offer's pricing settings: an amount, price bounds and several double-valued
 * multipliers, along with status, an active flag and timestamps.
 */
using FenteRen.Core.Entities.Enums;

namespace App.Documents;

public sealed class Offer
{
    public int Kind { get; set; }
    public int Quantity { get; set; }
    public OfferStatus Status { get; set; }
    public decimal Amount { get; set; }
    public double Ratio { get; set; }
    public double Multiplier { get; set; }
    public double Factor { get; set; }
    public double Discount { get; set; }
    public double Markup { get; set; }
    public double Margin { get; set; }
    public decimal MinPrice { get; set; }
    public decimal MaxPrice { get; set; }
    public bool IsActive { get; set; }
    public string? Note { get; set; }
    /// <summary>
    /// Stamped in UTC at construction, while UpdatedAt has no initializer and stays
    /// DateTime.MinValue until it is set.
    /// </summary>
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime? ExpiresAt { get; set; }
    public DateTime UpdatedAt { get; set; }

    public Article Account { get; set; } = null!;
}
