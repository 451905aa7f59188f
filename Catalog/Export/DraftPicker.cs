using Abstractions;
using App.ArticleScoring;
using FenteRen.Core.Models.Companion;

namespace Catalog.Export;

/// <summary>
/// Stochastic pick sampling for the live companion draft bot. Sampling from the top adjusted-appeal
/// candidates with score-proportional probability spreads archetype outcomes instead of the bot
/// locking into one archetype and over-fitting to its strongest cards.
///
/// Each seat profile carries weights on five color axes. The final pick is sampled (not argmax'd)
/// from a softmax over adjusted appeal scores of the top K candidates.
/// </summary>
public static class DraftPicker
{
    /// <summary>
    /// Build seat profiles from the shuffled archetype list. Each profile gets jittered weights on
    /// five color axes plus an extra boost on one randomly chosen axis, so the same archetypes can
    /// produce different opening lines.
    /// </summary>
    public static IReadOnlyList<DraftSeatProfile> GenerateSeatProfiles(int seatCount, long rngState, SelectionWeights? tuning = null)
    {
        var t = tuning ?? SelectionWeights.Default;
        // The caller's state is mixed with a fixed constant before seeding, so the same rngState
        // always yields the same shuffle and the same profiles.
        var rng = new XoshiroRandom((ulong)(rngState ^ 6820524233616481959L));
        var archetypes = DraftSeatProfile.Archetypes.ToList();
        rng.Shuffle(archetypes);
        var result = new List<DraftSeatProfile>(seatCount);
        for (var i = 0; i < seatCount; i++)
        {
            // When seatCount exceeds the archetype count, archetypes repeat in the shuffled order.
            var c = archetypes[i % archetypes.Count];
            double[] axisWeights = new double[5];
            // Each draw is divided by 1000, shifted down by 1 and scaled by the jitter. For
            // example, a draw of 1500 with jitter 2 gives 1.0.
            for (int j = 0; j < 5; j++) axisWeights[j] = (rng.NextInt(2001) / 1000.0 - 1.0) * t.AxisJitter;
            // The boosted axis gets an extra 0.8 times the jitter on top of its own. ColorAxisBonus
            // ignores seats with fewer than five weights.
            axisWeights[rng.NextInt(5)] += t.AxisJitter * 0.8;
            // Weights are set on the copy, not on the archetype entry, which can be shared by
            // several seats.
            var seatCopy = c.Copy();
            seatCopy.SetAxisWeights(axisWeights);
            result.Add(seatCopy);
        }
        return result;
    }

    /// <summary>
    /// Sample the next pick. Composite candidates are filtered to the cards in
    /// <paramref name="pickOrder"/>. The composite score is adjusted per call with the seat's
    /// weights (card power, color fit, urgency, rarity bonus), the color-axis affinity and a
    /// starvation penalty, then a softmax over the top K candidates produces the sample distribution.
    /// </summary>
    public static CardInfo PickCard(
        IReadOnlyList<CardInfo> pickOrder,
        IReadOnlyList<FenteRen.Core.Models.Companion.DraftCompositeScoreResult> candidates,
        IReadOnlyList<CardInfo> allCards,
        DraftSeatProfile seat,
        int pickNumber,
        XoshiroRandom rng,
        SelectionWeights? tuning = null)
    {
        // A one-card pack returns without drawing from rng.
        if (pickOrder.Count == 1) return pickOrder[0];
        var t = tuning ?? SelectionWeights.Default;
        // A card offered twice keeps its first copy, so a duplicate GrpId does not throw.
        var byGrp = pickOrder.DistinctBy(c => c.GrpId).ToDictionary(c => c.GrpId);
        var playable = GetDominantColors(allCards);
        var ranked = candidates
            .Where(c => byGrp.ContainsKey(c.GrpId))
            .Select(c =>
            {
                var card = byGrp[c.GrpId];
                // Each seat term centres a 0–100 signal at 50 and divides by 10. For example,
                // power 70 at weight 1.5 adds 3.0.
                var composite = c.CompositeScore
                                + seat.GetPowerWeight() * (c.DataCardPower - 50.0) / 10.0
                                + seat.GetColorFitWeight() * (c.ColorFit - 50.0) / 10.0
                                + seat.GetUrgencyWeight() * (c.PickUrgency - 50.0) / 10.0
                                + seat.GetRarityWeight() * RarityBonus(card.Rarity)
                                + ColorAxisBonus(card, seat)
                                - StarvationPenalty(card, playable, seat, pickNumber, t);
                return (Card: card, AdjustedScore: composite);
            })
            .OrderByDescending(x => x.AdjustedScore).ThenBy(x => x.Card.GrpId)
            .ToList();
        // If no candidate is in pickOrder, the first card offered is taken.
        if (ranked.Count == 0) return pickOrder[0];

        int topCount = Math.Min(t.TopCandidateCount, ranked.Count);
        var top = ranked.Take(topCount).ToList();
        // The 0.05 floor keeps the division finite. Lower temperatures push the sample toward the
        // top card.
        double temperature = Math.Max(0.05, seat.GetTemperature());
        double maxAdj = top[0].AdjustedScore;  // already sorted descending
        // Subtracting the maximum keeps every exponent at or below zero, so Exp cannot overflow.
        // For example, scores 10 and 9 at temperature 1 give weights 1 and 0.37, so the first card
        // wins about 73% of the time.
        var weights = top.Select(x => Math.Exp((x.AdjustedScore - maxAdj) / temperature)).ToArray();
        double totalWeight = weights.Sum();
        double r = rng.NextInt(1_000_000) / 1_000_000.0 * totalWeight;
        double accum = 0.0;
        for (int i = 0; i < top.Count; i++)
        {
            accum += weights[i];
            // Walking the cumulative sum picks index i with probability weights[i] / totalWeight.
            if (r < accum) return top[i].Card;
        }
        // This is reached only if rounding leaves r at or above the final sum.
        return top[0].Card;  // numerical edge fallback
    }

