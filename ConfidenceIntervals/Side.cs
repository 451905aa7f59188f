namespace ConfidenceIntervals;

/// <summary>The two counts WinChance compares for a side, and whether that side is closed.</summary>
public sealed record Side(int Own, int Other, bool IsClosed);
