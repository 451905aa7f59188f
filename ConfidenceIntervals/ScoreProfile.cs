namespace ConfidenceIntervals;

public sealed record ScoreProfile(double Sample,
    double Deck,
    double Archetype,
    double Season,
    double Recency,
    double Real,
    double Overlap = 0,
    double Priors = 0,
    double Intercept = 0,
    bool Enabled = false)
{
    /// <summary>
    /// Only the six named weights are set; Overlap, Priors and Intercept stay 0 and Enabled stays
    /// false.
    /// </summary>
    public static readonly ScoreProfile Baseline = new(1.4, 3.0, 1.7, 0.7, 0.6, 0.9);

    public bool IsWithinBounds()
    {
        // Deck allows up to 20, and only the last three weights may go negative. A NaN weight
        // fails every range pattern, so it yields false.
        return Sample is >= 0 and <= 10 &&
               Deck is >= 0 and <= 20 &&
               Archetype is >= 0 and <= 10 &&
               Season is >= 0 and <= 10 &&
               Recency is >= 0 and <= 10 &&
               Real is >= 0 and <= 10 &&
               Overlap is >= -10 and <= 10 &&
               Priors is >= -10 and <= 10 &&
               Intercept is >= -2 and <= 2;
    }
}
