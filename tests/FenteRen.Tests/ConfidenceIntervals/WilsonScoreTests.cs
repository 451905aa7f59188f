/*
 * Checks WilsonScore.WilsonBounds on 8 of 10 successes, on zero trials and on more successes than
 * trials.
 */
using ConfidenceIntervals;
using Xunit;

namespace FenteRen.Tests.ConfidenceIntervals;

public class WilsonScoreTests
{
    [Fact]
    public void WilsonBounds_matches_the_worked_example_and_edges()
    {
        // These match z = 1.96: a centre of 0.717, give or take 0.227.
        var (low, high) = WilsonScore.WilsonBounds(8, 10);
        Assert.Equal(0.490, low, 3);
        Assert.Equal(0.943, high, 3);
        Assert.Equal((0.0, 1.0), WilsonScore.WilsonBounds(0, 0));
        Assert.Throws<ArgumentOutOfRangeException>(() => WilsonScore.WilsonBounds(11, 10));
    }
}
