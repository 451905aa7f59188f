namespace Catalog.Export;

/// <summary>
/// Span limits: a span is the total divided by the product of the two counts, clamped to
/// [<see cref="MinSpan"/>, <see cref="MaxSpan"/>].
/// </summary>
public static class LayoutLimits
{
    public const int FullTurnDegrees = 360;

    public const int HalfTurnDegrees = 180;

    public const int MinSpan = 8;

    public const int MaxSpan = 15;

    public static int ComputeSpan(int total, int groups, int perGroup)
    {
        // Non-positive counts return MaxSpan instead of dividing by zero.
        if (groups <= 0 || perGroup <= 0) return MaxSpan;
        // Integer division truncates. For example, 100 / (2 × 5) = 10.
        return Math.Clamp(total / (groups * perGroup), MinSpan, MaxSpan);
    }

    public static bool IsSufficient(int total, int groups, int perGroup)
    {
        return total >= groups * perGroup * MinSpan;
    }
}
