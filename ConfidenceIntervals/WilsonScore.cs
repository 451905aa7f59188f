/*
 * Computes Wilson score bounds for a binomial proportion after checking the counts, and offers a
 * plain proportion helper and a clamp that WilsonBounds applies to both bounds.
 */
namespace ConfidenceIntervals;

public static class WilsonScore
{
    public const double ZScore95 = 1.959963984540054;

    public static ValueTuple<double, double> WilsonBounds(int successes, int total, double zScore = ZScore95)
    {
        ArgumentOutOfRangeException.ThrowIfNegative(total, nameof(total));

        if (successes < 0 || successes > total)
        {
            throw new ArgumentOutOfRangeException(
                nameof(successes),
                "The number of successes cannot exceed the total number of observations.");
        }

        // If the total is zero, the proportion is undefined; by convention we return the full range
        if (total == 0)
        {
            return new ValueTuple<double, double>(0.0, 1.0);
        }

        // Precompute helper constants
        var totalAsDouble = (double)total;
        var proportion = successes / totalAsDouble;

        var zScoreSquared = zScore * zScore;

        var denominator = 1 + zScoreSquared / totalAsDouble;

        // This is the interval's centre, the observed proportion pulled toward one half: 0 of 10
        // with z near 1.96 gives about 0.139.
        var successesAdjusted = (proportion + zScoreSquared / (2 * totalAsDouble)) / denominator;
        var innerSquareRootAdjusted = Math.Sqrt((proportion * (1 - proportion) / totalAsDouble) +
                                      zScoreSquared / (4 * totalAsDouble * totalAsDouble));

        // For 0 of 10 the offset is also about 0.139, so the bounds come out near 0 and 0.278.
        var wilsonIntervalOffset = zScore / denominator * innerSquareRootAdjusted;

        // In such cases the lower bound can land a hair below zero through rounding, so both ends
        // are clamped to [0, 1].
        var lowerBound = Clamp01(successesAdjusted - wilsonIntervalOffset);
        var upperBound = Clamp01(successesAdjusted + wilsonIntervalOffset);

        return new ValueTuple<double, double>(lowerBound, upperBound);
    }

    public static double Proportion(int successes, int total)
    {
        // A zero or negative total yields 0 instead of a division; unlike WilsonBounds, successes
        // are not checked.
        return total <= 0 ? 0 : successes / (double)total;
    }

    public static double Clamp01(double proportion)
    {
        return proportion switch
        {
            < 0.0 => 0.0,
            > 1.0 => 1.0,
            _ => proportion
        };
    }
}
