namespace ConfidenceIntervals;

/// <summary>
/// Per-player adjustments fed into the win-chance factors. Zero values and missing captions add
/// no factor.
/// </summary>
public sealed record Profile(
    int Rank = 0,
    int Seed = 0,
    double? Lower = null,
    double? Upper = null,
    double Weight = 0d,
    string? Label = null,
    double Bonus = 0d,
    string? Note = null,
    double Margin = 0d,
    string? Tag = null,
    double Offset = 0d,
    string? Caption = null);
