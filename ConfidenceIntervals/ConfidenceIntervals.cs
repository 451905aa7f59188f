namespace ConfidenceIntervals;
public readonly record struct ProportionEstimate(int Successes2, int Trials2, double Rate2, double Lower2, double Upper2, double AdjustedRate2, double AdjustedLower2, double AdjustedUpper2)
{
	public static ProportionEstimate Create(int successes, int trials, double z = 1.96)
	{
		// Zero trials gives rate 0 rather than NaN from dividing by zero; 3 of 4 gives 0.75.
		double rate = ((trials > 0) ? (((double)successes) / ((double)trials)) : 0);
		System.ValueTuple<double, double> bounds = WilsonScore.WilsonBounds(successes, trials, z);
		double lower = bounds.Item1;
		double upper = bounds.Item2;
		// The adjusted fields start equal to the raw rate and bounds.
		return new ProportionEstimate(successes, trials, rate, lower, upper, rate, lower, upper);
	}
}
public readonly record struct CountRatio(int Count2, int Total2, double Ratio2);
public readonly record struct LabeledValue(string Label2, string Category2, double Value2);
