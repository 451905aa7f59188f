namespace ConfidenceIntervals;

/// <summary>
/// Smooth squashes for WinChance factors: scale × tanh(x / scale) passes small values almost
/// unchanged (slope 1 at 0), keeps their sign, and never reaches ±scale.
/// </summary>
public static class Logistic
{
    /// <summary>
    /// Squashes <paramref name="value"/> + <paramref name="extra"/> as one sum into ±scale and
    /// splits it: the first item is the squash of <paramref name="value"/> alone, the second is
    /// what <paramref name="extra"/> adds on top, so the two together never pass ±scale.
    /// WinChance pins it down: the first item is the structural factor, the second the overflow
    /// factor, added only when non-zero; since the side term (the extra) is always 0 in logistic
    /// mode, the second item is 0 exactly when the extra is 0. WinChance passes SigmoidScale (34).
    /// Structural 0 with side 6.6 gives (0, about 6.52).
    /// </summary>
    public static (double, double) Squash(double value, double extra, double scale)
    {
        double share = scale * Math.Tanh(value / scale);
        return (share, (scale * Math.Tanh((value + extra) / scale)) - share);
    }

    /// <summary>
    /// The seed factor: Seed − Rank squashed into ±SigmoidScale, then scaled by
    /// WinChance.ClampedFactor(kills) as the toughness factor is. WinChance pins it down: it adds
    /// the factor only when the result is non-zero (Profile: zero values add no factor), so equal
    /// Seed and Rank, including the default 0 and 0, give 0; and its caption follows Seed &gt; Rank,
    /// so the sign follows Seed − Rank. Seed 5, Rank 3 and Kills 5 give about 1.14.
    /// </summary>
    public static double Squash(int seed, int rank, int kills)
    {
        return Squash(seed - rank, 0d, WinChance.SigmoidScale).Item1 * WinChance.ClampedFactor(kills);
    }
}
