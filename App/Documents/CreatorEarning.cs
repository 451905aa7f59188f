/*
 * Holds one creator earning entry: amount, reason, settlement method and optional links by id,
 * with some values filled in when the object is constructed.
 */
using FenteRen.Core.Entities.Enums;
using Resources;

namespace App.Documents;

public sealed class CreatorEarning
{
    public int Sequence { get; set; }
    public int Month { get; set; }
    public int? SaleId { get; set; }
    public decimal Earned { get; set; } = 0;
    public CreatorEarningReason Reason { get; set; }
    /// <summary>
    /// Each new instance gets its own value from IdGenerator.NewId instead of starting null.
    /// </summary>
    public string? Memo { get; set; } = IdGenerator.NewId();
    public int? PayoutId { get; set; }
    public SettlementMethod Method { get; set; }
    public int? ReferenceId { get; set; }
    public int? ParentId { get; set; }
    public bool IsSettled { get; set; } = false;
    public DateTime EarnedAt { get; set; } = DateTime.UtcNow;

    public Article Account { get; set; } = null!;
}
