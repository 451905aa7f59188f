/*
 * Stores a creator's profile, contact and bank details and running totals. The totals start at
 * zero and settlement defaults to manual cash unless it is set.
 */
using Abstractions;
using FenteRen.Core.Entities.Enums;
using Resources;

namespace App.Documents;

public sealed class CreatorProfile
{
    public int Score { get; set; }
    /// <summary>
    /// Starts with a generated id from IdGenerator.NewId, so a profile created without a name still
    /// has a value here.
    /// </summary>
    public string? DisplayName { get; set; } = IdGenerator.NewId();
    public CreatorTier Tier { get; set; }
    public CreatorStatus Status { get; set; }
    public string? Biography { get; set; }
    public SettlementMethod Settlement { get; set; } = SettlementMethod.ManualCash;
    public decimal? CreditLimit { get; set; }
    public string? Email { get; set; }
    public string? Phone { get; set; }
    public string? Website { get; set; }
    public int? PayoutDay { get; set; }
    public string? BankName { get; set; }
    public string? BankAccount { get; set; }
    public decimal Balance { get; set; } = 0;
    public int Rating { get; set; } = 0;
    public long TotalSales { get; set; } = 0;
    public double CommissionRate { get; set; } = 0;
    public DateTime JoinedAt { get; set; } = DateTime.UtcNow;
    public DateTime? LastPayoutAt { get; set; }
    /// <summary>
    /// The null! initializer only silences nullable warnings, so this must be assigned before it is
    /// read.
    /// </summary>
    public UserAccount ContactInfo { get; set; } = null!;
}
