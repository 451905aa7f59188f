namespace ConfidenceIntervals;

/// <summary>A permanent on the board: whose it is, its kind, and whether it is active.</summary>
public sealed record Permanent(bool IsMine, string Kind, bool IsActive);
