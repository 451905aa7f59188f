/*
 * Builds a list of labeled additive factors from a game state snapshot, a Side and a Profile, and
 * Percentage sums any such list into a win percentage held to 3–97. The static CurrentPolicy, set
 * through UsePolicy, is state shared by both methods. Its Enabled flag picks the path: calibrated
 * factors go unclamped, add board and graveyard factors and map through a logistic curve, while
 * uncalibrated factors get per-factor clamps and side points and map as 50 plus the gap. Its
 * fields also supply the weights through the private properties, so factors should be built and
 * scored under the same policy.
 */
namespace ConfidenceIntervals;

using System.Collections.Generic;
using System.Linq;
using Localization;

/// <summary>
/// Scores a game state as a list of additive factors and maps their sum to a win percentage.
/// A positive factor value favors the player; a negative value favors the opponent.
/// </summary>
public static class WinChance
{
    public const double SmallBonus = 1.4;
    public const double UnitPenalty = 3d;
    public const double MediumBonus = 1.7;
    public const double MinorWeight = 0.7;
    public const double LowWeight = 0.6;
    public const double HighWeight = 0.9;
    public const double MaxSwing = 28d;
    public const double MidSwing = 13d;
    public const double CapSwing = 30d;
    public const double SigmoidScale = 34d;
    public const double RoundLimit = 10d;
    public const double ShortBonus = 1.2;
    public const double LongSwing = 22d;
    public const double HalfSwing = 12d;
    public const double SmallPenalty = 3.5;
    public const double FivePoints = 5d;

    /// <summary>
    /// Process-wide: one UsePolicy call changes the weights and the path for every later
    /// BuildFactors and Percentage call.
    /// </summary>
    public static ScoreProfile CurrentPolicy { get; private set; } = ScoreProfile.Baseline;

    public static void UsePolicy(ScoreProfile profile)
    {
        // A null argument is replaced by ScoreProfile.Baseline rather than stored.
        CurrentPolicy = profile ?? ScoreProfile.Baseline;
    }

    /// <summary>
    /// Each weight property below reads CurrentPolicy again on every access, so it always reflects
    /// the latest UsePolicy call.
    /// </summary>
    private static double CostGapWeight
    {
        get
        {
            return CurrentPolicy.Sample;
        }
    }

    private static double ToughnessGapWeight
    {
        get
        {
            return CurrentPolicy.Deck;
        }
    }

    private static double TurnWeight
    {
        get
        {
            return CurrentPolicy.Archetype;
        }
    }

    private static double LifeWeight
    {
        get
        {
            return CurrentPolicy.Season;
        }
    }

    private static double RankWeight
    {
        get
        {
            return CurrentPolicy.Recency;
        }
    }

    private static double ManaPoolWeight
    {
        get
        {
            return CurrentPolicy.Real;
        }
    }

    private static double BoardWeight
    {
        get
        {
            return CurrentPolicy.Overlap;
        }
    }

    private static double GraveyardWeight
    {
        get
        {
            return CurrentPolicy.Priors;
        }
    }

    /// <summary>
    /// Inputs below 1 are treated as 1, so 0 gives 8/7, clamped to 1. An input of 5 gives 4/7 ≈
    /// 0.571, 6 gives 3/7 ≈ 0.429, and 7 or more falls to the 0.35 floor.
    /// </summary>
    public static double ClampedFactor(int value)
    {
        return Math.Clamp((9d - Math.Max(1, value)) / 7d, 0.35, 1d);
    }

    public static double Percentage(
        IEnumerable<LabeledValue> factors)
    {
        // The gap is an unweighted sum of every factor value, so factor order does not matter.
        double gap = factors.Sum(static factor =>
        {
            return factor.Value;
        });

        if (!CurrentPolicy.Enabled)
        {
            // Linear path: a gap of 20 gives 70, and a gap of 60 gives 110, clamped to 97.
            return Math.Clamp(50d + gap, 3d, 97d);
        }

        // The logistic path centres on Intercept, and every 25 points of summed gap adds 1 to the
        // logit. With Intercept at 0 and a gap of 25, the result is about 73.1%. The logit is held to
        // ±30 so Math.Exp stays finite. An empty factor list gives a gap of 0: 50 on the linear
        // path, the sigmoid of Intercept on the other.
        double logit =
            CurrentPolicy.Intercept +
            (gap / 25d);
        double raw =
            (1d / (1d + Math.Exp(-Math.Clamp(logit, -30d, 30d)))) * 100d;
        // The clamp keeps both paths within the same 3–97 band, even though the sigmoid alone
        // stays inside 0–100.
        return Math.Clamp(raw, 3d, 97d);
    }