    /// <summary>
    /// Output the deck's two heaviest colors as a string (e.g. "WR").
    /// </summary>
    public static string GetDominantColors(IReadOnlyList<CardInfo> deck)
    {
        if (deck.Count == 0) return Resources.IdGenerator.UnknownArchetype();
        var colorWeight = new Dictionary<char, double>();
        foreach (var c in deck)
        {
            if (c.Colors.Length == 0) continue;
            // A multicolor card splits one vote across its colors; a WU card adds 0.5 to each.
            // Colorless cards add nothing.
            double w = 1.0 / c.Colors.Length;
            foreach (var letter in c.Colors)
            {
                colorWeight[letter] = colorWeight.GetValueOrDefault(letter) + w;
            }
        }
        // The result has fewer than two letters when the pool has fewer than two colors.
        return new string(colorWeight.OrderByDescending(a => a.Value).Take(2).Select(a => a.Key).ToArray());
    }

    private static double RarityBonus(string rarity)
    {
        if (rarity == Resources.IdGenerator.RarityMythic()) return 3.0;
        if (rarity == Resources.IdGenerator.RarityRare()) return 2.0;
        if (rarity == Resources.IdGenerator.RarityUncommon()) return 0.3;
        return 0.0;
    }

    private static double ColorAxisBonus(CardInfo card, DraftSeatProfile seat)
    {
        if (seat.GetAxisWeights().Length < 5 || card.Colors.Length == 0) return 0.0;
        double axis = 0.0;
        foreach (var letter in card.Colors)
        {
            int pos = Resources.IdGenerator.ColorOrder().IndexOf(letter);
            // Unknown letters add no weight but still count in the divisor below.
            if (pos < 0) continue;
            axis += seat.GetAxisWeights()[pos];
        }
        return axis / card.Colors.Length;
    }

    /// <summary>
    /// Penalty for a candidate whose colors miss the pool's dominant colors once the pick number has
    /// reached the seat's starvation start. The penalty grows with the picks past that start and is
    /// capped by the tuning's StarvationCap.
    /// </summary>
    private static double StarvationPenalty(
        CardInfo card,
        string playableColors,
        DraftSeatProfile seat,
        int pickNumber,
        SelectionWeights t)
    {
        if (pickNumber < seat.GetStarvationStart()) return 0.0;
        // The penalty applies only once two dominant colors exist.
        if (playableColors.Length < 2) return 0.0;
        if (card.Colors.Length == 0) return 0.0;

        // Established. Either playable. Skip.
        if (card.Colors.Any(playableColors.Contains)) return 0.0;
        // Growth is linear and capped. For example, StarvationPerPick 0.5 at four picks past the
        // start gives 2.0 unless StarvationCap is lower. At the start pick it is zero.
        return Math.Min(t.StarvationCap, t.StarvationPerPick * (pickNumber - seat.GetStarvationStart()));
    }
}
