namespace Catalog.Export;

/// <summary>
/// A draft bot's seat profile: the weights it puts on card power, color fit, pick urgency and
/// rarity, its sampling temperature (lower picks the top card more often), the pick number from
/// which it penalizes cards outside its colors, and its weights on the five color axes.
/// </summary>
public sealed class DraftSeatProfile
{
    private readonly double powerWeight;
    private readonly double colorFitWeight;
    private readonly double urgencyWeight;
    private readonly double rarityWeight;
    private readonly double temperature;
    private readonly int starvationStart;
    private double[] axisWeights = [];

    private DraftSeatProfile(double power, double colorFit, double urgency, double rarity, double temperature, int starvationStart)
    {
        powerWeight = power;
        colorFitWeight = colorFit;
        urgencyWeight = urgency;
        rarityWeight = rarity;
        this.temperature = temperature;
        this.starvationStart = starvationStart;
    }

    /// <summary>
    /// The shared archetypes, in order: balanced, power-first, color-loyal and rare-drafting. They
    /// carry no axis weights; DraftPicker.GenerateSeatProfiles sets those on a copy per seat.
    /// </summary>
    public static readonly IReadOnlyList<DraftSeatProfile> Archetypes =
    [
        new(1.0, 1.0, 1.0, 1.0, 1.0, 10),
        new(1.5, 0.5, 1.0, 0.5, 0.8, 12),
        new(0.8, 1.5, 0.8, 0.5, 0.8, 5),
        new(0.8, 0.7, 1.0, 2.5, 1.2, 8),
    ];

    /// <summary>
    /// The copy has its own axis weights, so setting them leaves the archetype unchanged.
    /// </summary>
    public DraftSeatProfile Copy() => new(powerWeight, colorFitWeight, urgencyWeight, rarityWeight, temperature, starvationStart)
    {
        axisWeights = (double[])axisWeights.Clone()
    };

    public double[] GetAxisWeights() => axisWeights;
    public void SetAxisWeights(double[] weights) => axisWeights = weights;
    public double GetPowerWeight() => powerWeight;
    public double GetColorFitWeight() => colorFitWeight;
    public double GetUrgencyWeight() => urgencyWeight;
    public double GetRarityWeight() => rarityWeight;
    public double GetTemperature() => temperature;
    public int GetStarvationStart() => starvationStart;
}
