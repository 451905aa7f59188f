/*
 * Counts successes, either taken as given or tallied from a sequence of boolean results, then
 * passes them to ProportionEstimate.Create with z set to 1.96.
 */
namespace ConfidenceIntervals;

public static class ProportionInterval
{
    public static ProportionEstimate WilsonInterval(int successes, int total)
    {
        return ProportionEstimate.Create(successes, total, 1.96);
    }

    public static ProportionEstimate WilsonInterval(IEnumerable<bool> results)
    {
        var successes = 0;
        var total = 0;

        foreach (var result in results)
        {
            // Every element adds to the total and only true adds a success, so an empty sequence
            // passes 0 of 0.
            total++;
            if (result)
                successes++;
        }

        return ProportionEstimate.Create(successes, total, 1.96);
    }
}
