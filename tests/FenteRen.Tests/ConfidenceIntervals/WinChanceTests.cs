/*
 * Tests the static WinChance scoring: BuildFactors turns a game state, a side and a profile into
 * labelled factors, Percentage maps their sum to a percentage, and UsePolicy swaps the active
 * ScoreProfile. xUnit builds and disposes a fresh instance around each test, so the constructor
 * and Dispose bracket every test with a policy reset. Factor lookups go by label, and most labels
 * come from StringDecoder.
 */
using ConfidenceIntervals;
using Localization;
using Xunit;

namespace FenteRen.Tests.ConfidenceIntervals;

// WinChance keeps its policy in a static; every test here starts and ends on Baseline.
public class WinChanceTests : IDisposable
{
    /// <summary>
    /// Base state that the tests vary through with-expressions.
    /// </summary>
    private static readonly GameStateSnapshot Empty = new("g", [], 0, 0, false);
    /// <summary>
    /// Baseline with Enabled set; the tests show it switching Percentage to its non-linear mapping
    /// and dropping the overflow factor.
    /// </summary>
    private static readonly ScoreProfile LogisticPolicy = ScoreProfile.Baseline with { Enabled = true };

    /// <summary>
    /// Passing null resets to the Baseline instance itself, as the last test checks with
    /// Assert.Same.
    /// </summary>
    public WinChanceTests() => WinChance.UsePolicy(null!);

    public void Dispose() => WinChance.UsePolicy(null!);

    /// <summary>
    /// The default Side has true as its third argument, which keeps the overflow factor out, so
    /// only the overflow test sees it.
    /// </summary>
    private static List<LabeledValue> Build(GameStateSnapshot state, Side? side = null, Profile? profile = null)
        => WinChance.BuildFactors(state, side ?? new Side(0, 0, true), profile ?? new Profile());

    /// <summary>
    /// Yields null when no factor has the label, so Assert.Null checks that a factor is absent, not
    /// that its value is zero.
    /// </summary>
    private static double? Find(List<LabeledValue> factors, string label)
        => factors.Where(f => f.Label == label).Select(f => (double?)f.Value).FirstOrDefault();

    [Fact]
    public void Percentage_maps_the_summed_gap_in_both_modes()
    {
        // In linear mode a weight of 20 lifts the 50 midpoint to 70, and no factors at all give
        // exactly 50.
        Assert.Equal(70d, WinChance.Percentage(Build(Empty, profile: new Profile(Weight: 20))), 6);
        Assert.Equal(50d, WinChance.Percentage([]));

        WinChance.UsePolicy(LogisticPolicy);
        // 73.1 equals 100/(1+e^-1) to one decimal.
        Assert.Equal(73.1, WinChance.Percentage(Build(Empty, profile: new Profile(Weight: 25))), 1);
    }

    [Fact]
    public void Toughness_and_depth_factors_match_the_worked_examples()
    {
        var factors = Build(Empty with { Toughness = 2, Kills = 5, Energy = 2, HandSize = 1, GraveyardSize = 4 });

        // The precision argument rounds both sides before comparing, so 3.43 at two places accepts
        // anything from 3.425 to 3.435.
        Assert.Equal(3.43, Find(factors, "style/speed")!.Value, 2);
        Assert.Equal(12.4, Find(factors, StringDecoder.DecodedString150())!.Value, 6);
    }

    [Fact]
    public void Side_term_becomes_the_overflow_factor_only_on_an_open_side_in_linear_mode()
    {
        string overflow = StringDecoder.DecodedString158();

        // 34 × tanh(6.6 / 34) with no structural points.
        Assert.Equal(6.52, Find(Build(Empty, new Side(2, 5, false)), overflow)!.Value, 2);
        // The same counts with the third Side argument true produce no overflow factor.
        Assert.Null(Find(Build(Empty, new Side(2, 5, true)), overflow));

        WinChance.UsePolicy(LogisticPolicy);
        // Enabling the policy removes the overflow factor even on the side that had it in linear
        // mode.
        Assert.Null(Find(Build(Empty, new Side(2, 5, false)), overflow));
    }

    [Fact]
    public void Seed_factor_follows_seed_over_rank_and_is_absent_when_equal()
    {
        string seed = StringDecoder.DecodedString22();

        // Seed 5 over rank 3 gives a positive factor, the reverse gives a negative one, and equal
        // values leave the factor out.
        Assert.True(Find(Build(Empty, profile: new Profile(Rank: 3, Seed: 5)), seed) > 0);
        Assert.True(Find(Build(Empty, profile: new Profile(Rank: 5, Seed: 3)), seed) < 0);
        Assert.Null(Find(Build(Empty, profile: new Profile(Rank: 4, Seed: 4)), seed));
    }

    [Fact]
    public void Board_and_graveyard_factors_need_an_enabled_policy_with_their_weights()
    {
        var state = Empty with
        {
            Board = [new Permanent(true, StringDecoder.DecodedString195(), true)],
            MyGraveyard = ["card"],
        };
        string board = StringDecoder.DecodedString141();
        string graveyard = StringDecoder.DecodedString144();

        // Under the linear Baseline neither the board factor nor the graveyard factor appears.
        var linear = Build(state);
        Assert.Null(Find(linear, board));
        Assert.Null(Find(linear, graveyard));

        // With one permanent and one graveyard card, each factor equals its weight: Overlap 2
        // gives 2 and Priors -1 gives -1.
        WinChance.UsePolicy(LogisticPolicy with { Overlap = 2, Priors = -1 });
        var weighted = Build(state);
        Assert.Equal(2d, Find(weighted, board));
        Assert.Equal(-1d, Find(weighted, graveyard));

        // Enabled alone is not enough: with Baseline's own weights the board factor is still
        // absent.
        WinChance.UsePolicy(LogisticPolicy);
        Assert.Null(Find(Build(state), board));
    }

    [Fact]
    public void Null_policy_resets_to_Baseline_and_NaN_weight_is_out_of_bounds()
    {
        WinChance.UsePolicy(LogisticPolicy);
        WinChance.UsePolicy(null!);

        Assert.Same(ScoreProfile.Baseline, WinChance.CurrentPolicy);
        // A NaN in Real makes IsWithinBounds false.
        Assert.False((ScoreProfile.Baseline with { Real = double.NaN }).IsWithinBounds());
    }
}
