/*
 * Immutable selection tuning numbers with init-only defaults; Default is one shared instance of
 * those defaults.
 */
namespace Catalog.Export;

public sealed record SelectionWeights
{
    public int TopCandidateCount { get; init; } = 4;

    public double StarvationPerPick { get; init; } = 2.5;

    public double StarvationCap { get; init; } = 25;

    public double AxisJitter { get; init; } = 3;

    public static readonly SelectionWeights Default = new();
}