    public static List<LabeledValue> BuildFactors(
        GameStateSnapshot state,
        Side side,
        Profile profile)
    {
        var factors = new List<LabeledValue>();
        bool cal = CurrentPolicy.Enabled;

        // A negative gap selects the first caption format. The value is clamped to ±28 only when
        // uncalibrated, so a gap of 10 at weight 4 gives 40 there, cut to 28.
        int costGap = state.Cost - state.Power;
        double costPoints = cal
            ? costGap * CostGapWeight
            : Math.Clamp(costGap * CostGapWeight, -MaxSwing, MaxSwing);
        factors.Add(new LabeledValue(
            "core/deck",
            costGap < 0
                ? $"{StringDecoder.DecodedString135()}{state.Cost}{StringDecoder.DecodedString136()}{state.Power}"
                : $"{StringDecoder.DecodedString137()}{state.Cost}{StringDecoder.DecodedString136()}{state.Power}",
            costPoints));

        int toughnessGap = state.Toughness - state.Mana;
        // A zero gap adds no factor at all rather than a zero-valued one.
        if (toughnessGap != 0)
        {
            // Scaled by ClampedFactor(Kills), so a larger Kills count shrinks this factor, down to
            // 0.35 of its weight from 7 onward.
            double toughnessPoints = toughnessGap * ToughnessGapWeight * ClampedFactor(state.Kills);
            factors.Add(new LabeledValue(
                "style/speed",
                toughnessGap > 0 ? StringDecoder.DecodedString140() : StringDecoder.DecodedString139(),
                cal ? toughnessPoints : Math.Clamp(toughnessPoints, -MidSwing, MidSwing)));
        }

        // Four opposing pairs, each a difference weighted by its own policy field, summed into one
        // structural value.
        double structural =
            (state.Turn - state.Damage) * TurnWeight +
            (state.Life - state.Shield) * LifeWeight +
            (state.Rank - state.Speed) * RankWeight +
            (state.ManaPool - state.ManaSpent) * ManaPoolWeight;
        // Uncalibrated structural points are held to ±30 before being combined with the side
        // points.
        double structuralPoints = cal ? structural : Math.Clamp(structural, -CapSwing, CapSwing);

        // Board and graveyard factors exist only on the calibrated path and only when at least one
        // of their weights is nonzero.
        if (cal && (BoardWeight != 0d || GraveyardWeight != 0d))
        {
            IReadOnlyList<Permanent>? board = state.Board;
            // A null board gives 0. Otherwise the count is active permanents of one kind owned by
            // the player minus the same count for the opponent.
            int boardGap = board is null
                ? 0
                : board.Count(static permanent =>
                {
                    return permanent.IsMine && permanent.Kind == StringDecoder.DecodedString195() && permanent.IsActive;
                }) - board.Count(static permanent =>
                {
                    return !permanent.IsMine && permanent.Kind == StringDecoder.DecodedString195() && permanent.IsActive;
                });
            // A missing graveyard counts as empty on either side.
            int graveyardGap = (state.MyGraveyard?.Count ?? 0) - (state.OppGraveyard?.Count ?? 0);

            if (boardGap != 0 && BoardWeight != 0d)
            {
                factors.Add(new LabeledValue(
                    StringDecoder.DecodedString141(),
                    boardGap > 0 ? StringDecoder.DecodedString143() : StringDecoder.DecodedString142(),
                    boardGap * BoardWeight));
            }

            if (graveyardGap != 0 && GraveyardWeight != 0d)
            {
                factors.Add(new LabeledValue(
                    StringDecoder.DecodedString144(),
                    graveyardGap > 0 ? StringDecoder.DecodedString146() : StringDecoder.DecodedString145(),
                    graveyardGap * GraveyardWeight));
            }
        }

        double sidePoints = 0d;
        // Side points apply only uncalibrated, with the side open and the smaller count at most 6.
        // For Own 2 and Other 5, the gap is 3 and the scale is 2.2 because Own ≤ 3, giving 6.6.
        if (!cal && !side.IsClosed && Math.Min(side.Own, side.Other) <= 6)
        {
            int sideGap = Math.Clamp(side.Other - side.Own, -6, 6);
            double sideScale = side.Own <= 3 || side.Other <= 3 ? 2.2 : 1.3;
            sidePoints = Math.Clamp(sideGap * sideScale, -16d, 16d);
        }

        (double structuralShare, double overflow) = Logistic.Squash(structuralPoints, sidePoints, SigmoidScale);
        // The caption follows the sign of the raw structural sum, but the value is the first
        // element returned by Squash. The second element is added separately further down.
        factors.Add(new LabeledValue(
            StringDecoder.DecodedString147(),
            structural >= 0d ? StringDecoder.DecodedString149() : StringDecoder.DecodedString148(),
            structuralShare));

        // Skipped only when both pairs are equal.
        if (state.Energy != state.HandSize || state.LibrarySize != state.GraveyardSize)
        {
            // For Energy 3, HandSize 2, LibrarySize 0 and GraveyardSize 5, the points are 10 + (9
            // − 5) × 1.2 = 14.8, later clamped to ±22.
            double depthPoints = (state.Energy - state.HandSize) * 10d +
                (ResolveDepth(state.Energy, state.LibrarySize) - ResolveDepth(state.HandSize, state.GraveyardSize)) * 1.2;
            factors.Add(new LabeledValue(
                StringDecoder.DecodedString150(),
                depthPoints >= 0d ? StringDecoder.DecodedString152() : StringDecoder.DecodedString151(),
                Math.Clamp(depthPoints, -LongSwing, LongSwing)));
        }

        // Uses the single-value Squash overload. A result of exactly 0 adds no factor.
        double seedPoints = Logistic.Squash(profile.Seed, profile.Rank, state.Kills);
        if (seedPoints != 0d)
        {
            factors.Add(new LabeledValue(
                StringDecoder.DecodedString22(),
                profile.Seed > profile.Rank ? StringDecoder.DecodedString154() : StringDecoder.DecodedString153(),
                seedPoints));
        }

        // Needs both bounds. The factor is lower − upper clamped to ±12, so 20 and 5 give 12.
        if (profile.Lower is double lower && profile.Upper is double upper)
        {
            factors.Add(new LabeledValue(
                StringDecoder.DecodedString155(),
                lower >= upper ? StringDecoder.DecodedString157() : StringDecoder.DecodedString156(),
                Math.Clamp(lower - upper, -HalfSwing, HalfSwing)));
        }

        // The overflow left over from the structural Squash is added here, after the seed and
        // bound factors.
        if (overflow != 0d)
        {
            factors.Add(new LabeledValue(
                StringDecoder.DecodedString158(),
                overflow >= 0d ? StringDecoder.DecodedString160() : StringDecoder.DecodedString159(),
                overflow));
        }

        if (state.IsMonarch)
        {
            int kills = state.Kills;
            // Kills 1 gives 3.5 and Kills 6 gives about 0.583. Zero or more than 6 adds nothing.
            if (kills > 0 && kills <= 6)
            {
                factors.Add(new LabeledValue(
                    StringDecoder.DecodedString161(),
                    StringDecoder.DecodedString162(),
                    3.5 * Math.Max(0d, (7 - state.Kills) / 6d)));
            }
        }

        // Each of the three profile adjustments below is added as given when nonzero, with a fixed
        // caption when its own caption is null.
        if (profile.Weight != 0d)
        {
            factors.Add(new LabeledValue(
                StringDecoder.DecodedString163(),
                profile.Label ?? StringDecoder.DecodedString164(),
                profile.Weight));
        }

        if (profile.Bonus != 0d)
        {
            factors.Add(new LabeledValue(
                StringDecoder.DecodedString165(),
                profile.Note ?? StringDecoder.DecodedString166(),
                profile.Bonus));
        }

        if (profile.Margin != 0d)
        {
            factors.Add(new LabeledValue(
                StringDecoder.DecodedString167(),
                profile.Tag ?? StringDecoder.DecodedString168(),
                profile.Margin));
        }

        // When both flags hold, IsFirstTurn wins and the value is +5.
        if (state.IsFirstTurn || state.IsCombat)
        {
            factors.Add(new LabeledValue(
                StringDecoder.DecodedString169(),
                state.IsFirstTurn ? StringDecoder.DecodedString171() : StringDecoder.DecodedString170(),
                state.IsFirstTurn ? FivePoints : -FivePoints));
        }

        // For Kills 6 and Priority 2, lead is 5 − 2 = 3 and 3 × 3 = 9 is clamped to 8. For Kills
        // 4, lead 2 gives 6.
        if (state.Stage == default && state.Kills >= 4 && state.Priority > 0)
        {
            int lead = Math.Min(state.Kills, 5) - state.Priority;
            if (lead >= 2)
            {
                factors.Add(new LabeledValue(
                    StringDecoder.DecodedString172(),
                    $"{StringDecoder.DecodedString173()}{state.Priority}{StringDecoder.DecodedString174()}",
                    Math.Clamp(lead * 3d, 4d, 8d)));
            }
        }

        // Both a caption and |Offset| ≥ 0.6 are required, so an offset of 0.5 is dropped even when
        // a caption is set.
        if (profile.Caption != null && Math.Abs(profile.Offset) >= 0.6)
        {
            factors.Add(new LabeledValue(
                StringDecoder.DecodedString175(),
                profile.Caption,
                profile.Offset));
            // Once the offset factor is in, the first factor whose Label matches this string has
            // its value halved. The entry is replaced by a copy made with `with`.
            int swingIndex = factors.FindIndex(static factor =>
            {
                return factor.Label == StringDecoder.DecodedString155();
            });
            if (swingIndex >= 0)
            {
                factors[swingIndex] = factors[swingIndex] with { Value = factors[swingIndex].Value * 0.5 };
            }
        }

        return factors;
    }

    /// <summary>
    /// A non-positive depth falls back to three times value, and any other depth is returned
    /// unchanged: (4, 0) gives 12 and (4, 7) gives 7.
    /// </summary>
    internal static int ResolveDepth(int value, int depth)
    {
        if (depth <= 0)
        {
            return value * 3;
        }

        return depth;
    }
}
