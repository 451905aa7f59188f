/*
 * Immutable record for one labelled weight with its unit, a flag and an optional note.
 */
namespace App.Reporting;


//! Class for the sample
public record Sample {
    public required string Label { get; init; }
    public required double Weight { get; init; }
    public required bool Flagged { get; init; }
    public required string Unit { get; init; }
    /// <summary>
    /// The only member that object initializers may omit; the others are required and must be set.
    /// </summary>
    public string? Note { get; init; }
}
