/*
 * Record types for a success proportion with Wilson score bounds, plus plain count-ratio and
 * labeled-value records.
 */
namespace ConfidenceIntervals;
public readonly record struct ProportionEstimate(int Successes, int Trials, double Rate, double Lower, double Upper, double AdjustedRate, double AdjustedLower, double AdjustedUpper)
{
	public static ProportionEstimate Create(int successes, int trials, double z = 1.96)
	{
		// If trials is zero or negative, the rate is 0 rather than a division by zero.
		double rate = trials > 0 ? (double)successes / trials : 0;
		(double lower, double upper) = WilsonScore.WilsonBounds(successes, trials, z);
		// The adjusted rate and bounds start as copies of the raw values.
		return new ProportionEstimate(successes, trials, rate, lower, upper, rate, lower, upper);
	}
}
public readonly record struct CountRatio(int Count, int Total, double Ratio);
public readonly record struct LabeledValue(string Label, string Category, double Value);
