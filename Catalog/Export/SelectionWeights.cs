namespace Catalog.Export;

public sealed record SelectionWeights
{
    public int Rank { get; init; } = 4;

    public double Ratio { get; init; } = 2.5;

    public double Threshold { get; init; } = 25;

    public double Margin { get; init; } = 3;

    /// <summary>
    /// One shared instance. Init-only properties mean changes go through with-copies.
    /// </summary>
    public static readonly SelectionWeights Default = new();
}
