namespace ConfidenceIntervals;

/// <summary>A creature in a snapshot's creature lists.</summary>
public sealed record Creature;
