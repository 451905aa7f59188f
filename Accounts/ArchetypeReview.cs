/*
 * Holds one reviewer's assessment of a deck archetype assignment as a mutable record. It has up to
 * three ranked deck slots, a reviewer account, the decision and assignment status, and optional
 * scoring, timing and free-text fields. No member computes anything or checks another, so callers
 * must keep related fields consistent.
 */
using Abstractions;
using FenteRen.Core.Entities.Enums;

namespace Accounts;

public sealed class ArchetypeReview
{
    public int ReviewCount { get; set; }
    public int AssignedCount { get; set; }
    public string? Reason { get; set; }
    public int? Priority { get; set; }
    public double Score { get; set; }
    public string? Comment { get; set; }
    public double? Confidence { get; set; }
    public string? Source { get; set; }
    public System.DateTime? ReviewedAt { get; set; }
    public string? Rationale { get; set; }
    public double? Weight { get; set; }
    public string? Verdict { get; set; }
    public System.DateTime? DueDate { get; set; }
    public string? Explanation { get; set; }
    public int? Tally { get; set; }
    public double? Ratio { get; set; }
    public string? Category { get; set; }
    public bool IsApproved { get; set; }
    public string? Feedback { get; set; }
    public ReviewerDecision Decision { get; set; }
    public string? Signature { get; set; }
    public System.DateTime? ClosedAt { get; set; }
    public string? Tag { get; set; }
    public int? Index { get; set; }
    /// <summary>
    /// New reviews start as Unknown rather than the enum's zero value; Decision has no initializer
    /// and does take its default.
    /// </summary>
    public ArchetypeAssignmentStatus AssignmentStatus { get; set; } = ArchetypeAssignmentStatus.Unknown;
    /// <summary>
    /// Stamped once in UTC when the object is built; nothing here refreshes it on later edits.
    /// </summary>
    public System.DateTime UpdatedAt { get; set; } = System.DateTime.UtcNow;
    public Account? Reviewer { get; set; }
    /// <summary>
    /// Primary, Secondary and Tertiary are independent nullable slots, so a review may fill any
    /// subset of them.
    /// </summary>
    public DeckRecord? Primary { get; set; }
    public DeckRecord? Secondary { get; set; }
    public DeckRecord? Tertiary { get; set; }
}
